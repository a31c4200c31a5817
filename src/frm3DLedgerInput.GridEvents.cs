/*
 * Handles amount entry for seven grids, dgv0 to dgv6, and for the limit box txtBreak on a tabbed
 * form. In each grid, CellEnter opens the editor with its text selected. CellValidating checks the
 * typed amount against CheckMinAmount and the limit in txtBreak, and a failure cancels the edit
 * with a sound and a red or yellow editor. CellEndEdit then scales a changed amount by UNIT over
 * CustomerUnit, refreshes the total, and after row 9 moves to another column or to the next tab's
 * grid. WinForms raises CellValidating before CellEndEdit, and the shared isCellEdited field
 * carries the dirty state from one to the other. Return in txtBreak starts entry at dgv0.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading.Tasks;

namespace jalbeRix
{
    public partial class frm3DLedgerInput : Form
    {
        // Set in CellValidating while the edit is still pending, read in CellEndEdit.
        private bool isCellEdited;

        #region Event

        /// <summary>
        /// Converts the committed amount to the customer's unit, refreshes the total and, after the
        /// last row, moves entry on. dgv0 to dgv6 each have the same three handlers and differ only
        /// in their own grid and the grid focused next, so a change made here belongs in all seven.
        /// </summary>
        private void dgv6_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // The whole body sits inside one try, so a failure while parsing, totalling or moving
            // is reported in a message box and does not escape the grid event.
            try
            {
                // While isLoading is true, the value is left as stored and neither the total nor
                // the navigation runs.
                if (!isLoading)
                {

                    // Globals.UNIT and CustomerUnit are read again on every call. A change to
                    // either one affects the next committed amount, but amounts already stored are
                    // never rescaled.
                    double dUnit = Globals.UNIT;
                    double dCustomerUnit = customer.CustomerUnit;

                    // dValue stays 0 unless the cell holds a number. It is used only for the
                    // scaling step, and the total is worked out separately by getTotalAmount.
                    double dValue = 0;
                    double dFactor = 1;

                    // The factor applies only when the logged-in user is not the customer; the
                    // customer's own entries keep a factor of 1. Example: a UNIT of 100 and a
                    // CustomerUnit of 80 give 1.25, so a keyed 40 is stored as 50. This is double
                    // division, so a CustomerUnit of 0 yields an infinite factor rather than an
                    // exception.
                    if (User.Userunkid != customer.Unkid)
                    {
                        // When the two units are equal the factor is 1 and nothing changes. A
                        // CustomerUnit of 200 against a UNIT of 100 gives 0.5, so a typed 40 is
                        // stored as 20.
                        dFactor = dUnit / dCustomerUnit;
                    }

                    // Null, empty or non-numeric values are left untouched.
                    if (isCellEdited && dgv6.CurrentCell.Value != null)
                    {
                        // isCellEdited keeps a cell that was only passed through from being scaled
                        // again. With a factor of 1.25, a stored 50 would otherwise become 62.5 on
                        // the next pass and 78.125 on the one after. The value is turned into text
                        // before the tests, so an earlier product such as 62.5 is checked as the
                        // string "62.5".
                        if (dgv6.CurrentCell.Value.ToString() != "" && General.IsNumeric(dgv6.CurrentCell.Value.ToString()))
                        {
                            // double.Parse reads the text using the current culture's number
                            // format. If General.IsNumeric accepts a string that double.Parse
                            // rejects, the exception goes to the outer catch and its message is
                            // shown.
                            dValue = double.Parse(dgv6.CurrentCell.Value.ToString());
                            // This runs only when the amount was changed during the edit. CellValidating has
                            // already checked the amount as it was keyed, before this scaling.
                            dgv6.CurrentCell.Value = dValue * dFactor;
                        }
                    }
                    // This runs after the conversion so the total includes the scaled amount. It
                    // also runs when the cell is empty or non-numeric.
                    getTotalAmount();
                    // Row index 9 is treated as the last entry row; finishing it jumps to row 0 of
                    // a later column instead of moving down.
                    if (dgv6.CurrentRow.Index == 9)
                    {
                        // The cell's column decides the jump. Rows 0 to 8 are never moved by this
                        // handler, so after them the grid's own key handling chooses where entry
                        // goes next.
                        if (dgv6.CurrentCell.ColumnIndex < 19)
                        {
                            // Moves two columns right: column 3 goes to 5 and 17 goes to 19. From
                            // 18 the target is 20; if that is past the last column, the indexer
                            // throws and the message is shown instead of moving.
                            int nNewColumnIndex = dgv6.CurrentCell.ColumnIndex + 2;
                            // The column jump has its own catch, so a target past the last column
                            // shows its message here. No further step follows in the handler, so
                            // the result matches what the outer catch would give.
                            try
                            {
                                // Row 0 of the target column is chosen so entry restarts at the
                                // top. For example, finishing row 9 of column 5 lands on row 0 of
                                // column 7. Setting CurrentCell also raises CellEnter, which opens
                                // the new cell's editor.
                                dgv6.CurrentCell = dgv6.Rows[0].Cells[nNewColumnIndex];
                            }
                            catch (Exception erColumn)
                            {
                                MessageBox.Show(erColumn.Message);
                            }
                        }
                        else
                        {
                            // From column 19 on, entry goes to the next tab. When the tab index is
                            // 10 or more, nothing moves.
                            if (tabControl1.SelectedIndex < 10)
                            {
                                // The tab is switched before the next grid gets a cell and focus,
                                // so that grid is on the page now shown when Focus is called.
                                tabControl1.SelectedIndex = tabControl1.SelectedIndex + 1;
                                // This inner try stops a failure in the next grid from reaching
                                // the outer catch. For example, a grid with no rows throws at
                                // Rows[0] and produces no message.
                                try
                                {
                                    // The grid focused here is the one numbered after this grid,
                                    // so the tab order must match the grid numbering. Any failure
                                    // here is ignored, which leaves the new tab selected without a
                                    // focused cell.
                                    dgv7.CurrentCell = dgv7.Rows[0].Cells[0];
                                    // SendKeys queues the TAB, so it is handled after Focus() has
                                    // moved input into the grid, and it moves on from cell [0,0].
                                    SendKeys.Send("{TAB}");
                                    dgv7.Focus();
                                }
                                catch (Exception)
                                {

                                }
                            }
                        }
                    }
                }
            }
            catch (Exception er)
            {
                // Any other failure is shown to the user, and the cell keeps whatever value it had
                // reached at that point.
                MessageBox.Show(er.Message);
            }
        }
        /// <summary>
        /// BeginEdit(true) selects the cell's text, so typing replaces the old amount instead of
        /// appending to it.
        /// </summary>
        private void dgv6_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // BeginEdit also runs when entry is placed by code, through the CurrentCell
            // assignments in each CellEndEdit and in txtBreak_KeyDown. Those jumps therefore open
            // the editor with the old amount selected as well.
            dgv6.BeginEdit(true);
        }

        /// <summary>
        /// Rejects an amount below the minimum (red) or above the break limit (yellow) by
        /// cancelling, which keeps the cursor in the cell. The checks use the amount as it was
        /// keyed, before CellEndEdit scales it.
        /// </summary>
        private void dgv6_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // The flag is copied before the try and before the isLoading test, so it is recorded
            // on every validation, including those whose checks are skipped. A cell that was
            // entered and left with no typing gives false, and CellEndEdit then leaves its value
            // alone.
            isCellEdited = dgv6.IsCurrentCellDirty;
            // Exceptions are swallowed here, so an entry is accepted unless e.Cancel was already
            // set when the failure happened.
            try
            {
                // During loading there is no check, sound or colour change. e.Cancel stays false,
                // so values set while loading are never rejected here.
                if (!isLoading)
                {
                    // If txtBreak is empty or non-numeric, no check runs at all, including the
                    // minimum check.
                    if (txtBreak.Text.Length != 0 && General.IsNumeric(txtBreak.Text))
                    {
                        // checkValidColumn limits the checks to the columns it accepts; other
                        // columns pass unchecked.
                        if (checkValidColumn(e.ColumnIndex))
                        {
                            double dUnit = Globals.UNIT;
                            double dCustomerUnit = customer.CustomerUnit;

                            double dValue = 0;
                            double dFactor = 1;

                            if (User.Userunkid != customer.Unkid)
                            {
                                dFactor = dUnit / dCustomerUnit;
                            }

                            // FormattedValue holds the text being committed from the editor. The
                            // checks therefore see what was typed, while the cell's Value still
                            // holds the previous amount during this event.
                            if (e.FormattedValue != null)
                            {
                                if (e.FormattedValue.ToString() != "" && General.IsNumeric(e.FormattedValue.ToString()))
                                {
                                    dValue = double.Parse(e.FormattedValue.ToString());

                                    // Zero, empty and non-numeric entries pass with no sound and
                                    // no colour change.
                                    if (dValue != 0)
                                    {
                                        // The minimum is tested first. An amount that fails it
                                        // turns red even when it is also above the limit, because
                                        // the limit is tested only after the minimum passes.
                                        if (!CheckMinAmount(dValue))
                                        {
                                            // The sound plays before the colour and the cancel.
                                            // Each attempt to leave the cell with a failing amount
                                            // runs this handler again, so each attempt plays the
                                            // sound.
                                            Sounds.PlayIncorrect();
                                            // Selecting the text lets the next keystroke replace
                                            // the rejected amount.
                                            if (dgv6.EditingControl is TextBox)
                                            {
                                                // The cast is guarded by the is test. An editor that
                                                // is not a TextBox skips the selection but is still
                                                // coloured, and the edit is still cancelled.
                                                TextBox txt = (TextBox)dgv6.EditingControl;
                                                txt.SelectAll();
                                            }
                                            // The editing control and its panel are coloured, not
                                            // the cell style, so the flag shows while the cell is
                                            // being edited.
                                            dgv6.EditingControl.BackColor = Color.Red;
                                            // EditingPanel is the panel that hosts the editing
                                            // control. Colouring it as well fills the cell area
                                            // around the text box.
                                            dgv6.EditingPanel.BackColor = Color.Red;
                                            // Cancelling keeps the cell in edit mode and
                                            // CellEndEdit does not run, so a rejected amount is
                                            // neither scaled nor totalled.
                                            e.Cancel = true;
                                        }
                                        else
                                        {
                                            // txtBreak is read again on every validation, so a new
                                            // limit typed into the box applies from the next
                                            // amount that is committed.
                                            double dBreakValue = double.Parse(txtBreak.Text);
                                            // A break of 0 means there is no upper limit; any
                                            // amount that passes the minimum is accepted.
                                            if (dBreakValue == 0)
                                            {
                                                // With no upper limit, every non-zero amount that
                                                // passes the minimum gets the correct sound.
                                                Sounds.PlayCorrect();
                                                // Resetting the cell style to white clears any
                                                // colour left on the cell.
                                                dgv6.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.White;
                                            }
                                            else
                                            {
                                                // Only amounts strictly above the limit are flagged:
                                                // with a break of 500, an entry of 500 passes and
                                                // 501 is flagged.
                                                if (dValue > dBreakValue)
                                                {
                                                    // The over-limit case plays its own sound, PlayOver,
                                                    // which is separate from PlayIncorrect for the
                                                    // minimum. The editor also turns yellow instead of
                                                    // red, so the two failures can be told apart by
                                                    // sound and by colour.
                                                    Sounds.PlayOver();
                                                    if (dgv6.EditingControl is TextBox)
                                                    {
                                                        TextBox txt = (TextBox)dgv6.EditingControl;
                                                        txt.SelectAll();
                                                    }
                                                    dgv6.EditingControl.BackColor = Color.Yellow;
                                                    dgv6.EditingPanel.BackColor = Color.Yellow;
                                                    e.Cancel = true;
                                                }
                                                else
                                                {
                                                    // Amounts from the minimum up to and including the
                                                    // limit reach this branch.
                                                    Sounds.PlayCorrect();
                                                    // Accepted: the cell style goes back to white.
                                                    dgv6.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.White;
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                        }
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Same as dgv6_CellEndEdit, but for dgv5. After column 19 it moves to the next tab and
        /// focuses dgv6.
        /// </summary>
        private void dgv5_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // dgv5 shares isCellEdited with the other six grids. CellValidating for this same edit
            // runs just before this handler, so the flag read here belongs to the cell being
            // finished.
            try
            {
                if (!isLoading)
                {

                    double dUnit = Globals.UNIT;
                    double dCustomerUnit = customer.CustomerUnit;

                    double dValue = 0;
                    double dFactor = 1;

                    if (User.Userunkid != customer.Unkid)
                    {
                        // Same factor as in dgv6: UNIT divided by CustomerUnit, applied only when
                        // the user is not the customer.
                        dFactor = dUnit / dCustomerUnit;
                    }

                    // Only a value that is not null, not empty and numeric is rescaled. A cleared
                    // cell keeps its empty value but still reaches the total that follows.
                    if (isCellEdited && dgv5.CurrentCell.Value != null)
                    {
                        if (dgv5.CurrentCell.Value.ToString() != "" && General.IsNumeric(dgv5.CurrentCell.Value.ToString()))
                        {
                            dValue = double.Parse(dgv5.CurrentCell.Value.ToString());
                            // The product is stored as a double. Any later pass reads it back
                            // through ToString before testing it.
                            dgv5.CurrentCell.Value = dValue * dFactor;
                        }
                    }
                    // getTotalAmount runs even when nothing changed, so merely leaving a cell in
                    // dgv5 also refreshes the total.
                    getTotalAmount();
                    if (dgv5.CurrentRow.Index == 9)
                    {
                        // After row 9, the jump is two columns right, or to the next tab from
                        // column 19 on.
                        if (dgv5.CurrentCell.ColumnIndex < 19)
                        {
                            // From column 17 the target is 19. A later finish of row 9 in column
                            // 19 moves on to the next tab rather than to column 21.
                            int nNewColumnIndex = dgv5.CurrentCell.ColumnIndex + 2;
                            try
                            {
                                dgv5.CurrentCell = dgv5.Rows[0].Cells[nNewColumnIndex];
                            }
                            catch (Exception erColumn)
                            {
                                MessageBox.Show(erColumn.Message);
                            }
                        }
                        else
                        {
                            if (tabControl1.SelectedIndex < 10)
                            {
                                // From tab 9 this selects tab 10. From tab 10 the test stops any
                                // further move, so the page at index 10 is the last one reached
                                // this way.
                                tabControl1.SelectedIndex = tabControl1.SelectedIndex + 1;
                                try
                                {
                                    // dgv6 is the grid expected on the tab after dgv5's.
                                    dgv6.CurrentCell = dgv6.Rows[0].Cells[0];
                                    SendKeys.Send("{TAB}");
                                    dgv6.Focus();
                                }
                                catch (Exception)
                                {

                                }
                            }
                        }
                    }
                }
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message);
            }
        }
        private void dgv5_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            dgv5.BeginEdit(true);
        }

        /// <summary>
        /// Same checks as dgv6_CellValidating, applied to dgv5: red below the minimum, yellow above
        /// a non-zero break, and both cancel.
        /// </summary>
        private void dgv5_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Recording dgv5's dirty state overwrites whatever the previous grid left in the
            // shared field. That is why the CellEndEdit for the same edit must follow this handler
            // before any other grid validates.
            isCellEdited = dgv5.IsCurrentCellDirty;
            try
            {
                if (!isLoading)
                {
                    // An empty or non-numeric txtBreak skips every check for dgv5 as well.
                    if (txtBreak.Text.Length != 0 && General.IsNumeric(txtBreak.Text))
                    {
                        // checkValidColumn is given e.ColumnIndex, which is the column being
                        // validated.
                        if (checkValidColumn(e.ColumnIndex))
                        {
                            double dUnit = Globals.UNIT;
                            double dCustomerUnit = customer.CustomerUnit;

                            double dValue = 0;
                            double dFactor = 1;

                            if (User.Userunkid != customer.Unkid)
                            {
                                dFactor = dUnit / dCustomerUnit;
                            }

                            if (e.FormattedValue != null)
                            {
                                if (e.FormattedValue.ToString() != "" && General.IsNumeric(e.FormattedValue.ToString()))
                                {
                                    // With a limit of 500, an entry of 0 passes silently and 500
                                    // passes with the correct sound. An entry of 501 turns the
                                    // editor yellow, and any amount that fails CheckMinAmount
                                    // turns it red.
                                    dValue = double.Parse(e.FormattedValue.ToString());

                                    if (dValue != 0)
                                    {
                                        if (!CheckMinAmount(dValue))
                                        {
                                            Sounds.PlayIncorrect();
                                            if (dgv5.EditingControl is TextBox)
                                            {
                                                TextBox txt = (TextBox)dgv5.EditingControl;
                                                txt.SelectAll();
                                            }
                                            dgv5.EditingControl.BackColor = Color.Red;
                                            dgv5.EditingPanel.BackColor = Color.Red;
                                            e.Cancel = true;
                                        }
                                        else
                                        {
                                            double dBreakValue = double.Parse(txtBreak.Text);
                                            if (dBreakValue == 0)
                                            {
                                                Sounds.PlayCorrect();
                                                dgv5.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.White;
                                            }
                                            else
                                            {
                                                if (dValue > dBreakValue)
                                                {
                                                    Sounds.PlayOver();
                                                    if (dgv5.EditingControl is TextBox)
                                                    {
                                                        TextBox txt = (TextBox)dgv5.EditingControl;
                                                        txt.SelectAll();
                                                    }
                                                    dgv5.EditingControl.BackColor = Color.Yellow;
                                                    dgv5.EditingPanel.BackColor = Color.Yellow;
                                                    e.Cancel = true;
                                                }
                                                else
                                                {
                                                    Sounds.PlayCorrect();
                                                    dgv5.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.White;
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                        }
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Same as dgv6_CellEndEdit, but for dgv4. After column 19 it moves to the next tab and
        /// focuses dgv5.
        /// </summary>
        private void dgv4_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // As in every end-edit handler here, the amount is read and written through
            // CurrentCell, and e's row and column are not used.
            try
            {
                if (!isLoading)
                {

                    double dUnit = Globals.UNIT;
                    double dCustomerUnit = customer.CustomerUnit;

                    double dValue = 0;
                    double dFactor = 1;

                    if (User.Userunkid != customer.Unkid)
                    {
                        // Same factor as in dgv6, applied only when the user is not the customer.
                        dFactor = dUnit / dCustomerUnit;
                    }

                    // With UNIT 100 and CustomerUnit 100, a typed 80 is stored as 80. With
                    // CustomerUnit 50 the factor is 2 and 160 is stored. When the user is the
                    // customer, 80 is stored in either case.
                    if (isCellEdited && dgv4.CurrentCell.Value != null)
                    {
                        if (dgv4.CurrentCell.Value.ToString() != "" && General.IsNumeric(dgv4.CurrentCell.Value.ToString()))
                        {
                            dValue = double.Parse(dgv4.CurrentCell.Value.ToString());
                            dgv4.CurrentCell.Value = dValue * dFactor;
                        }
                    }
                    getTotalAmount();
                    // The row test is an exact match on index 9. In a grid with more than ten
                    // rows, only the tenth row triggers the jump, and any later rows behave like
                    // rows 0 to 8.
                    if (dgv4.CurrentRow.Index == 9)
                    {
                        if (dgv4.CurrentCell.ColumnIndex < 19)
                        {
                            int nNewColumnIndex = dgv4.CurrentCell.ColumnIndex + 2;
                            try
                            {
                                // Row 0 of the target column becomes current, which raises
                                // dgv4_CellEnter and opens that cell's editor with its text
                                // selected.
                                dgv4.CurrentCell = dgv4.Rows[0].Cells[nNewColumnIndex];
                            }
                            catch (Exception erColumn)
                            {
                                MessageBox.Show(erColumn.Message);
                            }
                        }
                        else
                        {
                            if (tabControl1.SelectedIndex < 10)
                            {
                                // Entry moves across pages in order. Finishing row 9 of dgv4 at
                                // column 19 or later selects the next page and places dgv5 at its
                                // first cell.
                                tabControl1.SelectedIndex = tabControl1.SelectedIndex + 1;
                                try
                                {
                                    // dgv5 is the grid expected on the tab after dgv4's.
                                    dgv5.CurrentCell = dgv5.Rows[0].Cells[0];
                                    SendKeys.Send("{TAB}");
                                    dgv5.Focus();
                                }
                                catch (Exception)
                                {

                                }
                            }
                        }
                    }
                }
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message);
            }
        }
        private void dgv4_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            dgv4.BeginEdit(true);
        }

        /// <summary>
        /// Same checks as dgv6_CellValidating, applied to dgv4.
        /// </summary>
        private void dgv4_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // The flag is copied before anything that can throw, so even a check that fails with
            // an exception leaves CellEndEdit the correct dirty state.
            isCellEdited = dgv4.IsCurrentCellDirty;
            try
            {
                if (!isLoading)
                {
                    // A limit of 0 passes this test, which is how the no-limit branch is reached.
                    // Text such as letters, or an empty box, skips every check.
                    if (txtBreak.Text.Length != 0 && General.IsNumeric(txtBreak.Text))
                    {
                        if (checkValidColumn(e.ColumnIndex))
                        {
                            double dUnit = Globals.UNIT;
                            double dCustomerUnit = customer.CustomerUnit;

                            double dValue = 0;
                            double dFactor = 1;

                            if (User.Userunkid != customer.Unkid)
                            {
                                dFactor = dUnit / dCustomerUnit;
                            }

                            if (e.FormattedValue != null)
                            {
                                if (e.FormattedValue.ToString() != "" && General.IsNumeric(e.FormattedValue.ToString()))
                                {
                                    // Decimal marks and group separators in the typed amount are
                                    // read according to the current culture.
                                    dValue = double.Parse(e.FormattedValue.ToString());

                                    if (dValue != 0)
                                    {
                                        if (!CheckMinAmount(dValue))
                                        {
                                            Sounds.PlayIncorrect();
                                            if (dgv4.EditingControl is TextBox)
                                            {
                                                TextBox txt = (TextBox)dgv4.EditingControl;
                                                txt.SelectAll();
                                            }
                                            dgv4.EditingControl.BackColor = Color.Red;
                                            dgv4.EditingPanel.BackColor = Color.Red;
                                            e.Cancel = true;
                                        }
                                        else
                                        {
                                            double dBreakValue = double.Parse(txtBreak.Text);
                                            if (dBreakValue == 0)
                                            {
                                                Sounds.PlayCorrect();
                                                dgv4.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.White;
                                            }
                                            else
                                            {
                                                // Strictly greater than the break is flagged; equal
                                                // passes.
                                                if (dValue > dBreakValue)
                                                {
                                                    Sounds.PlayOver();
                                                    if (dgv4.EditingControl is TextBox)
                                                    {
                                                        TextBox txt = (TextBox)dgv4.EditingControl;
                                                        txt.SelectAll();
                                                    }
                                                    dgv4.EditingControl.BackColor = Color.Yellow;
                                                    dgv4.EditingPanel.BackColor = Color.Yellow;
                                                    e.Cancel = true;
                                                }
                                                else
                                                {
                                                    Sounds.PlayCorrect();
                                                    dgv4.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.White;
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                        }
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Same as dgv6_CellEndEdit, but for dgv3. After column 19 it moves to the next tab and
        /// focuses dgv4.
        /// </summary>
        private void dgv3_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // An exception from getTotalAmount is also caught here. In that case the amount has
            // already been scaled and stored, and the navigation step is skipped.
            try
            {
                if (!isLoading)
                {
                    double dUnit = Globals.UNIT;
                    double dCustomerUnit = customer.CustomerUnit;

                    double dValue = 0;
                    double dFactor = 1;

                    if (User.Userunkid != customer.Unkid)
                    {
                        // Same factor as in dgv6, applied only when the user is not the customer.
                        dFactor = dUnit / dCustomerUnit;
                    }

                    // The null test must come before ToString, because a cell that was never
                    // filled can hold null.
                    if (isCellEdited && dgv3.CurrentCell.Value != null)
                    {
                        if (dgv3.CurrentCell.Value.ToString() != "" && General.IsNumeric(dgv3.CurrentCell.Value.ToString()))
                        {
                            dValue = double.Parse(dgv3.CurrentCell.Value.ToString());
                            dgv3.CurrentCell.Value = dValue * dFactor;
                        }
                    }
                    getTotalAmount();
                    if (dgv3.CurrentRow.Index == 9)
                    {
                        if (dgv3.CurrentCell.ColumnIndex < 19)
                        {
                            // Two columns are skipped each time, so the jumps land on every second
                            // column. An odd start goes 1, 3, 5 and so on, and an even start goes
                            // 0, 2, 4.
                            int nNewColumnIndex = dgv3.CurrentCell.ColumnIndex + 2;
                            try
                            {
                                dgv3.CurrentCell = dgv3.Rows[0].Cells[nNewColumnIndex];
                            }
                            catch (Exception erColumn)
                            {
                                MessageBox.Show(erColumn.Message);
                            }
                        }
                        else
                        {
                            if (tabControl1.SelectedIndex < 10)
                            {
                                tabControl1.SelectedIndex = tabControl1.SelectedIndex + 1;
                                try
                                {
                                    // dgv4 is the grid expected on the tab after dgv3's.
                                    dgv4.CurrentCell = dgv4.Rows[0].Cells[0];
                                    SendKeys.Send("{TAB}");
                                    dgv4.Focus();
                                }
                                catch (Exception)
                                {

                                }
                            }
                        }
                    }
                }
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message);
            }
        }
        private void dgv3_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            dgv3.BeginEdit(true);
        }

        /// <summary>
        /// Same checks as dgv6_CellValidating, applied to dgv3.
        /// </summary>
        private void dgv3_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // IsCurrentCellDirty becomes true once the editor's text changes, even if the text is
            // typed back to the original amount. Such an entry is then scaled again by
            // CellEndEdit.
            isCellEdited = dgv3.IsCurrentCellDirty;
            try
            {
                if (!isLoading)
                {
                    if (txtBreak.Text.Length != 0 && General.IsNumeric(txtBreak.Text))
                    {
                        // A column that checkValidColumn rejects gets no check, sound or colour
                        // here, but its amount is still scaled and totalled by CellEndEdit.
                        if (checkValidColumn(e.ColumnIndex))
                        {
                            double dUnit = Globals.UNIT;
                            double dCustomerUnit = customer.CustomerUnit;

                            double dValue = 0;
                            double dFactor = 1;

                            if (User.Userunkid != customer.Unkid)
                            {
                                dFactor = dUnit / dCustomerUnit;
                            }

                            if (e.FormattedValue != null)
                            {
                                if (e.FormattedValue.ToString() != "" && General.IsNumeric(e.FormattedValue.ToString()))
                                {
                                    dValue = double.Parse(e.FormattedValue.ToString());

                                    // The zero test keeps an amount of 0 away from CheckMinAmount,
                                    // so entering 0 always passes whatever the minimum is.
                                    if (dValue != 0)
                                    {
                                        // A negative amount such as -5 is non-zero, so it goes to
                                        // CheckMinAmount like any other amount.
                                        if (!CheckMinAmount(dValue))
                                        {
                                            Sounds.PlayIncorrect();
                                            if (dgv3.EditingControl is TextBox)
                                            {
                                                TextBox txt = (TextBox)dgv3.EditingControl;
                                                txt.SelectAll();
                                            }
                                            dgv3.EditingControl.BackColor = Color.Red;
                                            dgv3.EditingPanel.BackColor = Color.Red;
                                            e.Cancel = true;
                                        }
                                        else
                                        {
                                            double dBreakValue = double.Parse(txtBreak.Text);
                                            if (dBreakValue == 0)
                                            {
                                                Sounds.PlayCorrect();
                                                dgv3.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.White;
                                            }
                                            else
                                            {
                                                if (dValue > dBreakValue)
                                                {
                                                    Sounds.PlayOver();
                                                    if (dgv3.EditingControl is TextBox)
                                                    {
                                                        TextBox txt = (TextBox)dgv3.EditingControl;
                                                        txt.SelectAll();
                                                    }
                                                    dgv3.EditingControl.BackColor = Color.Yellow;
                                                    dgv3.EditingPanel.BackColor = Color.Yellow;
                                                    e.Cancel = true;
                                                }
                                                else
                                                {
                                                    Sounds.PlayCorrect();
                                                    dgv3.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.White;
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                        }
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Same as dgv6_CellEndEdit, but for dgv2. After column 19 it moves to the next tab and
        /// focuses dgv3.
        /// </summary>
        private void dgv2_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // For dgv2, a changed amount is scaled, the total is refreshed, and only a finish on
            // row 9 moves entry. The order matters because the total must include the value just
            // stored.
            try
            {
                if (!isLoading)
                {
                    double dUnit = Globals.UNIT;
                    double dCustomerUnit = customer.CustomerUnit;

                    double dValue = 0;
                    double dFactor = 1;

                    if (User.Userunkid != customer.Unkid)
                    {
                        // Same factor as in dgv6, applied only when the user is not the customer.
                        dFactor = dUnit / dCustomerUnit;
                    }

                    if (isCellEdited && dgv2.CurrentCell.Value != null)
                    {
                        if (dgv2.CurrentCell.Value.ToString() != "" && General.IsNumeric(dgv2.CurrentCell.Value.ToString()))
                        {
                            dValue = double.Parse(dgv2.CurrentCell.Value.ToString());
                            // The cell ends up holding the converted amount, not the typed one,
                            // and that converted amount is what getTotalAmount sees.
                            dgv2.CurrentCell.Value = dValue * dFactor;
                        }
                    }
                    getTotalAmount();
                    if (dgv2.CurrentRow.Index == 9)
                    {
                        if (dgv2.CurrentCell.ColumnIndex < 19)
                        {
                            int nNewColumnIndex = dgv2.CurrentCell.ColumnIndex + 2;
                            try
                            {
                                // If the indexer throws, CurrentCell is never assigned, so entry
                                // stays at row 9 of the finished column and the message box is the
                                // only feedback.
                                dgv2.CurrentCell = dgv2.Rows[0].Cells[nNewColumnIndex];
                            }
                            catch (Exception erColumn)
                            {
                                MessageBox.Show(erColumn.Message);
                            }
                        }
                        else
                        {
                            if (tabControl1.SelectedIndex < 10)
                            {
                                // The next tab is selected only when the current index is below
                                // 10. On tab 10 or later, entry stays on the finished cell of
                                // dgv2.
                                tabControl1.SelectedIndex = tabControl1.SelectedIndex + 1;
                                try
                                {
                                    // dgv3 is the grid expected on the tab after dgv2's.
                                    dgv3.CurrentCell = dgv3.Rows[0].Cells[0];
                                    SendKeys.Send("{TAB}");
                                    dgv3.Focus();
                                }
                                catch (Exception)
                                {

                                }
                            }
                        }
                    }
                }
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message);
            }
        }
        private void dgv2_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            dgv2.BeginEdit(true);
        }

        /// <summary>
        /// Same checks as dgv6_CellValidating, applied to dgv2.
        /// </summary>
        private void dgv2_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // The dirty state is taken from dgv2 itself, because the shared field must describe
            // the grid whose CellEndEdit runs next.
            isCellEdited = dgv2.IsCurrentCellDirty;
            try
            {
                if (!isLoading)
                {
                    if (txtBreak.Text.Length != 0 && General.IsNumeric(txtBreak.Text))
                    {
                        if (checkValidColumn(e.ColumnIndex))
                        {
                            double dUnit = Globals.UNIT;
                            double dCustomerUnit = customer.CustomerUnit;

                            double dValue = 0;
                            double dFactor = 1;

                            if (User.Userunkid != customer.Unkid)
                            {
                                dFactor = dUnit / dCustomerUnit;
                            }

                            if (e.FormattedValue != null)
                            {
                                // ToString on FormattedValue gives the editor's text. Blank text
                                // skips every check and is accepted without a sound.
                                if (e.FormattedValue.ToString() != "" && General.IsNumeric(e.FormattedValue.ToString()))
                                {
                                    dValue = double.Parse(e.FormattedValue.ToString());

                                    if (dValue != 0)
                                    {
                                        if (!CheckMinAmount(dValue))
                                        {
                                            Sounds.PlayIncorrect();
                                            if (dgv2.EditingControl is TextBox)
                                            {
                                                TextBox txt = (TextBox)dgv2.EditingControl;
                                                txt.SelectAll();
                                            }
                                            dgv2.EditingControl.BackColor = Color.Red;
                                            dgv2.EditingPanel.BackColor = Color.Red;
                                            e.Cancel = true;
                                        }
                                        else
                                        {
                                            double dBreakValue = double.Parse(txtBreak.Text);
                                            if (dBreakValue == 0)
                                            {
                                                Sounds.PlayCorrect();
                                                dgv2.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.White;
                                            }
                                            else
                                            {
                                                // Both values are doubles, so a limit of 500.5 lets
                                                // 500.5 pass and flags 500.6.
                                                if (dValue > dBreakValue)
                                                {
                                                    Sounds.PlayOver();
                                                    if (dgv2.EditingControl is TextBox)
                                                    {
                                                        TextBox txt = (TextBox)dgv2.EditingControl;
                                                        txt.SelectAll();
                                                    }
                                                    dgv2.EditingControl.BackColor = Color.Yellow;
                                                    dgv2.EditingPanel.BackColor = Color.Yellow;
                                                    e.Cancel = true;
                                                }
                                                else
                                                {
                                                    Sounds.PlayCorrect();
                                                    dgv2.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.White;
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                        }
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Same as dgv6_CellEndEdit, but for dgv1. After column 19 it moves to the next tab and
        /// focuses dgv2.
        /// </summary>
        private void dgv1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // The same rule holds for dgv1: an exception from any step ends the handler with a
            // message box, and the steps that had already run keep their effect.
            try
            {
                if (!isLoading)
                {
                    double dUnit = Globals.UNIT;
                    double dCustomerUnit = customer.CustomerUnit;

                    double dValue = 0;
                    double dFactor = 1;

                    if (User.Userunkid != customer.Unkid)
                    {
                        // Same factor as in dgv6, applied only when the user is not the customer.
                        dFactor = dUnit / dCustomerUnit;
                    }

                    // A validation that was cancelled never reaches this handler, so when
                    // isCellEdited is true here, the value has already passed the minimum and
                    // limit checks.
                    if (isCellEdited && dgv1.CurrentCell.Value != null)
                    {
                        if (dgv1.CurrentCell.Value.ToString() != "" && General.IsNumeric(dgv1.CurrentCell.Value.ToString()))
                        {
                            dValue = double.Parse(dgv1.CurrentCell.Value.ToString());
                            dgv1.CurrentCell.Value = dValue * dFactor;
                        }
                    }
                    getTotalAmount();
                    // Editing an earlier row, for example row 4, only scales the amount and
                    // refreshes the total.
                    if (dgv1.CurrentRow.Index == 9)
                    {
                        if (dgv1.CurrentCell.ColumnIndex < 19)
                        {
                            int nNewColumnIndex = dgv1.CurrentCell.ColumnIndex + 2;
                            try
                            {
                                dgv1.CurrentCell = dgv1.Rows[0].Cells[nNewColumnIndex];
                            }
                            catch (Exception erColumn)
                            {
                                MessageBox.Show(erColumn.Message);
                            }
                        }
                        else
                        {
                            // Only tab indexes 0 to 9 can advance, so this route reaches tab index
                            // 10 at most.
                            if (tabControl1.SelectedIndex < 10)
                            {
                                tabControl1.SelectedIndex = tabControl1.SelectedIndex + 1;
                                try
                                {
                                    // dgv2 is the grid expected on the tab after dgv1's.
                                    dgv2.CurrentCell = dgv2.Rows[0].Cells[0];
                                    SendKeys.Send("{TAB}");
                                    dgv2.Focus();
                                }
                                catch (Exception)
                                {

                                }
                            }
                        }
                    }
                }
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message);
            }
        }
        private void dgv1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            dgv1.BeginEdit(true);
        }

        /// <summary>
        /// Same checks as dgv6_CellValidating, applied to dgv1.
        /// </summary>
        private void dgv1_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // The flag is set even when txtBreak is empty and no check runs, so scaling in
            // CellEndEdit does not depend on a limit being present.
            isCellEdited = dgv1.IsCurrentCellDirty;
            try
            {
                if (!isLoading)
                {
                    if (txtBreak.Text.Length != 0 && General.IsNumeric(txtBreak.Text))
                    {
                        if (checkValidColumn(e.ColumnIndex))
                        {
                            double dUnit = Globals.UNIT;
                            double dCustomerUnit = customer.CustomerUnit;

                            double dValue = 0;
                            double dFactor = 1;

                            if (User.Userunkid != customer.Unkid)
                            {
                                dFactor = dUnit / dCustomerUnit;
                            }

                            if (e.FormattedValue != null)
                            {
                                if (e.FormattedValue.ToString() != "" && General.IsNumeric(e.FormattedValue.ToString()))
                                {
                                    dValue = double.Parse(e.FormattedValue.ToString());

                                    if (dValue != 0)
                                    {
                                        // An amount that fails the minimum stays in the editor
                                        // until it is changed to a passing amount, to 0, or to
                                        // text that is blank or not numeric.
                                        if (!CheckMinAmount(dValue))
                                        {
                                            Sounds.PlayIncorrect();
                                            if (dgv1.EditingControl is TextBox)
                                            {
                                                TextBox txt = (TextBox)dgv1.EditingControl;
                                                txt.SelectAll();
                                            }
                                            dgv1.EditingControl.BackColor = Color.Red;
                                            dgv1.EditingPanel.BackColor = Color.Red;
                                            e.Cancel = true;
                                        }
                                        else
                                        {
                                            // The limit is parsed only after the minimum passes.
                                            // Its text was already checked by General.IsNumeric at
                                            // the start of the handler.
                                            double dBreakValue = double.Parse(txtBreak.Text);
                                            if (dBreakValue == 0)
                                            {
                                                Sounds.PlayCorrect();
                                                dgv1.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.White;
                                            }
                                            else
                                            {
                                                // Only one check can fail per validation: red comes
                                                // from the minimum, yellow from the limit, and never
                                                // both at once.
                                                if (dValue > dBreakValue)
                                                {
                                                    Sounds.PlayOver();
                                                    if (dgv1.EditingControl is TextBox)
                                                    {
                                                        TextBox txt = (TextBox)dgv1.EditingControl;
                                                        txt.SelectAll();
                                                    }
                                                    dgv1.EditingControl.BackColor = Color.Yellow;
                                                    dgv1.EditingPanel.BackColor = Color.Yellow;
                                                    e.Cancel = true;
                                                }
                                                else
                                                {
                                                    Sounds.PlayCorrect();
                                                    dgv1.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.White;
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                        }
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Same as dgv6_CellEndEdit, but for dgv0, the grid that txtBreak hands entry to. After
        /// column 19 it moves to the next tab and focuses dgv1.
        /// </summary>
        private void dgv0_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // dgv0 is where entry starts from txtBreak, and it uses the same scaling, total and
            // navigation steps as the other grids.
            try
            {
                if (!isLoading)
                {
                    double dUnit = Globals.UNIT;
                    double dCustomerUnit = customer.CustomerUnit;

                    double dValue = 0;
                    double dFactor = 1;

                    if (User.Userunkid != customer.Unkid)
                    {
                        // Same factor as in dgv6, applied only when the user is not the customer.
                        dFactor = dUnit / dCustomerUnit;
                    }

                    // isCellEdited here reflects dgv0's last validation. A cell passed through
                    // after pressing Return in txtBreak is not scaled unless it was typed into.
                    if (isCellEdited && dgv0.CurrentCell.Value != null)
                    {
                        if (dgv0.CurrentCell.Value.ToString() != "" && General.IsNumeric(dgv0.CurrentCell.Value.ToString()))
                        {
                            dValue = double.Parse(dgv0.CurrentCell.Value.ToString());
                            dgv0.CurrentCell.Value = dValue * dFactor;
                        }
                    }
                    getTotalAmount();
                    // Only row 9 moves entry to a new column or tab. On other rows the current
                    // cell is left where the grid put it.
                    if (dgv0.CurrentRow.Index == 9)
                    {
                        if (dgv0.CurrentCell.ColumnIndex < 19)
                        {
                            int nNewColumnIndex = dgv0.CurrentCell.ColumnIndex + 2;
                            try
                            {
                                // The target column is two to the right on row 0. For example,
                                // finishing column 1 lands on column 3.
                                dgv0.CurrentCell = dgv0.Rows[0].Cells[nNewColumnIndex];
                            }
                            catch (Exception erColumn)
                            {
                                MessageBox.Show(erColumn.Message);
                            }
                        }
                        else
                        {
                            // On tab 10 or later nothing moves, and entry stays at the finished
                            // cell of dgv0.
                            if (tabControl1.SelectedIndex < 10)
                            {
                                tabControl1.SelectedIndex = tabControl1.SelectedIndex + 1;
                                try
                                {
                                    // dgv1 is the grid expected on the tab after dgv0's.
                                    dgv1.CurrentCell = dgv1.Rows[0].Cells[0];
                                    SendKeys.Send("{TAB}");
                                    dgv1.Focus();
                                }
                                catch (Exception)
                                {

                                }
                            }
                        }
                    }
                }
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message);
            }
        }
        private void dgv0_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            dgv0.BeginEdit(true);
        }

        /// <summary>
        /// Same checks as dgv6_CellValidating, applied to dgv0.
        /// </summary>
        private void dgv0_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Each handler copies the dirty flag before its checks, so the scaling in CellEndEdit
            // is decided by whether the text changed, not by whether any check ran.
            isCellEdited = dgv0.IsCurrentCellDirty;
            try
            {
                if (!isLoading)
                {
                    // Entry usually reaches dgv0 from txtBreak, but an empty limit box still turns
                    // off every check here.
                    if (txtBreak.Text.Length != 0 && General.IsNumeric(txtBreak.Text))
                    {
                        // Columns not accepted by checkValidColumn skip the minimum and the limit
                        // but are still scaled and totalled later.
                        if (checkValidColumn(e.ColumnIndex))
                        {
                            double dUnit = Globals.UNIT;
                            double dCustomerUnit = customer.CustomerUnit;

                            double dValue = 0;
                            double dFactor = 1;

                            if (User.Userunkid != customer.Unkid)
                            {
                                dFactor = dUnit / dCustomerUnit;
                            }

                            if (e.FormattedValue != null)
                            {
                                if (e.FormattedValue.ToString() != "" && General.IsNumeric(e.FormattedValue.ToString()))
                                {
                                    dValue = double.Parse(e.FormattedValue.ToString());

                                    if (dValue != 0)
                                    {
                                        // The minimum is checked on the typed amount, so with a
                                        // factor of 2 a typed 10 is judged as 10 even though 20 is
                                        // stored.
                                        if (!CheckMinAmount(dValue))
                                        {
                                            Sounds.PlayIncorrect();
                                            if (dgv0.EditingControl is TextBox)
                                            {
                                                TextBox txt = (TextBox)dgv0.EditingControl;
                                                txt.SelectAll();
                                            }
                                            dgv0.EditingControl.BackColor = Color.Red;
                                            dgv0.EditingPanel.BackColor = Color.Red;
                                            e.Cancel = true;
                                        }
                                        else
                                        {
                                            double dBreakValue = double.Parse(txtBreak.Text);
                                            if (dBreakValue == 0)
                                            {
                                                Sounds.PlayCorrect();
                                                dgv0.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.White;
                                            }
                                            else
                                            {
                                                // The comparison uses the typed amount. With a
                                                // factor of 2 and a limit of 500, a typed 300 passes
                                                // and is then stored as 600.
                                                if (dValue > dBreakValue)
                                                {
                                                    Sounds.PlayOver();
                                                    if (dgv0.EditingControl is TextBox)
                                                    {
                                                        TextBox txt = (TextBox)dgv0.EditingControl;
                                                        txt.SelectAll();
                                                    }
                                                    dgv0.EditingControl.BackColor = Color.Yellow;
                                                    dgv0.EditingPanel.BackColor = Color.Yellow;
                                                    e.Cancel = true;
                                                }
                                                else
                                                {
                                                    Sounds.PlayCorrect();
                                                    dgv0.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.White;
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                        }
                    }
                }
            }
            catch (Exception)
            {

            }
        }
        #endregion

        /// <summary>
        /// Selecting on entry lets a new limit be typed over the old one.
        /// </summary>
        private void txtBreak_Enter(object sender, EventArgs e)
        {
            // Any exception from SelectAll is swallowed, so entering the box never shows an error.
            try
            {
                txtBreak.SelectAll();
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Return leaves the limit box and starts entry at the first grid. The queued TAB is
        /// handled once dgv0 has focus and moves on from cell [0,0].
        /// </summary>
        private void txtBreak_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Return is acted on. Other keys reach the text box normally, and this handler
            // does not mark the key as handled.
            if (e.KeyCode == Keys.Return)
            {
                // Row 0, column 0 is made current before focus moves, so the queued TAB leaves
                // from that cell once dgv0 has focus.
                dgv0.CurrentCell = dgv0.Rows[0].Cells[0];
                SendKeys.Send("{TAB}");
                dgv0.Focus();
            }

        }

        /// <summary>
        /// Saving runs only while flagsave is false; this handler reads flagsave and never sets it.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            // While flagsave is true, a click does nothing at all, with no message or sound.
            if (!flagsave)
            {
                // SaveByBatch is started but not awaited, so the click returns at once and the
                // handler never sees the task's outcome or its exceptions.
                Task saveTask = SaveByBatch();
            }
        }

        private void dgv0_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// The designer's components container is disposed only on an explicit Dispose, not from
        /// the finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // base.Dispose runs whether or not components was disposed. It comes last, so the
            // container is released before the form's own cleanup.
            base.Dispose(disposing);
        }
    }
}
