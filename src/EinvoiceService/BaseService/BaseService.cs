/*
 * Declares the shared enumerations for the service layer: action kinds, document categories,
 * column data kinds, condition kinds, card kinds, custom field kinds, desktop node kinds and two
 * level scales. They carry no logic, and only ACTION_TYPE has no access modifier, so it stays
 * internal to the assembly.
 */
using EinvoiceService.ViewsDataModel;
using Microsoft.Extensions.Options;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net.Http.Headers;

namespace EinvoiceService.BaseService
{
    #region enum

    enum ACTION_TYPE
    {
        ACT_ACTION,
        ACT_LOGIN,
        ACT_LOGOUT,
        ACT_INSERT,
        ACT_UPDATE,
        ACT_DELETE,
        ACT_PREVIEW,
        ACT_PRINT,
        ACT_IMPORT,
        ACT_EXPORT,
        ACT_CHECK,
        ACT_UNCHECK
    }

    /// <summary>
    /// Each value is a distinct power of two, so values can be OR-ed into one mask; CHT_ALL is the
    /// single bit 1, not the union of the others (which would be 31).
    /// </summary>
    public enum CHT_TYPE
    {
        CHT_ALL = 1,
        CHT_BILL = 2,
        CHT_ENTRY = 4,
        CHT_NOTES = 8,
        CHT_OTHER = 16
    }

    public enum COL_TYPE
    {
        CT_TXT,
        CT_QTY,
        CT_PRICE,
        CT_NUM,
        CT_DATE,
        CT_TIME,
        CT_BOOL
    }

    /// <summary>
    /// Numbering starts at 1, so ACC is 2 and the default value 0 matches no member.
    /// </summary>
    public enum COND_TYPE
    {
        CUST=1,
        ACC
    }

    public enum CardCode
    {
        Acc,
        CostJob,
        Branch,
        SellMan,
        CustClass,
        Activity,
        Store,
        Material,
        MatClass,
        Insurance
    }

    public enum CustomFldType
    {
        pay,
        entry,
        bill
    }

    public enum DESKTOP_NODE_TYPE
    {
        DNT_PAGES,
        DNT_SIDEBAR
    }

    public enum DRV_LEVEL
    {
        DRL_BEGINNER,
        DRL_ADVANCED
    }

    public enum DRV_PKG_LEVEL
    {
        PKGL_NON,
        PKGL_LOW,
        PKGL_MEDIUM,
        PKGL_HIGH
    }
    

    #endregion enum
}
