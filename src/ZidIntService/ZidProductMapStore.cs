/*
 * Keeps a SQL Server cache that maps SKUs to Zid product ids. The data lives in a pair table and a
 * state table whose single row (Id 1) holds the time of the last full refresh. Every method uses
 * the static connection and the optional logger, so both must be assigned first, and EnsureTables
 * must have created the tables. LoadAll returns the pairs and GetMinutesSinceLastSync reports the
 * cache's age. MarkStale clears the refresh time, and ReplaceAll swaps in a complete new set and
 * stamps the time in one transaction.
 */
using System;
using System.Collections.Generic;
using System.Text;
using CommonDll;
using Microsoft.Extensions.Logging;

namespace ZidIntService
{
    public static class ZidProductMapStore
    {
        /// <summary>
        /// Shared by every method here and used as given; nothing in this class opens or closes it.
        /// </summary>
        public static MSQLConnection connection;

        /// <summary>
        /// May stay null, since every log call goes through ?. and silently does nothing then.
        /// </summary>
        public static ILogger _logger;

        // Longest character length that fits a NVARCHAR(200) SKU column.
        private const int MaxSkuLength = 200;

        /// <summary>
        /// Safe to run repeatedly because each IF OBJECT_ID guard skips an existing table. The
        /// state row with Id 1 is inserted only when the state table itself is created. If that row
        /// is later deleted it is not restored, and GetMinutesSinceLastSync then falls back to its
        /// large default.
        /// </summary>
        public static bool EnsureTables()
        {
            string sql =
                "IF OBJECT_ID('daldatraZidProductMap') IS NULL " +
                "CREATE TABLE daldatraZidProductMap (" +
                "  Sku NVARCHAR(200) NOT NULL PRIMARY KEY," +
                "  ZidProductId NVARCHAR(100) NOT NULL," +
                "  UpdatedAt DATETIME NOT NULL DEFAULT GETDATE()); " +
                "IF OBJECT_ID('daldatraZidProductMapState') IS NULL BEGIN " +
                "  CREATE TABLE daldatraZidProductMapState (Id INT NOT NULL PRIMARY KEY, LastFullSync DATETIME NULL); " +
                "  INSERT INTO daldatraZidProductMapState (Id, LastFullSync) VALUES (1, NULL); " +
                "END";
            using (MSQLCommand m_Query = new MSQLCommand(connection, sql))
            {
                bool ok = m_Query.Execute();
                if (!ok)
                {
                    _logger?.LogError("ZidProductMapStore : failed to create cache tables (check CREATE TABLE permission)");
                }
                return ok;
            }
        }

        public static Dictionary<string, string> LoadAll()
        {
            // The case-insensitive comparer makes a lookup for "ab12" find "AB12"; if two stored
            // SKUs differ only in case, the one read last wins.
            Dictionary<string, string> m_Result = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            string sql = "SELECT Sku, ZidProductId FROM daldatraZidProductMap";
            using (MSQLCommand m_Query = new MSQLCommand(connection, sql))
            {
                if (!m_Query.Execute())
                {
                    _logger?.LogError("ZidProductMapStore : failed to read the cache table");
                    // A failed read returns an empty dictionary, which callers cannot tell apart
                    // from an empty cache apart from the logged error.
                    return m_Result;
                }
                using (MSQLRecSet m_QuerySet = m_Query.GetResult())
                {
                    if (m_QuerySet.HasRows())
                    {
                        while (m_QuerySet.Read())
                        {
                            string sku = m_QuerySet.FldAsStr("Sku");
                            string id = m_QuerySet.FldAsStr("ZidProductId");
                            // Rows with a blank SKU or id are skipped, and both values are trimmed
                            // before use as key and value.
                            if (!string.IsNullOrWhiteSpace(sku) && !string.IsNullOrWhiteSpace(id))
                            {
                                m_Result[sku.Trim()] = id.Trim();
                            }
                        }
                    }
                    m_QuerySet.Close();
                }
            }
            return m_Result;
        }

        // Minutes since the last successful cache refresh, or a large
        // number when the cache was never refreshed or the state row is
        // unreadable.
        public static int GetMinutesSinceLastSync()
        {
            // ISNULL turns a NULL LastFullSync (never refreshed, or cleared by MarkStale) into
            // 999999. The value is cast to text because it is read back with FldAsStr and parsed.
            string sql = "SELECT CAST(ISNULL(DATEDIFF(MINUTE, LastFullSync, GETDATE()), "
                + 999999.ToString() + ") AS NVARCHAR(20)) AS AgeMin FROM daldatraZidProductMapState WHERE Id = 1";
            using (MSQLCommand m_Query = new MSQLCommand(connection, sql))
            {
                if (!m_Query.Execute())
                {
                    _logger?.LogWarning("ZidProductMapStore : could not read the last sync time, treating the cache as stale");
                    return 999999;
                }
                using (MSQLRecSet m_QuerySet = m_Query.GetResult())
                {
                    // 999999 is also returned when no row with Id 1 exists or the text does not
                    // parse as an int.
                    int minutes = 999999;
                    if (m_QuerySet.HasRows() && m_QuerySet.Read())
                    {
                        if (!int.TryParse(m_QuerySet.FldAsStr("AgeMin"), out minutes))
                        {
                            minutes = 999999;
                        }
                    }
                    m_QuerySet.Close();
                    return minutes;
                }
            }
        }

        // Clears the sync time only when the last refresh is at least
        // minMinutesBetweenRefresh minutes old.
        public static void MarkStale(int minMinutesBetweenRefresh = 30)
        {
            // With the default of 30, a refresh from 10 minutes ago is left alone, while one from
            // 45 minutes ago is set to NULL. A value that is already NULL is not touched, and the
            // result of Execute is ignored.
            string sql = "UPDATE daldatraZidProductMapState SET LastFullSync = NULL WHERE Id = 1"
                + " AND LastFullSync IS NOT NULL AND DATEDIFF(MINUTE, LastFullSync, GETDATE()) >= "
                + minMinutesBetweenRefresh.ToString();
            using (MSQLCommand m_Query = new MSQLCommand(connection, sql))
            {
                m_Query.Execute();
            }
        }

        // Wholesale refresh: the existing cache is only removed when the
        // whole transaction succeeds, so a crash or a failed insert leaves
        // the previous cache intact.
        public static bool ReplaceAll(List<KeyValuePair<string, string>> items)
        {
            // A null or empty input returns false before any SQL runs, so it can never empty the
            // existing cache.
            if (items == null || items.Count == 0)
            {
                _logger?.LogWarning("ZidProductMapStore : ReplaceAll called with no items, cache left unchanged");
                return false;
            }

            // The pairs are deduplicated case-insensitively, and a later pair overwrites an
            // earlier one's value. For example, "ab"→1 followed by "AB"→2 leaves one row keyed
            // "ab" with value 2.
            Dictionary<string, string> m_Bulk = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (KeyValuePair<string, string> kvp in items)
            {
                if (string.IsNullOrWhiteSpace(kvp.Key) || string.IsNullOrWhiteSpace(kvp.Value))
                {
                    continue;
                }

                string sku = kvp.Key.Trim();
                // The length is checked after trimming, because a SKU longer than the
                // NVARCHAR(200) column would make its INSERT fail and roll back the whole refresh.
                if (sku.Length > MaxSkuLength)
                {
                    _logger?.LogWarning("ZidProductMapStore : SKU longer than " + MaxSkuLength.ToString() + " characters skipped: " + sku);
                    continue;
                }
                m_Bulk[sku] = kvp.Value.Trim();
            }

            // If every pair was skipped, the method returns false and leaves the old cache in
            // place.
            if (m_Bulk.Count == 0)
            {
                return false;
            }

            List<KeyValuePair<string, string>> m_Rows = new List<KeyValuePair<string, string>>(m_Bulk);
            StringBuilder sb = new StringBuilder();
            // With XACT_ABORT and TRY/CATCH, any error rolls back the DELETE along with the
            // inserts. THROW then re-raises the error so that Execute reports failure.
            sb.Append("SET XACT_ABORT ON; BEGIN TRY BEGIN TRAN; ");
            sb.Append("DELETE FROM daldatraZidProductMap; ");
            // SQL Server accepts at most 1000 rows in one VALUES list, so rows are grouped 500 per
            // INSERT; 1234 rows, for example, become three statements of 500, 500 and 234 rows.
            const int batch = 500;
            for (int idx = 0; idx < m_Rows.Count; idx += batch)
            {
                sb.Append("INSERT INTO daldatraZidProductMap (Sku, ZidProductId) VALUES ");
                int end = Math.Min(idx + batch, m_Rows.Count);
                for (int i = idx; i < end; i++)
                {
                    if (i > idx) sb.Append(",");
                    // Single quotes are doubled so the text stays inside its literal, and the N
                    // prefix keeps Unicode characters intact.
                    sb.Append("(N'").Append(m_Rows[i].Key.Replace("'", "''")).Append("',N'")
                      .Append(m_Rows[i].Value.Replace("'", "''")).Append("')");
                }
                sb.Append("; ");
            }
            // The refresh time is stamped inside the same transaction, so it only changes when the
            // new rows commit.
            sb.Append("UPDATE daldatraZidProductMapState SET LastFullSync = GETDATE() WHERE Id = 1; ");
            sb.Append("COMMIT; END TRY BEGIN CATCH IF @@TRANCOUNT > 0 ROLLBACK; THROW; END CATCH");

            using (MSQLCommand m_Query = new MSQLCommand(connection, sb.ToString()))
            {
                bool ok = m_Query.Execute();
                if (ok)
                {
                    // The logged count is the number of deduplicated rows written, which can be
                    // smaller than the input list.
                    _logger?.LogInformation("ZidProductMapStore : cache replaced with " + m_Rows.Count.ToString() + " products");
                }
                else
                {
                    _logger?.LogError("ZidProductMapStore : cache replace failed, old cache kept");
                }
                return ok;
            }
        }
    }
}
