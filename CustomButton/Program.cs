using System;
using System.Windows.Forms;

internal static class AppLauncher
{
    /// <summary>
    ///  The main entry point for the application.
    /// </summary>
    [STAThread]
    private static void Main()
    {
        // Visual styles must be enabled before any window is created, or controls draw unthemed.
        Application.EnableVisualStyles();
        // Must run before the first window exists; Windows Forms throws otherwise.
        Application.SetCompatibleTextRenderingDefault(false);
        Application.Run(new IndicatorForm());
    }
}
