/*
 * A DataGridView button column that uses DataGridViewDisableButtonCell as its cell template.
 */
using System.Windows.Forms;

namespace jalbeRix
{
    public class DataGridViewDisableButtonColumn : DataGridViewButtonColumn
    {
        public DataGridViewDisableButtonColumn()
        {
            this.CellTemplate = new DataGridViewDisableButtonCell();
        }
    }
}
