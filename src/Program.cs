/*
 * Starts the Windows Forms application on a login form and declares the data holders the program
 * passes around: small records for combo boxes and lists, parameter objects that group the values
 * of one request, grid rows to save, and the static User class, whose properties hold session
 * values shared across the whole process. Apart from a few ToString overrides and one constructor,
 * these types only store properties, so their behaviour depends on how callers fill and read them.
 * Only WebSiteInfo has a constructor, so in every other type an unset int or double stays 0, a
 * string stays null and a DateTime stays DateTime.MinValue.
 */
using System;
using System.Windows.Forms;

namespace jalbeRix
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // This has to run before any control is created, or the controls created earlier keep
            // the classic look.
            Application.EnableVisualStyles();
            // This must be called before the first window is created; Windows Forms throws
            // InvalidOperationException if it runs later. Passing false makes controls draw text
            // with the GDI-based TextRenderer by default.
            Application.SetCompatibleTextRenderingDefault(false);

            // Run blocks inside the message loop until frmLogin closes, and then Main returns and
            // the process ends. Any form opened later therefore has to run while the login form is
            // still open, for example while it is hidden, not closed.
            Application.Run(new frmLogin());
        }
    }

    class LoginUser
    {
        public string loginid { get; set; }
        public string password { get; set; }

        /// <summary>
        /// ToString joins the two values with a colon and a space, so loginid "a1" with password
        /// "x" gives "a1: x".
        /// </summary>
        public override string ToString()
        {
            return loginid +": "+ password;
        }
    }

    class ComboUser
    {
        public int unkid { get; set; }
        public string username { get; set; }

        /// <summary>
        /// Only unkid is formatted and username is ignored, so unkid 12 with username "abc" shows
        /// "12". A ComboBox bound to these items without a DisplayMember therefore lists ids, not
        /// names.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}", this.unkid);
        }
    }

    class comboItem
    {
        public int unkid { get; set; }
        public string description { get; set; }

        /// <summary>
        /// Like ComboUser, this shows only the id, and description plays no part in the displayed
        /// text.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}", this.unkid);
        }
    }

    /// <summary>
    /// There is no ToString override, so a ComboBox without DisplayMember would show the type name
    /// "jalbeRix.PrintGroup".
    /// </summary>
    class PrintGroup
    {
        public int unkid { get; set; }
        public string description { get; set; }

    }

    class RefNoList
    {
        public string refno { get; set; }
    }

    /// <summary>
    /// Groups the details of one site. All values arrive through the constructor, but the
    /// properties stay writable afterwards. StartDate is kept as text, so any parsing is left to
    /// the reader.
    /// </summary>
    class WebSiteInfo
    {
        public string WebName { get; set; }
        public string URL { get; set; }

        public string AppName { get; set; }

        public string Hosting { get; set; }

        public string StartDate { get; set; }

        public int SMonth { get; set; }
        public int Month { get; set; }
        public string DomainType { get; set; }
        public string SMSPhoneNo { get; set; }

        /// <summary>
        /// smsphoneno is optional, so a caller that passes eight arguments gets an empty string
        /// rather than null.
        /// </summary>
        public WebSiteInfo(string webName, string uRL, string appname, string hosting, string startDate, int smonth, int month, string domaintype, string smsphoneno = "")
        {
            WebName = webName;
            URL = uRL;
            AppName = appname;
            Hosting = hosting;
            StartDate = startDate;
            SMonth = smonth;
            Month = month;
            DomainType = domaintype;
            SMSPhoneNo = smsphoneno;
        }
    }

    class ComboUserType
    {
        public int unkid { get; set; }
        public string description { get; set; }

        public override string ToString()
        {
            // Shows both values, so unkid 2 with description "Agent" gives "2: Agent". A null
            // description gives "2: " because string.Format renders null as empty text.
            return string.Format("{0}: {1}", this.unkid, this.description);
        }
    }

    class ParameterUnkid
    {
        public int unkid { get; set; }
    }

    class ParameterCurrentPeriod
    {
        public int dimension { get; set; }
        public int periodtype { get; set; }
        /// <summary>
        /// An unset curtime is DateTime.MinValue, not the current time, so a caller has to assign
        /// it explicitly.
        /// </summary>
        public DateTime curtime { get; set; }
    }

    class ParameterSalesList
    {
        public int period { get; set; }
        public int userunkid { get; set; }
        public string code { get; set; }
    }

    class ParameterHotList
    {
        public int dimension { get; set; }
        public int period { get; set; }
    }

    class ParameterLedgerList
    {
        public int period { get; set; }
    }

    class ParameterOverList
    {
        public int period { get; set; }
        public double limit { get; set; }
    }

    class ParameterAdminList
    {
        public int dimension { get; set; }
        public int periodtype { get; set; }
        public int period { get; set; }
        public double limit { get; set; }

    }

    class ParameterPrintData
    {
        public int period { get; set; }
        public int userunkid { get; set; }
        public string refno { get; set; }
    }

    /// <summary>
    /// This is the widest parameter object here. It repeats MBA, agentunit and mainunit from
    /// ParametergetCodeAvalAmount and adds session, machine and status fields. postdata is a plain
    /// string, so it carries whatever text the caller builds.
    /// </summary>
    class ParameterSales2DSave
    {
        public int unkid { get; set; }
        public int period { get; set; }
        public int userunkid { get; set; }
        public int agentunkid { get; set; }
        public int dimension { get; set; }
        public int periodtype { get; set; }
        public string operation { get; set; }
        public double agentunit { get; set; }
        public double mainunit { get; set; }
        public double MBA { get; set; }
        public string SessionID { get; set; }
        public string pcname { get; set; }
        public int transtype { get; set; }
        public int transio { get; set; }
        public string username { get; set; }
        public string postdata { get; set; }
        public int printstatus { get; set; }
        public int smsstatus { get; set; }
    }

    /// <summary>
    /// GridDataToSave and GridDataToSaveD33 share the same five fields, and the D33 variant adds
    /// only type. The two are unrelated types, so neither can be passed where the other is expected
    /// without copying the fields.
    /// </summary>
    public class GridDataToSave
    {
        public string code { get; set; }
        public double price { get; set; }
        public double amount { get; set; }
        public double commission { get; set; }
        public double factor { get; set; }

    }

    public class GridDataToSaveD33
    {
        public string code { get; set; }
        public double price { get; set; }
        public double amount { get; set; }
        public double commission { get; set; }
        public double factor { get; set; }
        public string type { get; set; }

    }

    public class BirthCustomerDataToSave
    {
        public int userunkid { get; set; }
        public int agentunkid { get; set; }
    }

    /// <summary>
    /// transdate and transtime are strings, so their format is fixed by whoever fills them and is
    /// not checked here.
    /// </summary>
    class ParameterUserReceivedSave
    {
        public int unkid { get; set; }
        public int userunkid { get; set; }
        public string refno { get; set; }
        public string slipno { get; set; }
        public string transdate { get; set; }
        public string transtime { get; set; }
        public int transtype { get; set; }
        public int transio { get; set; }
        public double amount { get; set; }
        public string remark { get; set; }
        public string operation { get; set; }
        public string username { get; set; }
        public string pcname { get; set; }
    }

    class ParameterUserReceivedSearchList
    {
        public int userunkid { get; set; }
        /// <summary>
        /// Like the save parameters, the date range is held as text and is not validated or ordered
        /// by this class.
        /// </summary>
        public string fromdate { get; set; }
        public string todate { get; set; }
    }

    /// <summary>
    /// Holds a code with two price values, price and priceorg, and is public like the grid row
    /// classes.
    /// </summary>
    public class SaveResult
    {
        public string code { get; set; }
        public double price { get; set; }
        public double priceorg { get; set; }
    }

    class ParameterUpdateLimit
    {
        public int dimension { get; set; }
        public double limit { get; set; }
    }

    /// <summary>
    /// Bundles code, user, period and dimension with the same MBA, agentunit and mainunit fields
    /// that ParameterSales2DSave carries, plus D2ABreak.
    /// </summary>
    class ParametergetCodeAvalAmount
    {
        public string code { get; set; }
        public int userunkid { get; set; }
        public int period { get; set; }
        public int dimension { get; set; }
        public double MBA { get; set; }
        public double agentunit { get; set; }
        public double mainunit { get; set; }
        public double D2ABreak { get; set; }

    }

    class CodeAmount
    {
        public string code { get; set; }
        public double amount { get; set; }
    }

    /// <summary>
    /// Mirrors CodeAmount, but amount is a string here, so the number's text form is fixed when the
    /// property is set.
    /// </summary>
    class CodeAmountForSMS
    {
        public string code { get; set; }
        public string amount { get; set; }
    }

    class CodePriceAmount
    {
        public string code { get; set; }
        public double price { get; set; }
        public double amount { get; set; }
    }

    /// <summary>
    /// Being static, this class holds one set of values for the whole process, and every form reads
    /// and writes that same set. Nothing in it resets the values, so after a second login in the
    /// same process each property keeps its earlier value until it is overwritten.
    /// </summary>
    public static class User
    {

        public static int Userunkid { get; set; }
        public static UserType UserType { get; set; }
        public static string UserLoginID { get; set; }
        public static string UserName { get; set; }
        public static double UserD2ACommission { get; set; }
        public static double UserD2AFactor { get; set; }
        public static double UserD2ABreak { get; set; }
        public static int UserD2AAccess { get; set; }
        public static double UserD2BCommission { get; set; }
        public static double UserD2BFactor { get; set; }
        public static double UserD2BBreak { get; set; }
        public static int UserD2BAccess { get; set; }
        public static double UserD3Commission { get; set; }
        public static double UserD3Factor { get; set; }
        public static double UserD3Break { get; set; }
        public static int UserD3Access { get; set; }
        public static double UserD3HotBreak { get; set; }
        public static double UserD2AHotBreak { get; set; }
        public static double UserD2BHotBreak { get; set; }
        public static int UserTUserunkid { get; set; }
        public static double UserD3HotCor { get; set; }
        public static double UserD2HotCor { get; set; }
        public static double UserTD1 { get; set; }
        public static double UserTD2 { get; set; }
        public static double UserTD3 { get; set; }
        public static double UserD2OnlineCommission { get; set; }
        public static double UserD2BOnlineCommission { get; set; }
        public static double UserD3OnlineCommission { get; set; }
        public static double UserD21Per { get; set; }
        public static double UserD21Factor { get; set; }
        public static double UserD21Break { get; set; }
        public static double UserD21HotBreak { get; set; }
        public static double UserD21Commission { get; set; }
        public static double UserD21OnlineCommission { get; set; }
        public static int UserD21Access { get; set; }
        public static int UserD32Access { get; set; }
        public static int UserD33Access { get; set; }
        public static int UserD3NAccess { get; set; }
        public static int UserD4Access { get; set; }
        public static double AgentUser2DHotBreak { get; set; }
        public static double AgentUser2DBHotBreak { get; set; }
        public static double AgentUser2D1HotBreak { get; set; }
        public static double AgentUser3DHotBreak { get; set; }
        public static double AgentUser2DBreak { get; set; }
        public static double AgentUser2DBBreak { get; set; }
        public static double AgentUser2D1Break { get; set; }
        public static double AgentUser3DBreak { get; set; }
        public static string UserLanguage { get; set; }
        public static int KeyboardStatus { get; set; }
        public static double D2ALIMIT { get; set; }
        public static double D2BLIMIT { get; set; }
        public static double D3LIMIT { get; set; }
        public static double D32LIMIT { get; set; }
        public static double D32Factor { get; set; }
        public static double D32Commission { get; set; }

        public static double UserD2Per { get; set; }
        public static double UserD2BPer { get; set; }
        public static double UserD3Per { get; set; }

        public static double UserD3NewCommission { get; set; }
        public static double UserAtai { get; set; }
        public static double UserApar { get; set; }

        public static double UserAtwal { get; set; }
        public static double UNIT { get; set; }
        public static double D2SalesLimit { get; set; }

        public static double D3SalesLimit { get; set; }

        public static double UserUnit { get; set; }
        public static double UserMinUnit { get; set; }
        public static double UserCreditLimit { get; set; }
        public static int DebitUser { get; set; }
        public static int D2ATimeStatus { get; set; }
        /// <summary>
        /// D2ATime and D2BTime start as DateTime.MinValue until assigned.
        /// </summary>
        public static DateTime D2ATime { get; set; }
        public static int D2BTimeStatus { get; set; }
        public static int UserNalRUseStatus { get; set; }
        public static DateTime D2BTime { get; set; }
        public static double MBA { get; set; }
        public static string RType { get; set; }
        public static int sec { get; set; }
        public static int attempts { get; set; }
        public static int totalattempts { get; set; }
        public static int UserPrintVoucher { get; set; }
        /// <summary>
        /// This url is separate from Settings.Default.BaseURL, and nothing shown copies either
        /// value into the other.
        /// </summary>
        public static string url { get; set; }
        public static int CanDoClosing { get; set; }
        public static int CanDoCashReceivedPayment { get; set; }
        public static int CanSeeOnlyOneDayInResultList { get; set; }

    }
}
