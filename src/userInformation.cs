using System.Windows.Forms;
using System.Net.Http;

namespace jalbeRix
{
    /// <summary>
    /// The two enums number their roles differently. UserTypeV2 adds Master, SMaster, StationUser
    /// and Station, which shifts later values, so Admin is 3 in UserType but 8 here. Casting by
    /// number therefore maps Admin (3) to Master.
    /// </summary>
    public enum UserType
    {
        Customer = 1,
        Agent = 2,
        Admin = 3,
        Cover = 4,
        Owner = 5,
        SharedPartner = 6,
        LedgerCustomer = 7
    }
    public enum UserTypeV2
    {
        Customer = 1,
        Agent = 2,
        Master = 3,
        SMaster = 4,
        StationUser = 5,
        Station = 6,
        Cover = 7,
        Admin = 8,
        Owner = 9,
        SharedPartner = 10,
        LedgerCustomer = 11
    }


}
