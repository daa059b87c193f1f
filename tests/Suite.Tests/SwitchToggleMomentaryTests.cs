/*
 * End-to-end tests of the toggle-momentary switch program. One test starts the built exe under
 * mono and listens on a fixed port; the rest build the form on a UI thread from Ui.Run after
 * Suite.Panel has set up a fresh panel. They drive the widget with synthetic presses, keys and
 * wheel turns, and they read the UDP text it sends to the Listener port. They also change shared
 * memory to feed its polling, and they answer its settings dialog through Ui.OnDialog, which is
 * registered before the menu click opens that dialog modally.
 */
extern alias SwitchToggleMomentary;
using System.Drawing;
using System.Windows.Forms;
using PerpetuumSoft.Instrumentation.Model;
using Utility;
using Xunit;
using ConfigurationForm = SwitchToggleMomentary::ConfigurationForm;
using Label = PerpetuumSoft.Instrumentation.Model.Label;
using SwitchIndicatorForm = SwitchToggleMomentary::SwitchIndicatorForm;

public class SwitchToggleMomentaryTests
{
    [Fact]
    public void PlainStartUsesItsOwnIniAndTheDefaultEndpoint()
    {
        // The child process cannot see this process's static settings, so the listener binds 50201
        // itself, and the ini under the plain name chooses the data point.
        Suite.Panel(50201);
        Suite.Ini("MIDAS_Inst_Data.ini", "Communications", "Data_Point_Name", "WA_AVIONICS_MASTER_BILEVEL");
        using (Listener listener = new Listener(50201))
        {
            System.Diagnostics.Process program = Suite.Start("SwitchToggleMomentary.exe");
            // 20 seconds allow for mono starting the program. The message is the point name
            // without WA_ and _BILEVEL, then the value.
            try { Assert.Equal("AVIONICS_MASTER 0", listener.Next(20000)); }
            finally { Suite.Stop(program); }
        }
    }

    [Fact]
    public void PanelStartUsesThePanelsIniHidesExitAndSendsToTheInterfacePort()
    {
        // The listener is created outside Ui.Run so its picked port can be handed to Panel, and it
        // is closed only after the UI thread ends.
        using (Listener listener = new Listener())
            Ui.Run(() =>
            {
                string panel = Suite.Panel(listener.Port);
                Suite.Ini("WAVES_Inst_Data_" + panel + "_1.ini", "Communications", "Data_Point_Name", "WA_BATT_MAIN_PWR_OUT_BILEVEL");
                SwitchIndicatorForm form = Ui.Show(new SwitchIndicatorForm());
                // With a panel name set, the form uses WAVES_Inst_Data_<panel>_<instrument
                // number>.ini in the data folder.
                Assert.Equal(Suite.Folder + @"\WAVES_Inst_Data_" + panel + "_1.ini", ApplicationSettings.iniPathInstrument);
                // Exit is expected to be hidden when the form runs as part of a panel.
                Assert.False(Ui.Menu(form, "toolStripMenuItemExit").Available);
                Assert.Equal("BATT_MAIN_PWR 0", listener.Next());
            });
    }

    [Fact]
    public void SwitchingSendsOnAndOffAndTheMomentaryPositionSpringsBack()
    {
        using (Listener listener = new Listener())
            Ui.Run(() =>
            {
                Suite.Panel(listener.Port);
                // A long read interval stops polling from resetting the widget between presses.
                InstrumentSettings.valueReadInterval = 60000;
                var widget = Ui.Widget(Ui.Show(new SwitchIndicatorForm()));
                Slider light = (Slider)widget.Instrument.GetObject("Slider2");

                // Text2 gives value 1 and sends 0, while Text1 gives 2 and sends 1, so the number
                // sent is the widget value minus one.
                Ui.PressElement(widget, "Text2");
                Assert.Equal(1, widget.Value);
                Assert.Equal("BATT_BU_HTR_PWR 0", listener.Next());
                Ui.PressElement(widget, "Text1");
                Assert.Equal(2, widget.Value);
                Assert.Equal("BATT_BU_HTR_PWR 1", listener.Next());
                // A press at (2, 2) hits no label and leaves the value unchanged.
                Ui.Press(widget, new Point(2, 2));
                Assert.Equal(2, widget.Value);

                // Text3 is the momentary position: the widget goes to 0 and Slider2 to 1 with
                // nothing sent at first. Within two seconds the widget returns to 1, Slider2 to 0,
                // and 0 is sent.
                Ui.PressElement(widget, "Text3");
                Assert.Equal(0, widget.Value);
                Assert.Equal(1, light.Value);
                Assert.Null(listener.Next(300));
                Assert.Equal("BATT_BU_HTR_PWR 0", listener.Next(2000));
                Assert.Equal(1, widget.Value);
                Assert.Equal(0, light.Value);
            });
    }

    [Fact]
    public void PollSetsTheSwitchFromTheDataPointAndShowsNightByIsDark()
    {
        Ui.Run(() =>
        {
            Suite.Panel(50201, lighting: "light");
            var widget = Ui.Widget(Ui.Show(new SwitchIndicatorForm()));
            Element night = widget.Instrument.GetObject("DarkBackup"), nightOp = widget.Instrument.GetObject("DarkBackupOp");

            // The cleared data point reads as value 1, and setting BATT_BU_HTR_PWR to 1 moves the
            // widget to 2 on a later poll.
            Assert.True(Ui.Until(() => widget.Value == 1));
            Switches.setCurrentValues("BATT_BU_HTR_PWR", 1, 1);
            Assert.True(Ui.Until(() => widget.Value == 2));

            Assert.False(night.Visible);
            // IsDark 1 shows DarkBackup, DarkBackupOp also needs lighting set to dark, and turning
            // night mode off hides it again.
            Suite.SetDark(1);
            Assert.True(Ui.Until(() => night.Visible));
            Assert.False(nightOp.Visible);
            InstrumentSettings.instrumentLighting = "dark";
            Assert.True(Ui.Until(() => nightOp.Visible));
            InstrumentSettings.enableNightMode = false;
            Assert.True(Ui.Until(() => !nightOp.Visible));
        });
    }

    [Fact]
    public void SettingsListMomentaryOrHoldPointsSaveOnOkOnlyAndTheInstrumentUsesThem()
    {
        using (Listener listener = new Listener())
            Ui.Run(() =>
            {
                Suite.Panel(listener.Port);
                InstrumentSettings.valueReadInterval = 60000;
                SwitchIndicatorForm form = Ui.Show(new SwitchIndicatorForm());
                var widget = Ui.Widget(form);
                ToolStripMenuItem settings = Ui.Menu(form, "toolStripMenuItemSettings");

                // This is registered before the click because PerformClick opens the dialog
                // modally and returns only after the callback closes it.
                Ui.OnDialog<ConfigurationForm>(dialog =>
                {
                    ComboBox points = Ui.Find<ComboBox>(dialog, "comboBoxMomentaryParameter");
                    Assert.Equal(Switches.getAllMomentaryDataPoints(), points.DataSource);
                    // Choosing radioButtonDisc swaps the combo box over to the hold point list.
                    Ui.Find<RadioButton>(dialog, "radioButtonDisc").Checked = true;
                    Assert.Equal(Switches.getAllMomentaryHoldDataPoints(), points.DataSource);
                    Ui.Find<TextBox>(dialog, "textBoxText").Text = "NOT SAVED";
                    Ui.Find<Button>(dialog, "cancelButton").PerformClick();
                });
                settings.PerformClick();
                // Cancel wrote nothing, so the Title key is absent and the read gives null.
                Assert.Null(IniFiles.ReadInstrumentIni("Text", "Title"));

                Ui.OnDialog<ConfigurationForm>(dialog =>
                {
                    Ui.Find<ComboBox>(dialog, "comboBoxMomentaryParameter").SelectedItem = "WA_ENG_START_MOM";
                    Ui.Find<TextBox>(dialog, "textBoxText").Text = "ENGINE";
                    Ui.Find<Button>(dialog, "okButton").PerformClick();
                });
                settings.PerformClick();
                // After OK the new text is already on Text1, and Text2 sends 0 for the new point.
                Assert.Equal("ENGINE", ((Label)widget.Instrument.GetObject("Text1")).Text);
                Ui.PressElement(widget, "Text2");
                Assert.Equal("ENG_START 0", listener.Next());

                Ui.OnDialog<ConfigurationForm>(dialog =>
                {
                    Assert.Equal("WA_ENG_START_MOM", Ui.Find<ComboBox>(dialog, "comboBoxMomentaryParameter").Text);
                    Ui.Find<RadioButton>(dialog, "radioButtonDisc").Checked = true;
                    Ui.Find<ComboBox>(dialog, "comboBoxMomentaryParameter").SelectedItem = "WA_FIRE_TEST_HOLD";
                    Ui.Find<Button>(dialog, "okButton").PerformClick();
                });
                settings.PerformClick();
                // Pressing Text1 on the hold point sends 1.
                Ui.PressElement(widget, "Text1");
                Assert.Equal("FIRE_TEST 1", listener.Next());

                Ui.OnDialog<ConfigurationForm>(dialog =>
                {
                    // The reopened dialog must show the hold list choice, its point and the text
                    // saved earlier.
                    Assert.True(Ui.Find<RadioButton>(dialog, "radioButtonDisc").Checked);
                    Assert.Equal("WA_FIRE_TEST_HOLD", Ui.Find<ComboBox>(dialog, "comboBoxMomentaryParameter").Text);
                    Assert.Equal("ENGINE", Ui.Find<TextBox>(dialog, "textBoxText").Text);
                    Ui.Find<Button>(dialog, "cancelButton").PerformClick();
                });
                settings.PerformClick();
            });
    }

    [Fact]
    public void LockBezelResetZoomKeysAndWheelAreWrittenAndReadBack()
    {
        Ui.Run(() =>
        {
            Suite.Panel(50201);
            InstrumentSettings.valueReadInterval = 60000;
            SwitchIndicatorForm form = Ui.Show(new SwitchIndicatorForm());
            var widget = Ui.Widget(form);
            Element bezel = widget.Instrument.GetObject("Switch_On");

            // One Add key and four wheel notches give zoom 1.0375. The reset size is 184 by 114,
            // and 190.9 by 118.3 rounds to 191 by 118.
            Ui.Key(widget, Keys.Add);
            Ui.Wheel(widget, 4 * 120);
            Assert.Equal(new Size(191, 118), form.Size);
            Assert.Equal(1.0375, double.Parse(IniFiles.ReadInstrumentIni("Instrument_Window_Zoom", "Zoom")), 6);
            Ui.Menu(form, "toolStripMenuItemResetZoom").PerformClick();
            Assert.Equal(new Size(184, 114), form.Size);
            // One Subtract from the reset size gives 183 by 113.
            Ui.Key(widget, Keys.Subtract);
            Assert.Equal(new Size(183, 113), form.Size);

            Ui.Press(widget, new Point(2, 2), MouseButtons.Right);
            Assert.NotNull(widget.ContextMenuStrip);
            Ui.Menu(form, "toolStripMenuItemLockPosition").PerformClick();
            // Locking is saved as True and disables Reset Zoom, and the wheel then leaves the size
            // unchanged.
            Assert.Equal("True", IniFiles.ReadInstrumentIni("Instrument_Window_Location", "Lock"));
            Assert.False(Ui.Menu(form, "toolStripMenuItemResetZoom").Enabled);
            Ui.Wheel(widget, 120);
            Assert.Equal(new Size(183, 113), form.Size);

            Ui.Menu(form, "toolStripMenuItemShowBezel").PerformClick();
            Assert.False(bezel.Visible);
            // Hiding the bezel saves False, while showing it again removes the key, so a missing
            // key means the bezel is shown.
            Assert.Equal("False", IniFiles.ReadInstrumentIni("Bezel_Visability", "Show_Bezel"));
            Ui.Menu(form, "toolStripMenuItemShowBezel").PerformClick();
            Assert.True(bezel.Visible);
            Assert.Null(IniFiles.ReadInstrumentIni("Bezel_Visability", "Show_Bezel"));
            // A third click hides the bezel again for the reload check below.
            Ui.Menu(form, "toolStripMenuItemShowBezel").PerformClick();

            form.Location = new Point(30, 40);
            Ui.Key(widget, Keys.A);
            form.Close();

            // Location, size, lock and hidden bezel must all come back on the new form.
            form = Ui.Show(new SwitchIndicatorForm());
            Assert.Equal(new Point(30, 40), form.Location);
            Assert.Equal(new Size(183, 113), form.Size);
            Assert.True(Ui.Menu(form, "toolStripMenuItemLockPosition").Checked);
            Assert.False(Ui.Widget(form).Instrument.GetObject("Switch_On").Visible);

            form.Close();
            // With the saved lock removed, lockInstrument alone must still block wheel zoom.
            IniFiles.WriteInstrumentIni("Instrument_Window_Location", "Lock", null);
            InstrumentSettings.lockInstrument = true;
            form = Ui.Show(new SwitchIndicatorForm());
            Ui.Wheel(Ui.Widget(form), 120);
            Assert.Equal(new Size(183, 113), form.Size);
        });
    }

    [Fact]
    public void IniTextsAndColourSetTheLabelsAndDefaultsComeBackWhenRemoved()
    {
        Ui.Run(() =>
        {
            string panel = Suite.Panel(50201);
            InstrumentSettings.valueReadInterval = 60000;
            // These are three section, key, value triples; Font_Color holds red's signed ARGB
            // integer as text.
            Suite.Ini("WAVES_Inst_Data_" + panel + "_1.ini", "Text", "Subsystem", "MAIN", "Text", "Subsystem_Sub", "BUS",
                      "Text", "Font_Color", Color.Red.ToArgb().ToString());
            SwitchIndicatorForm form = Ui.Show(new SwitchIndicatorForm());
            var widget = Ui.Widget(form);
            Label title = (Label)widget.Instrument.GetObject("Text1"), sub = (Label)widget.Instrument.GetObject("Text2"),
                  subSub = (Label)widget.Instrument.GetObject("Text3");

            // Text1 keeps its default, Subsystem and Subsystem_Sub replace Text2 and Text3, and
            // Font_Color colours Text3's fill.
            Assert.Equal(new[] { "PWR SWITCH", "MAIN", "BUS" }, new[] { title.Text, sub.Text, subSub.Text });
            Assert.Equal(Color.Red.ToArgb(), Ui.Get<Color>(subSub.Fill, "color").ToArgb());
            Assert.Equal(PerpetuumSoft.Framework.Drawing.FontStyleMode.On, title.Font.Bold);

            // Once the Text entries are cleared, opening and cancelling the settings dialog is
            // enough for Text2 and Text3 to fall back to BACKUP and BATTERY.
            IniFiles.WriteInstrumentIni("Text", null, null);
            Ui.OnDialog<ConfigurationForm>(dialog => Ui.Find<Button>(dialog, "cancelButton").PerformClick());
            Ui.Menu(form, "toolStripMenuItemSettings").PerformClick();
            Assert.Equal(new[] { "PWR SWITCH", "BACKUP", "BATTERY" }, new[] { title.Text, sub.Text, subSub.Text });
        });
    }
}
