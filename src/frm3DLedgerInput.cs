/*
 * A modal dialog offers a combo box of agents supplied as a JSON array and ten grids that together
 * give one editable value cell for every three-digit label from 000 to 999. Callers open it
 * through the ShowDialog overload. That overload binds the agent list, stores the customer,
 * period, dimension and title, optionally preselects an agent, and then shows the form. The Load
 * handler runs inside that call and fills grid N with the labels whose first digit is N, so dgv4
 * holds 400 to 499. The isLoading flag is raised at the start of ShowDialog and lowered only after
 * all ten grids are filled.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace jalbeRix
{
    public partial class frm3DLedgerInput : Form
    {
        /// <summary>
        /// Holds the agents deserialized from the JSON array given to ShowDialog. It is bound as
        /// the DataSource of cboCustomer, and each call to LoadAgentCombo replaces it with a fresh
        /// list.
        /// </summary>
        List<ComboUser> comboSMSUsers;
        private Button cmdSave;
        private ImageList imageList2;
        private StatusStrip statusStrip1;
        private Panel panel2;
        private TextBox txtPercent;
        private TextBox txtAmount;
        private Label label1;
        private ComboBox cboCustomer;
        private Panel panel1;
        private TableLayoutPanel tableLayoutPanel1;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private Panel panelToShow;
        /// <summary>
        /// Grid for labels 000 to 099. The Init methods reach its cells by the column names colf0Y
        /// and col0Y, so the Name of each designer column must follow that pattern exactly.
        /// </summary>
        private DataGridView dgv0;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private TabPage tabPage4;
        private TabPage tabPage5;
        private TabPage tabPage6;
        private TabPage tabPage7;
        private TabPage tabPage8;
        private TabPage tabPage9;
        private TabPage tabPage10;
        private TextBox txtBreak;
        private Label label2;
        /// <summary>
        /// Columns come in pairs for each grid N and second digit Y. colfNY holds the read-only
        /// three-digit labels and colNY holds the editable values. For example, colf37 and col37
        /// serve labels 370 to 379 in dgv3.
        /// </summary>
        private DataGridViewTextBoxColumn colf00;
        private DataGridViewTextBoxColumn col00;
        private DataGridViewTextBoxColumn colf01;
        private DataGridViewTextBoxColumn col01;
        private DataGridViewTextBoxColumn colf02;
        private DataGridViewTextBoxColumn col02;
        private DataGridViewTextBoxColumn colf03;
        private DataGridViewTextBoxColumn col03;
        private DataGridViewTextBoxColumn colf04;
        private DataGridViewTextBoxColumn col04;
        private DataGridViewTextBoxColumn colf05;
        private DataGridViewTextBoxColumn col05;
        private DataGridViewTextBoxColumn colf06;
        private DataGridViewTextBoxColumn col06;
        private DataGridViewTextBoxColumn colf07;
        private DataGridViewTextBoxColumn col07;
        private DataGridViewTextBoxColumn colf08;
        private DataGridViewTextBoxColumn col08;
        private DataGridViewTextBoxColumn colf09;
        private DataGridViewTextBoxColumn col09;
        private DataGridView dgv1;
        private DataGridViewTextBoxColumn colf10;
        private DataGridViewTextBoxColumn col10;
        private DataGridViewTextBoxColumn colf11;
        private DataGridViewTextBoxColumn col11;
        private DataGridViewTextBoxColumn colf12;
        private DataGridViewTextBoxColumn col12;
        private DataGridViewTextBoxColumn colf13;
        private DataGridViewTextBoxColumn col13;
        private DataGridViewTextBoxColumn colf14;
        private DataGridViewTextBoxColumn col14;
        private DataGridViewTextBoxColumn colf15;
        private DataGridViewTextBoxColumn col15;
        private DataGridViewTextBoxColumn colf16;
        private DataGridViewTextBoxColumn col16;
        private DataGridViewTextBoxColumn colf17;
        private DataGridViewTextBoxColumn col17;
        private DataGridViewTextBoxColumn colf18;
        private DataGridViewTextBoxColumn col18;
        private DataGridViewTextBoxColumn colf19;
        private DataGridViewTextBoxColumn col19;
        private DataGridView dgv2;
        private DataGridViewTextBoxColumn colf20;
        private DataGridViewTextBoxColumn col20;
        private DataGridViewTextBoxColumn colf21;
        private DataGridViewTextBoxColumn col21;
        private DataGridViewTextBoxColumn colf22;
        private DataGridViewTextBoxColumn col22;
        private DataGridViewTextBoxColumn colf23;
        private DataGridViewTextBoxColumn col23;
        private DataGridViewTextBoxColumn colf24;
        private DataGridViewTextBoxColumn col24;
        private DataGridViewTextBoxColumn colf25;
        private DataGridViewTextBoxColumn col25;
        private DataGridViewTextBoxColumn colf26;
        private DataGridViewTextBoxColumn col26;
        private DataGridViewTextBoxColumn colf27;
        private DataGridViewTextBoxColumn col27;
        private DataGridViewTextBoxColumn colf28;
        private DataGridViewTextBoxColumn col28;
        private DataGridViewTextBoxColumn colf29;
        private DataGridViewTextBoxColumn col29;
        private DataGridView dgv3;
        private DataGridViewTextBoxColumn colf30;
        private DataGridViewTextBoxColumn col30;
        private DataGridViewTextBoxColumn colf31;
        private DataGridViewTextBoxColumn col31;
        private DataGridViewTextBoxColumn colf32;
        private DataGridViewTextBoxColumn col32;
        private DataGridViewTextBoxColumn colf33;
        private DataGridViewTextBoxColumn col33;
        private DataGridViewTextBoxColumn colf34;
        private DataGridViewTextBoxColumn col34;
        private DataGridViewTextBoxColumn colf35;
        private DataGridViewTextBoxColumn col35;
        private DataGridViewTextBoxColumn colf36;
        private DataGridViewTextBoxColumn col36;
        private DataGridViewTextBoxColumn colf37;
        private DataGridViewTextBoxColumn col37;
        private DataGridViewTextBoxColumn colf38;
        private DataGridViewTextBoxColumn col38;
        private DataGridViewTextBoxColumn colf39;
        private DataGridViewTextBoxColumn col39;
        private DataGridView dgv4;
        private DataGridViewTextBoxColumn colf40;
        private DataGridViewTextBoxColumn col40;
        private DataGridViewTextBoxColumn colf41;
        private DataGridViewTextBoxColumn col41;
        private DataGridViewTextBoxColumn colf42;
        private DataGridViewTextBoxColumn col42;
        private DataGridViewTextBoxColumn colf43;
        private DataGridViewTextBoxColumn col43;
        private DataGridViewTextBoxColumn colf44;
        private DataGridViewTextBoxColumn col44;
        private DataGridViewTextBoxColumn colf45;
        private DataGridViewTextBoxColumn col45;
        private DataGridViewTextBoxColumn colf46;
        private DataGridViewTextBoxColumn col46;
        private DataGridViewTextBoxColumn colf47;
        private DataGridViewTextBoxColumn col47;
        private DataGridViewTextBoxColumn colf48;
        private DataGridViewTextBoxColumn col48;
        private DataGridViewTextBoxColumn colf49;
        private DataGridViewTextBoxColumn col49;
        private DataGridView dgv5;
        private DataGridViewTextBoxColumn colf50;
        private DataGridViewTextBoxColumn col50;
        private DataGridViewTextBoxColumn colf51;
        private DataGridViewTextBoxColumn col51;
        private DataGridViewTextBoxColumn colf52;
        private DataGridViewTextBoxColumn col52;
        private DataGridViewTextBoxColumn colf53;
        private DataGridViewTextBoxColumn col53;
        private DataGridViewTextBoxColumn colf54;
        private DataGridViewTextBoxColumn col54;
        private DataGridViewTextBoxColumn colf55;
        private DataGridViewTextBoxColumn col55;
        private DataGridViewTextBoxColumn colf56;
        private DataGridViewTextBoxColumn col56;
        private DataGridViewTextBoxColumn colf57;
        private DataGridViewTextBoxColumn col57;
        private DataGridViewTextBoxColumn colf58;
        private DataGridViewTextBoxColumn col58;
        private DataGridViewTextBoxColumn colf59;
        private DataGridViewTextBoxColumn col59;
        private DataGridView dgv6;
        private DataGridViewTextBoxColumn colf60;
        private DataGridViewTextBoxColumn col60;
        private DataGridViewTextBoxColumn colf61;
        private DataGridViewTextBoxColumn col61;
        private DataGridViewTextBoxColumn colf62;
        private DataGridViewTextBoxColumn col62;
        private DataGridViewTextBoxColumn colf63;
        private DataGridViewTextBoxColumn col63;
        private DataGridViewTextBoxColumn colf64;
        private DataGridViewTextBoxColumn col64;
        private DataGridViewTextBoxColumn colf65;
        private DataGridViewTextBoxColumn col65;
        private DataGridViewTextBoxColumn colf66;
        private DataGridViewTextBoxColumn col66;
        private DataGridViewTextBoxColumn colf67;
        private DataGridViewTextBoxColumn col67;
        private DataGridViewTextBoxColumn colf68;
        private DataGridViewTextBoxColumn col68;
        private DataGridViewTextBoxColumn colf69;
        private DataGridViewTextBoxColumn col69;
        private DataGridView dgv7;
        private DataGridViewTextBoxColumn colf70;
        private DataGridViewTextBoxColumn col70;
        private DataGridViewTextBoxColumn colf71;
        private DataGridViewTextBoxColumn col71;
        private DataGridViewTextBoxColumn colf72;
        private DataGridViewTextBoxColumn col72;
        private DataGridViewTextBoxColumn colf73;
        private DataGridViewTextBoxColumn col73;
        private DataGridViewTextBoxColumn colf74;
        private DataGridViewTextBoxColumn col74;
        private DataGridViewTextBoxColumn colf75;
        private DataGridViewTextBoxColumn col75;
        private DataGridViewTextBoxColumn colf76;
        private DataGridViewTextBoxColumn col76;
        private DataGridViewTextBoxColumn colf77;
        private DataGridViewTextBoxColumn col77;
        private DataGridViewTextBoxColumn colf78;
        private DataGridViewTextBoxColumn col78;
        private DataGridViewTextBoxColumn colf79;
        private DataGridViewTextBoxColumn col79;
        private DataGridView dgv8;
        private DataGridViewTextBoxColumn colf80;
        private DataGridViewTextBoxColumn col80;
        private DataGridViewTextBoxColumn colf81;
        private DataGridViewTextBoxColumn col81;
        private DataGridViewTextBoxColumn colf82;
        private DataGridViewTextBoxColumn col82;
        private DataGridViewTextBoxColumn colf83;
        private DataGridViewTextBoxColumn col83;
        private DataGridViewTextBoxColumn colf84;
        private DataGridViewTextBoxColumn col84;
        private DataGridViewTextBoxColumn colf85;
        private DataGridViewTextBoxColumn col85;
        private DataGridViewTextBoxColumn colf86;
        private DataGridViewTextBoxColumn col86;
        private DataGridViewTextBoxColumn colf87;
        private DataGridViewTextBoxColumn col87;
        private DataGridViewTextBoxColumn colf88;
        private DataGridViewTextBoxColumn col88;
        private DataGridViewTextBoxColumn colf89;
        private DataGridViewTextBoxColumn col89;
        private DataGridView dgv9;
        private DataGridViewTextBoxColumn colf90;
        private DataGridViewTextBoxColumn col90;
        private DataGridViewTextBoxColumn colf91;
        private DataGridViewTextBoxColumn col91;
        private DataGridViewTextBoxColumn colf92;
        private DataGridViewTextBoxColumn col92;
        private DataGridViewTextBoxColumn colf93;
        private DataGridViewTextBoxColumn col93;
        private DataGridViewTextBoxColumn colf94;
        private DataGridViewTextBoxColumn col94;
        private DataGridViewTextBoxColumn colf95;
        private DataGridViewTextBoxColumn col95;
        private DataGridViewTextBoxColumn colf96;
        private DataGridViewTextBoxColumn col96;
        private DataGridViewTextBoxColumn colf97;
        private DataGridViewTextBoxColumn col97;
        private DataGridViewTextBoxColumn colf98;
        private DataGridViewTextBoxColumn col98;
        private DataGridViewTextBoxColumn colf99;
        private DataGridViewTextBoxColumn col99;
        /// <summary>
        /// Starts as a new Customer and is overwritten by the cus argument of ShowDialog, which is
        /// stored as given.
        /// </summary>
        Customer customer = new Customer();

        /// <summary>
        /// True from the start of ShowDialog, and again from the start of Load, until Load has
        /// filled every grid. While it is true, changes to the combo and grids come from setup code
        /// rather than the user.
        /// </summary>
        bool isLoading = false;
        /// <summary>
        /// Copied from the p argument of ShowDialog.
        /// </summary>
        int period = 0;
        /// <summary>
        /// Copied from the d argument of ShowDialog.
        /// </summary>
        int dimension = 0;
        /// <summary>
        /// Copied from the printtitle argument of ShowDialog.
        /// </summary>
        string Title = "";
        bool flagsave = false;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// InitializeComponent creates the controls and grid columns declared above, and every
        /// other method here depends on them. The grids still have no rows until the Load handler
        /// runs.
        /// </summary>
        public frm3DLedgerInput()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Prepares the form and then shows it modally. The combo must be bound before the agent is
        /// selected, and every field must be set before base.ShowDialog, because Load fires inside
        /// that call. The returned DialogResult is whatever the modal loop produces.
        /// </summary>
        public DialogResult ShowDialog(JArray AgentArr, int p, int d, int agent, string printtitle, Customer cus)
        {
            // Raised before binding, because assigning DataSource and SelectedValue both change
            // the combo's selection.
            isLoading = true;
            // Runs before the SelectedValue assignment below, since that value is matched against
            // the unkid values of the bound list.
            LoadAgentCombo(AgentArr);
            customer = cus;
            period = p;
            dimension = d;
            Title = printtitle;

            // Zero means "no preselection", so the combo keeps whatever item binding left
            // selected. Any other value selects the entry whose unkid equals agent.
            if (agent != 0)
            {
                cboCustomer.SelectedValue = agent;
            }

            // Blocks until the dialog closes. The Load handler, with its grid setup, runs during
            // this call.
            return base.ShowDialog();
            
        }

        /// <summary>
        /// Serializes the JArray back to JSON text and deserializes it into List&lt;ComboUser&gt;,
        /// so each JSON object's properties map onto ComboUser members by name. An empty array
        /// produces an empty list and an empty combo. A null AgentArray throws at the ToString
        /// call.
        /// </summary>
        void LoadAgentCombo(JArray AgentArray)
        {
            comboSMSUsers = Newtonsoft.Json.JsonConvert.DeserializeObject<List<ComboUser>>(AgentArray.ToString());
            cboCustomer.DataSource = comboSMSUsers;
            // ValueMember and DisplayMember must name properties of ComboUser. The combo returns
            // unkid as SelectedValue and shows username as the item text.
            cboCustomer.ValueMember = "unkid";
            cboCustomer.DisplayMember = "username";
        }

        /// <summary>
        /// Sets the form icon, rebuilds all ten grids in order from dgv0 to dgv9, and then puts the
        /// cursor in txtBreak.
        /// </summary>
        private void frm3DLedgerInput_Load(object sender, EventArgs e)
        {
            General.SetFormIcon(this);
            // Raised again here so the flag also covers setup when the form is opened without the
            // ShowDialog overload.
            isLoading = true;
            // Each InitGridN clears and rebuilds only its own grid. Calling them again would reset
            // every value cell to blank.
            InitGrid0();
            InitGrid1();
            InitGrid2();
            InitGrid3();
            InitGrid4();
            InitGrid5();
            InitGrid6();
            InitGrid7();
            InitGrid8();
            InitGrid9();
            // Lowered only after the last grid is filled, so all 1000 label and value writes
            // happen while the flag is true.
            isLoading = false;
            // Focus goes to txtBreak after the grids are ready rather than to a grid cell.
            txtBreak.Focus();
        }
        /// <summary>
        /// Fills dgv0 with 10 rows of 10 label/value pairs. The label in row x of pair y is "0" + y
        /// + x, so the second digit picks the column pair and the third digit picks the row. For
        /// example, y = 3 and x = 5 give "035" in cell colf03 of row 5.
        /// </summary>
        private void InitGrid0()
        {
            // Clearing first makes a repeated call replace the rows instead of appending ten more.
            dgv0.Rows.Clear();
            // The grid is hidden while its 200 cells are written and shown again at the end.
            dgv0.Visible = false;

            int x = 0;
            int y = 0;
            // Always 0 here. Formatting 0 with "#,###" gives an empty string because #
            // placeholders print no insignificant zeros, so every value cell starts blank rather
            // than showing 0. A nonzero value such as 12500 would appear as 12,500, with the group
            // separator taken from the current culture.
            int value = 0;
            string header = "", colfheader="", colheader="";

            // Adds all ten rows at once so that rows 0 to 9 can be addressed by index in the loop.
            dgv0.Rows.Add(10);
            for (x = 0; x < 10; x++)
            {
                DataGridViewRow gr = new DataGridViewRow();
                // gr is replaced by the grid's own row x, so writes through it change the cells
                // the user sees.
                gr = dgv0.Rows[x];
                for (y = 0; y < 10; y++)
                {
                    // Built as text so that leading zeros survive. For example, y = 0 and x = 7
                    // give "007", not 7.
                    header = "0" + y.ToString() + x.ToString();
                    colfheader = "colf0" + y.ToString();
                    // The string indexer looks a column up by its Name, so a name missing from the
                    // grid throws at run time.
                    colheader = "col0" + y.ToString();

                    gr.Cells[colfheader].Value = header;
                    gr.Cells[colheader].Value = value.ToString("#,###");
                    // Labels are locked and only the value cell beside each label accepts typing.
                    gr.Cells[colfheader].ReadOnly = true;
                    gr.Cells[colheader].ReadOnly = false;
                    // Label cells get a light green background (RGB 214, 249, 211) and value cells
                    // a near-white one (251, 255, 249), which tells the two kinds of cell apart.
                    gr.Cells[colfheader].Style.BackColor = System.Drawing.Color.FromArgb(214, 249, 211);
                    gr.Cells[colheader].Style.BackColor = System.Drawing.Color.FromArgb(251, 255, 249);
                }
            }

            // Removes the selection highlight the grid places on its first cell, so no cell
            // appears chosen when the form opens.
            dgv0.ClearSelection();
            dgv0.Refresh();
            dgv0.Visible = true;
        }

        /// <summary>
        /// Same layout as InitGrid0, applied to dgv1 and labels 100 to 199. For example, y = 9 and
        /// x = 0 give "190" in colf19 of row 0.
        /// </summary>
        private void InitGrid1()
        {
            // Without this clear, a second call would leave twenty rows and the loop would fill
            // only the first ten.
            dgv1.Rows.Clear();
            dgv1.Visible = false;

            int x = 0;
            int y = 0;
            int value = 0;
            string header = "", colfheader = "", colheader = "";

            dgv1.Rows.Add(10);
            for (x = 0; x < 10; x++)
            {
                DataGridViewRow gr = new DataGridViewRow();
                gr = dgv1.Rows[x];
                for (y = 0; y < 10; y++)
                {
                    // The leading "1" fixes the first digit for the whole grid. The loops vary
                    // only the second digit (column pair) and the third digit (row).
                    header = "1" + y.ToString() + x.ToString();
                    colfheader = "colf1" + y.ToString();
                    colheader = "col1" + y.ToString();

                    gr.Cells[colfheader].Value = header;
                    // The cell Value is the formatted string, not a number, so anything reading
                    // these cells later receives text.
                    gr.Cells[colheader].Value = value.ToString("#,###");
                    gr.Cells[colfheader].ReadOnly = true;
                    gr.Cells[colheader].ReadOnly = false;
                    gr.Cells[colfheader].Style.BackColor = System.Drawing.Color.FromArgb(214,249,211);
                    gr.Cells[colheader].Style.BackColor = System.Drawing.Color.FromArgb(251,255,249);
                }
            }

            dgv1.ClearSelection();
            dgv1.Refresh();
            dgv1.Visible = true;
        }

        /// <summary>
        /// Fills dgv2 with labels 200 to 299 in the same pattern. For example, y = 6 and x = 2 give
        /// "262" in colf26 of row 2.
        /// </summary>
        private void InitGrid2()
        {
            dgv2.Rows.Clear();
            dgv2.Visible = false;

            int x = 0;
            int y = 0;
            int value = 0;
            string header = "", colfheader = "", colheader = "";

            dgv2.Rows.Add(10);
            for (x = 0; x < 10; x++)
            {
                DataGridViewRow gr = new DataGridViewRow();
                gr = dgv2.Rows[x];
                for (y = 0; y < 10; y++)
                {
                    header = "2" + y.ToString() + x.ToString();
                    // Names for this grid follow colf2Y and col2Y. Reusing another grid's prefix
                    // here would fail, because dgv2 holds only its own columns.
                    colfheader = "colf2" + y.ToString();
                    colheader = "col2" + y.ToString();

                    gr.Cells[colfheader].Value = header;
                    gr.Cells[colheader].Value = value.ToString("#,###");
                    gr.Cells[colfheader].ReadOnly = true;
                    // Unlocking the value cell on every row is what lets the user enter figures
                    // against each label.
                    gr.Cells[colheader].ReadOnly = false;
                    gr.Cells[colfheader].Style.BackColor = System.Drawing.Color.FromArgb(214, 249, 211);
                    gr.Cells[colheader].Style.BackColor = System.Drawing.Color.FromArgb(251, 255, 249);
                }
            }

            dgv2.ClearSelection();
            dgv2.Refresh();
            dgv2.Visible = true;
        }

        /// <summary>
        /// Fills dgv3 with labels 300 to 399. For example, y = 1 and x = 4 give "314" in colf31 of
        /// row 4.
        /// </summary>
        private void InitGrid3()
        {
            dgv3.Rows.Clear();
            dgv3.Visible = false;

            int x = 0;
            int y = 0;
            int value = 0;
            string header = "", colfheader = "", colheader = "";

            dgv3.Rows.Add(10);
            for (x = 0; x < 10; x++)
            {
                DataGridViewRow gr = new DataGridViewRow();
                gr = dgv3.Rows[x];
                for (y = 0; y < 10; y++)
                {
                    // The row index x is appended last, so reading down any label column counts
                    // the last digit from 0 to 9.
                    header = "3" + y.ToString() + x.ToString();
                    colfheader = "colf3" + y.ToString();
                    colheader = "col3" + y.ToString();

                    gr.Cells[colfheader].Value = header;
                    gr.Cells[colheader].Value = value.ToString("#,###");
                    gr.Cells[colfheader].ReadOnly = true;
                    gr.Cells[colheader].ReadOnly = false;
                    gr.Cells[colfheader].Style.BackColor = System.Drawing.Color.FromArgb(214, 249, 211);
                    gr.Cells[colheader].Style.BackColor = System.Drawing.Color.FromArgb(251, 255, 249);
                }
            }

            // The highlight is cleared before the grid is shown again, so it never flashes on
            // screen.
            dgv3.ClearSelection();
            dgv3.Refresh();
            dgv3.Visible = true;
        }

        /// <summary>
        /// Fills dgv4 with labels 400 to 499. For example, y = 8 and x = 8 give "488" in colf48 of
        /// row 8.
        /// </summary>
        private void InitGrid4()
        {
            dgv4.Rows.Clear();
            dgv4.Visible = false;

            int x = 0;
            int y = 0;
            int value = 0;
            string header = "", colfheader = "", colheader = "";

            dgv4.Rows.Add(10);
            for (x = 0; x < 10; x++)
            {
                DataGridViewRow gr = new DataGridViewRow();
                gr = dgv4.Rows[x];
                for (y = 0; y < 10; y++)
                {
                    header = "4" + y.ToString() + x.ToString();
                    colfheader = "colf4" + y.ToString();
                    colheader = "col4" + y.ToString();

                    gr.Cells[colfheader].Value = header;
                    // Value cells start blank because 0 formatted with "#,###" is empty.
                    gr.Cells[colheader].Value = value.ToString("#,###");
                    gr.Cells[colfheader].ReadOnly = true;
                    gr.Cells[colheader].ReadOnly = false;
                    gr.Cells[colfheader].Style.BackColor = System.Drawing.Color.FromArgb(214, 249, 211);
                    gr.Cells[colheader].Style.BackColor = System.Drawing.Color.FromArgb(251, 255, 249);
                }
            }

            dgv4.ClearSelection();
            dgv4.Refresh();
            dgv4.Visible = true;
        }

        /// <summary>
        /// Fills dgv5 with labels 500 to 599. For example, y = 2 and x = 8 give "528" in colf52 of
        /// row 8.
        /// </summary>
        private void InitGrid5()
        {
            dgv5.Rows.Clear();
            dgv5.Visible = false;

            int x = 0;
            int y = 0;
            int value = 0;
            string header = "", colfheader = "", colheader = "";

            dgv5.Rows.Add(10);
            for (x = 0; x < 10; x++)
            {
                DataGridViewRow gr = new DataGridViewRow();
                gr = dgv5.Rows[x];
                for (y = 0; y < 10; y++)
                {
                    header = "5" + y.ToString() + x.ToString();
                    // Each pass of the inner loop touches one label cell and one value cell in row
                    // x, covering all 20 named columns of this grid across the ten passes.
                    colfheader = "colf5" + y.ToString();
                    colheader = "col5" + y.ToString();

                    gr.Cells[colfheader].Value = header;
                    gr.Cells[colheader].Value = value.ToString("#,###");
                    gr.Cells[colfheader].ReadOnly = true;
                    gr.Cells[colheader].ReadOnly = false;
                    gr.Cells[colfheader].Style.BackColor = System.Drawing.Color.FromArgb(214, 249, 211);
                    gr.Cells[colheader].Style.BackColor = System.Drawing.Color.FromArgb(251, 255, 249);
                }
            }

            dgv5.ClearSelection();
            dgv5.Refresh();
            dgv5.Visible = true;
        }

        /// <summary>
        /// Fills dgv6 with labels 600 to 699. For example, y = 0 and x = 3 give "603" in colf60 of
        /// row 3.
        /// </summary>
        private void InitGrid6()
        {
            dgv6.Rows.Clear();
            dgv6.Visible = false;

            int x = 0;
            int y = 0;
            int value = 0;
            string header = "", colfheader = "", colheader = "";

            dgv6.Rows.Add(10);
            for (x = 0; x < 10; x++)
            {
                DataGridViewRow gr = new DataGridViewRow();
                gr = dgv6.Rows[x];
                for (y = 0; y < 10; y++)
                {
                    header = "6" + y.ToString() + x.ToString();
                    colfheader = "colf6" + y.ToString();
                    colheader = "col6" + y.ToString();

                    gr.Cells[colfheader].Value = header;
                    gr.Cells[colheader].Value = value.ToString("#,###");
                    gr.Cells[colfheader].ReadOnly = true;
                    gr.Cells[colheader].ReadOnly = false;
                    gr.Cells[colfheader].Style.BackColor = System.Drawing.Color.FromArgb(214, 249, 211);
                    gr.Cells[colheader].Style.BackColor = System.Drawing.Color.FromArgb(251, 255, 249);
                }
            }

            dgv6.ClearSelection();
            dgv6.Refresh();
            dgv6.Visible = true;
        }

        /// <summary>
        /// Fills dgv7 with labels 700 to 799. For example, y = 5 and x = 9 give "759" in colf75 of
        /// row 9.
        /// </summary>
        private void InitGrid7()
        {
            dgv7.Rows.Clear();
            dgv7.Visible = false;

            int x = 0;
            int y = 0;
            int value = 0;
            string header = "", colfheader = "", colheader = "";

            dgv7.Rows.Add(10);
            for (x = 0; x < 10; x++)
            {
                DataGridViewRow gr = new DataGridViewRow();
                gr = dgv7.Rows[x];
                for (y = 0; y < 10; y++)
                {
                    header = "7" + y.ToString() + x.ToString();
                    colfheader = "colf7" + y.ToString();
                    colheader = "col7" + y.ToString();

                    gr.Cells[colfheader].Value = header;
                    gr.Cells[colheader].Value = value.ToString("#,###");
                    gr.Cells[colfheader].ReadOnly = true;
                    gr.Cells[colheader].ReadOnly = false;
                    gr.Cells[colfheader].Style.BackColor = System.Drawing.Color.FromArgb(214, 249, 211);
                    gr.Cells[colheader].Style.BackColor = System.Drawing.Color.FromArgb(251, 255, 249);
                }
            }

            dgv7.ClearSelection();
            dgv7.Refresh();
            dgv7.Visible = true;
        }

        /// <summary>
        /// Fills dgv8 with labels 800 to 899. For example, y = 7 and x = 1 give "871" in colf87 of
        /// row 1.
        /// </summary>
        private void InitGrid8()
        {
            dgv8.Rows.Clear();
            dgv8.Visible = false;

            int x = 0;
            int y = 0;
            int value = 0;
            string header = "", colfheader = "", colheader = "";

            dgv8.Rows.Add(10);
            for (x = 0; x < 10; x++)
            {
                DataGridViewRow gr = new DataGridViewRow();
                gr = dgv8.Rows[x];
                for (y = 0; y < 10; y++)
                {
                    header = "8" + y.ToString() + x.ToString();
                    colfheader = "colf8" + y.ToString();
                    colheader = "col8" + y.ToString();

                    gr.Cells[colfheader].Value = header;
                    gr.Cells[colheader].Value = value.ToString("#,###");
                    gr.Cells[colfheader].ReadOnly = true;
                    gr.Cells[colheader].ReadOnly = false;
                    gr.Cells[colfheader].Style.BackColor = System.Drawing.Color.FromArgb(214, 249, 211);
                    gr.Cells[colheader].Style.BackColor = System.Drawing.Color.FromArgb(251, 255, 249);
                }
            }

            dgv8.ClearSelection();
            dgv8.Refresh();
            dgv8.Visible = true;
        }

        /// <summary>
        /// Fills dgv9, the last grid, with labels 900 to 999. For example, y = 9 and x = 9 give
        /// "999" in colf99 of row 9, the final cell of the full 000 to 999 range.
        /// </summary>
        private void InitGrid9()
        {
            dgv9.Rows.Clear();
            dgv9.Visible = false;

            int x = 0;
            int y = 0;
            int value = 0;
            string header = "", colfheader = "", colheader = "";

            dgv9.Rows.Add(10);
            for (x = 0; x < 10; x++)
            {
                DataGridViewRow gr = new DataGridViewRow();
                gr = dgv9.Rows[x];
                for (y = 0; y < 10; y++)
                {
                    header = "9" + y.ToString() + x.ToString();
                    colfheader = "colf9" + y.ToString();
                    colheader = "col9" + y.ToString();

                    gr.Cells[colfheader].Value = header;
                    gr.Cells[colheader].Value = value.ToString("#,###");
                    gr.Cells[colfheader].ReadOnly = true;
                    gr.Cells[colheader].ReadOnly = false;
                    gr.Cells[colfheader].Style.BackColor = System.Drawing.Color.FromArgb(214, 249, 211);
                    gr.Cells[colheader].Style.BackColor = System.Drawing.Color.FromArgb(251, 255, 249);
                }
            }

            dgv9.ClearSelection();
            dgv9.Refresh();
            // Made visible only after all of its rows and styles are in place. The Load handler
            // then lowers isLoading once this last grid returns.
            dgv9.Visible = true;
        }
    }
}
