internal static class Program
{
    [global::System.STAThread]
    private static void Main()
    {
        global::System.Windows.Forms.Application.EnableVisualStyles();
        global::System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
        // Runs the form named b; its code is not part of this program's shown types, so nothing is
        // assumed about it here.
        global::System.Windows.Forms.Application.Run(new b());
    }
}
