/*
 * Runs one import pass. It resolves the sale and return bill types through the caller's delegate,
 * checks that the needed types and at least one ticked status exist, and fetches orders from a
 * computed start date. It then splits them into sales and returns and hands each list to
 * ZidIntServiceQuery.GenmnrBills, passing the sale type along with the returns. Failures are
 * logged and turned into a false result rather than thrown, and a run with nothing enabled or no
 * statuses ticked counts as success.
 */
using ClassLibrary;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using ZidIntegration.ViewDataModel;
using ZidIntServiceApi;

namespace ZidIntService
{
    // Pulls sales and returns from Zid and writes them as bills, using the
    // bill types the user picked in store settings.
    public static class ZidBillImporter
    {
        // 0 = Sale, 1 = Return
        private const int SaleBillTypeKind = 0;
        private const int ReturnBillTypeKind = 1;

        public static async Task<bool> RunAsync(ILogger logger, bool importSales, bool importReturns, DateTime startSync, Func<int, BillType> resolveBillType)
        {
            try
            {
                if (!importSales && !importReturns)
                {
                    return true;
                }

                // The sale type is resolved even when only returns are imported, because the
                // returns import receives it too; it is checked for null only when sales are
                // imported.
                BillType saleType = resolveBillType(SaleBillTypeKind);
                BillType returnType = importReturns ? resolveBillType(ReturnBillTypeKind) : null;

                if (importSales && saleType == null)
                {
                    logger.LogError("Zid import cancelled: the sales bill type is not set in the store settings");
                    return false;
                }
                if (importReturns && returnType == null)
                {
                    logger.LogError("Zid import cancelled: the returns bill type is not set in the store settings");
                    return false;
                }

                // BillStatusList is static state owned by ZidServiceApi. An empty or null list
                // means there is nothing to fetch, which is reported as success, not failure.
                if (ZidServiceApi.BillStatusList == null || ZidServiceApi.BillStatusList.Count == 0)
                {
                    logger.LogWarning("Zid import: no bill status is ticked in the store settings, nothing to import");
                    return true;
                }

                DateTime fromDate = ResolveFromDate(startSync);
                List<ZidOrder> allOrders = await ZidServiceApi.GetOrdersByStatus(ZidServiceApi.BillStatusList, fromDate, 100);
                // Null signals a failed fetch and aborts the run, while an empty list carries on
                // and imports nothing.
                if (allOrders == null)
                {
                    logger.LogError("Zid import failed while retrieving orders. Import cancelled.");
                    return false;
                }

                ZidServiceApi.SplitOrders(allOrders, out List<ZidOrder> sales, out List<ZidOrder> returns);
                logger.LogInformation("Zid orders retrieved. Total=" + allOrders.Count.ToString()
                    + ", Sales=" + sales.Count.ToString() + ", Returns=" + returns.Count.ToString());

                // Using &= lets the returns import still run after a failed sales import, while
                // the overall result stays false if either part fails.
                bool ok = true;

                if (importSales)
                {
                    ok &= await ImportSalesAsync(logger, sales, saleType);
                }
                if (importReturns)
                {
                    ok &= await ImportReturnsAsync(logger, returns, returnType, saleType);
                }
                return ok;
            }
            catch (Exception ex)
            {
                logger.LogError("Zid import crashed: " + ex);
                return false;
            }
        }

        /// <summary>
        /// Picks the later of startSync and the last successful import time, ignoring the sentinel
        /// date built on the next line, which means no run has succeeded yet. For example, if
        /// startSync is day 3 and the last success was day 10, the result is day 10; if the last
        /// success was day 1, the result is day 3.
        /// </summary>
        private static DateTime ResolveFromDate(DateTime startSync)
        {
            DateTime noLastRun = new DateTime(1980, 1, 1);
            DateTime successLast = ZidServiceApi.SuccessImportLastRunTime;
            if (successLast != noLastRun && successLast > startSync)
            {
                return successLast;
            }
            return startSync;
        }

        private static async Task<bool> ImportSalesAsync(ILogger logger, List<ZidOrder> sales, BillType saleType)
        {
            try
            {
                // An empty list skips GenmnrBills entirely and counts as success.
                if (sales.Count == 0)
                {
                    return true;
                }
                return await ZidIntServiceQuery.GenmnrBills(sales, saleType, false, null);
            }
            catch (Exception ex)
            {
                logger.LogError("Zid sales import crashed: " + ex);
                return false;
            }
        }

        private static async Task<bool> ImportReturnsAsync(ILogger logger, List<ZidOrder> returns, BillType returnType, BillType saleType)
        {
            try
            {
                if (returns.Count == 0)
                {
                    return true;
                }
                // The true flag and the sale type mark this call as a returns import, unlike the
                // sales call, which passes false and null.
                return await ZidIntServiceQuery.GenmnrBills(returns, returnType, true, saleType);
            }
            catch (Exception ex)
            {
                logger.LogError("Zid returns import crashed: " + ex);
                return false;
            }
        }
    }
}
