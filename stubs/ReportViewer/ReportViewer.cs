// Stand-in for Microsoft.Reporting.WinForms (ReportViewer), which no package registry serves.
// It holds only the members that jalbeRix calls. A report is not laid out from its .rdlc file:
// it is drawn as plain text, the parameters first and then one line per data row.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public class ReportParameter
    {
        public ReportParameter(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }
        public string Value { get; }
    }

    public class ReportDataSource
    {
        public ReportDataSource(string name, DataTable value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }
        public DataTable Value { get; }
    }

    public class LocalReport
    {
        private readonly List<ReportParameter> parameters = new List<ReportParameter>();

        public string ReportPath { get; set; }
        public Collection<ReportDataSource> DataSources { get; } = new Collection<ReportDataSource>();

        public void SetParameters(IEnumerable<ReportParameter> values)
        {
            foreach (ReportParameter p in values)
            {
                parameters.RemoveAll(x => x.Name == p.Name);
                parameters.Add(p);
            }
        }

        /// <summary>The report as text lines: its parameters, then each row of each data source.</summary>
        public List<string> RenderLines()
        {
            List<string> lines = new List<string>();
            foreach (ReportParameter p in parameters)
                lines.Add(p.Name + ": " + p.Value);
            foreach (ReportDataSource ds in DataSources)
            {
                lines.Add("");
                foreach (DataRow row in ds.Value.Rows)
                    lines.Add(string.Join("  ", row.ItemArray.Select(v => string.Format("{0}", v))));
            }
            return lines;
        }
    }

    public class ReportViewer : UserControl
    {
        public ReportViewer()
        {
            AutoScroll = true;
            BackColor = Color.White;
        }

        public LocalReport LocalReport { get; } = new LocalReport();

        public void RefreshReport()
        {
            List<string> lines = LocalReport.RenderLines();
            AutoScrollMinSize = new Size(0, (lines.Count + 1) * Font.Height);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            float y = AutoScrollPosition.Y;
            foreach (string line in LocalReport.RenderLines())
            {
                e.Graphics.DrawString(line, Font, Brushes.Black, AutoScrollPosition.X, y);
                y += Font.Height;
            }
        }
    }
}
