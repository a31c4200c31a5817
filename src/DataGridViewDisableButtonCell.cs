/*
 * A grid button cell with an Enabled switch. When it is on, painting is left entirely to the base
 * button cell. When it is off, the cell draws its own background, border, an inset button in the
 * disabled state, and its text in grey. Clone carries the switch over so that copies of the cell
 * keep it.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace jalbeRix
{
    /// <summary>A button cell that can be shown greyed out and then does not look pressable.</summary>
    public class DataGridViewDisableButtonCell : DataGridViewButtonCell
    {
        public bool Enabled { get; set; } = true;

        public override object Clone()
        {
            // The copy starts with the initializer's true, so Enabled has to be set on it here or
            // a cloned disabled cell would come back enabled.
            DataGridViewDisableButtonCell cell = (DataGridViewDisableButtonCell)base.Clone();
            cell.Enabled = Enabled;
            return cell;
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates elementState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            if (Enabled)
            {
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText,
                    cellStyle, advancedBorderStyle, paintParts);
                return;
            }
            using (SolidBrush back = new SolidBrush(cellStyle.BackColor))
                graphics.FillRectangle(back, cellBounds);
            PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
            // The button is inset by 2 pixels on each side, so a 100×30 cell at (0,0) gives a
            // 96×26 button at (2,2).
            Rectangle button = new Rectangle(cellBounds.X + 2, cellBounds.Y + 2, cellBounds.Width - 4, cellBounds.Height - 4);
            ButtonRenderer.DrawButton(graphics, button, PushButtonState.Disabled);
            if (FormattedValue is string text)
                TextRenderer.DrawText(graphics, text, DataGridView.Font, button, SystemColors.GrayText);
        }
    }
}
