using System;
using System.Windows.Forms;
using Utility;

public sealed partial class ConfigurationForm : System.Windows.Forms.Form
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    private System.Windows.Forms.Button okButton;
    private System.Windows.Forms.Button cancelButton;
    private System.Windows.Forms.GroupBox groupBoxDevice;
    private System.Windows.Forms.GroupBox groupBoxDisplay;
    private System.Windows.Forms.TextBox textBoxText;
    private System.Windows.Forms.Label labelBackColor;
    private System.Windows.Forms.Label labelText;
    private System.Windows.Forms.LinkLabel linkLabelBackColor;
    private System.Windows.Forms.ColorDialog colorDialog1;
    private System.Windows.Forms.TextBox textBoxVisibleColor;
    private System.Windows.Forms.Label labelVisibleColor;
    private System.Windows.Forms.TextBox textBoxHiddenColor;
    private System.Windows.Forms.Label labelHiddenColor;
    private System.Windows.Forms.GroupBox groupBoxOverlays;
    private System.Windows.Forms.Button btnChooseFile2;
    private System.Windows.Forms.TextBox textBoxEngineeringUnitsOverlay;
    private System.Windows.Forms.Label label1;

    /// <summary>
    /// Both parameter combo boxes are DropDownList, so only items from the bound data source can be
    /// chosen.
    /// </summary>
    private System.Windows.Forms.ComboBox comboBoxMomentaryParameter;
    private System.Windows.Forms.Label labelMomentaryParameter;
    private System.Windows.Forms.RadioButton radioButtonDisc;
    private System.Windows.Forms.RadioButton radioButtonEU;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.ComboBox comboBoxMomentaryHoldParameter;
    /// <summary>
    /// Values from the settings file are applied in the Load handler, after every control exists.
    /// </summary>
    public ConfigurationForm()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        // The components container is null unless the designer added components that need it.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.okButton = new System.Windows.Forms.Button();
        this.cancelButton = new System.Windows.Forms.Button();
        this.groupBoxDevice = new System.Windows.Forms.GroupBox();
        this.radioButtonDisc = new System.Windows.Forms.RadioButton();
        this.radioButtonEU = new System.Windows.Forms.RadioButton();
        this.label2 = new System.Windows.Forms.Label();
        this.comboBoxMomentaryHoldParameter = new System.Windows.Forms.ComboBox();
        this.labelMomentaryParameter = new System.Windows.Forms.Label();
        this.comboBoxMomentaryParameter = new System.Windows.Forms.ComboBox();
        this.groupBoxDisplay = new System.Windows.Forms.GroupBox();
        this.textBoxVisibleColor = new System.Windows.Forms.TextBox();
        this.labelVisibleColor = new System.Windows.Forms.Label();
        this.textBoxHiddenColor = new System.Windows.Forms.TextBox();
        this.labelHiddenColor = new System.Windows.Forms.Label();
        this.linkLabelBackColor = new System.Windows.Forms.LinkLabel();
        this.textBoxText = new System.Windows.Forms.TextBox();
        this.labelBackColor = new System.Windows.Forms.Label();
        this.labelText = new System.Windows.Forms.Label();
        this.colorDialog1 = new System.Windows.Forms.ColorDialog();
        this.groupBoxOverlays = new System.Windows.Forms.GroupBox();
        this.btnChooseFile2 = new System.Windows.Forms.Button();
        this.textBoxEngineeringUnitsOverlay = new System.Windows.Forms.TextBox();
        this.label1 = new System.Windows.Forms.Label();
        this.groupBoxDevice.SuspendLayout();
        this.groupBoxDisplay.SuspendLayout();
        this.groupBoxOverlays.SuspendLayout();
        this.SuspendLayout();
        // 
        // okButton
        // 
        this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.okButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.okButton.Location = new System.Drawing.Point(12, 357);
        this.okButton.Name = "okButton";
        this.okButton.Size = new System.Drawing.Size(79, 27);
        this.okButton.TabIndex = 0;
        this.okButton.Text = "OK";
        this.okButton.UseVisualStyleBackColor = true;
        this.okButton.Click += new System.EventHandler(OKButton_Clicked);
        // 
        // cancelButton
        // 
        this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.cancelButton.Location = new System.Drawing.Point(309, 356);
        this.cancelButton.Name = "cancelButton";
        this.cancelButton.Size = new System.Drawing.Size(81, 29);
        this.cancelButton.TabIndex = 1;
        this.cancelButton.Text = "Cancel";
        this.cancelButton.UseVisualStyleBackColor = true;
        this.cancelButton.Click += new System.EventHandler(CancelButton_Clicked);
        // 
        // groupBoxDevice
        // 
        this.groupBoxDevice.Controls.Add(this.radioButtonDisc);
        this.groupBoxDevice.Controls.Add(this.radioButtonEU);
        this.groupBoxDevice.Controls.Add(this.label2);
        this.groupBoxDevice.Controls.Add(this.comboBoxMomentaryHoldParameter);
        this.groupBoxDevice.Controls.Add(this.labelMomentaryParameter);
        this.groupBoxDevice.Controls.Add(this.comboBoxMomentaryParameter);
        this.groupBoxDevice.Location = new System.Drawing.Point(12, 12);
        this.groupBoxDevice.Name = "groupBoxDevice";
        this.groupBoxDevice.Size = new System.Drawing.Size(377, 107);
        this.groupBoxDevice.TabIndex = 4;
        this.groupBoxDevice.TabStop = false;
        // 
        // radioButtonDisc
        // 
        this.radioButtonDisc.AutoSize = true;
        this.radioButtonDisc.Location = new System.Drawing.Point(215, 79);
        this.radioButtonDisc.Name = "radioButtonDisc";
        this.radioButtonDisc.Size = new System.Drawing.Size(95, 17);
        this.radioButtonDisc.TabIndex = 10;
        this.radioButtonDisc.Text = "Utilize Discrete";
        this.radioButtonDisc.UseVisualStyleBackColor = true;
        this.radioButtonDisc.CheckedChanged += new System.EventHandler(radioButtonCheckedChanged_Event);
        // 
        // radioButtonEU
        // 
        this.radioButtonEU.AutoSize = true;
        this.radioButtonEU.Checked = true;
        this.radioButtonEU.Location = new System.Drawing.Point(113, 79);
        this.radioButtonEU.Name = "radioButtonEU";
        this.radioButtonEU.Size = new System.Drawing.Size(73, 17);
        this.radioButtonEU.TabIndex = 9;
        this.radioButtonEU.TabStop = true;
        this.radioButtonEU.Text = "Utilize EU";
        this.radioButtonEU.UseVisualStyleBackColor = true;
        this.radioButtonEU.CheckedChanged += new System.EventHandler(radioButtonCheckedChanged_Event);
        // 
        // label2
        // 
        this.label2.AutoSize = true;
        this.label2.ForeColor = System.Drawing.SystemColors.MenuText;
        this.label2.Location = new System.Drawing.Point(16, 48);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(74, 13);
        this.label2.TabIndex = 8;
        this.label2.Text = "Momentary (Hold)";
        // 
        // comboBoxMomentaryHoldParameter
        // 
        this.comboBoxMomentaryHoldParameter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.comboBoxMomentaryHoldParameter.FormattingEnabled = true;
        this.comboBoxMomentaryHoldParameter.Location = new System.Drawing.Point(111, 45);
        this.comboBoxMomentaryHoldParameter.Name = "comboBoxMomentaryHoldParameter";
        this.comboBoxMomentaryHoldParameter.Size = new System.Drawing.Size(254, 21);
        this.comboBoxMomentaryHoldParameter.TabIndex = 7;
        // 
        // labelMomentaryParameter
        // 
        this.labelMomentaryParameter.AutoSize = true;
        this.labelMomentaryParameter.ForeColor = System.Drawing.SystemColors.MenuText;
        this.labelMomentaryParameter.Location = new System.Drawing.Point(16, 21);
        this.labelMomentaryParameter.Name = "labelMomentaryParameter";
        this.labelMomentaryParameter.Size = new System.Drawing.Size(74, 13);
        this.labelMomentaryParameter.TabIndex = 6;
        this.labelMomentaryParameter.Text = "Momentary (All)";
        // 
        // comboBoxMomentaryParameter
        // 
        this.comboBoxMomentaryParameter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.comboBoxMomentaryParameter.FormattingEnabled = true;
        this.comboBoxMomentaryParameter.Location = new System.Drawing.Point(111, 18);
        this.comboBoxMomentaryParameter.Name = "comboBoxMomentaryParameter";
        this.comboBoxMomentaryParameter.Size = new System.Drawing.Size(254, 21);
        this.comboBoxMomentaryParameter.TabIndex = 0;
        // 
        // groupBoxDisplay
        // 
        this.groupBoxDisplay.BackColor = System.Drawing.SystemColors.Control;
        this.groupBoxDisplay.Controls.Add(this.textBoxVisibleColor);
        this.groupBoxDisplay.Controls.Add(this.labelVisibleColor);
        this.groupBoxDisplay.Controls.Add(this.textBoxHiddenColor);
        this.groupBoxDisplay.Controls.Add(this.labelHiddenColor);
        this.groupBoxDisplay.Controls.Add(this.linkLabelBackColor);
        this.groupBoxDisplay.Controls.Add(this.textBoxText);
        this.groupBoxDisplay.Controls.Add(this.labelBackColor);
        this.groupBoxDisplay.Controls.Add(this.labelText);
        this.groupBoxDisplay.ForeColor = System.Drawing.SystemColors.MenuText;
        this.groupBoxDisplay.Location = new System.Drawing.Point(12, 125);
        this.groupBoxDisplay.Name = "groupBoxDisplay";
        this.groupBoxDisplay.Size = new System.Drawing.Size(377, 153);
        this.groupBoxDisplay.TabIndex = 6;
        this.groupBoxDisplay.TabStop = false;
        this.groupBoxDisplay.Text = "LED Indicator(s)";
        // 
        // textBoxVisibleColor
        // 
        this.textBoxVisibleColor.Location = new System.Drawing.Point(88, 77);
        this.textBoxVisibleColor.Name = "textBoxVisibleColor";
        this.textBoxVisibleColor.Size = new System.Drawing.Size(118, 20);
        this.textBoxVisibleColor.TabIndex = 16;
        this.textBoxVisibleColor.Text = "255";
        // 
        // labelVisibleColor
        // 
        this.labelVisibleColor.AutoSize = true;
        this.labelVisibleColor.ForeColor = System.Drawing.SystemColors.MenuText;
        this.labelVisibleColor.Location = new System.Drawing.Point(15, 80);
        this.labelVisibleColor.Name = "labelVisibleColor";
        this.labelVisibleColor.Size = new System.Drawing.Size(21, 13);
        this.labelVisibleColor.TabIndex = 15;
        this.labelVisibleColor.Text = "Visible Color";
        // 
        // textBoxHiddenColor
        // 
        this.textBoxHiddenColor.Location = new System.Drawing.Point(88, 51);
        this.textBoxHiddenColor.Name = "textBoxHiddenColor";
        this.textBoxHiddenColor.Size = new System.Drawing.Size(118, 20);
        this.textBoxHiddenColor.TabIndex = 14;
        this.textBoxHiddenColor.Text = "255";
        // 
        // labelHiddenColor
        // 
        this.labelHiddenColor.AutoSize = true;
        this.labelHiddenColor.ForeColor = System.Drawing.SystemColors.MenuText;
        this.labelHiddenColor.Location = new System.Drawing.Point(15, 54);
        this.labelHiddenColor.Name = "labelHiddenColor";
        this.labelHiddenColor.Size = new System.Drawing.Size(21, 13);
        this.labelHiddenColor.TabIndex = 13;
        this.labelHiddenColor.Text = "Hidden Color";
        // 
        // linkLabelBackColor
        // 
        this.linkLabelBackColor.ActiveLinkColor = System.Drawing.Color.White;
        this.linkLabelBackColor.AutoSize = true;
        this.linkLabelBackColor.BackColor = System.Drawing.Color.Black;
        this.linkLabelBackColor.LinkColor = System.Drawing.Color.White;
        this.linkLabelBackColor.Location = new System.Drawing.Point(88, 118);
        this.linkLabelBackColor.Name = "linkLabelBackColor";
        this.linkLabelBackColor.Size = new System.Drawing.Size(35, 13);
        this.linkLabelBackColor.TabIndex = 8;
        this.linkLabelBackColor.TabStop = true;
        this.linkLabelBackColor.Text = "Black";
        this.linkLabelBackColor.VisitedLinkColor = System.Drawing.Color.White;
        this.linkLabelBackColor.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(linkLabelBackColor_LinkClicked);
        // 
        // textBoxText
        // 
        this.textBoxText.Location = new System.Drawing.Point(88, 25);
        this.textBoxText.Name = "textBoxText";
        this.textBoxText.Size = new System.Drawing.Size(118, 20);
        this.textBoxText.TabIndex = 7;
        this.textBoxText.Text = "On";
        // 
        // labelBackColor
        // 
        this.labelBackColor.AutoSize = true;
        this.labelBackColor.ForeColor = System.Drawing.SystemColors.MenuText;
        this.labelBackColor.Location = new System.Drawing.Point(15, 116);
        this.labelBackColor.Name = "labelBackColor";
        this.labelBackColor.Size = new System.Drawing.Size(31, 13);
        this.labelBackColor.TabIndex = 6;
        this.labelBackColor.Text = "Back Color";
        // 
        // labelText
        // 
        this.labelText.AutoSize = true;
        this.labelText.ForeColor = System.Drawing.SystemColors.MenuText;
        this.labelText.Location = new System.Drawing.Point(15, 27);
        this.labelText.Name = "labelText";
        this.labelText.Size = new System.Drawing.Size(63, 13);
        this.labelText.TabIndex = 5;
        this.labelText.Text = "Text";
        // 
        // colorDialog1
        // 
        this.colorDialog1.AnyColor = true;
        // 
        // groupBoxOverlays
        // 
        this.groupBoxOverlays.Controls.Add(this.btnChooseFile2);
        this.groupBoxOverlays.Controls.Add(this.textBoxEngineeringUnitsOverlay);
        this.groupBoxOverlays.Controls.Add(this.label1);
        this.groupBoxOverlays.Location = new System.Drawing.Point(12, 288);
        this.groupBoxOverlays.Name = "groupBoxOverlays";
        this.groupBoxOverlays.Size = new System.Drawing.Size(377, 55);
        this.groupBoxOverlays.TabIndex = 13;
        this.groupBoxOverlays.TabStop = false;
        this.groupBoxOverlays.Text = "Overlays (Optional)";
        // 
        // btnChooseFile2
        // 
        this.btnChooseFile2.Location = new System.Drawing.Point(337, 18);
        this.btnChooseFile2.Name = "btnChooseFile2";
        this.btnChooseFile2.Size = new System.Drawing.Size(28, 28);
        this.btnChooseFile2.TabIndex = 9;
        this.btnChooseFile2.Text = "...";
        this.btnChooseFile2.UseVisualStyleBackColor = true;
        this.btnChooseFile2.Click += new System.EventHandler(btnChooseFile2_Click);
        // 
        // textBoxEngineeringUnitsOverlay
        // 
        this.textBoxEngineeringUnitsOverlay.Location = new System.Drawing.Point(88, 21);
        this.textBoxEngineeringUnitsOverlay.Name = "textBoxEngineeringUnitsOverlay";
        this.textBoxEngineeringUnitsOverlay.Size = new System.Drawing.Size(230, 20);
        this.textBoxEngineeringUnitsOverlay.TabIndex = 8;
        // 
        // label1
        // 
        this.label1.AutoSize = true;
        this.label1.Location = new System.Drawing.Point(12, 24);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(57, 13);
        this.label1.TabIndex = 0;
        this.label1.Text = "Eng. Unit(s).";
        // 
        // ConfigurationForm
        // 
        this.AcceptButton = this.okButton;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.cancelButton;
        this.ClientSize = new System.Drawing.Size(402, 398);
        this.ControlBox = false;
        this.Controls.Add(this.groupBoxOverlays);
        this.Controls.Add(this.groupBoxDisplay);
        this.Controls.Add(this.groupBoxDevice);
        this.Controls.Add(this.cancelButton);
        this.Controls.Add(this.okButton);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "Settings";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "M@SwitchToggleMomentary";
        this.TopMost = true;
        this.Load += new System.EventHandler(FormLoad_Event);
        this.groupBoxDevice.ResumeLayout(false);
        this.groupBoxDevice.PerformLayout();
        this.groupBoxDisplay.ResumeLayout(false);
        this.groupBoxDisplay.PerformLayout();
        this.groupBoxOverlays.ResumeLayout(false);
        this.groupBoxOverlays.PerformLayout();
        this.ResumeLayout(false);
    }
    #endregion


    /// <summary>
    /// Engineering Units Display btnChooseFile.
    /// </summary>
    private void btnChooseFile2_Click(object sender, EventArgs e)
    {
        OpenFileDialog openFileDialog1 = new OpenFileDialog();
        openFileDialog1.Title = "Select an Engineering Unit(s) Overlay";
        openFileDialog1.Filter = "Semicolon Delimited CSV Formatted Text Files (*.txt)|*.txt|All Files (*.*)|*.*";
        // The filter list is 1-based; 0 falls back to the first entry, the text file filter.
        openFileDialog1.FilterIndex = 0;
        // The path box changes only on OK; cancelling keeps the previous overlay path.
        if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            textBoxEngineeringUnitsOverlay.Text = openFileDialog1.FileName;
        }
        openFileDialog1.Dispose();

    }

    /// <summary>
    /// Radio button changed event.
    /// </summary>
    private void radioButtonCheckedChanged_Event(object sender, EventArgs e)
    {
        // Both combo boxes are rebound together so they always list the same set of data points.
        if (radioButtonEU.Checked == true)
        {
            // Replacing the DataSource resets the list and the selection, so a stored selection
            // must be applied after this call.
            comboBoxMomentaryParameter.DataSource = Switches.getAllMomentaryDataPoints();
            comboBoxMomentaryHoldParameter.DataSource = Switches.getAllMomentaryDataPoints();
        }
        else if (radioButtonDisc.Checked == true)
        {
            comboBoxMomentaryParameter.DataSource = Switches.getAllMomentaryHoldDataPoints();
            comboBoxMomentaryHoldParameter.DataSource = Switches.getAllMomentaryHoldDataPoints();
        }
    }
}
