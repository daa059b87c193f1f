/*
 * Tests that two settings dialogs, each taken from its own program assembly through an extern
 * alias, fill their lists from the Switches data points. On OK they must save every choice to the
 * instrument ini, a fresh dialog must load those choices back, and Cancel must leave the file
 * unchanged. The constructor gives each test a new panel and points iniPathInstrument at a
 * uniquely named temp file, which Dispose deletes.
 */
extern alias ButtonToggleLight;
extern alias SliderPull;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Utility;
using Xunit;
using ButtonToggleLightOptions = ButtonToggleLight::SettingsForm;
using SliderPreference = SliderPull::SettingsForm;

public class OptionsDialogTests : IDisposable
{
    readonly string ini = Path.Combine(Path.GetTempPath(), "options" + Guid.NewGuid().ToString("N") + ".ini");

    public OptionsDialogTests()
    {
        Suite.Panel(50201);
        // This is set after Panel so the dialogs read and write this temp file.
        ApplicationSettings.iniPathInstrument = ini;
    }

    public void Dispose()
    {
        // File.Delete does nothing when no dialog ever saved the file.
        File.Delete(ini);
    }

    [Fact]
    public void ButtonToggleLightSavesEveryChoiceOnOkReadsThemBackAndCancelSavesNothing()
    {
        Ui.Run(() =>
        {
            ButtonToggleLightOptions options = Ui.Show(new ButtonToggleLightOptions());
            ComboBox switches = Ui.Find<ComboBox>(options, "comboBoxSwitchName");
            // The combo box must be bound to a sequence equal, item by item, to the switch data
            // point list.
            Assert.Equal(Switches.getAllSwitchDataPoints(), switches.DataSource);
            Assert.Equal(string.Empty, Ui.Find<TextBox>(options, "textBoxName").Text);
            switches.SelectedItem = "WA_AVIONICS_MASTER_BILEVEL";
            Ui.Find<TextBox>(options, "textBoxName").Text = "LIGHT";
            Ui.Find<LinkLabel>(options, "linkLabelChooseColor").LinkColor = Color.Red;
            Ui.Find<TextBox>(options, "textBoxUpFile").Text = "up.png";
            Ui.Find<RadioButton>(options, "radioButtonReleaseAfter4").Checked = true;
            Ui.Find<RadioButton>(options, "radioButtonRightButton").Checked = true;
            Ui.Find<CheckBox>(options, "checkBoxAutoTextOnButton").Checked = true;
            Ui.Find<Button>(options, "buttonOk").PerformClick();
            Assert.True(options.IsDisposed || !options.Visible);

            Assert.Equal("WA_AVIONICS_MASTER_BILEVEL", IniFiles.ReadInstrumentIni("Switch", "SwitchName"));
            // The ini holds words rather than control names: radioButtonReleaseAfter4 is saved as
            // Middle and radioButtonRightButton as Right.
            Assert.Equal("Middle", IniFiles.ReadInstrumentIni("Text", "ButtonRelease"));
            Assert.Equal("Right", IniFiles.ReadInstrumentIni("Position", "PositionTextOnButton"));

            options = Ui.Show(new ButtonToggleLightOptions());
            Assert.Equal("WA_AVIONICS_MASTER_BILEVEL", Ui.Find<ComboBox>(options, "comboBoxSwitchName").Text);
            Assert.Equal("LIGHT", Ui.Find<TextBox>(options, "textBoxName").Text);
            // Color.Red's ARGB value is ff ff 00 00, which the reopened dialog shows as Color:
            // [ffff0000].
            Assert.Equal("Color: [ffff0000]", Ui.Find<LinkLabel>(options, "linkLabelChooseColor").Text);
            Assert.Equal(Color.Red.ToArgb(), Ui.Find<LinkLabel>(options, "linkLabelChooseColor").LinkColor.ToArgb());
            Assert.Equal("up.png", Ui.Find<TextBox>(options, "textBoxUpFile").Text);
            Assert.True(Ui.Find<RadioButton>(options, "radioButtonReleaseAfter4").Checked);
            Assert.True(Ui.Find<RadioButton>(options, "radioButtonRightButton").Checked);
            Assert.True(Ui.Find<CheckBox>(options, "checkBoxAutoTextOnButton").Checked);

            // This snapshot is taken after OK; Cancel with changed fields must leave the file
            // exactly the same.
            string saved = File.ReadAllText(ini);
            Ui.Find<TextBox>(options, "textBoxName").Text = "NOT SAVED";
            Ui.Find<RadioButton>(options, "radioButtonReleaseAfter1").Checked = true;
            Ui.Find<Button>(options, "buttonCancel").PerformClick();
            Assert.Equal(saved, File.ReadAllText(ini));
        });
    }

    [Fact]
    public void SliderPreferenceSavesDataPointCommentColourModeAndSubGroupOnOkOnly()
    {
        Ui.Run(() =>
        {
            SliderPreference preference = Ui.Show(new SliderPreference());
            ComboBox points = Ui.Find<ComboBox>(preference, "cmb_DataPoint");
            Assert.Equal(Switches.getAllSliderDataPoints(), points.DataSource);
            // Before any comment is saved, a new dialog shows DataPointsComment.
            Assert.Equal("DataPointsComment", Ui.Find<TextBox>(preference, "txt_Comment").Text);
            points.SelectedItem = "THROTTLE_1";
            Ui.Find<TextBox>(preference, "txt_Comment").Text = "Left throttle";
            Ui.Find<LinkLabel>(preference, "lnk_StrokeColor").LinkColor = Color.Blue;
            Ui.Find<RadioButton>(preference, "_RB_SliderFour").Checked = true;
            Ui.Find<RadioButton>(preference, "_RB_SubGroupMuscleTwo").Checked = true;
            Ui.Find<Button>(preference, "but_Ok").PerformClick();

            // _RB_SliderFour is saved as Slider4, and _RB_SubGroupMuscleTwo as
            // SubgroupMuscleLocationTwo, under MBED-Slider-Status.
            Assert.Equal("Slider4", IniFiles.ReadInstrumentIni("MBED-Slider-Status", "Mode"));
            Assert.Equal("SubgroupMuscleLocationTwo", IniFiles.ReadInstrumentIni("MBED-Slider-Status", "SubMuscleGroup"));

            preference = Ui.Show(new SliderPreference());
            Assert.Equal("THROTTLE_1", Ui.Find<ComboBox>(preference, "cmb_DataPoint").Text);
            Assert.Equal("Left throttle", Ui.Find<TextBox>(preference, "txt_Comment").Text);
            // Blue's ARGB value ff0000ff is shown here with a trailing ellipsis.
            Assert.Equal("ff0000ff...", Ui.Find<LinkLabel>(preference, "lnk_StrokeColor").Text);
            Assert.True(Ui.Find<RadioButton>(preference, "_RB_SliderFour").Checked);
            Assert.True(Ui.Find<RadioButton>(preference, "_RB_SubGroupMuscleTwo").Checked);

            string saved = File.ReadAllText(ini);
            Ui.Find<TextBox>(preference, "txt_Comment").Text = "NOT SAVED";
            // The mode radio button is changed along with the comment, so Cancel has to discard
            // both.
            Ui.Find<RadioButton>(preference, "_RB_SliderOne").Checked = true;
            Ui.Find<Button>(preference, "but_Cancel").PerformClick();
            Assert.Equal(saved, File.ReadAllText(ini));
        });
    }
}
