/*
 * Price kinds with fixed integer codes from 0 to 14. The explicit values pin each member's number,
 * so inserting a member cannot shift the others.
 */
namespace ClassLibrary
{
    public enum PriceType
    {
        /*اجمالي بدون ضريبة = بيع عميل نهائي*/
        PT_WITHOUT = 0,
        PT_ENDUSER = 1,
        PT_WHOLE = 2,
        PT_RETAIL = 3,
        PT_EXPORT = 4,
        PT_IMPORT = 5,
        PT_DEALER = 6,
        PT_GENERAL = 7,
        PT_VENDOR = 8,
        PT_LASTSELLCUSTUMERPRICE = 9,
        PT_LASTSELLPRICE = 10,
        PT_LASTPURCHASEPRICE = 11,
        PT_AVGCOSTPRICE =12,
        PT_CUSTCARDPRIC = 13,
        PT_STOREAVGCOSTPRICE = 14
    }
}
