/*
 * Reads the Windows machine identifier from the 64-bit view of the local-machine registry and
 * returns it trimmed and uppercased. Any exception is logged through the optional logger and
 * becomes an empty string, so callers never see a throw.
 */
using Microsoft.Extensions.Logging;
using Microsoft.Win32;
using Newtonsoft.Json;
using System;
using System.Diagnostics.Eventing.Reader;
using System.Net.Http;
using System.Security.Principal;

namespace ClassLibrary
{
    public static class DeviceInfo
    {
        /// <summary>
        /// Returns the HKLM Cryptography MachineGuid (uppercase), or an empty string when it cannot be read.
        /// </summary>
        public static string GetMachineId(ILogger logger = null)
        {
            try
            {
                // Registry64 forces the 64-bit view, so a 32-bit process reads the real key rather
                // than the redirected WOW6432Node copy.
                using (var hk = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
                using (var key = hk.OpenSubKey(@"SOFTWARE\Microsoft\Cryptography"))
                {
                    return (key?.GetValue("MachineGuid")?.ToString() ?? string.Empty)
                        .Trim().ToUpperInvariant();
                }
            }
            catch (Exception ex) { logger?.LogError("DeviceInfo.GetMachineId failed: " + ex.Message); return string.Empty; }
        }
    }
}
