/// <summary>
/// Edits one button's settings in a small options window. On load it binds the switch list and then
/// reads each stored value from the instrument INI file into the controls. OK writes every control
/// back and closes, while Cancel closes without writing. Values are strings under three headings
/// named in State: the colour is kept as a signed ARGB integer and the auto flag as a bool string.
/// Saving and reading share one mapping from radio buttons to State strings, so a change to one
/// side must be made on the other.
/// </summary>
public sealed class SettingsForm
    : global::System.Windows.Forms.Form
{
    private global::System.ComponentModel.IContainer components;
    private global::System.Windows.Forms.Button buttonOk;
    private global::System.Windows.Forms.Button buttonCancel;
    private global::System.Windows.Forms.GroupBox groupBox2;
    private global::System.Windows.Forms.GroupBox groupBox3;
    private global::System.Windows.Forms.TextBox textBoxName;
    private global::System.Windows.Forms.Label label3;
    private global::System.Windows.Forms.Label labelLinkName;
    private global::System.Windows.Forms.LinkLabel linkLabelChooseColor;
    private global::System.Windows.Forms.ColorDialog colorDialog1;
    private global::System.Windows.Forms.GroupBox groupBoxUpFile;
    private global::System.Windows.Forms.Button buttonBrowseUp;
    private global::System.Windows.Forms.TextBox textBoxUpFile;
    private global::System.Windows.Forms.Label labelFileUp;
    private global::System.Windows.Forms.ComboBox comboBoxSwitchName;
    private global::System.Windows.Forms.Label label4;
    private global::System.Windows.Forms.GroupBox groupBoxTextOnButton;
    private global::System.Windows.Forms.CheckBox checkBoxAutoTextOnButton;
    private global::System.Windows.Forms.RadioButton radioButtonRightButton;
    private global::System.Windows.Forms.RadioButton radioButtonCenterButton;
    private global::System.Windows.Forms.RadioButton radioButtonTopButton;
    private global::System.Windows.Forms.RadioButton radioButtonMiddleButton;
    private global::System.Windows.Forms.GroupBox groupBoxAutoRelease;
    private global::System.Windows.Forms.RadioButton radioButtonReleaseAfter3;
    private global::System.Windows.Forms.RadioButton radioButtonReleaseAfter2;
    private global::System.Windows.Forms.RadioButton radioButtonReleaseAfter1;
    private global::System.Windows.Forms.RadioButton radioButtonReleaseAfter5;
    private global::System.Windows.Forms.RadioButton radioButtonReleaseAfter4;

    public SettingsForm()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Binds the combo box to the switch data points; load calls this before ReadAllSettings, which
    /// needs the list filled to find the stored name.
    /// </summary>
    private void SetupSwitchNames()
    {
        comboBoxSwitchName.Items.Clear();
        comboBoxSwitchName.DataSource = global::Utility.Switches.getAllSwitchDataPoints();
    }

    /// <summary>
    /// Writes every control to the INI file; only the OK handler calls this, so edits stay in
    /// memory until then.
    /// </summary>
    private void SaveAllSettings()
    {
        global::Utility.IniFiles.WriteInstrumentIni(State.TextHeadingSwitch, State.TextSwitchName, comboBoxSwitchName.Text);
        global::Utility.IniFiles.WriteInstrumentIni(State.TextHeadingText, State.TextButtonText, textBoxName.Text);
        // Stores the colour as a decimal ARGB integer; opaque red, for example, is written as
        // -65536, and SetButtonColor parses that back.
        global::Utility.IniFiles.WriteInstrumentIni(State.TextHeadingText, State.TextTextColor, linkLabelChooseColor.LinkColor.ToArgb().ToString());
        global::Utility.IniFiles.WriteInstrumentIni(State.TextHeadingText, State.TextImageToggleButtonUp, textBoxUpFile.Text);
        
        // Each release radio button maps to a fixed State string, and ReadAllSettings matches the
        // same strings, so the pairs here and there must stay identical; if no button in the group
        // were checked, no release key would be written.
        if (radioButtonReleaseAfter1.Checked)
            global::Utility.IniFiles.WriteInstrumentIni(State.TextHeadingText, State.TextButtonRelease, State.TextAfter1Seconds);
        else if (radioButtonReleaseAfter3.Checked)
            global::Utility.IniFiles.WriteInstrumentIni(State.TextHeadingText, State.TextButtonRelease, State.TextCenter);
        else if (radioButtonReleaseAfter2.Checked)
            global::Utility.IniFiles.WriteInstrumentIni(State.TextHeadingText, State.TextButtonRelease, State.TextTop);
        else if (radioButtonReleaseAfter4.Checked)
            global::Utility.IniFiles.WriteInstrumentIni(State.TextHeadingText, State.TextButtonRelease, State.TextMiddle);
        else if (radioButtonReleaseAfter5.Checked)
            global::Utility.IniFiles.WriteInstrumentIni(State.TextHeadingText, State.TextButtonRelease, State.TextRight);
        // Position radio buttons map to State strings the same way; the Auto check box is saved
        // separately below, whatever position is chosen.
        if (radioButtonCenterButton.Checked)
            global::Utility.IniFiles.WriteInstrumentIni(State.TextHeadingPosition, State.TextPositionTextOnButton, State.TextCenter);
        else if (radioButtonTopButton.Checked)
            global::Utility.IniFiles.WriteInstrumentIni(State.TextHeadingPosition, State.TextPositionTextOnButton, State.TextTop);
        else if (radioButtonMiddleButton.Checked)
            global::Utility.IniFiles.WriteInstrumentIni(State.TextHeadingPosition, State.TextPositionTextOnButton, State.TextMiddle);
        else if (radioButtonRightButton.Checked)
            global::Utility.IniFiles.WriteInstrumentIni(State.TextHeadingPosition, State.TextPositionTextOnButton, State.TextRight);
        global::Utility.IniFiles.WriteInstrumentIni(State.TextHeadingPosition, State.TextAutoTextOnButton, checkBoxAutoTextOnButton.Checked.ToString());
    }

    /// <summary>
    /// Copies stored values into the controls; a key that reads as null leaves its control at the
    /// designer default, except the text and auto flag, which are reset to empty and false.
    /// </summary>
    private void ReadAllSettings()
    {
        // If the stored switch name is not in the list, IndexOf gives -1, which leaves no item
        // selected.
        if (global::Utility.IniFiles.ReadInstrumentIni(State.TextHeadingSwitch, State.TextSwitchName) != null)
            comboBoxSwitchName.SelectedIndex = comboBoxSwitchName.Items.IndexOf(global::Utility.IniFiles.ReadInstrumentIni(State.TextHeadingSwitch, State.TextSwitchName));

        if (global::Utility.IniFiles.ReadInstrumentIni(State.TextHeadingText, State.TextButtonText) != null)
            textBoxName.Text = global::Utility.IniFiles.ReadInstrumentIni(State.TextHeadingText, State.TextButtonText);
        else
            textBoxName.Text = string.Empty;

        // A stored colour that is not a whole number makes int.Parse in SetButtonColor throw
        // during load.
        if (global::Utility.IniFiles.ReadInstrumentIni(State.TextHeadingText, State.TextTextColor) != null)
            SetButtonColor(linkLabelChooseColor, global::Utility.IniFiles.ReadInstrumentIni(State.TextHeadingText, State.TextTextColor));

        if (global::Utility.IniFiles.ReadInstrumentIni(State.TextHeadingText, State.TextImageToggleButtonUp) != null)
            textBoxUpFile.Text = global::Utility.IniFiles.ReadInstrumentIni(State.TextHeadingText, State.TextImageToggleButtonUp);

        if (global::Utility.IniFiles.ReadInstrumentIni(State.TextHeadingText, State.TextButtonRelease) != null)
        {
            string release = global::Utility.IniFiles.ReadInstrumentIni(State.TextHeadingText, State.TextButtonRelease);
            // A value matching none of these strings leaves the designer default, 1 Sec, checked.
            if (release == State.TextAfter1Seconds)
                radioButtonReleaseAfter1.Checked = true;
            else if (release == State.TextCenter)
                radioButtonReleaseAfter3.Checked = true;
            else if (release == State.TextTop)
                radioButtonReleaseAfter2.Checked = true;
            else if (release == State.TextMiddle)
                radioButtonReleaseAfter4.Checked = true;
            else if (release == State.TextRight)
                radioButtonReleaseAfter5.Checked = true;
        }

        if (global::Utility.IniFiles.ReadInstrumentIni(State.TextHeadingPosition, State.TextPositionTextOnButton) != null)
        {
            string textPosition = global::Utility.IniFiles.ReadInstrumentIni(State.TextHeadingPosition, State.TextPositionTextOnButton);
            // A value matching none of these keeps the designer default, Top.
            if (textPosition == State.TextCenter)
                radioButtonCenterButton.Checked = true;
            else if (textPosition == State.TextTop)
                radioButtonTopButton.Checked = true;
            else if (textPosition == State.TextMiddle)
                radioButtonMiddleButton.Checked = true;
            else if (textPosition == State.TextRight)
                radioButtonRightButton.Checked = true;
        }

        // Convert.ToBoolean accepts True or False in any case, which is what bool.ToString wrote,
        // and throws FormatException for anything else.
        if (global::Utility.IniFiles.ReadInstrumentIni(State.TextHeadingPosition, State.TextAutoTextOnButton) != null)
            checkBoxAutoTextOnButton.Checked = global::System.Convert.ToBoolean(global::Utility.IniFiles.ReadInstrumentIni(State.TextHeadingPosition, State.TextAutoTextOnButton));
        else
            checkBoxAutoTextOnButton.Checked = false;
    }

    /// <summary>
    /// Saves before closing; Enter also triggers this because the OK button is the form's
    /// AcceptButton.
    /// </summary>
    private void HandleOkClick(object sender, global::System.EventArgs e)
    {
        SaveAllSettings();
        Close();
    }

    /// <summary>
    /// Closes without saving; Escape also reaches this because the Cancel button is the form's
    /// CancelButton.
    /// </summary>
    private void HandleCancelClick(object sender, global::System.EventArgs e)
    {
        Close();
    }

    private void HandleFormLoad(object sender, global::System.EventArgs e)
    {
        // Order matters: the switch list must be bound before the stored name can select an entry
        // in it.
        SetupSwitchNames();
        ReadAllSettings();
    }

    /// <summary>
    /// Parses a stored decimal ARGB string and applies it to the label text and all three link
    /// colours, in the same way HandleChooseColorClick applies a picked colour.
    /// </summary>
    private void SetButtonColor(global::System.Windows.Forms.LinkLabel linkLabel, string color)
    {
        global::System.Drawing.Color tempColor = global::System.Drawing.Color.FromArgb(int.Parse(color));
        linkLabel.Text = string.Format(State.TextCustomColor, tempColor.Name);
        linkLabel.VisitedLinkColor = tempColor;
        linkLabel.ActiveLinkColor = tempColor;
        linkLabel.LinkColor = tempColor;
    }

    private void HandleChooseColorClick(object sender, global::System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
    {
        // Seeds the dialog with the label's current colour so it opens on the present choice.
        colorDialog1.Color = ((global::System.Windows.Forms.LinkLabel)sender).ActiveLinkColor;
        colorDialog1.FullOpen = true;
        colorDialog1.AllowFullOpen = true;
        colorDialog1.AnyColor = true;
        colorDialog1.SolidColorOnly = false;

        // Only OK changes the label; cancelling keeps the previous colour.
        if (colorDialog1.ShowDialog() == global::System.Windows.Forms.DialogResult.OK)
        {
            global::System.Drawing.Color color = colorDialog1.Color;
            ((global::System.Windows.Forms.LinkLabel)sender).Text = string.Format(State.TextCustomColor, color.Name);
            ((global::System.Windows.Forms.LinkLabel)sender).VisitedLinkColor = color;
            ((global::System.Windows.Forms.LinkLabel)sender).ActiveLinkColor = color;
            ((global::System.Windows.Forms.LinkLabel)sender).LinkColor = color;
        }
    }

    private void HandleBrowseClick(object sender, global::System.EventArgs e)
    {
        global::System.Windows.Forms.OpenFileDialog file = new global::System.Windows.Forms.OpenFileDialog
        {
            Title = State.TextTitle1,
            Filter = State.TextFilter,
            FilterIndex = 0
        };
        // A cancelled dialog leaves the image path unchanged; the dialog is disposed either way.
        if (file.ShowDialog() == global::System.Windows.Forms.DialogResult.OK)
            textBoxUpFile.Text = file.FileName;
        file.Dispose();
    }

    // Window forms designer support
    protected override void Dispose(bool disposing)
    {
        // Designer components are released only on an explicit Dispose call, not when the
        // finalizer runs.
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    /// <summary>
    /// Creates and places every control and wires the Click, LinkClicked and Load handlers, with
    /// layout suspended while controls are added and resumed at the end.
    /// </summary>
    private void InitializeComponent()
    {
        this.buttonOk = new global::System.Windows.Forms.Button();
        this.buttonCancel = new global::System.Windows.Forms.Button();
        this.groupBox2 = new global::System.Windows.Forms.GroupBox();
        this.comboBoxSwitchName = new global::System.Windows.Forms.ComboBox();
        this.label4 = new global::System.Windows.Forms.Label();
        this.groupBox3 = new global::System.Windows.Forms.GroupBox();
        this.labelLinkName = new global::System.Windows.Forms.Label();
        this.labelFileUp = new global::System.Windows.Forms.Label();
        this.linkLabelChooseColor = new global::System.Windows.Forms.LinkLabel();
        this.textBoxName = new global::System.Windows.Forms.TextBox();
        this.label3 = new global::System.Windows.Forms.Label();
        this.colorDialog1 = new global::System.Windows.Forms.ColorDialog();
        this.groupBoxUpFile = new global::System.Windows.Forms.GroupBox();
        this.buttonBrowseUp = new global::System.Windows.Forms.Button();
        this.textBoxUpFile = new global::System.Windows.Forms.TextBox();
        this.groupBoxTextOnButton = new global::System.Windows.Forms.GroupBox();
        this.checkBoxAutoTextOnButton = new global::System.Windows.Forms.CheckBox();
        this.radioButtonRightButton = new global::System.Windows.Forms.RadioButton();
        this.radioButtonMiddleButton = new global::System.Windows.Forms.RadioButton();
        this.radioButtonCenterButton = new global::System.Windows.Forms.RadioButton();
        this.radioButtonTopButton = new global::System.Windows.Forms.RadioButton();
        this.groupBoxAutoRelease = new global::System.Windows.Forms.GroupBox();
        this.radioButtonReleaseAfter5 = new global::System.Windows.Forms.RadioButton();
        this.radioButtonReleaseAfter4 = new global::System.Windows.Forms.RadioButton();
        this.radioButtonReleaseAfter3 = new global::System.Windows.Forms.RadioButton();
        this.radioButtonReleaseAfter2 = new global::System.Windows.Forms.RadioButton();
        this.radioButtonReleaseAfter1 = new global::System.Windows.Forms.RadioButton();
        this.groupBox2.SuspendLayout();
        this.groupBox3.SuspendLayout();
        this.groupBoxUpFile.SuspendLayout();
        this.groupBoxTextOnButton.SuspendLayout();
        this.groupBoxAutoRelease.SuspendLayout();
        this.SuspendLayout();
        // 
        // buttonOk
        // 
        this.buttonOk.Anchor = global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left;
        this.buttonOk.ImageAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
        this.buttonOk.Location = new global::System.Drawing.Point(12, 342);
        this.buttonOk.Name = "buttonOk";
        this.buttonOk.Size = new global::System.Drawing.Size(79, 27);
        this.buttonOk.TabIndex = 0;
        this.buttonOk.Text = "Ok";
        this.buttonOk.UseVisualStyleBackColor = true;
        this.buttonOk.Click += new global::System.EventHandler(this.HandleOkClick);
        // 
        // buttonCancel
        // 
        this.buttonCancel.Anchor = global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right;
        this.buttonCancel.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
        this.buttonCancel.Location = new global::System.Drawing.Point(309, 341);
        this.buttonCancel.Name = "buttonCancel";
        this.buttonCancel.Size = new global::System.Drawing.Size(81, 29);
        this.buttonCancel.TabIndex = 1;
        this.buttonCancel.Text = "Cancel";
        this.buttonCancel.UseVisualStyleBackColor = true;
        this.buttonCancel.Click += new global::System.EventHandler(this.HandleCancelClick);
        // 
        // groupBox2
        // 
        this.groupBox2.Controls.Add(this.label4);
        this.groupBox2.Controls.Add(this.comboBoxSwitchName);
        this.groupBox2.Location = new global::System.Drawing.Point(12, 12);
        this.groupBox2.Name = "groupBox2";
        this.groupBox2.Size = new global::System.Drawing.Size(377, 50);
        this.groupBox2.TabIndex = 4;
        this.groupBox2.TabStop = false;
        // 
        // label4
        // 
        this.label4.AutoSize = true;
        this.label4.ForeColor = global::System.Drawing.SystemColors.MenuText;
        this.label4.Location = new global::System.Drawing.Point(16, 21);
        this.label4.Name = "label4";
        this.label4.Size = new global::System.Drawing.Size(57, 13);
        this.label4.TabIndex = 6;
        this.label4.Text = "Switch    :";
        // 
        // comboBoxSwitchName
        // 
        this.comboBoxSwitchName.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.comboBoxSwitchName.FormattingEnabled = true;
        this.comboBoxSwitchName.Location = new global::System.Drawing.Point(88, 18);
        this.comboBoxSwitchName.Name = "comboBoxSwitchName";
        this.comboBoxSwitchName.Size = new global::System.Drawing.Size(277, 21);
        this.comboBoxSwitchName.TabIndex = 0;
        // 
        // groupBox3
        // 
        this.groupBox3.BackColor = global::System.Drawing.SystemColors.Control;
        this.groupBox3.Controls.Add(this.linkLabelChooseColor);
        this.groupBox3.Controls.Add(this.textBoxName);
        this.groupBox3.Controls.Add(this.labelLinkName);
        this.groupBox3.Controls.Add(this.labelFileUp);
        this.groupBox3.ForeColor = global::System.Drawing.SystemColors.MenuText;
        this.groupBox3.Location = new global::System.Drawing.Point(12, 71);
        this.groupBox3.Name = "groupBox3";
        this.groupBox3.Size = new global::System.Drawing.Size(377, 83);
        this.groupBox3.TabIndex = 6;
        this.groupBox3.TabStop = false;
        this.groupBox3.Text = "Information Button/ Switch Settings";
        // 
        // labelLinkName
        // 
        this.labelLinkName.AutoSize = true;
        this.labelLinkName.ForeColor = global::System.Drawing.SystemColors.MenuText;
        this.labelLinkName.Location = new global::System.Drawing.Point(15, 53);
        this.labelLinkName.Name = "labelLinkName";
        this.labelLinkName.Size = new global::System.Drawing.Size(31, 13);
        this.labelLinkName.TabIndex = 6;
        this.labelLinkName.Text = "Text :";
        // 
        // labelFileUp
        // 
        this.labelFileUp.AutoSize = true;
        this.labelFileUp.ForeColor = global::System.Drawing.SystemColors.MenuText;
        this.labelFileUp.Location = new global::System.Drawing.Point(15, 27);
        this.labelFileUp.Name = "labelFileUp";
        this.labelFileUp.Size = new global::System.Drawing.Size(63, 13);
        this.labelFileUp.TabIndex = 5;
        this.labelFileUp.Text = "Button Name :";
        // 
        // linkLabelChooseColor
        // 
        this.linkLabelChooseColor.ActiveLinkColor = global::System.Drawing.Color.White;
        this.linkLabelChooseColor.AutoSize = true;
        this.linkLabelChooseColor.BackColor = global::System.Drawing.Color.Black;
        this.linkLabelChooseColor.LinkColor = global::System.Drawing.Color.White;
        this.linkLabelChooseColor.Location = new global::System.Drawing.Point(88, 55);
        this.linkLabelChooseColor.Name = "linkLabelChooseColor";
        this.linkLabelChooseColor.Size = new global::System.Drawing.Size(35, 13);
        this.linkLabelChooseColor.TabIndex = 8;
        this.linkLabelChooseColor.TabStop = true;
        this.linkLabelChooseColor.Text = "Black";
        this.linkLabelChooseColor.VisitedLinkColor = global::System.Drawing.Color.White;
        this.linkLabelChooseColor.LinkClicked += new global::System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.HandleChooseColorClick);
        // 
        // textBoxName
        // 
        this.textBoxName.Location = new global::System.Drawing.Point(88, 25);
        this.textBoxName.Name = "textBoxName";
        this.textBoxName.Size = new global::System.Drawing.Size(118, 20);
        this.textBoxName.TabIndex = 7;
        this.textBoxName.Text = "New Text";
        // 
        // label3
        // 
        this.label3.AutoSize = true;
        this.label3.Location = new global::System.Drawing.Point(12, 24);
        this.label3.Name = "label3";
        this.label3.Size = new global::System.Drawing.Size(57, 13);
        this.label3.TabIndex = 0;
        this.label3.Text = "Image    :";
        // 
        // colorDialog1
        // 
        this.colorDialog1.AnyColor = true;
        // 
        // groupBoxUpFile
        // 
        this.groupBoxUpFile.Controls.Add(this.buttonBrowseUp);
        this.groupBoxUpFile.Controls.Add(this.textBoxUpFile);
        this.groupBoxUpFile.Controls.Add(this.label3);
        this.groupBoxUpFile.Location = new global::System.Drawing.Point(12, 275);
        this.groupBoxUpFile.Name = "groupBoxUpFile";
        this.groupBoxUpFile.Size = new global::System.Drawing.Size(377, 55);
        this.groupBoxUpFile.TabIndex = 13;
        this.groupBoxUpFile.TabStop = false;
        this.groupBoxUpFile.Text = "Button Image";
        // 
        // buttonBrowseUp
        // 
        this.buttonBrowseUp.Location = new global::System.Drawing.Point(337, 18);
        this.buttonBrowseUp.Name = "buttonBrowseUp";
        this.buttonBrowseUp.Size = new global::System.Drawing.Size(28, 28);
        this.buttonBrowseUp.TabIndex = 9;
        this.buttonBrowseUp.Text = "....";
        this.buttonBrowseUp.UseVisualStyleBackColor = true;
        this.buttonBrowseUp.Click += new global::System.EventHandler(this.HandleBrowseClick);
        // 
        // textBoxUpFile
        // 
        this.textBoxUpFile.Location = new global::System.Drawing.Point(88, 21);
        this.textBoxUpFile.Name = "textBoxUpFile";
        this.textBoxUpFile.Size = new global::System.Drawing.Size(230, 20);
        this.textBoxUpFile.TabIndex = 8;
        // 
        // groupBoxTextOnButton
        // 
        this.groupBoxTextOnButton.Controls.Add(this.checkBoxAutoTextOnButton);
        this.groupBoxTextOnButton.Controls.Add(this.radioButtonRightButton);
        this.groupBoxTextOnButton.Controls.Add(this.radioButtonMiddleButton);
        this.groupBoxTextOnButton.Controls.Add(this.radioButtonCenterButton);
        this.groupBoxTextOnButton.Controls.Add(this.radioButtonTopButton);
        this.groupBoxTextOnButton.Location = new global::System.Drawing.Point(13, 220);
        this.groupBoxTextOnButton.Name = "groupBoxTextOnButton";
        this.groupBoxTextOnButton.Size = new global::System.Drawing.Size(377, 46);
        this.groupBoxTextOnButton.TabIndex = 15;
        this.groupBoxTextOnButton.TabStop = false;
        this.groupBoxTextOnButton.Text = "Text on Button";
        // 
        // checkBoxAutoTextOnButton
        // 
        this.checkBoxAutoTextOnButton.AutoSize = true;
        this.checkBoxAutoTextOnButton.Location = new global::System.Drawing.Point(12, 19);
        this.checkBoxAutoTextOnButton.Name = "checkBoxAutoTextOnButton";
        this.checkBoxAutoTextOnButton.Size = new global::System.Drawing.Size(49, 17);
        this.checkBoxAutoTextOnButton.TabIndex = 21;
        this.checkBoxAutoTextOnButton.Text = "Auto";
        this.checkBoxAutoTextOnButton.UseVisualStyleBackColor = true;
        // 
        // radioButtonRightButton
        // 
        this.radioButtonRightButton.AutoSize = true;
        this.radioButtonRightButton.Location = new global::System.Drawing.Point(157, 19);
        this.radioButtonRightButton.Name = "radioButtonRightButton";
        this.radioButtonRightButton.Size = new global::System.Drawing.Size(54, 17);
        this.radioButtonRightButton.TabIndex = 19;
        this.radioButtonRightButton.Text = "Bottom";
        this.radioButtonRightButton.UseVisualStyleBackColor = true;
        // 
        // radioButtonMiddleButton
        // 
        this.radioButtonMiddleButton.AutoSize = true;
        this.radioButtonMiddleButton.Location = new global::System.Drawing.Point(307, 19);
        this.radioButtonMiddleButton.Name = "radioButtonMiddleButton";
        this.radioButtonMiddleButton.Size = new global::System.Drawing.Size(56, 17);
        this.radioButtonMiddleButton.TabIndex = 18;
        this.radioButtonMiddleButton.Text = "Middle";
        this.radioButtonMiddleButton.UseVisualStyleBackColor = true;
        // 
        // radioButtonCenterButton
        // 
        this.radioButtonCenterButton.AutoSize = true;
        this.radioButtonCenterButton.Location = new global::System.Drawing.Point(236, 19);
        this.radioButtonCenterButton.Name = "radioButtonCenterButton";
        this.radioButtonCenterButton.Size = new global::System.Drawing.Size(46, 17);
        this.radioButtonCenterButton.TabIndex = 17;
        this.radioButtonCenterButton.Text = "Center";
        this.radioButtonCenterButton.UseVisualStyleBackColor = true;
        // 
        // radioButtonTopButton
        // 
        this.radioButtonTopButton.AutoSize = true;
        this.radioButtonTopButton.Checked = true;
        this.radioButtonTopButton.Location = new global::System.Drawing.Point(87, 19);
        this.radioButtonTopButton.Name = "radioButtonTopButton";
        this.radioButtonTopButton.Size = new global::System.Drawing.Size(45, 17);
        this.radioButtonTopButton.TabIndex = 15;
        this.radioButtonTopButton.TabStop = true;
        this.radioButtonTopButton.Text = "Top";
        this.radioButtonTopButton.UseVisualStyleBackColor = true;
        // 
        // groupBoxAutoRelease
        // 
        this.groupBoxAutoRelease.Controls.Add(this.radioButtonReleaseAfter5);
        this.groupBoxAutoRelease.Controls.Add(this.radioButtonReleaseAfter4);
        this.groupBoxAutoRelease.Controls.Add(this.radioButtonReleaseAfter3);
        this.groupBoxAutoRelease.Controls.Add(this.radioButtonReleaseAfter2);
        this.groupBoxAutoRelease.Controls.Add(this.radioButtonReleaseAfter1);
        this.groupBoxAutoRelease.Location = new global::System.Drawing.Point(13, 163);
        this.groupBoxAutoRelease.Name = "groupBoxAutoRelease";
        this.groupBoxAutoRelease.Size = new global::System.Drawing.Size(377, 51);
        this.groupBoxAutoRelease.TabIndex = 14;
        this.groupBoxAutoRelease.TabStop = false;
        this.groupBoxAutoRelease.Text = "Anonymous Switch";
        // 
        // radioButtonReleaseAfter5
        // 
        this.radioButtonReleaseAfter5.AutoSize = true;
        this.radioButtonReleaseAfter5.Location = new global::System.Drawing.Point(157, 19);
        this.radioButtonReleaseAfter5.Name = "radioButtonReleaseAfter5";
        this.radioButtonReleaseAfter5.Size = new global::System.Drawing.Size(54, 17);
        this.radioButtonReleaseAfter5.TabIndex = 13;
        this.radioButtonReleaseAfter5.Text = "Bottom";
        this.radioButtonReleaseAfter5.UseVisualStyleBackColor = true;
        // 
        // radioButtonReleaseAfter4
        // 
        this.radioButtonReleaseAfter4.AutoSize = true;
        this.radioButtonReleaseAfter4.Location = new global::System.Drawing.Point(305, 19);
        this.radioButtonReleaseAfter4.Name = "radioButtonReleaseAfter4";
        this.radioButtonReleaseAfter4.Size = new global::System.Drawing.Size(56, 17);
        this.radioButtonReleaseAfter4.TabIndex = 12;
        this.radioButtonReleaseAfter4.Text = "Middle";
        this.radioButtonReleaseAfter4.UseVisualStyleBackColor = true;
        // 
        // radioButtonReleaseAfter3
        // 
        this.radioButtonReleaseAfter3.AutoSize = true;
        this.radioButtonReleaseAfter3.Location = new global::System.Drawing.Point(235, 19);
        this.radioButtonReleaseAfter3.Name = "radioButtonReleaseAfter3";
        this.radioButtonReleaseAfter3.Size = new global::System.Drawing.Size(46, 17);
        this.radioButtonReleaseAfter3.TabIndex = 11;
        this.radioButtonReleaseAfter3.Text = "Center";
        this.radioButtonReleaseAfter3.UseVisualStyleBackColor = true;
        // 
        // radioButtonReleaseAfter2
        // 
        this.radioButtonReleaseAfter2.AutoSize = true;
        this.radioButtonReleaseAfter2.Location = new global::System.Drawing.Point(88, 19);
        this.radioButtonReleaseAfter2.Name = "radioButtonReleaseAfter2";
        this.radioButtonReleaseAfter2.Size = new global::System.Drawing.Size(45, 17);
        this.radioButtonReleaseAfter2.TabIndex = 8;
        this.radioButtonReleaseAfter2.Text = "Top";
        this.radioButtonReleaseAfter2.UseVisualStyleBackColor = true;
        // 
        // radioButtonReleaseAfter1
        // 
        this.radioButtonReleaseAfter1.AutoSize = true;
        this.radioButtonReleaseAfter1.Checked = true;
        this.radioButtonReleaseAfter1.Location = new global::System.Drawing.Point(12, 19);
        this.radioButtonReleaseAfter1.Name = "radioButtonReleaseAfter1";
        this.radioButtonReleaseAfter1.Size = new global::System.Drawing.Size(52, 17);
        this.radioButtonReleaseAfter1.TabIndex = 7;
        this.radioButtonReleaseAfter1.TabStop = true;
        this.radioButtonReleaseAfter1.Text = "1 Sec";
        this.radioButtonReleaseAfter1.UseVisualStyleBackColor = true;
        // 
        // SettingsForm
        // 
        this.AcceptButton = this.buttonOk;
        this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.buttonCancel;
        this.ClientSize = new global::System.Drawing.Size(402, 383);
        this.ControlBox = false;
        this.Controls.Add(this.groupBoxTextOnButton);
        this.Controls.Add(this.groupBoxAutoRelease);
        this.Controls.Add(this.groupBoxUpFile);
        this.Controls.Add(this.groupBox3);
        this.Controls.Add(this.groupBox2);
        this.Controls.Add(this.buttonCancel);
        this.Controls.Add(this.buttonOk);
        this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "OptionsForm";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.SizeGripStyle = global::System.Windows.Forms.SizeGripStyle.Hide;
        this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Button Toggle Light";
        this.TopMost = true;
        this.Load += new global::System.EventHandler(this.HandleFormLoad);
        this.groupBox2.ResumeLayout(false);
        this.groupBox2.PerformLayout();
        this.groupBox3.ResumeLayout(false);
        this.groupBox3.PerformLayout();
        this.groupBoxUpFile.ResumeLayout(false);
        this.groupBoxUpFile.PerformLayout();
        this.groupBoxTextOnButton.ResumeLayout(false);
        this.groupBoxTextOnButton.PerformLayout();
        this.groupBoxAutoRelease.ResumeLayout(false);
        this.groupBoxAutoRelease.PerformLayout();
        this.ResumeLayout(false);
    }
}
