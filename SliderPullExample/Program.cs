using System;
using System.Windows.Forms;

/// <summary>
/// Opens the SliderPull dialog on the default instrument ini, as the program that hosts it would.
/// </summary>
static class Program
{
    [STAThread]
    static void Main()
    {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        using (SettingsForm settings = new SettingsForm())
            settings.ShowDialog();
    }
}
