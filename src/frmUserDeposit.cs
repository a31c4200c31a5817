namespace jalbeRix
{
    /// <summary>The deposits (transtype 3) in the layout of frmUserReceived.</summary>
    public class frmUserDeposit : frmUserReceived
    {
        public frmUserDeposit()
        {
            ListURL = "usercredit/getUserDepositListForAn";
            Text = "ငွေကြိုပေးစာရင်းများ";
        }
    }
}
