/*
 * Entry point for the settings window. It turns on WinForms visual styles, then builds a generic
 * host that registers SettingForm as a singleton and sends logging to a Serilog file beside the
 * executable. It resolves the form and uses a named mutex so only one instance runs the message
 * loop. Errors at any stage end in a message box.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Globalization;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Serilog;
using Serilog.Core;

namespace StoreService
{
    static class Program
    {
        public static string Token = "";
        public static string CompanyName ="";

        /// <summary>
        /// WinForms windows and common dialogs require a single-threaded apartment on the UI
        /// thread.
        /// </summary>
        [STAThread]
        static void Main()
        {

            try
            {
                // Both calls must come before any window is created, which is why they run before
                // the host builds and the form is resolved.
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                var appHost = new HostBuilder().ConfigureServices((hostContext, services) =>
                {
                    //register custom services here
                    services.AddSingleton<RentaRa.SettingForm>();

                    // A fixed culture keeps the file-name date in yyyy-MM-dd Gregorian digits
                    // whatever the machine culture is, for example log2024-03-05.txt.
                    CultureInfo englishCulture = new CultureInfo("en-US");

                    // The path is worked out once at startup, so a process that runs past midnight
                    // keeps writing to the starting day's file.
                    string logPath = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + "/Logs/";
                    logPath += string.Format("log{0}.txt", DateTime.Now.ToString("yyyy-MM-dd", englishCulture));

                    // The size cap is 1 GiB. Without rolling enabled, Serilog stops writing to the
                    // file once the cap is reached.
                    Logger serilogLogger = new LoggerConfiguration()
                  .WriteTo.File(logPath, fileSizeLimitBytes: 1073741824, outputTemplate: "{Timestamp:yyyy-MM-dd HH:mm:ss.fff zzz} [{Level:u3}] {Message:lj}{NewLine}{Exception}")
                  .CreateLogger();

                    services.AddLogging(x => {
                        x.SetMinimumLevel(LogLevel.Information);
                        // With dispose set to true, the logging provider owns the Serilog logger
                        // and disposes it, flushing the file, when the service container is
                        // disposed.
                        x.AddSerilog(serilogLogger, dispose: true);
                    });

                }).Build();

                using (var scope = appHost.Services.CreateScope())
                {
                    var services = scope.ServiceProvider;
                    try
                    {
                        // The form is built before the instance check, so a second launch still
                        // constructs it before exiting.
                        var MainForm = services.GetRequiredService<RentaRa.SettingForm>();

                        // The named mutex is seen by other processes. WaitOne(0) tries to take it
                        // without waiting and returns false if another instance holds it.
                        using (Mutex mutex = new Mutex(false, "RentaRa"))
                        {
                            if (!mutex.WaitOne(0, false))
                            {
                                System.Windows.Forms.MessageBox.Show("Setting form already Opened");
                                return;
                            }
                            Application.Run(MainForm);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Covers form resolution and anything thrown out of the message loop. Host
                        // build failures reach the outer catch.
                        MessageBox.Show("Setting Form Error Occured" + ex.Message);
                    }


                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("main Setting Form Error Occured" + ex.Message);
            }
        }
    }
}
