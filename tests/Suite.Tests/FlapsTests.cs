extern alias Flaps;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PerpetuumSoft.Instrumentation.Model;
using Utility;
using Xunit;
using AboutDialog = Flaps::AboutDialog;
using IndicatorForm = Flaps::IndicatorForm;

public class FlapsTests
{
    static string Position(float position)
    {
        return ((double)position).ToString("G");
    }

    static void Sent(Listener[] channels, string message)
    {
        Assert.Equal(message, channels[1].Next());
        Assert.Equal(message, channels[0].Next());
    }

    [Fact]
    public void PlainStartSendsTheLeverToTheDefaultEndpoint()
    {
        Suite.Panel(50201);
        Switches.setCurrentValues("FLAPS_SET", 0.25, 0.5);
        using (Listener listener = new Listener(50201))
        {
            System.Diagnostics.Process program = Suite.Start("Flaps.exe");
            try
            {
                Assert.Equal("FLAPS_SET 0.5", listener.Next(20000));
                Assert.Equal("FLAPS_SET 0.5", listener.Next());
            }
            finally { Suite.Stop(program); }
        }
    }

    [Fact]
    public void PanelStartUsesThePanelsIniHidesExitAndSendsCommandsAndNotifications()
    {
        Listener[] channels = Listener.Pair();
        try
        {
            Ui.Run(() =>
            {
                string panel = Suite.Panel(channels[0].Port);
                IndicatorForm form = Ui.Show(new IndicatorForm());
                Assert.Equal(Suite.Folder + @"\FSX\" + panel + "1.ini", ApplicationSettings.iniPathInstrument);
                Assert.False(Ui.Menu(form, "exitToolsMenuItem").Available);
                Ui.PressElement(Ui.Widget(form), "Flaps50");
                Assert.Equal("FLAPS_SET 1", channels[0].Next());
                Assert.Equal("FLAPS_SET 1", channels[1].Next());
            });
        }
        finally { channels[0].Dispose(); channels[1].Dispose(); }
    }

    [Fact]
    public void PositionMarksAndTheLeverSendTheirValues()
    {
        Listener[] channels = Listener.Pair();
        try
        {
            Ui.Run(() =>
            {
                string panel = Suite.Panel(channels[0].Port);
                InstrumentSettings.valueReadInterval = 60000;
                var widget = Ui.Widget(Ui.Show(new IndicatorForm()));

                Ui.PressElement(widget, "GoldButton");
                Sent(channels, "FLAPS_SET 0");
                Ui.PressElement(widget, "Flaps10");
                Sent(channels, "FLAPS_SET " + Position(0.333f));
                Ui.PressElement(widget, "Flaps30");
                Sent(channels, "FLAPS_SET " + Position(0.666f));
                Ui.PressElement(widget, "Flaps50");
                Sent(channels, "FLAPS_SET 1");
                Ui.Press(widget, new Point(2, 2));
                Assert.Null(channels[0].Next(300));

                Ui.PressElement(widget, "Slider");
                Sent(channels, "FLAPS_SET " + Position(0.666f));
                Assert.Equal((double)0.666f, widget.Value, 9);
            });
        }
        finally { channels[0].Dispose(); channels[1].Dispose(); }
    }

    [Fact]
    public void ScaleAndStepFollowTheDataPointAndIniAndAboutReloadsThem()
    {
        string folder = Path.Combine(Path.GetTempPath(), "flaps" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        File.WriteAllText(Path.Combine(folder, "DataPoints.txt"), "Slider;FLAPS;FLAPS_SET;-1;2\n");
        try
        {
            Ui.Run(() =>
            {
                string panel = Suite.Panel(50201);
                InstrumentSettings.valueReadInterval = 60000;
                ApplicationSettings.dataFilePath = folder;
                Switches.initializeData();
                Suite.Ini(Path.Combine(folder, "FSX", panel + "1.ini"),
                          "Flaps", "Position1", "0.25", "Flaps", "Position2", "0.5", "Flaps", "EnableIncrements", "True");
                IndicatorForm form = Ui.Show(new IndicatorForm());
                var widget = Ui.Widget(form);
                Scale scale = (Scale)widget.Instrument.GetObject("Scale");
                Slider lever = (Slider)widget.Instrument.GetObject("Slider");

                Assert.Equal(new[] { -1.0, 2.0 }, new[] { widget.Minimum, widget.Maximum });
                Assert.Equal(new[] { -1.0, 2.0 }, new[] { scale.Minimum, scale.Maximum });
                Assert.Equal(0.25, lever.Step);

                IniFiles.WriteInstrumentIni("Flaps", "EnableIncrements", "False");
                Ui.OnDialog<AboutDialog>(about =>
                {
                    Assert.Contains("Version 1.0.0", string.Join(" ", Array.ConvertAll(about.Controls.Find("labelVersion", true), c => c.Text)));
                    ((Button)about.AcceptButton).PerformClick();
                });
                Ui.Menu(form, "aboutMenuItem").PerformClick();
                Assert.Equal(0, lever.Step);
            });
        }
        finally
        {
            ApplicationSettings.dataFilePath = Suite.Folder;
            Switches.initializeData();
            Directory.Delete(folder, true);
        }
    }

    [Fact]
    public void PollMovesBothSlidersTheLeverNotWhileHeldAndShowsAPanelByIsDark()
    {
        Ui.Run(() =>
        {
            Suite.Panel(50201, lighting: "DayNight");
            var widget = Ui.Widget(Ui.Show(new IndicatorForm()));
            Slider lever = (Slider)widget.Instrument.GetObject("Slider"), other = (Slider)widget.Instrument.GetObject("Slider.002");
            Element gold = widget.Instrument.GetObject("Gold Panel"), blue = widget.Instrument.GetObject("Blue Panel");

            Switches.setCurrentValues("FLAPS_SET", 0.25, 0.5);
            Assert.True(Ui.Until(() => lever.Value == 0.5 && other.Value == 0.25));

            Ui.Down(widget, Ui.Centre(widget, "Flaps10"));
            Switches.setCurrentValues("FLAPS_SET", 0.75, 1);
            Assert.True(Ui.Until(() => other.Value == 0.75));
            Ui.Wait(200);
            Assert.Equal(0.5, lever.Value);
            Ui.Press(widget, Ui.Centre(widget, "Title"), MouseButtons.Right);
            Assert.True(Ui.Until(() => lever.Value == 1));

            Suite.SetDark(1);
            Assert.True(Ui.Until(() => gold.Visible));
            Assert.False(blue.Visible);
            InstrumentSettings.instrumentLighting = "Gold";
            Assert.True(Ui.Until(() => blue.Visible));
            InstrumentSettings.enableNightMode = false;
            Assert.True(Ui.Until(() => !blue.Visible));
        });
    }

    [Fact]
    public void LockBezelResetZoomKeysAndWheelAreWrittenAndReadBack()
    {
        Ui.Run(() =>
        {
            Suite.Panel(50201);
            InstrumentSettings.valueReadInterval = 60000;
            IndicatorForm form = Ui.Show(new IndicatorForm());
            var widget = Ui.Widget(form);
            Element bezel = widget.Instrument.GetObject("BackLights");

            Ui.Key(widget, Keys.Add);
            Ui.Wheel(widget, 4 * 120);
            Assert.Equal(new Size(133, 187), form.Size);
            Assert.Equal(1.0375, double.Parse(IniFiles.ReadInstrumentIni("Instrument", "Zoom")), 6);
            Ui.Menu(form, "resetZoomMenuItem").PerformClick();
            Assert.Equal(new Size(128, 180), form.Size);
            Ui.Key(widget, Keys.Subtract);
            Assert.Equal(new Size(127, 179), form.Size);

            Ui.Press(widget, new Point(2, 2), MouseButtons.Right);
            Assert.NotNull(widget.ContextMenuStrip);
            Ui.Menu(form, "lockPositionMenuItem").PerformClick();
            Assert.Equal("True", IniFiles.ReadInstrumentIni("Instrument", "Lock"));
            Assert.False(Ui.Menu(form, "resetZoomMenuItem").Enabled);
            Ui.Wheel(widget, 120);
            Assert.Equal(new Size(127, 179), form.Size);

            Ui.Menu(form, "bezelVisible").PerformClick();
            Assert.False(bezel.Visible);
            Assert.Equal("False", IniFiles.ReadInstrumentIni("Instrument", "ShowBezel"));
            Ui.Menu(form, "bezelVisible").PerformClick();
            Assert.True(bezel.Visible);
            Assert.Null(IniFiles.ReadInstrumentIni("Instrument", "ShowBezel"));
            Ui.Menu(form, "bezelVisible").PerformClick();

            form.Location = new Point(30, 40);
            Ui.Key(widget, Keys.A);
            form.Close();

            form = Ui.Show(new IndicatorForm());
            Assert.Equal(new Point(30, 40), form.Location);
            Assert.Equal(new Size(127, 179), form.Size);
            Assert.True(Ui.Menu(form, "lockPositionMenuItem").Checked);
            Assert.False(Ui.Widget(form).Instrument.GetObject("BackLights").Visible);

            form.Close();
            IniFiles.WriteInstrumentIni("Instrument", "Lock", null);
            InstrumentSettings.lockInstrument = true;
            form = Ui.Show(new IndicatorForm());
            Ui.Wheel(Ui.Widget(form), 120);
            Assert.Equal(new Size(127, 179), form.Size);
        });
    }
}
