/*
 * Keeps a process-wide table of connection strings keyed by service and database name, and raises
 * an event whenever one is set. Writers call NotifyConnectionStringChanged and readers ask per
 * service; both take the same lock over the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

public class ConnectionStringUpdated
{
    public string ServiceName { get; set; }
    public string DatabaseName { get; set; }
    public string ConnectionString { get; set; }
}

public class ConnectionStringUpdatedEventArgs : EventArgs
{
    public ConnectionStringUpdated Connection { get; }

    public ConnectionStringUpdatedEventArgs(ConnectionStringUpdated connection)
    {
        Connection = connection;
    }
}

public sealed class ConnectionStringNotifier : IConnectionStringNotifier
{
    public static ConnectionStringNotifier Instance { get; } = new ConnectionStringNotifier();
    private readonly object padlock = new object();

    public event EventHandler<ConnectionStringUpdatedEventArgs> ConnectionStringUpdated;
    public List<ConnectionStringUpdated> ConnectionStrings { get; } = new List<ConnectionStringUpdated>();

    private ConnectionStringNotifier()
    {
    }

    public void NotifyConnectionStringChanged(string serviceName, string databaseName, string connectionString)
    {
        ConnectionStringUpdated entry;
        lock (padlock)
        {
            // A repeat of the same service and database updates its one entry in place, so each
            // pair appears at most once.
            entry = ConnectionStrings.FirstOrDefault(c => c.ServiceName == serviceName && c.DatabaseName == databaseName);
            if (entry == null)
            {
                entry = new ConnectionStringUpdated { ServiceName = serviceName, DatabaseName = databaseName };
                ConnectionStrings.Add(entry);
            }
            entry.ConnectionString = connectionString;
        }
        // Raised after the lock is released, so handlers run without holding it; the event args
        // carry the stored entry itself, which a later call may change.
        ConnectionStringUpdated?.Invoke(this, new ConnectionStringUpdatedEventArgs(entry));
    }

    public IEnumerable<string> GetConnectionsForService(string serviceName)
    {
        lock (padlock)
        {
            // ToList copies inside the lock, so the caller enumerates a snapshot.
            return ConnectionStrings.Where(c => c.ServiceName == serviceName).Select(c => c.ConnectionString).ToList();
        }
    }
}
