/*
 * Loads this instrument's stored settings into the form when it opens and writes them back when OK
 * is pressed; Cancel closes without writing anything. LoadSettings must fill the combo box data
 * sources through radioButtonCheckedChanged_Event before it selects stored entries, because
 * IndexOf only finds items already bound. The back color goes from a Color to its signed ARGB
 * integer text on save, and back through SetLinkLabelColor on load.
 */
using System;
using System.Windows.Forms;
using Utility;

public sealed partial class ConfigurationForm : System.Windows.Forms.Form
{
    /// <summary>
    /// OK Button Clicked.
    /// </summary>
    private void OKButton_Clicked(object sender, EventArgs e)
    {
        // Settings are written before Close, so the values are read from the controls while they
        // still exist.
        SaveSettings();
        this.Close();
    }

    /// <summary>
    /// Cancel Button Clicked.
    /// </summary>
    private void CancelButton_Clicked(object sender, EventArgs e)
    {
        this.Close();
    }

    /// <summary>
    /// Load settings.
    /// </summary>
    private void FormLoad_Event(object sender, EventArgs e)
    {
        // Runs on the form's Load event, after InitializeComponent has set the defaults that
        // LoadSettings then overwrites.
        LoadSettings();
    }

    /// <summary>
    /// Apply a stored color to a link label.
    /// </summary>
    private void SetLinkLabelColor(LinkLabel linkLabel, string argb)
    {
        // int.Parse throws FormatException on text that is not an integer. For example,
        // "-16777216" is 0xFF000000, which is opaque black. A color made by FromArgb reports a hex
        // Name such as "ff000000".
        var c = System.Drawing.Color.FromArgb(int.Parse(argb));
        linkLabel.Text = string.Format("{0}", c.Name);
        linkLabel.VisitedLinkColor = c;
        linkLabel.ActiveLinkColor = c;
        linkLabel.LinkColor = c;
    }

    /// <summary>
    /// Back Color Link Clicked.
    /// </summary>
    private void linkLabelBackColor_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
    {
        // The dialog opens on the label's current color, so pressing OK without a change keeps
        // that color.
        colorDialog1.Color = ((LinkLabel)sender).ActiveLinkColor;
        colorDialog1.FullOpen = true; colorDialog1.AllowFullOpen = true; colorDialog1.AnyColor = true; colorDialog1.SolidColorOnly = false;
        if (colorDialog1.ShowDialog() == DialogResult.OK)
        {
            var c = colorDialog1.Color;
            ((LinkLabel)sender).Text = string.Format("{0}", c.Name);
            ((LinkLabel)sender).VisitedLinkColor = c;
            ((LinkLabel)sender).ActiveLinkColor = c;
            ((LinkLabel)sender).LinkColor = c;
        }
    }

    /// <summary>
    /// Load INI file.
    /// </summary>
    private void LoadSettings()
    {
        if (IniFiles.ReadInstrumentIni(Strings.Section2, Strings.Key27) != null)
        {
            if (IniFiles.ReadInstrumentIni(Strings.Section2, Strings.Key27) == Strings.Value3)
            {
                radioButtonEU.Checked = true;
            }
            else if (IniFiles.ReadInstrumentIni(Strings.Section2, Strings.Key27) == Strings.Value4)
            {
                radioButtonDisc.Checked = true;
            }

            // This explicit call is needed because radioButtonEU starts checked. Setting Checked
            // to true again raises no CheckedChanged event, and a stored value matching neither
            // option changes nothing. Without the call, the combo boxes would stay empty.
            radioButtonCheckedChanged_Event(null, null);
        }
        else
        {
            radioButtonCheckedChanged_Event(null, null);
        }

        // IndexOf returns -1 when the stored text is not in the list, and that clears the
        // selection.
        if (IniFiles.ReadInstrumentIni(Strings.Section1, Strings.Key1) != null)
            this.comboBoxMomentaryParameter.SelectedIndex = this.comboBoxMomentaryParameter.Items.IndexOf(IniFiles.ReadInstrumentIni(Strings.Section1, Strings.Key1));

        if (IniFiles.ReadInstrumentIni(Strings.Section1, Strings.Key2) != null)
            this.comboBoxMomentaryHoldParameter.SelectedIndex = this.comboBoxMomentaryParameter.Items.IndexOf(IniFiles.ReadInstrumentIni(Strings.Section1, Strings.Key2));

        if (IniFiles.ReadInstrumentIni(Strings.Section2, Strings.Key3) != null)
            this.textBoxText.Text = IniFiles.ReadInstrumentIni(Strings.Section2, Strings.Key3);
        else
            this.textBoxText.Text = string.Empty;

        if (IniFiles.ReadInstrumentIni(Strings.Section2, Strings.Key4) != null)
            this.textBoxHiddenColor.Text = IniFiles.ReadInstrumentIni(Strings.Section2, Strings.Key4);
        else
            this.textBoxHiddenColor.Text = string.Empty;

        if (IniFiles.ReadInstrumentIni(Strings.Section2, Strings.Key6) != null)
            this.textBoxVisibleColor.Text = IniFiles.ReadInstrumentIni(Strings.Section2, Strings.Key6);
        else
            this.textBoxVisibleColor.Text = string.Empty;

        // Without a stored color, the label keeps the Black set in the designer.
        if (IniFiles.ReadInstrumentIni(Strings.Section2, Strings.Key5) != null)
            SetLinkLabelColor(linkLabelBackColor, IniFiles.ReadInstrumentIni(Strings.Section2, Strings.Key5));

        if (IniFiles.ReadInstrumentIni(Strings.Section2, Strings.Key7) != null)
            this.textBoxEngineeringUnitsOverlay.Text = IniFiles.ReadInstrumentIni(Strings.Section2, Strings.Key7);
    }

    /// <summary>
    /// Save INI File.
    /// </summary>
    private void SaveSettings()
    {
        IniFiles.WriteInstrumentIni(Strings.Section1, Strings.Key1, this.comboBoxMomentaryParameter.Text);
        IniFiles.WriteInstrumentIni(Strings.Section1, Strings.Key2, this.comboBoxMomentaryHoldParameter.Text);
        IniFiles.WriteInstrumentIni(Strings.Section2, Strings.Key3, this.textBoxText.Text);
        IniFiles.WriteInstrumentIni(Strings.Section2, Strings.Key4, this.textBoxHiddenColor.Text);
        IniFiles.WriteInstrumentIni(Strings.Section2, Strings.Key6, this.textBoxVisibleColor.Text);
        // ToArgb gives a signed int, so opaque colors are saved as negative numbers that
        // SetLinkLabelColor parses back.
        IniFiles.WriteInstrumentIni(Strings.Section2, Strings.Key5, this.linkLabelBackColor.LinkColor.ToArgb().ToString());
        IniFiles.WriteInstrumentIni(Strings.Section2, Strings.Key7, this.textBoxEngineeringUnitsOverlay.Text);
        // If neither radio button is checked, this key is not written and its earlier value stays.
        if (radioButtonEU.Checked == true)
            IniFiles.WriteInstrumentIni(Strings.Section2, Strings.Key27, Strings.Value3);
        else if (radioButtonDisc.Checked == true)
            IniFiles.WriteInstrumentIni(Strings.Section2, Strings.Key27, Strings.Value4);
    }
}
