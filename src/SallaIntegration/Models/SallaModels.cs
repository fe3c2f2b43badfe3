/*
 * Shapes the JSON returned by a store API for subscriptions, invoices and orders, with one class
 * per object level. The response classes wrap a status, a success flag and a data list. Invoice
 * and order items nest the amount, tax, discount and status classes below them. Each constructor
 * creates every nested object and list and fills most strings with empty or "0" text, so a payload
 * that leaves out a key keeps a usable default rather than null. OrdersItems also carries members
 * that JSON never reads or writes, kept for local bookkeeping.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace SallaIntegration.Models;

/// <summary>
/// for a subscriptions
/// </summary>
public class SubscriptionsData
{
    /// <summary>
    /// ID is nullable but starts at 0, so null here means the payload sent an explicit null, while
    /// a missing key leaves 0.
    /// </summary>
    public int? ID { get; set; }

    public string App_Name { get; set; }

    public string Description { get; set; }

    public string App_Type { get; set; }

    public List<string> Categories { get; set; }

    public string Plan_Type { get; set; }

    public string Plan_Name { get; set; }

    public string Plan_Period { get; set; }

    /// <summary>
    /// Dates and every money value in this class are kept as text, so parse them before comparing
    /// or adding; for example, Price must turn from "0" into 0m first.
    /// </summary>
    public string Start_Date { get; set; }

    public string End_Date { get; set; }

    public string Initialization_Cost { get; set; }

    public string Price { get; set; }

    public string Tax { get; set; }

    public string Tax_Value { get; set; }

    public string Subscription_Balance {  get; set; }

    public SubscriptionsData()
    {
        ID = 0;
        App_Name = ""; 
        Description = "";
        App_Type = "";
        Categories = new List<string>();
        Plan_Type = ""; 
        Plan_Name = "";
        Plan_Period = ""; 
        Start_Date = ""; 
        End_Date = "";
        Initialization_Cost = "0"; 
        Price = "0"; 
        Tax = "0";
        Tax_Value = "0";
        Subscription_Balance = "0";
    }
}
/// <summary>
/// Both status fields start as 0 and false, so a response that was never filled reads Success
/// false, with an empty Data list.
/// </summary>
public class SubscriptionsResponse
{
    public int? Status { get; set; }
    public bool? Success { get; set; }
    public List<SubscriptionsData> Data { get; set; }

    public SubscriptionsResponse()
    {
        Status = 0;
        Success = false;
        Data = new List<SubscriptionsData>();
    }
}

// for an invoice

public class InvoiceAmount
{
    /// <summary>
    /// amount is nullable here and paired with a taxable flag, unlike OrdersAmount, whose amount is
    /// a plain double.
    /// </summary>
    public double? amount { get; set; }
    public bool? taxable { get; set; }
    public string currency { get; set; }
    public InvoiceAmount()
    {
        amount = 0;
        taxable = false;
        currency = "";
    }
}


public class InvoiceData
{
    /// <summary>
    /// id and order_id are doubles, so whole-number IDs from the payload stay exact only up to
    /// 2^53.
    /// </summary>
    public double? id { get; set; }
    public string invoice_number { get; set; }
    public Guid? uuid { get; set; }
    public double? order_id { get; set; }
    public string invoice_reference_id { get; set; }
    public string type { get; set; }
    public string date { get; set; }
    public string qr_code { get; set; }
    public string payment_method { get; set; }
    /// <summary>
    /// sub_total, discount and total use OrdersAmount, while shipping_cost and cod_cost use
    /// InvoiceAmount, so only those two carry taxable and a nullable amount.
    /// </summary>
    public OrdersAmount sub_total { get; set; }
    public InvoiceAmount shipping_cost { get; set; }
    public InvoiceAmount cod_cost { get; set; }
    public OrdersAmount discount { get; set; }
    public OrdersTax tax { get; set; }
    public OrdersAmount total { get; set; }
    public InvoiceData()
    {
        id = 0;
        order_id = 0;
        // invoice_number defaults to "1" and invoice_reference_id to "0" rather than to empty
        // text, so a test for an empty string will not show that the value was never filled.
        invoice_number = "1";
        uuid = Guid.Empty;

        invoice_reference_id = "0";
        type = "";
        date = "";
        qr_code = "";
        payment_method = "";

        sub_total = new OrdersAmount();
        shipping_cost = new InvoiceAmount();
        cod_cost = new InvoiceAmount();
        discount = new OrdersAmount();
        tax = new OrdersTax();
        total = new OrdersAmount();
    }
}
public class InvoiceResponse
{
    public int? status { get; set; }
    public bool? success { get; set; }
    public List<InvoiceData> data { get; set; }
    /// <summary>
    /// pagination is created up front, like data, so reading it on a response that lacked the key
    /// does not hit null.
    /// </summary>
    public Pagination pagination { get; set; }

    public InvoiceResponse()
    {
        status = 0;    
        success = false;
        data = new List<InvoiceData>();        
        pagination = new Pagination();        
    }
}


/// <summary>
/// One SKU code with a quantity; SKUS wraps a list of these, so when serialized it becomes an
/// object with a single skus array.
/// </summary>
public class SKU
{ 
    public string sku { get; set; }
    public double quantity { get; set; }

    public SKU()
    {
        sku = "";
        quantity = 0;
    }
}

public class SKUS
{
    public List<SKU> skus { get; set; }
    public SKUS()
    {
        skus = new List<SKU>();
    }
}

public class Shipping
{
    public int? id { get; set; }
    public string company { get; set; }
    /// <summary>
    /// The ids here are int?, so a payload number outside the Int32 range makes deserialization
    /// throw rather than being stored.
    /// </summary>
    public int? shipment_reference { get; set; }
    
    public Shipping()
    {
        id = 0;
        company = "";
        shipment_reference = 0;
    }    
}
/// <summary>
/// Bank account details attached to an order; every string starts empty and both ids start at 0.
/// </summary>
public class OrdersBank
{
    public int? id { get; set; }
    public string bank_name { get; set; }
    public int? bank_id { get; set; }
    public string account_name { get; set; }
    public string account_number { get; set; }
    public string iban_number { get; set; }
    public string iban_certificate { get; set; }
    public string status { get; set; }
    
    public OrdersBank()
    {
        id = 0;
        bank_name = "";
        bank_id = 0;
        account_name = "";
        account_number = "";
        iban_number = "";
        iban_certificate = "";
        status = "";
    }
}

/// <summary>
/// One chosen option value, which carries its own price as an OrdersAmount.
/// </summary>
public class OrdersItemsOptValue
{
    public int? id { get; set; }
    public string name { get; set; }
    public OrdersAmount price { get; set; }
    public OrdersItemsOptValue()
    {
        id = 0;
        name = "";
        price = new OrdersAmount();
    }
}

public class OrdersItemsOptions
{
    public int? id { get; set; }
    public int? product_option_id { get; set; }
    public string name { get; set; }
    public string type { get; set; }
    public OrdersItemsOptValue value { get; set; }
    public OrdersItemsOptions()
    {
        id = 0;
        product_option_id = 0;
        name = "";
        value = new OrdersItemsOptValue();
    }
}

/// <summary>
/// price, sale_price and regular_price are full OrdersAmounts breakdowns rather than single
/// numbers, so a single figure sits one level deeper, such as price.total.amount.
/// </summary>
public class Ordersproduct
{
    public int? id { get; set; }
    public string type { get; set; }
    public double? quantity { get; set; }
    public string status { get; set; }
    public bool? is_available { get; set; }
    public string sku { get; set; }
    public string name { get; set; }
    public OrdersAmounts price { get; set; }
    public OrdersAmounts sale_price { get; set; }
    public string currency { get; set; }
    public bool? has_special_price { get; set; }
    public OrdersAmounts regular_price { get; set; }
    public string calories { get; set; }
    public string mpn { get; set; }
    public string gtin { get; set; }
    public string description { get; set; }

    public Ordersproduct()
    {
        id = 0;
        type = "";
        quantity = 0;
        status = "";
        is_available = false;
        sku = "";
        name = "";
        price = new OrdersAmounts();
        sale_price = new OrdersAmounts();
        currency = "";
        has_special_price = false;
        regular_price = new OrdersAmounts();
        calories = "";
        mpn = "";
        gtin = "";
        description = "";

    }
}
public class OrdersItems
{
    public int? id { get; set; }
    public string name { get; set; }
    /// <summary>
    /// This string property shares its name with the SKU class in this namespace.
    /// </summary>
    public string SKU { get; set; }
    public double? quantity { get; set; }
    public string currency { get; set; }
    public double? weight { get; set; }
    public string weight_label { get; set; }
    public OrdersAmounts amounts { get; set; }
    public string notes { get; set; }
    public Ordersproduct product { get; set; }
    public List<OrdersItemsOptions> options { get; set; }
    /// <summary>
    /// Members marked JsonIgnore are never read from or written to JSON; they hold links to local
    /// bill, bill item, material, store and cost job records plus a VAT total, so only code that
    /// runs after deserialization sets them.
    /// </summary>
    [JsonIgnore]
    public Guid? DaldatraBillID;
    [JsonIgnore]
    public Guid? BillItemID;
    [JsonIgnore]
    public ClassLibrary.GlobalModels.DaldatraMaterial DaldatraMaterial;
    [JsonIgnore]
    public Guid? StoreID;
    [JsonIgnore]
    public Guid? CostJobID;
    [JsonIgnore]
    public double? TotalVAT { get; set; }
    public OrdersItems()
    {
        id = 0;
        name = "";
        // this. makes plain that the target is the string property, not the SKU type of the same
        // name.
        this.SKU = "";
        quantity = 0;
        currency = ""; 
        weight = 0;
        weight_label = "";
        amounts = new OrdersAmounts();
        notes = "";
        product = new Ordersproduct();
        options = new List<OrdersItemsOptions>();
        // The link IDs start as Guid.Empty, not null, so check "not yet linked" against
        // Guid.Empty.
        DaldatraBillID = Guid.Empty;
        BillItemID = Guid.Empty;
        
        DaldatraMaterial = new ClassLibrary.GlobalModels.DaldatraMaterial();
        StoreID = Guid.Empty;
        CostJobID = Guid.Empty;
        this.TotalVAT = 0;

    }
}
/// <summary>
/// discount and discounted_shipping are numbers whose currency is given separately; code, title and
/// type are descriptive text.
/// </summary>
public class OrdersDiscounts
{
    public string title { get; set; }
    public string type { get; set; }
    public string code { get; set; }
    public double? discount { get; set; }
    public string currency { get; set; }
    public double? discounted_shipping { get; set; }
    public bool? hasMarketing { get; set; }
    public OrdersDiscounts()
    {
        title = "";
        type = "";
        code = "";
        discount = 0;
        currency = "";
        discounted_shipping = 0;
        hasMarketing = false;

    }
}
public class OrdersTax
{
    public double? percent { get; set; }
    public OrdersAmount amount { get; set; }
    public OrdersTax()
    {
        percent = 0;
        amount = new OrdersAmount();
    }

}
/// <summary>
/// amount is a non-nullable double, so an explicit JSON null for it fails to deserialize instead of
/// being stored.
/// </summary>
public class OrdersAmount
{
    public double amount { get; set; }
    public string currency { get; set; }
    public OrdersAmount()
    {
        amount = 0;
        currency = "";
    }
}
/// <summary>
/// Every member is created in the constructor, so after construction chains such as
/// tax.amount.amount or total.currency never meet null.
/// </summary>
public class OrdersAmounts
{
    public OrdersAmount sub_total { get; set; }
    public OrdersAmount shipping_cost { get; set; }
    public OrdersAmount cash_on_delivery { get; set; }
    public OrdersTax tax { get; set; }
    public OrdersStatus Status { get; set; }
    public List<OrdersDiscounts> discounts { get; set; }
    public OrdersAmount price_without_tax { get; set; }
    public OrdersAmount total { get; set; }
    public OrdersAmount total_discount { get; set; }

    public OrdersAmounts()
    {
        sub_total = new OrdersAmount();
        shipping_cost = new OrdersAmount();
        cash_on_delivery = new OrdersAmount();
        tax = new OrdersTax();
        Status = new OrdersStatus();
        discounts = new List<OrdersDiscounts>();
        price_without_tax = new OrdersAmount();
        total = new OrdersAmount();
        total_discount = new OrdersAmount();

    }
}

/// <summary>
/// An order status given by both a numeric id and a text slug; they start as 0 and empty.
/// </summary>
public class OrdersStatus
{
    public int? id { get; set; }
    public string slug { get; set; }
    public OrdersStatus()
    {
        id = 0;
        slug = "";
    }
}
