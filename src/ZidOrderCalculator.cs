/*
 * Splits a Zid order into per-line net amounts and VAT that agree with the order's invoice summary
 * rows. Calculate runs a fixed pipeline on one ZidCalc in which each step reads fields the earlier
 * steps filled. It sums invoice rows by lowercased code, reads header totals, sorts the other rows
 * into shipping, cod, coupon or extra fee, and builds lines with unit price and line discount. It
 * then spreads coupon and fees over the lines, derives one VAT ratio, and checks the totals.
 * Faults go into Problems and Warnings instead of being thrown, so a null order or a crash still
 * yields a result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZidIntegration.ViewDataModel;

public static class ZidOrderCalculator
{
    /// <summary>
    /// These rows, together with codes starting with "sub_totals", are read by ReadHeader and
    /// skipped when adjustments are classified.
    /// </summary>
    private static readonly HashSet<string> StructuralCodes = new HashSet<string>
    {
        "taxable_amount", "vat", "total"
    };

    /// <summary>
    /// This is the largest absolute difference allowed in Reconcile and the largest VAT residual
    /// DistributeAndComputeVat will absorb.
    /// </summary>
    private const decimal Tolerance = 0.05m;
    private const decimal MaxPlausibleVatRatio = 0.25m;

    /// <summary>
    /// Codes are split into words so that "shipping_fee" or "free-delivery" match, while a code
    /// such as "reshipping" does not.
    /// </summary>
    private static readonly char[] CodeSeparators = new[] { '_', '-', ' ' };

    private static bool IsStructuralRow(string code)
    {
        return StructuralCodes.Contains(code) || code.StartsWith("sub_totals");
    }

    private static string[] CodeParts(string code)
    {
        return (code ?? "").Split(CodeSeparators, StringSplitOptions.RemoveEmptyEntries);
    }

    private static bool IsShippingCode(string code)
    {
        string[] parts = CodeParts(code);
        return parts.Contains("shipping") || parts.Contains("delivery");
    }

    private static bool IsCodCode(string code)
    {
        return CodeParts(code).Contains("cod");
    }

    private static bool IsDeliveryCode(string code)
    {
        return IsShippingCode(code) || IsCodCode(code);
    }

    private static bool IsDiscountName(string code)
    {
        string[] parts = CodeParts(code);
        return parts.Contains("coupon") || parts.Contains("discount") || parts.Contains("voucher");
    }

    public static ZidCalc Calculate(ZidOrder o)
    {
        ZidCalc c = new ZidCalc();
        try
        {
            if (o == null)
            {
                c.Problems.Add("Order is null");
                return c;
            }
            var rows = ReadInvoiceRows(o);
            ReadHeader(c, rows);
            ReadAdjustments(c, rows);
            BuildLines(c, o);
            ForceTaxableWhenInvoiceHasVat(c);
            DistributeAndComputeVat(c);
            Reconcile(c);
        }
        catch (Exception ex)
        {
            c.Problems.Add("Calculation crashed: " + ex.Message);
        }
        return c;
    }

    private static Dictionary<string, decimal> ReadInvoiceRows(ZidOrder o)
    {
        // Codes are lowercased and rows with the same code are summed, so two "shipping" rows of
        // 10 and 5 become one entry of 15; a null code becomes the key "".
        return (o.Payment?.Invoice ?? new List<ZidInvoiceRow>())
            .GroupBy(r => (r.Code ?? "").ToLowerInvariant())
            .ToDictionary(g => g.Key, g => g.Sum(r => r.Value));
    }

    private static decimal Row(Dictionary<string, decimal> rows, string code)
    {
        decimal v;
        return rows.TryGetValue(code, out v) ? v : 0m;
    }

    private static void ReadHeader(ZidCalc c, Dictionary<string, decimal> rows)
    {
        c.SubTotal = Row(rows, "sub_totals_before_vat");
        c.TaxableAmount = Row(rows, "taxable_amount");
        c.Vat = Row(rows, "vat");
        c.Total = Row(rows, "total");
        // The rate is rounded to 4 places, so a VAT of 15 on a taxable amount of 100 gives 0.15;
        // it is 0 when the taxable amount is not positive.
        c.VatRate = c.TaxableAmount > 0 ? Math.Round(c.Vat / c.TaxableAmount, 4) : 0m;
    }

    private static void ReadAdjustments(ZidCalc c, Dictionary<string, decimal> rows)
    {
        decimal deliveryRaw = 0m;
        decimal couponAbs = 0m;
        foreach (var kv in rows)
        {
            string code = kv.Key;
            decimal v = kv.Value;
            if (IsStructuralRow(code) || v == 0) continue;

            // Delivery rows of either sign add to deliveryRaw. A code that contains both a
            // shipping word and "cod" is counted as Shipping.
            if (IsDeliveryCode(code))
            {
                deliveryRaw += v;
                if (IsShippingCode(code)) c.Shipping += v; else c.Cod += v;
            }
            else if (v < 0 || IsDiscountName(code))
            {
                couponAbs += Math.Abs(v);
            }
            else
            {
                deliveryRaw += v;
                c.Warnings.Add("Unrecognized positive invoice row treated as extra fee: " + code + " = " + v);
            }
        }
        // A net negative delivery total becomes a discount. For example, shipping 10 plus a cod
        // row of -15 gives deliveryRaw -5, so the coupon grows by 5 and TotalExtra stays 0.
        if (deliveryRaw < 0)
        {
            couponAbs += -deliveryRaw;
            deliveryRaw = 0m;
        }
        c.TotalExtra = deliveryRaw;
        c.Coupon = couponAbs;
    }

    private static void BuildLines(ZidCalc c, ZidOrder o)
    {
        foreach (ZidProduct p in o.Products ?? new List<ZidProduct>())
        {
            // Null products and those with zero or negative quantity produce no line.
            if (p == null || p.Quantity <= 0) continue;
            ZidLine l = new ZidLine
            {
                Src = p,
                Sku = p.Sku,
                Name = p.Name,
                Barcode = p.Barcode,
                Qty = p.Quantity,
                IsTaxable = p.IsTaxable
            };
            SetUnitPrice(c, p, l);
            l.Net = l.Qty * l.UnitPrice - l.LineDisc;
            c.Lines.Add(l);
        }
    }

    private static void SetUnitPrice(ZidCalc c, ZidProduct p, ZidLine l)
    {
        decimal net = p.NetPrice ?? 0m;
        decimal net2 = p.NetSalePrice ?? 0m;

        // The Price field is used only when both net prices are missing or not positive. If Price
        // is missing too, the else branch below sets a unit price of 0.
        if (net <= 0 && net2 <= 0)
        {
            if (p.Price.HasValue && p.Price.Value > 0)
            {
                decimal tax = p.TaxPercentage ?? 0m;
                // TaxPercentage is treated as a fraction, so a price of 115 with 0.15 gives a unit
                // price of 100.
                l.UnitPrice = (p.IsTaxable && tax > 0) ? p.Price.Value / (1m + tax) : p.Price.Value;
                c.Warnings.Add("Line '" + p.Name + "' has no net price, used price field");
                return;
            }
        }

        // The sale price is kept as a separate line discount. For example, net 100, net sale 80
        // and quantity 3 give a unit price of 100, LineDisc 60 and Net 240.
        if (p.IsDiscounted && net2 > 0 && net > net2)
        {
            l.UnitPrice = net;
            l.LineDisc = (net - net2) * p.Quantity;
        }
        else
        {
            l.UnitPrice = net2 > 0 ? net2 : net;
        }
    }

    // If the invoice shows VAT but no line is flagged taxable, the flag is wrong.
    private static void ForceTaxableWhenInvoiceHasVat(ZidCalc c)
    {
        if (c.Vat > 0 && c.Lines.Count > 0 && !c.Lines.Any(x => x.IsTaxable))
        {
            foreach (ZidLine l in c.Lines)
            {
                l.IsTaxable = true;
            }
            c.Warnings.Add("Invoice has VAT but no taxable line, all lines treated as taxable");
        }
    }

    private static void DistributeAndComputeVat(ZidCalc c)
    {
        decimal sumNet = c.Lines.Sum(x => x.Net);
        decimal sumTaxableNet = c.Lines.Where(x => x.IsTaxable).Sum(x => x.Net);

        foreach (ZidLine l in c.Lines)
        {
            // The coupon is spread over all lines by Net, while extra fees go only to taxable
            // lines. With coupon 10, extra 20, and lines of 60 (taxable) and 40 (not taxable), the
            // coupon shares are 6 and 4, the extra shares are 20 and 0, and the VAT bases are 74
            // and 0.
            l.CouponShare = sumNet > 0 ? c.Coupon * l.Net / sumNet : 0m;
            l.ExtraShare = (l.IsTaxable && sumTaxableNet > 0) ? c.TotalExtra * l.Net / sumTaxableNet : 0m;
            l.VatBase = l.IsTaxable ? (l.Net - l.CouponShare + l.ExtraShare) : 0m;
        }

        decimal sumVatBase = c.Lines.Where(x => x.IsTaxable).Sum(x => x.VatBase);
        // One ratio serves all taxable lines. Continuing the example, an invoice VAT of 11.1 over
        // a base of 74 gives 0.15.
        decimal inferred = sumVatBase > 0 ? Math.Round(c.Vat / sumVatBase, 4) : 0m;
        if (inferred > MaxPlausibleVatRatio)
        {
            c.Problems.Add(string.Format(System.Globalization.CultureInfo.InvariantCulture,
                "Implausible VAT ratio {0}: invoice vat {1} over taxable line base {2}", inferred, c.Vat, sumVatBase));
        }

        foreach (ZidLine l in c.Lines)
        {
            l.VatRatio = l.IsTaxable ? inferred : 0m;
            l.Vat = l.VatBase * l.VatRatio;
        }

        decimal vatDiff = c.Vat - c.Lines.Sum(x => x.Vat);
        // A rounding gap of at most 0.05 is added to the last taxable line so that line VAT sums
        // exactly to the invoice VAT. Larger gaps are left for Reconcile to report.
        ZidLine last = c.Lines.LastOrDefault(x => x.IsTaxable);
        if (last != null && Math.Abs(vatDiff) > 0 && Math.Abs(vatDiff) <= Tolerance)
        {
            last.Vat += vatDiff;
        }
    }

    private static void Reconcile(ZidCalc c)
    {
        decimal sumNet = c.Lines.Sum(x => x.Net);
        decimal sumVat = c.Lines.Sum(x => x.Vat);

        if (c.Lines.Count == 0)
        {
            c.Problems.Add("Order has no lines");
        }
        // The line nets plus extra fees minus the coupon must match the invoice taxable amount
        // within 0.05.
        if (Math.Abs(sumNet + c.TotalExtra - c.Coupon - c.TaxableAmount) > Tolerance)
        {
            c.Problems.Add(string.Format(System.Globalization.CultureInfo.InvariantCulture,
                "Taxable mismatch: lines {0} plus extra {1} minus coupon {2} differs from taxable amount {3}",
                sumNet, c.TotalExtra, c.Coupon, c.TaxableAmount));
        }
        if (Math.Abs(sumVat - c.Vat) > Tolerance)
        {
            c.Problems.Add(string.Format(System.Globalization.CultureInfo.InvariantCulture,
                "VAT mismatch: lines {0} differs from invoice vat {1}", sumVat, c.Vat));
        }
        // This checks only the invoice header itself, and is independent of the lines.
        if (Math.Abs(c.TaxableAmount + c.Vat - c.Total) > Tolerance)
        {
            c.Problems.Add("Total mismatch: taxable plus vat differs from total");
        }
    }
}
