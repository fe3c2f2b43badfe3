/*
 * Declares a contract that pairs a connection-string change event and list with methods to report
 * a change and look up a service's connections.
 */
using System;
using System.Collections.Generic;

public interface IConnectionStringNotifier
{
    event EventHandler<ConnectionStringUpdatedEventArgs> ConnectionStringUpdated;
    List<ConnectionStringUpdated> ConnectionStrings { get; }

    void NotifyConnectionStringChanged(string serviceName, string databaseName, string connectionString);
    IEnumerable<string> GetConnectionsForService(string serviceName);
}
