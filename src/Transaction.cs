namespace jalbeRix
{
    /// <summary>
    /// Sales transaction types are dimension * 10 + 3 (13, 23, 33, 43 and 63 are written as numbers
    /// where they are saved), so the 3D3 sale of dimension 5 is 53. A 3D sale taken from an SMS is
    /// still a 3D sale, as the 2D SMS saves keep 13 and 23.
    /// </summary>
    public enum TransactionType
    {
        SMS = 33,
        NEW_3DSALES = 53
    }

    public enum TransactionIO
    {
        INWARD = 1
    }
}
