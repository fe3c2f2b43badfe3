namespace VertexIntClassLibrary
{
    /// <summary>
    /// Members take values 0 to 14 in declaration order, so inserting or reordering entries changes
    /// which member a stored or exchanged number maps to. PT_WITHOUT is 0, which is also
    /// default(PriceType).
    /// </summary>
    public enum PriceType
    {
        /// <summary>
        ///  بدون سعر
        /// </summary>
        PT_WITHOUT,

        /// <summary>
        ///  سعر المستهلك
        /// </summary>
        PT_ENDUSER,

        /// <summary>
        ///  بالجملة
        /// </summary>
        PT_WHOLE,

        /// <summary>
        ///  مفرق
        /// </summary>
        PT_RETAIL,

        /// <summary>
        ///  تصدير
        /// </summary>
        PT_EXPORT,

        /// <summary>
        ///  استيراد
        /// </summary>
        PT_IMPORT,

        /// <summary>
        ///  الوكيل
        /// </summary>
        PT_DEALER,

        /// <summary>
        ///  عام
        /// </summary>
        PT_GENERAL,

        /// <summary>
        ///  مورد
        /// </summary>
        PT_VENDOR,

        /// <summary>
        ///  آخر سعر مبيع للزبون
        /// </summary>
        PT_LASTSELLCUSTUMERPRICE,

        /// <summary>
        ///  آخر سعر مبيع
        /// </summary>
        PT_LASTSELLPRICE,

        /// <summary>
        ///  آخر سعر شراء
        /// </summary>
        PT_LASTPURCHASEPRICE,
        /// <summary>
        ///  متوسط التكلفة
        /// </summary>
        PT_AVGCOSTPRICE,

        /// <summary>
        ///  سعر بطاقة الزبون
        /// </summary>
        PT_CUSTCARDPRIC,

        /// <summary>
        ///  متوسط تكلفة المستودع
        /// </summary>
        PT_STOREAVGCOSTPRICE
    }


}
