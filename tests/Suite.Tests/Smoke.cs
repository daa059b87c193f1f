extern alias CustomButton;
using System;
using Xunit;
using Xunit.Abstractions;

public class Smoke
{
    readonly ITestOutputHelper output;
    public Smoke(ITestOutputHelper output) { this.output = output; }

    [Fact]
    public void Args()
    {
        output.WriteLine(string.Join(" | ", Environment.GetCommandLineArgs()));
        output.WriteLine(AppDomain.CurrentDomain.BaseDirectory);
        output.WriteLine(Environment.GetEnvironmentVariable("DISPLAY") ?? "no display");
        Exception error = null;
        var t = new System.Threading.Thread(() => {
            try {
                Utility.InstrumentSettings.panelName = "Smoke";
                var f = new CustomButton::IndicatorForm();
                f.Show();
                for (int i = 0; i < 20; i++) { System.Windows.Forms.Application.DoEvents(); System.Threading.Thread.Sleep(20); }
                output.WriteLine(Utility.ApplicationSettings.iniPathInstrument);
                f.Close();
            } catch (Exception e) { error = e; }
        });
        t.SetApartmentState(System.Threading.ApartmentState.STA);
        t.Start(); t.Join();
        Assert.Null(error);
    }
}
