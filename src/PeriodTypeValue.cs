namespace jalbeRix
{
    /// <summary>Period types of dimension 1: PeriodType1n is type n (Globals.PeriodType1nDesc).</summary>
    public enum PeriodTypeValue
    {
        PeriodType11 = 1,
        PeriodType12 = 2,
        PeriodType13 = 3,
        PeriodType14 = 4,
        PeriodType15 = 5,
        PeriodType16 = 6,
        PeriodType17 = 7,
        PeriodType18 = 8
    }
}
