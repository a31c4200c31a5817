/*
 * Renders the report's lines once, then prints them on a single page of the default printer, in
 * 7-point monospaced text placed one line below another from the top margin.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using Microsoft.Reporting.WinForms;

namespace jalbeRix
{
    /// <summary>Prints a slip report straight to the default printer, without a viewer.</summary>
    public static class PrinterUtility
    {
        public static double MyPageWidth;
        public static double MyPageHeight;

        /// <summary>Prints the report on one page of the given width and height in inches.</summary>
        public static void PrintReport(LocalReport report, double width, double height)
        {
            List<string> lines = report.RenderLines();
            using (PrintDocument doc = new PrintDocument())
            using (Font font = new Font(FontFamily.GenericMonospace, 7))
            {
                doc.DocumentName = report.ReportPath;
                // PaperSize takes hundredths of an inch, so a width of 2.2 becomes 220; the cast
                // drops any finer fraction.
                doc.DefaultPageSettings.PaperSize = new PaperSize("Slip", (int)(width * 100), (int)(height * 100));
                doc.DefaultPageSettings.Margins = new Margins(5, 5, 5, 5);
                doc.PrintPage += (s, e) =>
                {
                    float y = e.MarginBounds.Top;
                    foreach (string line in lines)
                    {
                        e.Graphics.DrawString(line, font, Brushes.Black, e.MarginBounds.Left, y);
                        // Each line moves down by the font's height as measured on the printer's
                        // graphics, so the spacing follows the device.
                        y += font.GetHeight(e.Graphics);
                    }
                };
                doc.Print();
            }
        }
    }
}
