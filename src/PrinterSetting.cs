namespace jalbeRix
{
    /// <summary>The slip printer settings that the server sends when a main menu loads.</summary>
    public static class PrinterSetting
    {
        public static SlipPrinterPaperSize SlipPaperSize = SlipPrinterPaperSize.p2_2inch;
        public static string SlipHeader = "";
        public static string SlipFooter = "";
    }
}
