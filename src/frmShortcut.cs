/*
 * Fills a grid with one row for each entry in Keys: the key, the code that GetCode maps it to, and
 * GetDesc's description of that code. A subclass can swap in its own key list and mapping by
 * setting Keys in its constructor and overriding the two virtual methods.
 */
using System;
using System.Windows.Forms;

namespace jalbeRix
{
    public partial class frmShortcut : Form
    {
        /// <summary>The keys as typed in the code box; the code and its description come from the entry rules.</summary>
        protected string[] Keys = { "+", ".", "/", "K", "W", "P", "-*", "-/", "-+", "-.", "12+", "12/", "5*", "*5", "5.", "5-", "5A", "5B", "5S", "5M" };

        public frmShortcut()
        {
            InitializeComponent();
        }

        protected virtual string GetCode(string key)
        {
            return D2Utility.GetReplaceCode(key);
        }

        protected virtual string GetDesc(string code)
        {
            return D2Utility.GetDesc(code);
        }

        private void frmShortcut_Load(object sender, EventArgs e)
        {
            General.SetFormIcon(this);
            dgvShortcut.Rows.Clear();
            // Rows follow the order of Keys, so a key that appears twice in the array shows up
            // twice in the grid.
            foreach (string key in Keys)
            {
                string code = GetCode(key);
                dgvShortcut.Rows.Add(key, code, GetDesc(code));
            }
        }
    }
}
