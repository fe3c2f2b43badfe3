/*
 * Builds a SQL Server connection string from the FormInfo of a JsonSettingInfo, decrypting the
 * stored password first, and hands back a connection object held in static fields.
 * SqlConnectionMSQL replaces MSQLinstance with a new MSQLConnection on every call. SqlConnection
 * keeps one SqlConnection per system source (Vertex, DTTS, Saudi, Syrian) and creates it only the
 * first time that source is asked for. Both methods write the shared static connectionString and
 * take padlock before touching the connection fields. Any exception is logged and turned into a
 * null return, so callers must check for null.
 */
using ClassLibrary.GlobalModels.Systems;
using CommonDll;
using Microsoft.Extensions.Logging;
using System;
using System.Data.SqlClient;

namespace ClassLibrary
{
    public sealed class DBConnection
    {
        /// <summary>
        /// Per-source cached connections filled lazily by SqlConnection; once set, they are reused
        /// for later calls with the same system source.
        /// </summary>
        public static SqlConnection? Vertexinstance = null;
        public static SqlConnection? Dttsinstance = null;
        public static MSQLConnection? Mdsinstance = null;
        public static MSQLConnection? Sallainstance = null;
        
        public static SqlConnection Saudiinstance = null;
        public static SqlConnection Syrianinstance = null;
        public static MSQLConnection MSQLinstance = null;
        /// <summary>
        /// Holds the connection picked by the latest SqlConnection call, and is what that method
        /// returns.
        /// </summary>
        public static SqlConnection instance = null;
        /// <summary>
        /// Guards creation and assignment of the static connection fields across threads.
        /// </summary>
        private static readonly object padlock = new();
        /// <summary>
        /// Rebuilt on every call of either method, so it holds the string from the most recent
        /// call.
        /// </summary>
        private static string connectionString = "";

        /// <summary>
        /// With no access modifier the constructor is private, so the class is used only through
        /// its static members.
        /// </summary>
        DBConnection()
        {
            
        }

        public static MSQLConnection SqlConnectionMSQL(ILogger _logger, JsonSettingInfo JsonSettingInfo)
        {
            try
            {
                string DecryptedText = Cryptography.DecryptCipherTextToPlainText(JsonSettingInfo.FormInfo.Password, _logger);
                string ConnectionType = "false";

                // Both branches build the same string except for Integrated Security; with true,
                // SqlClient signs in with the Windows account rather than the User ID and
                // Password.
                if (JsonSettingInfo.FormInfo.ConnectionType)
                {
                    ConnectionType = "true";
                    connectionString = "Data Source=" + JsonSettingInfo.FormInfo.Servername + ";Initial Catalog=" + JsonSettingInfo.FormInfo.DbSql + ";Integrated Security=" + ConnectionType + ";Persist Security Info=false;User ID=" + JsonSettingInfo.FormInfo.Username + ";Password= '" + DecryptedText + "' ;;Max Pool Size = 80;Packet Size=4096; Connect Timeout=15;  MultipleActiveResultSets=True;ApplicationIntent=ReadWrite;" + "";
                }
                else
                {
                    connectionString = "Data Source=" + JsonSettingInfo.FormInfo.Servername + ";Initial Catalog=" + JsonSettingInfo.FormInfo.DbSql + ";Integrated Security=" + ConnectionType + ";Persist Security Info=false;User ID=" + JsonSettingInfo.FormInfo.Username + ";Password= '" + DecryptedText + "' ;;Max Pool Size = 80;Packet Size=4096; Connect Timeout=15;  MultipleActiveResultSets=True;ApplicationIntent=ReadWrite;" + "";
                }

                lock (padlock)
                {
                    // Always a fresh object: a previous MSQLinstance is replaced, not reused.
                    MSQLinstance = new MSQLConnection(connectionString);

                }
            }
            catch (Exception ex)
            {
                // Covers failures in decryption and object creation alike; the method then returns
                // null instead of throwing.
                _logger.LogError("connection login faild " + ex.Message, Array.Empty<object>());
                return null;
            }
            return MSQLinstance;
        }

        public static SqlConnection SqlConnection(ILogger _logger,int systemSource, JsonSettingInfo JsonSettingInfo)
        {
            try
            {
                string DecryptedText = Cryptography.DecryptCipherTextToPlainText(JsonSettingInfo.FormInfo.Password, _logger);
                string ConnectionType = "false";

                if (JsonSettingInfo.FormInfo.ConnectionType)
                {
                    ConnectionType = "true";
                    connectionString = "Data Source=" + JsonSettingInfo.FormInfo.Servername + ";Initial Catalog=" + JsonSettingInfo.FormInfo.DbSql + ";Integrated Security=" + ConnectionType + ";Persist Security Info=false;User ID=" + JsonSettingInfo.FormInfo.Username + ";Password= '" + DecryptedText + "' ;Max Pool Size = 80;Packet Size=4096; Connect Timeout=15;  MultipleActiveResultSets=True;" + "";
                }
                else
                {
                    connectionString = "Data Source=" + JsonSettingInfo.FormInfo.Servername + ";Initial Catalog=" + JsonSettingInfo.FormInfo.DbSql + ";Integrated Security=" + ConnectionType + ";Persist Security Info=false;User ID=" + JsonSettingInfo.FormInfo.Username + ";Password= '" + DecryptedText + "' ;Max Pool Size = 80;Packet Size=4096; Connect Timeout=15;  MultipleActiveResultSets=True;" + "";
                }

                lock (padlock)
                {
                    // Creates a connection only when the slot for the requested source is still
                    // null. Example: a first VertexSystem call builds Vertexinstance; a second
                    // VertexSystem call with other settings skips this block and gets the first
                    // connection back.
                    if ((Vertexinstance == null && systemSource==(int)Shortcuts.SystemSource.VertexSystem) || (Dttsinstance == null && systemSource==(int)Shortcuts.SystemSource.DTTS) || (Saudiinstance == null && systemSource == (int)Shortcuts.SystemSource.SaudiSystem) || (Syrianinstance == null && systemSource == (int)Shortcuts.SystemSource.SyrianSystem))
                    {
                        if (systemSource==(int)Shortcuts.SystemSource.VertexSystem)
                        {
                            Vertexinstance = new SqlConnection(connectionString);
                        }
                        else if (systemSource == (int)Shortcuts.SystemSource.DTTS)
                        {
                            Dttsinstance = new SqlConnection(connectionString);
                        }
                        else if (systemSource == (int)Shortcuts.SystemSource.SaudiSystem)
                        {
                            Saudiinstance = new SqlConnection(connectionString);
                        }
                        else if (systemSource == (int)Shortcuts.SystemSource.SyrianSystem)
                        {
                            Syrianinstance = new SqlConnection(connectionString);
                        }
                    }
                    // Copies the cached connection for the source into instance, so the return
                    // below hands back that shared object.
                    if (systemSource == (int)Shortcuts.SystemSource.VertexSystem)
                        instance = Vertexinstance;
                    else if (systemSource == (int)Shortcuts.SystemSource.DTTS)
                        instance = Dttsinstance;
                    else if(systemSource == (int)Shortcuts.SystemSource.SaudiSystem)
                        instance = Saudiinstance;
                    else if(systemSource == (int)Shortcuts.SystemSource.SyrianSystem)
                        instance = Syrianinstance;

                }
            }
            catch (Exception ex)
            {
                _logger.LogError("connection login faild " + ex.Message, Array.Empty<object>());
                return null;
            }
            return instance;
        }

    }
}
