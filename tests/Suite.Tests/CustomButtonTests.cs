extern alias CustomButton;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PerpetuumSoft.Instrumentation.Model;
using Utility;
using Xunit;
using IndicatorForm = CustomButton::IndicatorForm;
using InstrumentSettingsForm = CustomButton::InstrumentSettingsForm;
using Label = PerpetuumSoft.Instrumentation.Model.Label;

public class CustomButtonTests
{
    [Fact]
    public void PlainStartUsesItsOwnIniAndTheDefaultEndpoint()
    {
        Suite.Panel(50201);
        Suite.Ini(@"IOS\CustomButton_custom_I2.ini", "PropertyControl", "Name", "4");
        Suite.SetCustom(5, 1);
        using (Listener listener = new Listener(50201))
        {
            System.Diagnostics.Process program = Suite.Start("CustomButton.exe");
            try { Assert.Equal("Native_GaugeSensing5=1", listener.Next(20000)); }
            finally { Suite.Stop(program); }
        }
    }

    [Fact]
    public void PanelStartUsesThePanelsIniAndSendsToInterfacePortPlusTwo()
    {
        Suite.Panel(50201);
        Suite.Ini(@"IOS\Launch_I3.ini", "PropertyControl", "Name", "6");
        Suite.SetCustom(7, 1);
        using (Listener listener = new Listener())
        {
            System.Diagnostics.Process program = Suite.Start("CustomButton.exe", "panelName=Launch", "instrumentNumber=3",
                                                             "interfacePortNumber=" + (listener.Port - 2));
            try { Assert.Equal("Native_GaugeSensing7=1", listener.Next(20000)); }
            finally { Suite.Stop(program); }
        }
    }

    [Fact]
    public void PanelHidesExitAndALockedPanelHasNoMenu()
    {
        Ui.Run(() =>
        {
            string panel = Suite.Panel(50201, locked: true);
            IndicatorForm form = Ui.Show(new IndicatorForm());
            Assert.Equal(Suite.Folder + @"\IOS\" + panel + "_I1.ini", ApplicationSettings.iniPathInstrument);
            Assert.False(Ui.Menu(form, "bg_Exit").Available);
            Assert.True(Ui.Menu(form, "bI_Choose_Scn").Available);
            Ui.Press(Ui.Widget(form), new Point(1, 1), MouseButtons.Right);
            Assert.Null(Ui.Widget(form).ContextMenuStrip);
        });
    }

    [Fact]
    public void PressOnASwitchElementTogglesSendsAndLightsOrFlashesTheLamp()
    {
        using (Listener listener = new Listener())
            Ui.Run(() =>
            {
                string panel = Suite.Panel(listener.Port - 2);
                InstrumentSettings.valueReadInterval = 60000;
                string ini = Suite.Ini(@"IOS\" + panel + "_I1.ini", "PropertyControl", "Name", "2", "IniFile", "senseColour", "True");
                IndicatorForm form = Ui.Show(new IndicatorForm());
                var widget = Ui.Widget(form);
                Element lamp = widget.Instrument.GetObject("rrFlash");

                Ui.PressElement(widget, "rr1");
                Assert.Equal(1, widget.Value);
                Assert.Equal("Native_GaugeSensing3=1", listener.Next());
                Assert.True(lamp.Visible);
                Ui.PressElement(widget, "strInd4");
                Assert.Equal(0, widget.Value);
                Assert.Equal("Native_GaugeSensing3=0", listener.Next());
                Assert.False(lamp.Visible);
                Ui.PressElement(widget, "GroupBezel");
                Ui.Press(widget, new Point(2, 2));
                Assert.Equal(0, widget.Value);
                Assert.Null(listener.Next(300));
                form.Close();

                Suite.Ini(@"IOS\" + panel + "_I1.ini", "PropertyControl", "Name", "2", "IniFile", "senseColour", "True", "IniFile", "senseFlash", "True");
                form = Ui.Show(new IndicatorForm());
                widget = Ui.Widget(form);
                lamp = widget.Instrument.GetObject("rrFlash");
                Ui.PressElement(widget, "swintOff");
                Assert.True(Ui.Until(() => !lamp.Visible) && Ui.Until(() => lamp.Visible));
                Ui.PressElement(widget, "swintOff");
                Ui.Wait(400);
                Assert.False(lamp.Visible);
                Ui.PressElement(widget, "swintOff");
                form.Close();
                bool shown = lamp.Visible;
                Assert.False(Ui.Until(() => lamp.Visible != shown, 800));
            });
    }

    [Fact]
    public void PollFollowsTheChosenSlotAndShowsDayOrNightByIsDark()
    {
        using (Listener listener = new Listener())
            Ui.Run(() =>
            {
                string panel = Suite.Panel(listener.Port - 2, lighting: "MANUAL");
                Suite.Ini(@"IOS\" + panel + "_I1.ini", "PropertyControl", "Name", "9", "IniFile", "valueOn", "2");
                IndicatorForm form = Ui.Show(new IndicatorForm());
                var widget = Ui.Widget(form);
                Element day = widget.Instrument.GetObject("DayGroup"), night = widget.Instrument.GetObject("NightGroup");

                Suite.SetCustom(9, 1);
                Ui.Wait(300);
                Assert.Equal(0, widget.Value);
                Suite.SetCustom(10, 2);
                Assert.True(Ui.Until(() => widget.Value == 2));
                Assert.Equal("Native_GaugeSensing10=2", listener.Next());
                Suite.SetCustom(10, 0);
                Assert.True(Ui.Until(() => widget.Value == 0));

                Assert.False(night.Visible);
                Suite.SetDark(1);
                Assert.True(Ui.Until(() => night.Visible));
                Assert.False(day.Visible);
                InstrumentSettings.instrumentLighting = "Custom 2";
                Assert.True(Ui.Until(() => day.Visible));
                InstrumentSettings.enableNightMode = false;
                Assert.True(Ui.Until(() => !day.Visible));
            });
    }

    [Fact]
    public void SetupButtonsSavesOnOkOnlyAndTheInstrumentShowsTheNewLabelColourAndSlot()
    {
        using (Listener listener = new Listener())
            Ui.Run(() =>
            {
                Suite.Panel(listener.Port - 2);
                InstrumentSettings.valueReadInterval = 60000;
                Suite.SetCustom(12, 0, "Gear Horn");
                IndicatorForm form = Ui.Show(new IndicatorForm());
                var widget = Ui.Widget(form);

                Ui.OnDialog<InstrumentSettingsForm>(dialog =>
                {
                    Ui.Find<TextBox>(dialog, "textBoxLabel").Text = "NOT SAVED";
                    Ui.Find<Button>(dialog, "btn_Cancel").PerformClick();
                });
                Ui.Menu(form, "bI_Choose_Scn").PerformClick();
                Assert.Null(IniFiles.ReadInstrumentIni("PropertyControl", "LabelText"));

                Ui.OnDialog<InstrumentSettingsForm>(dialog =>
                {
                    ComboBox slots = Ui.Find<ComboBox>(dialog, "ColorMappings");
                    Assert.Equal(60, slots.Items.Count);
                    Assert.Equal("Color 12   = Gear Horn ", slots.Items[11]);
                    slots.SelectedIndex = 11;
                    Ui.Find<TextBox>(dialog, "textBoxLabel").Text = "GEAR";
                    Ui.Find<TextBox>(dialog, "textBoxLabel").Font = new Font(FontFamily.GenericSansSerif, 9, FontStyle.Italic);
                    Ui.Find<LinkLabel>(dialog, "colorLabellink").LinkColor = Color.Yellow;
                    Ui.Find<TextBox>(dialog, "textBoxFilePath").Text = "gear.log";
                    Ui.Find<Button>(dialog, "btn_OK").PerformClick();
                });
                Ui.Menu(form, "bI_Choose_Scn").PerformClick();

                Assert.Equal("11", IniFiles.ReadInstrumentIni("PropertyControl", "Name"));
                Label label = (Label)widget.Instrument.GetObject("lblCustomBtn");
                Assert.Equal("GEAR", label.Text);
                Assert.Equal(PerpetuumSoft.Framework.Drawing.FontStyleMode.On, label.Font.Italic);
                Assert.Equal(Color.Yellow.ToArgb(), Ui.Get<Color>(label.Fill, "color").ToArgb());
                Ui.PressElement(widget, "rr1");
                Assert.Equal("Native_GaugeSensing12=1", listener.Next());

                Ui.OnDialog<InstrumentSettingsForm>(dialog =>
                {
                    Assert.Equal(11, Ui.Find<ComboBox>(dialog, "ColorMappings").SelectedIndex);
                    Assert.Equal("GEAR", Ui.Find<TextBox>(dialog, "textBoxLabel").Text);
                    Assert.Equal("gear.log", Ui.Find<TextBox>(dialog, "textBoxFilePath").Text);
                    Ui.Find<Button>(dialog, "btn_Cancel").PerformClick();
                });
                Ui.Menu(form, "bI_Choose_Scn").PerformClick();
            });
    }

    [Fact]
    public void LockBezelRestoreKeysAndWheelAreWrittenAndReadBack()
    {
        Ui.Run(() =>
        {
            Suite.Panel(50201);
            InstrumentSettings.valueReadInterval = 60000;
            IndicatorForm form = Ui.Show(new IndicatorForm());
            var widget = Ui.Widget(form);
            Element bezel = widget.Instrument.GetObject("GroupBezel");

            Ui.Key(widget, Keys.Add);
            Ui.Wheel(widget, 4 * 120);
            Assert.Equal(new Size(83, 102), form.Size);
            Assert.Equal(1.0375, double.Parse(IniFiles.ReadInstrumentIni("ScaleFactor", "scaleFactor")), 6);
            Ui.Menu(form, "bh_Toggle_ESCape").PerformClick();
            Assert.Equal(new Size(80, 98), form.Size);
            Ui.Key(widget, Keys.Subtract);
            Assert.Equal(new Size(79, 97), form.Size);

            Ui.Press(widget, new Point(1, 1), MouseButtons.Right);
            Assert.NotNull(widget.ContextMenuStrip);
            Ui.Menu(form, "bb_Togle_AOT").PerformClick();
            Assert.Equal("True", IniFiles.ReadInstrumentIni("PanelSetup", "visible"));
            Assert.False(Ui.Menu(form, "bh_Toggle_ESCape").Enabled);
            Ui.Wheel(widget, 120);
            Assert.Equal(new Size(79, 97), form.Size);

            Ui.Menu(form, "bc_Toggle_Bezel").PerformClick();
            Assert.False(bezel.Visible);
            Assert.Equal("False", IniFiles.ReadInstrumentIni("Bezel", "Show"));
            Ui.Menu(form, "bc_Toggle_Bezel").PerformClick();
            Assert.True(bezel.Visible);
            Assert.Null(IniFiles.ReadInstrumentIni("Bezel", "Show"));
            Ui.Menu(form, "bc_Toggle_Bezel").PerformClick();

            form.Location = new Point(30, 40);
            Ui.Key(widget, Keys.A);
            form.Close();

            form = Ui.Show(new IndicatorForm());
            Assert.Equal(new Point(30, 40), form.Location);
            Assert.Equal(new Size(79, 97), form.Size);
            Assert.True(Ui.Menu(form, "bb_Togle_AOT").Checked);
            Assert.False(Ui.Widget(form).Instrument.GetObject("GroupBezel").Visible);

            form.Close();
            IniFiles.WriteInstrumentIni("PanelSetup", "visible", null);
            InstrumentSettings.lockInstrument = true;
            form = Ui.Show(new IndicatorForm());
            Ui.Wheel(Ui.Widget(form), 120);
            Assert.Equal(new Size(79, 97), form.Size);
        });
    }

    [Fact]
    public void IniOptionsSetTheCustomSliderLampColourAndOnOffValues()
    {
        using (Listener listener = new Listener())
            Ui.Run(() =>
            {
                string panel = Suite.Panel(listener.Port - 2);
                InstrumentSettings.valueReadInterval = 60000;
                Suite.Ini(@"IOS\" + panel + "_I1.ini", "IniFile", "sliderPos", "Custom 3", "IniFile", "rrFlash", "Custom 4",
                          "IniFile", "valueOn", "2", "IniFile", "senseColour", "True");
                var widget = Ui.Widget(Ui.Show(new IndicatorForm()));
                Element lamp = widget.Instrument.GetObject("rrFlash");

                Assert.Equal(3, ((Slider)widget.Instrument.GetObject("GaugeContainer1")).Value);
                Assert.Equal(Color.Lime.ToArgb(), Ui.Get<Color>(lamp.Fill, "centre").ToArgb());
                Ui.PressElement(widget, "rr1");
                Assert.Equal("Native_GaugeSensing1=2", listener.Next());
                Assert.True(lamp.Visible);
                Ui.PressElement(widget, "rr1");
                Assert.Equal("Native_GaugeSensing1=0", listener.Next());
            });
    }
}
