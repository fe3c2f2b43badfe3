/*
 * Loads child rows from SQL Server and maps each one onto a new instance of T through reflection,
 * matching public property names to column names. The query is either the caller's SQL or one
 * built from T's type name and a key column. It runs on the class's shared connection through
 * MSQLCommand. Each property is read with the typed FldAs reader chosen from its type.
 */
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using CommonDll;
using System.Reflection;
using ClassLibrary;
using System.Security.Cryptography;
using Newtonsoft.Json;
using DTTSIntClassLibrary;
using DTTSIntService;
using ServiceSetting;
using Zatca.EInvoice.SDK;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging.Abstractions;
using RestSharp;
using System.Net.Http;


namespace PelteNia
{
    public partial class PelteNiaQuery
    {
        /// <summary>
        /// Returns null when the command reports failure or a row fails to map. It returns an empty
        /// list when there are no rows or when any other exception is caught, so callers must
        /// handle both results.
        /// </summary>
        private static async Task<List<T>> GetChildRecordsAsync<ParentT, T>(string Sql, string ChildKeyName, string KeyValue) where ParentT : class where T : class
        {
            string recName = typeof(T).Name;
            var List = new List<T>();
            try
            {
                string SelStr = "";
                // With no SQL given, the table name is T's type name, apostrophes in KeyValue are
                // doubled and a null key becomes empty. Example: T named Line, ChildKeyName
                // ParentID and KeyValue ab'c give SELECT * from Line WHERE ParentID = 'ab''c'
                // ORDER BY ID.
                if (Sql == "")
                {
                    SelStr = "SELECT * from " + recName + " WHERE " + ChildKeyName + " = '" + (KeyValue ?? "").Replace("'", "''") + "'";
                    SelStr += " ORDER BY ID";
                }
                else
                {
                    SelStr = Sql;
                }

                using var command = new MSQLCommand(connection, SelStr);
                Type refType = typeof(T);
                var executed = await command.ExecuteAsync();
                if (!executed)
                {
                    return null;
                }
                using var rec = command.GetResult();
                if (rec.HasRows())
                {
                    PropertyInfo[] ChildProperties = typeof(T).GetProperties();
                    // Keys are upper-cased names, so two properties that differ only in case make
                    // ToDictionary throw. That lands in the outer catch and returns the empty
                    // list. The map is built once per call, not once per row.
                    Dictionary<string, PropertyInfo> propertyMap = ChildProperties.ToDictionary(p => p.Name.ToUpper(), p => p);
                    try
                    {
                        while (await rec.ReadAsync())
                        {
                            // T needs a public parameterless constructor for
                            // Activator.CreateInstance to succeed.
                            T refInstance = (T)(Activator.CreateInstance(refType));
                            foreach (PropertyInfo propertyInfo in propertyMap.Values)
                            {
                                // Each property is filled from the column of the same name, and
                                // nullable and plain types use the same reader. Properties of any
                                // other type, such as decimal or an enum, are left at their
                                // default value.
                                if (propertyInfo.PropertyType == typeof(string))
                                {
                                    // A null string column becomes "" rather than null.
                                    propertyInfo.SetValue(refInstance, rec.FldAsStr(propertyInfo.Name) ?? "");

                                }
                                else if (propertyInfo.PropertyType == typeof(int))
                                {
                                    propertyInfo.SetValue(refInstance, rec.FldAsInt(propertyInfo.Name));
                                }
                                else if (propertyInfo.PropertyType == typeof(int?))
                                {
                                    propertyInfo.SetValue(refInstance, rec.FldAsInt(propertyInfo.Name));
                                }
                                else if (propertyInfo.PropertyType == typeof(double))
                                {
                                    propertyInfo.SetValue(refInstance, rec.FldAsDouble(propertyInfo.Name));
                                }
                                else if (propertyInfo.PropertyType == typeof(double?))
                                {
                                    propertyInfo.SetValue(refInstance, rec.FldAsDouble(propertyInfo.Name));
                                }
                                else if (propertyInfo.PropertyType == typeof(long))
                                {
                                    propertyInfo.SetValue(refInstance, rec.FldAsBigint(propertyInfo.Name));
                                }
                                else if (propertyInfo.PropertyType == typeof(long?))
                                {
                                    propertyInfo.SetValue(refInstance, rec.FldAsBigint(propertyInfo.Name));
                                }
                                else if (propertyInfo.PropertyType == typeof(bool))
                                {
                                    propertyInfo.SetValue(refInstance, rec.FldAsBool(propertyInfo.Name));


                                }
                                else if (propertyInfo.PropertyType == typeof(bool?))
                                {
                                    propertyInfo.SetValue(refInstance, rec.FldAsBool(propertyInfo.Name));

                                }
                                else if (propertyInfo.PropertyType == typeof(byte))
                                {
                                    propertyInfo.SetValue(refInstance, rec.FldAsByte(propertyInfo.Name));
                                }
                                else if (propertyInfo.PropertyType == typeof(byte?))
                                {
                                    propertyInfo.SetValue(refInstance, rec.FldAsByte(propertyInfo.Name));
                                }
                                else if (propertyInfo.PropertyType == typeof(DateTime))
                                {
                                    propertyInfo.SetValue(refInstance, rec.FldAsDate(propertyInfo.Name));

                                }
                                else if (propertyInfo.PropertyType == typeof(DateTime?))
                                {
                                    propertyInfo.SetValue(refInstance, rec.FldAsDate(propertyInfo.Name));
                                }
                                else if (propertyInfo.PropertyType == typeof(Guid))
                                {
                                    propertyInfo.SetValue(refInstance, rec.FldAsGUID(propertyInfo.Name));

                                }
                                else if (propertyInfo.PropertyType == typeof(Guid?))
                                {
                                    propertyInfo.SetValue(refInstance, rec.FldAsGUID(propertyInfo.Name));
                                }
                            }
                            List.Add(refInstance);
                        }
                    }
                    catch (Exception e)
                    {
                        _logger.LogError("PelteNiaSqlQuery : error in " + recName + " - " + e.Message + " - " + e.InnerException);
                        // A failure partway through discards the rows already read and returns
                        // null instead of a partial list.
                        return null;
                    }
                    // Close runs only when rows existed; the using declaration disposes the reader
                    // either way.
                    rec.Close();
                }
            }
            catch (Exception e)
            {
                _logger.LogError("PelteNiaSqlQuery : select * from  " + recName + " - " + e.Message + " - " + e.InnerException);
            }
            return List;

        }
    }
}
