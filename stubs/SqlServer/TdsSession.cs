// Stand-in for SQL Server: one client connection speaking TDS 7.4 (prelogin, login, SQL batches, sp_executesql RPCs, transactions).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Microsoft.Data.Sqlite;

namespace SqlServerStub
{
    internal sealed class TdsSession
    {
        private const byte PreLogin = 0x12;
        private const byte Login7 = 0x10;
        private const byte SqlBatch = 0x01;
        private const byte Rpc = 0x03;
        private const byte Attention = 0x06;
        private const byte TransactionManager = 0x0E;
        private const byte TabularResult = 0x04;
        private const byte StatusEndOfMessage = 0x01;
        private const byte StatusResetConnection = 0x08;

        private static long lastTransactionId;

        private readonly TcpClient client;
        private readonly NetworkStream stream;
        private readonly StubOptions options;
        private readonly CatalogStore store;
        private readonly int spid;
        private int packetSize = 4096;
        private string database = "";
        private SqliteConnection db;
        private SqliteTransaction transaction;
        private long transactionId;

        public TdsSession(TcpClient client, StubOptions options, CatalogStore store, int spid)
        {
            this.client = client;
            this.options = options;
            this.store = store;
            this.spid = spid;
            client.NoDelay = true;
            stream = client.GetStream();
        }

        public void Run()
        {
            try
            {
                while (ReadMessage(out byte type, out byte status, out byte[] payload))
                {
                    if ((status & StatusResetConnection) != 0 && transaction != null)
                    {
                        // A pooled connection is being reused: SQL Server rolls back what the last user left open.
                        Log("reset connection: rolling back the open transaction");
                        EndTransaction(new TdsWriter(), false);
                    }
                    switch (type)
                    {
                        case PreLogin:
                            HandlePreLogin(payload);
                            break;
                        case Login7:
                            if (!HandleLogin(payload))
                            {
                                return;
                            }
                            break;
                        case SqlBatch:
                            HandleBatch(payload);
                            break;
                        case Rpc:
                            HandleRpc(payload);
                            break;
                        case TransactionManager:
                            HandleTransactionManager(payload);
                            break;
                        case Attention:
                            Log("attention: request cancelled by the client");
                            // SQL Server stops the request that is still running; here each
                            // request has already run to its end before the next message is read,
                            // so only the DONE token with the attention bit goes back, which is
                            // the reply the client waits for.
                            var w = new TdsWriter();
                            w.DoneToken(TdsWriter.Done, TdsWriter.DoneAttention, 0, 0);
                            Send(w);
                            break;
                        default:
                            Log("unsupported TDS packet type 0x" + type.ToString("X2") + ", closing");
                            return;
                    }
                }
            }
            catch (Exception e) when (e is IOException || e is SocketException || e is ObjectDisposedException)
            {
                // client went away or the server is stopping
            }
            catch (Exception e)
            {
                Log("connection failed: " + e);
            }
            finally
            {
                transaction?.Dispose();
                db?.Dispose();
                client.Close();
            }
        }

        /// <summary>Closes the socket; Run then ends on its own thread.</summary>
        public void Close()
        {
            client.Close();
        }

        private bool ReadMessage(out byte type, out byte status, out byte[] payload)
        {
            var header = new byte[8];
            var body = new MemoryStream();
            type = 0;
            status = 0;
            payload = null;
            for (bool first = true; ; first = false)
            {
                int read = stream.ReadAtLeast(header, 8, throwOnEndOfStream: false);
                if (read < 8)
                {
                    return false;
                }
                int length = header[2] << 8 | header[3];
                var chunk = new byte[Math.Max(0, length - 8)];
                stream.ReadExactly(chunk);
                body.Write(chunk, 0, chunk.Length);
                if (first)
                {
                    type = header[0];
                    status = header[1];
                }
                if ((header[1] & StatusEndOfMessage) != 0)
                {
                    payload = body.ToArray();
                    return true;
                }
            }
        }

        private void Send(TdsWriter w)
        {
            byte[] data = w.ToArray();
            int room = packetSize - 8;
            int offset = 0;
            byte packetId = 1;
            do
            {
                int count = Math.Min(room, data.Length - offset);
                bool last = offset + count >= data.Length;
                var packet = new byte[count + 8];
                packet[0] = TabularResult;
                packet[1] = last ? StatusEndOfMessage : (byte)0;
                packet[2] = (byte)(packet.Length >> 8);
                packet[3] = (byte)packet.Length;
                packet[4] = (byte)(spid >> 8);
                packet[5] = (byte)spid;
                packet[6] = packetId++;
                Buffer.BlockCopy(data, offset, packet, 8, count);
                stream.Write(packet, 0, packet.Length);
                offset += count;
            }
            while (offset < data.Length);
        }

        /// <summary>Answers version 15.0.2000, encryption not supported (so the session stays plain) and MARS off.</summary>
        private void HandlePreLogin(byte[] payload)
        {
            var asked = new Dictionary<int, int>();
            for (int at = 0; at + 5 <= payload.Length && payload[at] != 0xFF; at += 5)
            {
                int start = payload[at + 1] << 8 | payload[at + 2];
                int length = payload[at + 3] << 8 | payload[at + 4];
                asked[payload[at]] = length > 0 && start < payload.Length ? payload[start] : -1;
            }
            Log("prelogin: client encryption " + asked.GetValueOrDefault(1, -1) + ", MARS " + asked.GetValueOrDefault(4, -1)
                + " -> answering encryption 2 (not supported), MARS 0");
            var items = new[]
            {
                (Token: 0, Data: new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }), // VERSION
                (Token: 1, Data: new byte[] { 2 }),                       // ENCRYPTION: ENCRYPT_NOT_SUP
                (Token: 2, Data: new byte[] { 0 }),                       // INSTOPT
                (Token: 3, Data: new byte[0]),                            // THREADID
                (Token: 4, Data: new byte[] { 0 }),                       // MARS off
            };
            var w = new TdsWriter();
            int offset = items.Length * 5 + 1;
            foreach (var option in items)
            {
                w.Byte(option.Token);
                w.Byte(offset >> 8);
                w.Byte(offset);
                w.Byte(option.Data.Length >> 8);
                w.Byte(option.Data.Length);
                offset += option.Data.Length;
            }
            w.Byte(0xFF);
            foreach (var option in items)
            {
                w.Bytes(option.Data);
            }
            Send(w);
        }

        private bool HandleLogin(byte[] payload)
        {
            string Field(int at)
            {
                int offset = BitConverter.ToUInt16(payload, at);
                int chars = BitConverter.ToUInt16(payload, at + 2);
                return Encoding.Unicode.GetString(payload, offset, chars * 2);
            }

            packetSize = Math.Clamp(BitConverter.ToInt32(payload, 8), 512, 32767);
            string user = Field(40);
            var password = new byte[BitConverter.ToUInt16(payload, 46) * 2];
            Buffer.BlockCopy(payload, BitConverter.ToUInt16(payload, 44), password, 0, password.Length);
            for (int i = 0; i < password.Length; i++)
            {
                int b = password[i] ^ 0xA5;
                password[i] = (byte)((b << 4 | b >> 4) & 0xFF);
            }
            string requested = Field(68);
            string catalog = requested.Length == 0 ? "master" : requested;
            Log("login " + user + " from " + Field(36) + " (" + Field(48) + ") to " + catalog);

            var w = new TdsWriter();
            string file = store.Find(catalog);
            if (!string.Equals(user, options.User, StringComparison.OrdinalIgnoreCase)
                || Encoding.Unicode.GetString(password) != options.Password)
            {
                w.Error(18456, 14, "Login failed for user '" + user + "'.");
            }
            else if (file == null)
            {
                w.Error(4060, 11, "Cannot open database \"" + catalog + "\" requested by the login. The login failed.");
            }
            else
            {
                db = store.Open(file);
                database = string.Equals(catalog, "master", StringComparison.OrdinalIgnoreCase) ? "master" : catalog;
                w.EnvChange(1, database, "master");
                w.EnvChange(2, "us_english", "");
                w.EnvChange(7, TdsWriter.Collation, new byte[0]);
                w.EnvChange(4, packetSize.ToString(), packetSize.ToString());
                w.LoginAck();
                w.DoneToken(TdsWriter.Done, 0, 0, 0);
                Send(w);
                return true;
            }
            Log("login refused");
            w.DoneToken(TdsWriter.Done, TdsWriter.DoneError, 0, 0);
            Send(w);
            return false;
        }

        private void HandleBatch(byte[] payload)
        {
            var reader = new TdsReader(payload);
            reader.SkipAllHeaders();
            Execute(reader.UnicodeRest(), new List<SqliteParameter>(), false);
        }

        /// <summary>RPC: only sp_executesql (ProcID 10 or by name): @stmt, @params, then the named parameters.</summary>
        private void HandleRpc(byte[] payload)
        {
            var reader = new TdsReader(payload);
            reader.SkipAllHeaders();
            var w = new TdsWriter();
            string sql = null;
            var parameters = new List<SqliteParameter>();
            try
            {
                int nameLength = reader.UShort();
                string procedure = nameLength == 0xFFFF ? "procid " + reader.UShort() : reader.Unicode(nameLength);
                if (procedure != "procid 10" && !procedure.EndsWith("sp_executesql", StringComparison.OrdinalIgnoreCase))
                {
                    throw new SqlError(2812, "Could not find stored procedure '" + procedure + "'.");
                }
                reader.UShort(); // option flags
                for (int index = 0; reader.Remaining > 0; index++)
                {
                    byte next = reader.Byte();
                    if (next == 0x80 || next == 0xFF)
                    {
                        break; // a second RPC in the same request is not supported
                    }
                    reader.Position--;
                    string name = reader.BVarChar();
                    reader.Byte(); // status flags (output parameters are not sent back)
                    object value = reader.ParameterValue();
                    if (index == 0)
                    {
                        sql = value as string;
                    }
                    else if (index > 1)
                    {
                        // The @params declaration (index 1) is skipped, so each value is bound
                        // with the type it was sent in, while SQL Server converts each value to
                        // the type declared for it there.
                        parameters.Add(new SqliteParameter(name, value ?? DBNull.Value));
                    }
                }
                if (sql == null)
                {
                    throw new SqlError(8144, "sp_executesql needs a statement.");
                }
            }
            catch (Exception e) when (!(e is IOException))
            {
                SendError(w, TdsWriter.DoneProc, 0, TdsWriter.DoneError, e);
                return;
            }
            Execute(sql, parameters, true);
        }

        private void HandleTransactionManager(byte[] payload)
        {
            var reader = new TdsReader(payload);
            reader.SkipAllHeaders();
            int request = reader.UShort();
            var w = new TdsWriter();
            try
            {
                switch (request)
                {
                    case 5: // TM_BEGIN_XACT
                        Log("BEGIN TRANSACTION (TM request)");
                        BeginTransaction(w);
                        break;
                    case 7: // TM_COMMIT_XACT
                    case 8: // TM_ROLLBACK_XACT
                        Log((request == 7 ? "COMMIT" : "ROLLBACK") + " TRANSACTION (TM request)");
                        EndTransaction(w, request == 7);
                        if (reader.Remaining > 0)
                        {
                            // The name is read only to reach the fBeginXact byte. SQL Server rolls
                            // back to the savepoint of that name when one is given, but here a
                            // named rollback also ends the whole transaction.
                            reader.BVarChar(); // transaction name
                            if (reader.Remaining > 0 && reader.Byte() == 1)
                            {
                                BeginTransaction(w); // fBeginXact: start a new transaction at once
                            }
                        }
                        break;
                    case 9: // TM_SAVE_XACT
                        // SQL Server sets a savepoint that a later named rollback can return to;
                        // no savepoint is kept here, so the request only gets its DONE token.
                        Log("SAVE TRANSACTION (TM request, ignored)");
                        break;
                    default:
                        throw new SqlError(50000, "Transaction manager request " + request + " is not supported by the SQL Server stand-in.");
                }
                w.DoneToken(TdsWriter.Done, 0, 0, 0);
                Send(w);
            }
            catch (Exception e) when (!(e is IOException))
            {
                SendError(w, TdsWriter.Done, 0, TdsWriter.DoneError, e);
            }
        }

        private void BeginTransaction(TdsWriter w)
        {
            if (transaction != null)
            {
                throw new SqlError(50000, "Nested transactions are not supported by the SQL Server stand-in.");
            }
            transaction = db.BeginTransaction();
            transactionId = Interlocked.Increment(ref lastTransactionId);
            w.EnvChange(8, BitConverter.GetBytes(transactionId), new byte[0]);
        }

        private void EndTransaction(TdsWriter w, bool commit)
        {
            if (transaction != null)
            {
                if (commit)
                {
                    transaction.Commit();
                }
                else
                {
                    transaction.Rollback();
                }
                transaction.Dispose();
                transaction = null;
            }
            w.EnvChange(commit ? 9 : 10, new byte[0], BitConverter.GetBytes(transactionId));
            transactionId = 0;
        }

        /// <summary>Runs a batch or the statement of an RPC and sends its results; an RPC ends with RETURNSTATUS and DONEPROC.</summary>
        private void Execute(string sql, List<SqliteParameter> parameters, bool rpc)
        {
            Log(sql + (parameters.Count > 0 ? "  [" + parameters.Count + " parameter(s)]" : ""));
            var w = new TdsWriter();
            byte done = rpc ? TdsWriter.DoneInProc : TdsWriter.Done;
            int more = rpc ? TdsWriter.DoneMore : 0;
            try
            {
                string transactionCommand = SqlTranslator.TransactionCommand(sql);
                if (SqlTranslator.IsDatabaseList(sql))
                {
                    ResultSet result = ResultSet.FromStrings("name", store.Names());
                    result.Write(w);
                    w.DoneToken(done, TdsWriter.DoneCount | more, 0xC1, result.Rows.Count);
                }
                else if (transactionCommand == "BEGIN")
                {
                    BeginTransaction(w);
                    w.DoneToken(done, more, 0, 0);
                }
                else if (transactionCommand != null)
                {
                    if (transaction == null)
                    {
                        throw new SqlError(transactionCommand == "COMMIT" ? 3902 : 3903, "The " + transactionCommand
                            + " TRANSACTION request has no corresponding BEGIN TRANSACTION.");
                    }
                    EndTransaction(w, transactionCommand == "COMMIT");
                    w.DoneToken(done, more, 0, 0);
                }
                else
                {
                    RunSqlite(w, sql, parameters, done, more);
                }
            }
            catch (Exception e) when (!(e is IOException))
            {
                // For a batch, the error and its DONE token go out at once and nothing more
                // follows. For an RPC, they are kept in the writer so that RETURNSTATUS and
                // DONEPROC are added below and the whole reply goes out in one Send.
                SendError(w, done, 0, TdsWriter.DoneError | more, e, !rpc);
                if (!rpc)
                {
                    return;
                }
            }
            if (rpc)
            {
                w.ReturnStatus(0);
                w.DoneToken(TdsWriter.DoneProc, 0, 0, 0);
            }
            Send(w);
        }

        private void RunSqlite(TdsWriter w, string sql, List<SqliteParameter> parameters, byte done, int more)
        {
            using SqliteCommand command = db.CreateCommand();
            command.Transaction = transaction;
            command.CommandText = SqlTranslator.Translate(sql);
            command.Parameters.AddRange(parameters);
            int code = SqlTranslator.CommandCode(command.CommandText);
            long pendingRows = -1; // row count of the last result set, sent once it is known whether more follow
            long counted = 0;      // rows changed by INSERT/UPDATE/DELETE already reported
            try
            {
                using SqliteDataReader reader = command.ExecuteReader();
                do
                {
                    if (reader.FieldCount > 0)
                    {
                        ResultSet result = ResultSet.Read(reader, db, transaction);
                        if (pendingRows >= 0)
                        {
                            w.DoneToken(done, TdsWriter.DoneCount | TdsWriter.DoneMore, 0xC1, pendingRows);
                        }
                        if (reader.RecordsAffected > counted)
                        {
                            // statements before this result changed rows: report them as SQL Server does, in their own DONE
                            w.DoneToken(done, TdsWriter.DoneCount | TdsWriter.DoneMore, code == 0xC1 ? 0xC5 : code, reader.RecordsAffected - counted);
                            counted = reader.RecordsAffected;
                        }
                        result.Write(w);
                        pendingRows = result.Rows.Count;
                    }
                }
                while (reader.NextResult());
                if (pendingRows >= 0)
                {
                    bool changedAfter = reader.RecordsAffected > counted;
                    w.DoneToken(done, TdsWriter.DoneCount | (changedAfter ? TdsWriter.DoneMore : more), 0xC1, pendingRows);
                    if (changedAfter)
                    {
                        w.DoneToken(done, TdsWriter.DoneCount | more, 0xC5, reader.RecordsAffected - counted);
                    }
                }
                else
                {
                    bool count = code != 0 && reader.RecordsAffected >= 0;
                    w.DoneToken(done, (count ? TdsWriter.DoneCount : 0) | more, code, count ? reader.RecordsAffected : 0);
                }
            }
            catch when (pendingRows >= 0)
            {
                w.DoneToken(done, TdsWriter.DoneCount | TdsWriter.DoneMore, 0xC1, pendingRows);
                throw;
            }
        }

        /// <summary>Adds an ERROR token and a DONE token with the error bit; the connection stays usable.</summary>
        private void SendError(TdsWriter w, byte done, int command, int status, Exception e, bool send = true)
        {
            SqlError error = SqlTranslator.ToSqlError(e);
            Log("error " + error.Number + ": " + error.Message);
            w.Error(error.Number, error.Severity, error.Message);
            w.DoneToken(done, status, command, 0);
            if (send)
            {
                Send(w);
            }
        }

        private void Log(string text)
        {
            string line = string.Join(" ", text.Split(new[] { '\r', '\n', '\t' }, StringSplitOptions.RemoveEmptyEntries));
            if (line.Length > 500)
            {
                line = line.Substring(0, 500) + "...";
            }
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " [" + spid + "] " + database + "> " + line);
        }
    }
}
