using System;
using System.Windows.Forms;

/// <summary>
/// Entry point that runs the application's main form; the settings dialog, ConfigurationForm, is
/// opened from there, not started here.
/// </summary>
static class Program
{
    /// <summary>
    /// The main entry point for the application.
    /// </summary>
    [STAThread]
    static void Main()
    {
        // Visual styles must be enabled before any window is created, so this stays first.
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        // Blocks on the message loop until the main form closes.
        Application.Run(new SwitchIndicatorForm());
    }
}
