/*
 * Defines report tables as plain DataTables built in code, with each constructor adding typed
 * columns. The Ledger tables' add methods hand their values to Rows.Add by position, so argument
 * order must match column order. Ledger holds a text column g plus ten code and amount pairs, and
 * Ledger2c holds g plus two pairs. The sales tables only declare their columns.
 */
using System;
using System.Data;

namespace jalbeRix.Dataset
{
    /// <summary>
    /// The report tables that the slips and ledger reports are filled from: plain DataTables whose
    /// columns are added in the order the callers pass the values.
    /// </summary>
    public class dsReport : DataSet
    {
        public class LedgerDataTable : DataTable
        {
            public LedgerDataTable() : base("Ledger")
            {
                Columns.Add("g", typeof(string));
                // Ten passes add f0, c0 through f9, c9 after g, giving 21 columns in the same
                // order as AddLedgerRow's 21 parameters.
                for (int i = 0; i < 10; i++)
                {
                    Columns.Add("f" + i, typeof(string));
                    Columns.Add("c" + i, typeof(double));
                }
            }

            public DataRow AddLedgerRow(string g, string f0, double c0, string f1, double c1, string f2, double c2,
                string f3, double c3, string f4, double c4, string f5, double c5, string f6, double c6,
                string f7, double c7, string f8, double c8, string f9, double c9)
            {
                // Rows.Add matches values to columns by position, not by name, so the
                // constructor's column order and this argument order must change together.
                return Rows.Add(g, f0, c0, f1, c1, f2, c2, f3, c3, f4, c4, f5, c5, f6, c6, f7, c7, f8, c8, f9, c9);
            }
        }

        public class Ledger2cDataTable : DataTable
        {
            public Ledger2cDataTable() : base("Ledger2c")
            {
                Columns.Add("g", typeof(string));
                Columns.Add("f0", typeof(string));
                Columns.Add("c0", typeof(double));
                Columns.Add("f1", typeof(string));
                Columns.Add("c1", typeof(double));
            }

            public DataRow AddLedger2cRow(string g, string f0, double c0, string f1, double c1)
            {
                // The same positional rule applies here: the values go in as g, f0, c0, f1, c1.
                return Rows.Add(g, f0, c0, f1, c1);
            }
        }

        public class SalesDetailsDataTable : DataTable
        {
            public SalesDetailsDataTable() : base("SalesDetails")
            {
                Columns.Add("code", typeof(string));
                Columns.Add("price", typeof(double));
                Columns.Add("amount", typeof(double));
            }
        }

        public class CustomerSalesSummaryDataTable : DataTable
        {
            public CustomerSalesSummaryDataTable() : base("CustomerSalesSummary")
            {
                Columns.Add("username", typeof(string));
                Columns.Add("salesamount", typeof(double));
                Columns.Add("salesamountcash", typeof(double));
                Columns.Add("balancecash", typeof(double));
            }
        }
    }
}
