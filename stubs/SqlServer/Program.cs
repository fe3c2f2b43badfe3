// Stand-in for SQL Server: command line, TCP listener and catalog files of the TDS stub (one SQLite file per catalog).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;
using Microsoft.Data.Sqlite;

namespace SqlServerStub
{
    internal sealed class StubOptions
    {
        public int Port = 1433;
        public string DataDir = Path.Combine(Environment.CurrentDirectory, "data");
        public string User = "sa";
        public string Password = "Passw0rd!";
        public string SchemaFile = Path.Combine(AppContext.BaseDirectory, "erp-schema.sql");
        public List<string> Catalogs = new List<string>();
    }

    internal static class Program
    {
        private const string Usage =
            "usage: SqlServerStub [--port N] [--data DIR] [--user NAME] [--password PW] [--catalog NAME]... [--schema FILE]";

        private static int Main(string[] args)
        {
            StubOptions options;
            CatalogStore store;
            try
            {
                options = ParseArguments(args);
                store = new CatalogStore(options.DataDir);
                foreach (string name in options.Catalogs)
                {
                    store.CreateFromSchema(name, options.SchemaFile);
                }
            }
            catch (Exception e) when (e is ArgumentException || e is IOException || e is SqliteException)
            {
                Console.Error.WriteLine(e.Message);
                Console.Error.WriteLine(Usage);
                return 2;
            }

            var listener = new TcpListener(IPAddress.Loopback, options.Port);
            listener.Start();
            using var stop = new CancellationTokenSource();
            Action<PosixSignalContext> onSignal = context =>
            {
                context.Cancel = true;
                stop.Cancel();
            };
            using var sigint = PosixSignalRegistration.Create(PosixSignal.SIGINT, onSignal);
            using var sigterm = PosixSignalRegistration.Create(PosixSignal.SIGTERM, onSignal);
            Console.WriteLine("SqlServerStub listening on 127.0.0.1:" + options.Port + ", data in " + store.Directory);

            var sessions = new ConcurrentDictionary<TdsSession, Thread>();
            int lastSpid = 50;
            while (true)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClientAsync(stop.Token).AsTask().GetAwaiter().GetResult();
                }
                catch (OperationCanceledException)
                {
                    break;
                }
                var session = new TdsSession(client, options, store, Interlocked.Increment(ref lastSpid));
                var thread = new Thread(() =>
                {
                    session.Run();
                    sessions.TryRemove(session, out _);
                });
                thread.IsBackground = true;
                sessions[session] = thread;
                thread.Start();
            }

            listener.Stop();
            foreach (KeyValuePair<TdsSession, Thread> entry in sessions)
            {
                entry.Key.Close();
                entry.Value.Join(TimeSpan.FromSeconds(5));
            }
            Console.WriteLine("SqlServerStub stopped");
            return 0;
        }

        private static StubOptions ParseArguments(string[] args)
        {
            var options = new StubOptions();
            for (int i = 0; i < args.Length; i++)
            {
                string name = args[i];
                if (name == "--help" || name == "-h")
                {
                    throw new ArgumentException("SqlServerStub: a SQL Server (TDS) stand-in backed by SQLite files.");
                }
                if (i + 1 >= args.Length)
                {
                    throw new ArgumentException("missing value for " + name);
                }
                string value = args[++i];
                switch (name)
                {
                    case "--port":
                        if (!int.TryParse(value, out options.Port) || options.Port < 1 || options.Port > 65535)
                        {
                            throw new ArgumentException("bad port: " + value);
                        }
                        break;
                    case "--data":
                        options.DataDir = value;
                        break;
                    case "--user":
                        options.User = value;
                        break;
                    case "--password":
                        options.Password = value;
                        break;
                    case "--catalog":
                        options.Catalogs.Add(value);
                        break;
                    case "--schema":
                        options.SchemaFile = value;
                        break;
                    default:
                        throw new ArgumentException("unknown option " + name);
                }
            }
            return options;
        }
    }

    /// <summary>The catalogs: "master" plus one SQLite file NAME.db per catalog in the data folder.</summary>
    internal sealed class CatalogStore
    {
        private const string Extension = ".db";

        public CatalogStore(string directory)
        {
            Directory = Path.GetFullPath(directory);
            System.IO.Directory.CreateDirectory(Directory);
        }

        public string Directory { get; }

        /// <summary>The file of a catalog (names compare case-insensitively), or null when there is none.</summary>
        public string Find(string name)
        {
            if (string.Equals(name, "master", StringComparison.OrdinalIgnoreCase))
            {
                return Path.Combine(Directory, "master" + Extension);
            }
            return System.IO.Directory.GetFiles(Directory, "*" + Extension)
                .FirstOrDefault(f => string.Equals(Path.GetFileNameWithoutExtension(f), name, StringComparison.OrdinalIgnoreCase));
        }

        public List<string> Names()
        {
            var names = System.IO.Directory.GetFiles(Directory, "*" + Extension)
                .Select(f => Path.GetFileNameWithoutExtension(f))
                .Where(n => !string.Equals(n, "master", StringComparison.OrdinalIgnoreCase))
                .OrderBy(n => n, StringComparer.OrdinalIgnoreCase)
                .ToList();
            // "master" leads the list whether or not its file exists, and no other system
            // databases appear, whereas SQL Server's sys.databases also lists tempdb, model and
            // msdb.
            names.Insert(0, "master");
            return names;
        }

        public SqliteConnection Open(string file)
        {
            var builder = new SqliteConnectionStringBuilder { DataSource = file, Pooling = false };
            var connection = new SqliteConnection(builder.ToString());
            connection.Open();
            return connection;
        }

        public void CreateFromSchema(string name, string schemaFile)
        {
            if (!Regex.IsMatch(name, @"^[A-Za-z0-9_][A-Za-z0-9_.\- ]*$"))
            {
                throw new ArgumentException("bad catalog name: " + name);
            }
            if (Find(name) != null)
            {
                Console.WriteLine("catalog " + name + " exists");
                return;
            }
            // Lines holding only GO become semicolons so the whole schema runs as one SQLite
            // command; SQL Server itself rejects GO, which only client tools treat as a batch
            // separator.
            string schema = Regex.Replace(File.ReadAllText(schemaFile), @"^\s*GO\s*$", ";", RegexOptions.Multiline | RegexOptions.IgnoreCase);
            string file = Path.Combine(Directory, name + Extension);
            try
            {
                using SqliteConnection connection = Open(file);
                using SqliteCommand command = connection.CreateCommand();
                command.CommandText = SqlTranslator.Translate(schema);
                command.ExecuteNonQuery();
            }
            catch
            {
                File.Delete(file);
                throw;
            }
            Console.WriteLine("catalog " + name + " created from " + schemaFile);
        }
    }
}
