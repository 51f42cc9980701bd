/*
 * Starts the WinForms application by first configuring a Serilog file logger under the shared
 * application data folder, then logging the version and running the Main form on an STA thread.
 */
using Serilog;
using System;
using System.IO;
using System.Windows.Forms;

namespace CellFit;

internal static class Program
{
    /// <summary>
    ///  The main entry point for the application.
    /// </summary>
    [STAThread]
    private static void Main()
    {
        // First of to init logging
        Log.Logger = new LoggerConfiguration()
            .MinimumLevel.Information()
            .WriteTo.File(Path.Combine(ThisApp.MAIN_PRIVATE_FOLDER, "logs", "CellFit.log"),
                outputTemplate: "{Timestamp:yyyy-MM-dd HH:mm:ss.fff zzz} [{Level:u3}] {Message:lj}{NewLine}{Exception}",
                fileSizeLimitBytes: 1073741824,
                rollingInterval: RollingInterval.Day,
                retainedFileCountLimit: 31)
            .CreateLogger();
        // Logging is set up before this so the startup line reaches the daily rolling file, which
        // is capped at 1 GiB per file with 31 files kept.
        Serilog.Log.Information("Application started " + ThisApp.Version);

        Application.EnableVisualStyles();
        // This must run before any window is created.
        Application.SetCompatibleTextRenderingDefault(false);
        // Blocks until the Main form closes.
        Application.Run(new Main());
    }
}
