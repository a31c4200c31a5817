/*
 * Lists slip paper widths with one or two-column layouts, numbered 1 to 4.
 */
namespace jalbeRix
{
    public enum SlipPrinterPaperSize
    {
        p2_2inch = 1,
        p3_5inch = 2,
        p2_2inchwith2Column = 3,
        p3_5inchwith2Column = 4,
    }

}
