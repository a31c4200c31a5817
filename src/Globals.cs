/*
 * Holds program-wide state in public static fields that any code can read and write. This covers a
 * shared HttpClient with the server base address, the session values, the server's system settings
 * and limits, and the period numbers with their time windows. Nothing here assigns a value or
 * guards access. Each field therefore stays at its default until code elsewhere sets it: null for
 * strings and the client, 0 for numbers, DateTime.MinValue for times.
 */
using System;
using System.Net.Http;

namespace jalbeRix
{
    /// <summary>
    /// Program-wide state: the one HttpClient and server address, the session, the system settings
    /// that the server sends at sign-in, and the periods that the main menu loads.
    /// </summary>
    public static class Globals
    {
        /// <summary>
        /// Used by General.PostForList, SMSSetting.SendSMS and frm2DLedgerInput's save. PostForList
        /// clears and re-adds the Accept header on this one instance, so the change holds for every
        /// later request made through it.
        /// </summary>
        public static HttpClient httpClient;
        /// <summary>
        /// Call paths such as "d2/SaveByBatchForCusomterForAn" are appended to it directly, with no
        /// separator added, so it must end with its own.
        /// </summary>
        public static string BaseURL;
        public static string Token;
        public static string vc;
        public static string MyTitle;
        public static DateTime ServerDate;
        public static DateTime ServerTime;

        /// <summary>
        /// frm2DLedgerInput sends UNIT and MBA as refunit and refmba with each batch save.
        /// </summary>
        public static double UNIT;
        public static double MBA;
        public static int NumberOfDecimalPlace;
        public static int EntryStyle;
        public static int CanEditTransaction;
        public static int LGFormat;
        public static int OpenBreak;
        public static int HotControl;
        public static int D3HotControl;
        public static int HotBreakLimitStatus;
        public static int D2LimitOverAllBreak;
        public static int D3LimitOverAllBreak;
        public static int D3NLimitOverAllBreak;
        public static int SMSUserNameHeadingStatus;
        public static int UseUserSelfRegistration;
        public static int AllowMultiUser;
        public static int Use3DNewChannel;
        public static int Use4D;
        public static int UseDirectReceivedPaymentFunction;
        public static int AdminEditUser;
        public static int SystemNalRUserStatus;

        public static double D2ALIMIT;
        public static double D2BLIMIT;
        public static double D2ABLIMIT;
        public static double D2BBLIMIT;
        public static double D211LIMIT;
        public static double D212LIMIT;
        public static double D213LIMIT;
        public static double D214LIMIT;
        public static double D215LIMIT;
        public static double D216LIMIT;
        public static double D3LIMIT;
        public static double D32LIMIT;
        public static double D32Factor;
        public static double D32Commission;
        public static double D2CommissionUpperLimit;
        public static double D2FactorUpperLimit;
        public static double D3CommissionUpperLimit;
        public static double D3FactorUpperLimit;

        /// <summary>
        /// For dimension 1, General.DimensionDesc picks one of these eight by period type 1 to 8
        /// and falls back to "2D" for any other number. For dimension 2 it uses PeriodType22Desc
        /// when the period type is 2 and PeriodType21Desc otherwise.
        /// </summary>
        public static string PeriodType11Desc;
        public static string PeriodType12Desc;
        public static string PeriodType13Desc;
        public static string PeriodType14Desc;
        public static string PeriodType15Desc;
        public static string PeriodType16Desc;
        public static string PeriodType17Desc;
        public static string PeriodType18Desc;
        public static string PeriodType21Desc;
        public static string PeriodType22Desc;
        public static string PeriodType11Desc2;
        public static string PeriodType12Desc2;
        public static string PeriodType13Desc2;
        public static string PeriodType21Desc2;
        public static string PeriodType22Desc2;
        /// <summary>
        /// General.DimensionDesc uses this as the voucher caption for dimension 6, and
        /// Dimension4Desc for dimension 4.
        /// </summary>
        public static string D3NewChannelDesc;
        public static string D4ChannelDesc;
        public static string Dimension4Desc;

        public static int PeriodD2A, PeriodD2B, PeriodD2AB, PeriodD2BB, PeriodD3, PeriodD32, PeriodD33, PeriodD3N, PeriodD4;
        public static int PeriodD11, PeriodD12, PeriodD13, PeriodD14, PeriodD15, PeriodD16;
        public static DateTime PeriodD2AStartTime, PeriodD2AEndTime, PeriodD2BStartTime, PeriodD2BEndTime;
        public static DateTime PeriodD2ABStartTime, PeriodD2ABEndTime, PeriodD2BBStartTime, PeriodD2BBEndTime;
        public static DateTime PeriodD3StartTime, PeriodD3EndTime, PeriodD32StartTime, PeriodD32EndTime;
        public static DateTime PeriodD33StartTime, PeriodD33EndTime, PeriodD3NStartTime, PeriodD3NEndTime;
        public static DateTime PeriodD11StartTime, PeriodD11EndTime, PeriodD12StartTime, PeriodD12EndTime;
        public static DateTime PeriodD13StartTime, PeriodD13EndTime, PeriodD14StartTime, PeriodD14EndTime;
        public static DateTime PeriodD15StartTime, PeriodD15EndTime, PeriodD16StartTime, PeriodD16EndTime;
    }
}
