/*
 * Hosts the integration as a generic-host service: Main builds a host with the worker and a
 * Serilog file logger, then blocks in Run until shutdown. The worker loops until stopped,
 * rereading the settings and running Zid export then import on each pass. It logs any error, so
 * the loop carries on.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using ClassLibrary;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Serilog;
using Serilog.Core;
using ZidIntService;

namespace RalvaRex_Integration_Service
{
    static class Program
    {
        static void Main()
        {
            try
            {
                var appHost = new HostBuilder().ConfigureServices((hostContext, services) =>
                {
                    services.AddHostedService<IntegrationWorker>();

                    CultureInfo englishCulture = new CultureInfo("en-US");

                    string logPath = AppDomain.CurrentDomain.BaseDirectory + "Logs/";
                    // The date is formatted once, when the host is built, using an en-US culture
                    // so the name uses the Gregorian calendar; every entry of this run goes to the
                    // file named log plus that day's yyyy-MM-dd.
                    logPath += string.Format("log{0}.txt", DateTime.Now.ToString("yyyy-MM-dd", englishCulture));

                    // The size limit of 1073741824 bytes is 1 GiB.
                    Logger serilogLogger = new LoggerConfiguration()
                  .WriteTo.File(logPath, fileSizeLimitBytes: 1073741824, outputTemplate: "{Timestamp:yyyy-MM-dd HH:mm:ss.fff zzz} [{Level:u3}] {Message:lj}{NewLine}{Exception}")
                  .CreateLogger();

                    services.AddLogging(x => {
                        x.SetMinimumLevel(LogLevel.Information);
                        // dispose: true lets the logging provider dispose the Serilog logger when
                        // the host shuts down, flushing the file.
                        x.AddSerilog(serilogLogger, dispose: true);
                    });

                }).Build();

                appHost.Run();
            }
            catch (Exception ex)
            {
                // Errors from building or running the host are written only to the console.
                Console.WriteLine("Integration Service Error Occured " + ex.Message);
            }
        }
    }

    // Runs the Zid sync on a short fixed tick; the Zid page's intervals and start/end times decide when it imports.
    public class IntegrationWorker : BackgroundService
    {
        private static readonly TimeSpan Tick = TimeSpan.FromSeconds(30);
        private readonly ILogger<IntegrationWorker> _logger;
        private readonly ServiceSetting.RegKey regKeyobj = new ServiceSetting.RegKey();

        public IntegrationWorker(ILogger<IntegrationWorker> logger)
        {
            _logger = logger;
        }

        protected override async Task ExecuteAsync(CancellationToken stoppingToken)
        {
            string SettingFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Setting.json");
            string ZidHistoryFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ZidHistory.json");
            _logger.LogInformation("Integration Service : started");
            while (!stoppingToken.IsCancellationRequested)
            {
                try
                {
                    // The settings file is read on every pass, so saves from the settings window
                    // take effect on the next tick without a restart.
                    UserInfoDTO UserInfoobj = regKeyobj.ReadJsonInfo(SettingFilePath, _logger);
                    await ZidIntServiceSync.ZidServiceIntSyncExport(ZidHistoryFilePath, _logger, UserInfoobj);
                    await ZidIntServiceSync.ZidServiceIntSyncImport(ZidHistoryFilePath);
                }
                catch (Exception ex)
                {
                    _logger.LogError("Integration Service : " + ex.Message);
                }
                // On stop the delay throws on the cancelled token, which ends ExecuteAsync instead
                // of waiting out the tick.
                await Task.Delay(Tick, stoppingToken);
            }
        }
    }
}
