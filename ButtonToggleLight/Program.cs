internal static class Program
{
    [global::System.STAThread]
    private static void Main()
    {
        global::System.Windows.Forms.Application.EnableVisualStyles();
        global::System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
        // Runs the Button Toggle Light options form until it closes.
        global::System.Windows.Forms.Application.Run(new SettingsForm());
    }
}
