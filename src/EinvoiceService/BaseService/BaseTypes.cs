/*
 * Defines integer-backed enums for packages, menus, SQL objects, indexes, options, prices,
 * rounding, ports, print layouts and tax systems, with no logic of their own. Most members take
 * implicit values that count up by one from the member before, so their numbers depend on
 * declaration order. Some members are pinned to explicit values, which leaves gaps. Inserting or
 * reordering members changes the integer that every later member converts to.
 */
namespace EinvoiceService.BaseService
{
    /// <summary>
    /// PKG_BETA is -1 and PKG_NON is 0, and the rest count up by one, so PKG_Acc is 1, PKG_PKEX47
    /// is 47 and PKG_PKEX63 is 63; each PKG_PKEXnn name matches its value only while no member is
    /// inserted above it.
    /// </summary>
    public enum DRV_PKG_TYPE
    {
        PKG_BETA = -1,
        PKG_NON = 0,
        PKG_Acc,
        PKG_Store,
        PKG_Asset,
        PKG_Label,
        PKG_Replica,
        PKG_POS,
        PKG_Restaurant,
        PKG_Hotel,
        PKG_Manf,
        PKG_Dist,
        PKG_DistAndroid,
        PKG_HR_Id,
        PKG_HR_Timing,
        PKG_HR_Salary,
        PKG_Branch,
        PKG_ExSecurity,
        PKG_Sn,
        PKG_ExpireDate,
        PKG_Sms,
        PKG_CustRep,
        PKG_CustRepDesktop,
        PKG_Warranty,
        PKG_Finance,
        PKG_Fastreport,
        PKG_Multifile,
        PKG_CustomField,
        PKG_Collect,
        PKG_Workshop,
        PKG_Order,
        PKG_CRM,
        PKG_DASHBOARD,
        PKG_Insurance,
        PKG_Exchange,
        PKG_MoneyTrans,
        PKG_HrJob,
        PKG_Loyalty,
        PKG_Machine,
        PKG_TodoAppoint,
        PKG_CallCenter,
        PKG_ProductMenu,
        PKG_SpecialOffer,
        PKG_APIIntegration,
        PKG_MANAGEPURCHASE,
        PKG_HOTELRASDSYNC,
        PKG_EGINT,
        PKG_PAKINGLIST,
        PKG_PKEX47,
        PKG_WhatsApp,
        PKG_PKEX49,
        PKG_PKEX50,
        PKG_PKEX51,
        PKG_PKEX52,
        PKG_PKEX53,
        PKG_PKEX54,
        PKG_PKEX55,
        PKG_PKEX56,
        PKG_PKEX57,
        PKG_PKEX58,
        PKG_PKEX59,
        PKG_PKEX60,
        PKG_PKEX61,
        PKG_PKEX62,
        PKG_PKEX63
    }
    public enum DRV_SUBTYPES
    {
        /// <summary>
        /// The explicit values skip 3, and 5, 6 and 7 are sums of 1, 2 and 4, so these are distinct
        /// codes rather than combinable flags.
        /// </summary>
        RST_NONE = 0,
        RST_CARD = 1,
        RST_REPORT = 0x2,
        RST_COMMAND = 4,
        RST_BILL = 5,
        RST_ENTRY = 6,
        RST_NOTES = 7
    }
    public enum DRV_TYPES
    {
        RT_COMPONANT,
        RT_PROG,
        RT_TOOLS,
        RT_EXTERNAL_COMMAND,
        RT_OPTIONS_PAGE
    }
    /// <summary>
    /// NoSystem is 0 like OTST_WITHOUT and Saudi is pinned to 2 like OTST_SAUDIA, so an integer
    /// cast between the two enums maps those members onto each other; Unknown (99) has no
    /// counterpart.
    /// </summary>
    public enum EinvoiceSystemType
    {
        NoSystem,
        Saudi = 2,
        Unknown = 99
    }
    public enum EN_BILLTYPE
    {
        BT_BEGINPERIOD,
        BT_ENDPERIOD,
        BT_PURCHASE,
        BT_SELL,
        BT_REPURCHASE,
        BT_RESELL,
        BT_INPUT,
        BT_OUTPUT,
        BT_TRANSFER,
        BT_ASSEMBLY,
        BT_DISASSEMBLY
    }
    public enum EN_PAYTYPE
    {
        BT_CASH,
        BT_DEBIT
    }
    public enum INDEX_KIND
    {
        IK_CLUSTER,
        IK_NONCLUSTER
    }
    public enum INDEX_SORT
    {
        ASCENDING,
        DESCENDING
    }
    public enum INDEX_TYPE
    {
        IT_INDEX,
        /// <summary>
        /// IT_INDEX is 0 and IT_UNIQUE is pinned at 2, which leaves 1 unused, and
        /// IT_UNIQUE_IGNORE_DUP_KEY follows as 3.
        /// </summary>
        IT_UNIQUE = 2,
        IT_UNIQUE_IGNORE_DUP_KEY
    }
    public enum MAIN_MENUS
    {
        RM_FILE,
        RM_CARD,
        RM_BILL,
        RM_ENTRY,
        RM_MAT,
        RM_ACC,
        RM_CUST,
        RM_OPERATION,
        RM_REPORTS,
        RM_ASSETS,
        RM_POS,
        RM_DISTRIBUTOR,
        RM_HOTEL,
        RM_MANUFACTURE,
        RM_HR,
        RM_Timing,
        RM_Salary,
        RM_WMS,
        RM_EXCHANGE,
        RM_MONEYTRANS,
        RM_MACHINE,
        RM_WINDOW,
        RM_TOOLS,
        RM_LANG,
        RM_HELP,
        /// <summary>
        /// RM_FILE through RM_HELP count from 0 to 24, and RM_NONE is held at 100 so that adding
        /// menus before it does not move it.
        /// </summary>
        RM_NONE = 100
    }
    public enum OBJ_SQL_TYPE
    {
        TOBSQL_NON,
        TOBSQL_TABLE,
        TOBSQL_TRIGGER,
        TOBSQL_VIEW,
        TOBSQL_FUNCTION,
        TOBSQL_PROCEDURE
    }
    public enum OPTION_POS
    {
        /// <summary>
        /// OP_NO is -1, so OP_WARN starts at 0 and the rest count up to OP_SMSCONFIG at 10.
        /// </summary>
        OP_NO = -1,
        OP_WARN,
        OP_PREVIW,
        OP_DEFAULT,
        OP_NUMBER,
        OP_GENERAL,
        OP_FILE,
        OP_SHORTKEY,
        OP_SEARCHFIELD,
        OP_EXPRESSION,
        OP_SPECCODE,
        OP_SMSCONFIG
    }
    public enum OPTION_VARTYPE
    {
        OVT_BOOL,
        OVT_NUM,
        OVT_STR,
        OVT_GUID
    }
    public enum ObjectType
    {
        FORM = 0,
        REPORT,
        MENU,
        ACTION,
        Security
    }
    public enum OfficialTaxSystemType
    {
        OTST_WITHOUT,
        OTST_EGYPT =1,
        OTST_SAUDIA =2,
        OTST_TURKEY=3,
        OTST_JORDAN =4,
        /// <summary>
        /// OTST_SYRIA has no explicit value, so it follows OTST_JORDAN as 5.
        /// </summary>
        OTST_SYRIA
    }
    public enum PolicyType
    {
        POLICY_NON,
        ADD,
        OPEN,
        EDIT,
        DELETE
    }
    public enum PriceType
    {
        PT_WITHOUT,
        PT_ENDUSER,
        PT_WHOLE,
        PT_RETAIL,
        PT_EXPORT,
        PT_IMPORT,
        PT_DEALER,
        PT_GENERAL,
        PT_VENDOR,
        PT_LASTSELLCUSTUMERPRICE,
        PT_LASTSELLPRICE,
        PT_LASTPURCHASEPRICE,
        PT_AVGCOSTPRICE,
        PT_CUSTCARDPRIC,
        PT_STOREAVGCOSTPRICE
    }
    public enum PT_PAYTERM
    {
        PT_TRM_WITHOUT,
        PT_TRM_DAY,
        PT_TRM_WEEK,
        PT_TRM_MONTH,
        PT_TRM_CUSTOM
    }
    public enum ROUND_KIND
    {
        RND_NON,
        RND_NEAR,
        RND_MIN,
        RND_MAX
    }
    public enum ROUND_TO
    {
        /// <summary>
        /// Members count from RNT_NON at 0 to RNT_P_THOUSAND at 17 in declaration order, so a
        /// member's integer is its position and not the amount in its name: RNT_TEN is 2 and
        /// RNT_FIVE is 4.
        /// </summary>
        RNT_NON = 0,
        RNT_ONE,
        RNT_TEN,
        RNT_HUNDRED,
        RNT_FIVE,
        RNT_FIFTY,
        RNT_TWENTYFIVE,
        RNT_P_TWENTYFIVE,
        RNT_P_TENONE,
        RNT_P_HUNDREDONE,
        RNT_P_THOUSANDONE,
        RNT_P_TENFIVE,
        RNT_P_HUNDREDFIVE,
        RNT_P_THOUSANDFIVE,
        RNT_P_THOUSANTWENTYFIVE,
        RNT_P_TOWHUNDREDFIFTY,
        RNT_P_FIVEHUNDRED,
        RNT_P_THOUSAND
    }
    public enum SERIAL_PORT
    {
        PRT_WITHOUT,
        /// <summary>
        /// PRT_COM1 to PRT_COM5 take the values 1 to 5, matching their port numbers, but PRT_LPT1
        /// continues the count as 6 and PRT_SPOOLER is 11.
        /// </summary>
        PRT_COM1,
        PRT_COM2,
        PRT_COM3,
        PRT_COM4,
        PRT_COM5,
        PRT_LPT1,
        PRT_LPT2,
        PRT_LPT3,
        PRT_LPT4,
        PRT_LPT5,
        PRT_SPOOLER
    }
    public enum TYPE_DESIGN
    {
        TDP_BILL,
        TDP_ENTRY,
        TDP_PAY,
        TDP_NOTES,
        TDP_TRANSFER
    }
    public enum TYPE_DESIGN_KIND
    {
        TDPK_MAIN,
        TDPK_SUB
    }
    public enum TYPE_DESIGN_PRINT
    {
        TDD_START,
        TDD_END,
        TDD_DETAIL,
        TDD_DISCEXTRA
    }
    public enum TYPE_OPTION
    {
        TO_GENERAL,
        TO_SPECIAL,
        TO_USER
    }
    public enum TYPE_OP_CARD
    {
        TOC_NON,
        TOC_INSERT,
        TOC_UPDATE,
        TOC_DELETE
    }
    public enum TYPE_SQL_FILE
    {
        TSQL_TABLE,
        TSQL_UPGRADE_PRC,
        TSQL_INDEX,
        TSQL_TRIGGER,
        TSQL_VIEWTBL,
        TSQL_SYSVIEW,
        TSQL_SYSFUNTION,
        TSQL_VIEW,
        TSQL_FUNCTION,
        TSQL_PROCEDURE,
        TSQL_MIS,
        TSQL_INIT
    }
}
