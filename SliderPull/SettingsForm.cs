/*
 * Shows a modal preferences dialog for an MBED slider data source and stores its choices in the
 * "MBED-Slider-Status" section of an instrument INI file through IniFiles. On Load, the data point
 * list is filled from Switches first, and then each stored key is read back to set the combo box,
 * the comment, the line color and the two radio groups. OK writes every value back and closes.
 * Cancel or Escape closes without writing. The chosen line color has no field of its own: it lives
 * in the link label's LinkColor, which both setLineColor and the color dialog handler update.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Utility;

public sealed class SettingsForm : Form
{
    private System.ComponentModel.IContainer components;
    private Button but_Ok;
    private Button but_Cancel;
    private GroupBox grp_DataPoint;
    private GroupBox grp_Categories;
    private TextBox txt_Comment;
    private Label lbl_Color;
    private Label lbl_Comment;
    /// <summary>
    /// The LinkColor of this label is the only store for the selected line color, and
    /// saveSliderSetting reads it from here.
    /// </summary>
    private LinkLabel lnk_StrokeColor;
    private ColorDialog dlg_Color;
    private ComboBox cmb_DataPoint;
    private Label label3;
    private GroupBox uiSlider;
    private RadioButton _RB_SliderFive;
    private RadioButton _RB_SliderFour;
    private RadioButton _RB_SliderThree;
    private Label label1;
    private RadioButton _RB_SliderTwo;
    private RadioButton _RB_SliderOne;
    private GroupBox uiSubMuscleGroup;
    private RadioButton _RB_SubGroupMuscleTwo;
    private RadioButton _RB_SubGroupMuscleOne;

    public SettingsForm()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.but_Ok = new System.Windows.Forms.Button();
        this.but_Cancel = new System.Windows.Forms.Button();
        this.grp_DataPoint = new System.Windows.Forms.GroupBox();
        this.label3 = new System.Windows.Forms.Label();
        this.cmb_DataPoint = new System.Windows.Forms.ComboBox();
        this.grp_Categories = new System.Windows.Forms.GroupBox();
        this.txt_Comment = new System.Windows.Forms.TextBox();
        this.lbl_Color = new System.Windows.Forms.Label();
        this.lbl_Comment = new System.Windows.Forms.Label();
        this.lnk_StrokeColor = new System.Windows.Forms.LinkLabel();
        this.dlg_Color = new System.Windows.Forms.ColorDialog();
        this.uiSlider = new System.Windows.Forms.GroupBox();
        this._RB_SliderOne = new System.Windows.Forms.RadioButton();
        this._RB_SliderTwo = new System.Windows.Forms.RadioButton();
        this.label1 = new System.Windows.Forms.Label();
        this._RB_SliderThree = new System.Windows.Forms.RadioButton();
        this._RB_SliderFive = new System.Windows.Forms.RadioButton();
        this._RB_SliderFour = new System.Windows.Forms.RadioButton();
        this.uiSubMuscleGroup = new System.Windows.Forms.GroupBox();
        this._RB_SubGroupMuscleTwo = new System.Windows.Forms.RadioButton();
        this._RB_SubGroupMuscleOne = new System.Windows.Forms.RadioButton();
        this.grp_DataPoint.SuspendLayout();
        this.grp_Categories.SuspendLayout();
        this.uiSlider.SuspendLayout();
        this.uiSubMuscleGroup.SuspendLayout();
        this.SuspendLayout();
        // 
        // but_Ok
        // 
        this.but_Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.but_Ok.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.but_Ok.Location = new System.Drawing.Point(12, 299);
        this.but_Ok.Name = "but_Ok";
        this.but_Ok.Size = new System.Drawing.Size(79, 27);
        this.but_Ok.TabIndex = 0;
        this.but_Ok.Text = "&OK";
        this.but_Ok.UseVisualStyleBackColor = true;
        this.but_Ok.Click += new System.EventHandler(this.but_ok_Click);
        // 
        // but_Cancel
        // 
        this.but_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.but_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.but_Cancel.Location = new System.Drawing.Point(309, 298);
        this.but_Cancel.Name = "but_Cancel";
        this.but_Cancel.Size = new System.Drawing.Size(81, 29);
        this.but_Cancel.TabIndex = 1;
        this.but_Cancel.Text = "&Cancel";
        this.but_Cancel.UseVisualStyleBackColor = true;
        this.but_Cancel.Click += new System.EventHandler(this.but_cancel_Click);
        // 
        // grp_DataPoint
        // 
        this.grp_DataPoint.Controls.Add(this.label3);
        this.grp_DataPoint.Controls.Add(this.cmb_DataPoint);
        this.grp_DataPoint.Location = new System.Drawing.Point(12, 12);
        this.grp_DataPoint.Name = "grp_DataPoint";
        this.grp_DataPoint.Size = new System.Drawing.Size(377, 50);
        this.grp_DataPoint.TabIndex = 4;
        this.grp_DataPoint.TabStop = false;
        // 
        // label3
        // 
        this.label3.AutoSize = true;
        this.label3.ForeColor = System.Drawing.SystemColors.MenuText;
        this.label3.Location = new System.Drawing.Point(16, 21);
        this.label3.Name = "label3";
        this.label3.Size = new System.Drawing.Size(57, 13);
        this.label3.TabIndex = 6;
        this.label3.Text = "DAQ Name";
        // 
        // cmb_DataPoint
        // 
        this.cmb_DataPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmb_DataPoint.FormattingEnabled = true;
        this.cmb_DataPoint.Location = new System.Drawing.Point(88, 18);
        this.cmb_DataPoint.Name = "cmb_DataPoint";
        this.cmb_DataPoint.Size = new System.Drawing.Size(277, 21);
        this.cmb_DataPoint.TabIndex = 0;
        // 
        // grp_Categories
        // 
        this.grp_Categories.BackColor = System.Drawing.SystemColors.Control;
        this.grp_Categories.Controls.Add(this.lnk_StrokeColor);
        this.grp_Categories.Controls.Add(this.txt_Comment);
        this.grp_Categories.Controls.Add(this.lbl_Color);
        this.grp_Categories.Controls.Add(this.lbl_Comment);
        this.grp_Categories.ForeColor = System.Drawing.SystemColors.MenuText;
        this.grp_Categories.Location = new System.Drawing.Point(12, 71);
        this.grp_Categories.Name = "grp_Categories";
        this.grp_Categories.Size = new System.Drawing.Size(377, 84);
        this.grp_Categories.TabIndex = 6;
        this.grp_Categories.TabStop = false;
        this.grp_Categories.Text = "Line Color";
        // 
        // txt_Comment
        // 
        this.txt_Comment.Location = new System.Drawing.Point(88, 25);
        this.txt_Comment.Name = "txt_Comment";
        this.txt_Comment.Size = new System.Drawing.Size(118, 20);
        this.txt_Comment.TabIndex = 7;
        this.txt_Comment.Text = "SliderPull";
        // 
        // lbl_Color
        // 
        this.lbl_Color.AutoSize = true;
        this.lbl_Color.ForeColor = System.Drawing.SystemColors.MenuText;
        this.lbl_Color.Location = new System.Drawing.Point(15, 54);
        this.lbl_Color.Name = "lbl_Color";
        this.lbl_Color.Size = new System.Drawing.Size(31, 13);
        this.lbl_Color.TabIndex = 6;
        this.lbl_Color.Text = "Color";
        // 
        // lbl_Comment
        // 
        this.lbl_Comment.AutoSize = true;
        this.lbl_Comment.ForeColor = System.Drawing.SystemColors.MenuText;
        this.lbl_Comment.Location = new System.Drawing.Point(15, 27);
        this.lbl_Comment.Name = "lbl_Comment";
        this.lbl_Comment.Size = new System.Drawing.Size(63, 13);
        this.lbl_Comment.TabIndex = 5;
        this.lbl_Comment.Text = "Comment";
        // 
        // lnk_StrokeColor
        // 
        this.lnk_StrokeColor.ActiveLinkColor = System.Drawing.Color.White;
        this.lnk_StrokeColor.AutoSize = true;
        this.lnk_StrokeColor.BackColor = System.Drawing.Color.Black;
        this.lnk_StrokeColor.LinkColor = System.Drawing.Color.White;
        this.lnk_StrokeColor.Location = new System.Drawing.Point(88, 56);
        this.lnk_StrokeColor.Name = "lnk_StrokeColor";
        this.lnk_StrokeColor.Size = new System.Drawing.Size(35, 13);
        this.lnk_StrokeColor.TabIndex = 8;
        this.lnk_StrokeColor.TabStop = true;
        this.lnk_StrokeColor.Text = "White";
        this.lnk_StrokeColor.VisitedLinkColor = System.Drawing.Color.White;
        this.lnk_StrokeColor.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnk_StrokeColor_LinkClicked);
        // 
        // dlg_Color
        // 
        this.dlg_Color.AnyColor = true;
        // 
        // uiSlider
        // 
        this.uiSlider.Controls.Add(this._RB_SliderFive);
        this.uiSlider.Controls.Add(this._RB_SliderFour);
        this.uiSlider.Controls.Add(this._RB_SliderThree);
        this.uiSlider.Controls.Add(this.label1);
        this.uiSlider.Controls.Add(this._RB_SliderTwo);
        this.uiSlider.Controls.Add(this._RB_SliderOne);
        this.uiSlider.Location = new System.Drawing.Point(12, 167);
        this.uiSlider.Name = "uiSlider";
        this.uiSlider.Size = new System.Drawing.Size(377, 51);
        this.uiSlider.TabIndex = 14;
        this.uiSlider.TabStop = false;
        this.uiSlider.Text = "MBED Slider";
        // 
        // _RB_SliderOne
        // 
        this._RB_SliderOne.AutoSize = true;
        this._RB_SliderOne.Checked = true;
        this._RB_SliderOne.Location = new System.Drawing.Point(52, 19);
        this._RB_SliderOne.Name = "_RB_SliderOne";
        this._RB_SliderOne.Size = new System.Drawing.Size(52, 17);
        this._RB_SliderOne.TabIndex = 7;
        this._RB_SliderOne.TabStop = true;
        this._RB_SliderOne.Text = "Slider1";
        this._RB_SliderOne.UseVisualStyleBackColor = true;
        // 
        // _RB_SliderTwo
        // 
        this._RB_SliderTwo.AutoSize = true;
        this._RB_SliderTwo.Location = new System.Drawing.Point(119, 19);
        this._RB_SliderTwo.Name = "_RB_SliderTwo";
        this._RB_SliderTwo.Size = new System.Drawing.Size(45, 17);
        this._RB_SliderTwo.TabIndex = 8;
        this._RB_SliderTwo.Text = "Slider2";
        this._RB_SliderTwo.UseVisualStyleBackColor = true;
        // 
        // label1
        // 
        this.label1.AutoSize = true;
        this.label1.Location = new System.Drawing.Point(15, 21);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(31, 13);
        this.label1.TabIndex = 9;
        this.label1.Text = "Color";
        // 
        // _RB_SliderThree
        // 
        this._RB_SliderThree.AutoSize = true;
        this._RB_SliderThree.Location = new System.Drawing.Point(248, 19);
        this._RB_SliderThree.Name = "_RB_SliderThree";
        this._RB_SliderThree.Size = new System.Drawing.Size(46, 17);
        this._RB_SliderThree.TabIndex = 11;
        this._RB_SliderThree.Text = "Slider3";
        this._RB_SliderThree.UseVisualStyleBackColor = true;
        // 
        // _RB_SliderFive
        // 
        this._RB_SliderFive.AutoSize = true;
        this._RB_SliderFive.Location = new System.Drawing.Point(179, 19);
        this._RB_SliderFive.Name = "_RB_SliderFive";
        this._RB_SliderFive.Size = new System.Drawing.Size(54, 17);
        this._RB_SliderFive.TabIndex = 13;
        this._RB_SliderFive.Text = "Slider5";
        this._RB_SliderFive.UseVisualStyleBackColor = true;
        // 
        // _RB_SliderFour
        // 
        this._RB_SliderFour.AutoSize = true;
        this._RB_SliderFour.Location = new System.Drawing.Point(309, 19);
        this._RB_SliderFour.Name = "_RB_SliderFour";
        this._RB_SliderFour.Size = new System.Drawing.Size(56, 17);
        this._RB_SliderFour.TabIndex = 12;
        this._RB_SliderFour.Text = "Slider4";
        this._RB_SliderFour.UseVisualStyleBackColor = true;
        // 
        // uiSubMuscleGroup
        // 
        this.uiSubMuscleGroup.Controls.Add(this._RB_SubGroupMuscleTwo);
        this.uiSubMuscleGroup.Controls.Add(this._RB_SubGroupMuscleOne);
        this.uiSubMuscleGroup.Location = new System.Drawing.Point(16, 231);
        this.uiSubMuscleGroup.Name = "uiSubMuscleGroup";
        this.uiSubMuscleGroup.Size = new System.Drawing.Size(372, 55);
        this.uiSubMuscleGroup.TabIndex = 15;
        this.uiSubMuscleGroup.TabStop = false;
        this.uiSubMuscleGroup.Text = "SubMuscleGroup";
        // 
        // _RB_SubGroupMuscleTwo
        // 
        this._RB_SubGroupMuscleTwo.AutoSize = true;
        this._RB_SubGroupMuscleTwo.Location = new System.Drawing.Point(194, 24);
        this._RB_SubGroupMuscleTwo.Name = "_RB_SubGroupMuscleTwo";
        this._RB_SubGroupMuscleTwo.Size = new System.Drawing.Size(159, 17);
        this._RB_SubGroupMuscleTwo.TabIndex = 9;
        this._RB_SubGroupMuscleTwo.Text = "SubGroup MuscleLocation Two";
        this._RB_SubGroupMuscleTwo.UseVisualStyleBackColor = true;
        // 
        // _RB_SubGroupMuscleOne
        // 
        this._RB_SubGroupMuscleOne.AutoSize = true;
        this._RB_SubGroupMuscleOne.Checked = true;
        this._RB_SubGroupMuscleOne.Location = new System.Drawing.Point(11, 24);
        this._RB_SubGroupMuscleOne.Name = "_RB_SubGroupMuscleOne";
        this._RB_SubGroupMuscleOne.Size = new System.Drawing.Size(158, 17);
        this._RB_SubGroupMuscleOne.TabIndex = 8;
        this._RB_SubGroupMuscleOne.TabStop = true;
        this._RB_SubGroupMuscleOne.Text = "SubGroup MuscleLocation One";
        this._RB_SubGroupMuscleOne.UseVisualStyleBackColor = true;
        // 
        // SettingsForm
        // 
        this.AcceptButton = this.but_Ok;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.but_Cancel;
        this.ClientSize = new System.Drawing.Size(402, 340);
        this.ControlBox = false;
        this.Controls.Add(this.uiSubMuscleGroup);
        this.Controls.Add(this.uiSlider);
        this.Controls.Add(this.grp_Categories);
        this.Controls.Add(this.grp_DataPoint);
        this.Controls.Add(this.but_Cancel);
        this.Controls.Add(this.but_Ok);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "MBEDp";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "MBED DAQ Slider Preference";
        this.TopMost = true;
        this.Load += new System.EventHandler(this.MBEDp_Load);
        this.grp_DataPoint.ResumeLayout(false);
        this.grp_DataPoint.PerformLayout();
        this.grp_Categories.ResumeLayout(false);
        this.grp_Categories.PerformLayout();
        this.uiSlider.ResumeLayout(false);
        this.uiSlider.PerformLayout();
        this.uiSubMuscleGroup.ResumeLayout(false);
        this.uiSubMuscleGroup.PerformLayout();
        this.ResumeLayout(false);

    }
    /// <summary>
    /// Items.Clear runs before DataSource is bound, and after binding the combo shows whatever list
    /// Switches.getAllSliderDataPoints returns.
    /// </summary>
    private void loadDataPointListInComboBox()
    {
        cmb_DataPoint.Items.Clear();
        cmb_DataPoint.DataSource = Switches.getAllSliderDataPoints();
    }

    /// <summary>
    /// Each value is written under its own key. The color is stored as its signed ARGB integer
    /// text, so opaque white is saved as "-1". Only the checked radio of each group produces a Mode
    /// or SubMuscleGroup entry.
    /// </summary>
    private void saveSliderSetting()
    {
        IniFiles.WriteInstrumentIni("MBED-Slider-Status", "DataPoint", cmb_DataPoint.Text);
        IniFiles.WriteInstrumentIni("MBED-Slider-Status",
                                    "DataPointsComment",
                                    txt_Comment.Text);
        IniFiles.WriteInstrumentIni("MBED-Slider-Status",
                                         "DataPointsColor",
                                         lnk_StrokeColor.LinkColor.ToArgb().ToString());


        if (_RB_SliderOne.Checked == true)
        {
            IniFiles.WriteInstrumentIni("MBED-Slider-Status", "Mode", "Slider1");
        }
        else if (_RB_SliderTwo.Checked == true)
        {
            IniFiles.WriteInstrumentIni("MBED-Slider-Status", "Mode", "Slider2");
        }
        else if (_RB_SliderThree.Checked == true)
        {
            IniFiles.WriteInstrumentIni("MBED-Slider-Status", "Mode", "Slider3");
        }
        else if (_RB_SliderFour.Checked == true)
        {
            IniFiles.WriteInstrumentIni("MBED-Slider-Status", "Mode", "Slider4");
        }
        else if (_RB_SliderFive.Checked == true)
        {
            IniFiles.WriteInstrumentIni("MBED-Slider-Status", "Mode", "Slider5");
        }

        if(_RB_SubGroupMuscleOne.Checked)
        {
            IniFiles.WriteInstrumentIni("MBED-Slider-Status", "SubMuscleGroup", "SubgroupMuscleLocationOne");
        }
        else if (_RB_SubGroupMuscleTwo.Checked)
        {
            IniFiles.WriteInstrumentIni("MBED-Slider-Status", "SubMuscleGroup", "SubgroupMuscleLocationTwo");
        }
    }

    /// <summary>
    /// This must run after loadDataPointListInComboBox, because the saved data point is looked up
    /// in the filled Items. If the name is absent, IndexOf gives -1 and the selection is cleared.
    /// </summary>
    private void setSliderInitialConfiguration()
    {
        if (IniFiles.ReadInstrumentIni("MBED-Slider-Status", "DataPoint") != null)
        {
                cmb_DataPoint.SelectedIndex = cmb_DataPoint.Items.IndexOf(IniFiles.ReadInstrumentIni("MBED-Slider-Status", "DataPoint"));
        }

        if (IniFiles.ReadInstrumentIni("MBED-Slider-Status", "DataPointsComment") != null)
        {
            txt_Comment.Text = IniFiles.ReadInstrumentIni("MBED-Slider-Status", "DataPointsComment");
        }
        else
        {
            // With no stored comment the box shows "DataPointsComment", which replaces the
            // designer text "SliderPull".
            txt_Comment.Text = "DataPointsComment";
        }

        if (IniFiles.ReadInstrumentIni("MBED-Slider-Status", "DataPointsColor") != null)
        {
            setLineColor(lnk_StrokeColor, IniFiles.ReadInstrumentIni("MBED-Slider-Status", "DataPointsColor"));
        }

        // An unrecognised Mode or SubMuscleGroup string leaves the designer defaults (Slider1 and
        // location one) checked. Checking one radio unchecks the others in its group box.
        if (IniFiles.ReadInstrumentIni("MBED-Slider-Status", "Mode") != null)
        {
            string strModeValue = IniFiles.ReadInstrumentIni("MBED-Slider-Status", "Mode");

            if (strModeValue == "Slider1")
            {
                _RB_SliderOne.Checked = true;
            }
            else if (strModeValue == "Slider2")
            {
                _RB_SliderTwo.Checked = true;
            }
            else if (strModeValue == "Slider3")
            {
                _RB_SliderThree.Checked = true;
            }
            else if (strModeValue == "Slider4")
            {
                _RB_SliderFour.Checked = true;
            }
            else if (strModeValue == "Slider5")
            {
                _RB_SliderFive.Checked = true;
            }
        }

        if (IniFiles.ReadInstrumentIni("MBED-Slider-Status", "SubMuscleGroup") != null)
        {
            string strSubMuscleGroupValue = IniFiles.ReadInstrumentIni("MBED-Slider-Status", "SubMuscleGroup");

            if (strSubMuscleGroupValue == "SubgroupMuscleLocationOne")
            {
                _RB_SubGroupMuscleOne.Checked = true;
            }
            else if (strSubMuscleGroupValue == "SubgroupMuscleLocationTwo")
            {
                _RB_SubGroupMuscleTwo.Checked = true;
            }
        }
    }

    /// <summary>
    /// Settings are written before Close, so the INI file holds the values that were on screen when
    /// the form closes.
    /// </summary>
    private void but_ok_Click(object sender, System.EventArgs e)
    {            
        saveSliderSetting();
        this.Close();
    }

    /// <summary>
    /// Closes without writing, which leaves the INI section as it was.
    /// </summary>
    private void but_cancel_Click(object sender, System.EventArgs e)
    {
        this.Close();
    }

    private void MBEDp_Load(object sender, System.EventArgs e)
    {
        loadDataPointListInComboBox();
        setSliderInitialConfiguration();            
    }

    /// <summary>
    /// Parses the stored ARGB integer and paints all three link states in that color. A color
    /// rebuilt by FromArgb has a hex Name, so a stored "-1" is shown as "ffffffff...".
    /// </summary>
    private void setLineColor(LinkLabel lnk, string strColor)
    {
        Color selectedColor = Color.FromArgb (int.Parse(strColor));
        lnk.Text = string.Format("{0}...", selectedColor.Name);
        lnk.VisitedLinkColor = selectedColor;
        lnk.ActiveLinkColor = selectedColor;
        lnk.LinkColor = selectedColor;
    }
    /// <summary>
    /// Seeds the dialog with the link's current color. Only on OK is the link updated, the same way
    /// setLineColor does it, so cancelling the dialog keeps the previous color.
    /// </summary>
    private void lnk_StrokeColor_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        dlg_Color.Color = ((LinkLabel)sender).ActiveLinkColor;
        dlg_Color.FullOpen = true;           
        dlg_Color.AllowFullOpen = true;
        dlg_Color.AnyColor = true;
        dlg_Color.SolidColorOnly = false;            
        if (dlg_Color.ShowDialog() == DialogResult.OK)
        {
            Color selectedColor = dlg_Color.Color;
            ((LinkLabel)sender).Text = string.Format("{0}...", selectedColor.Name);
            ((LinkLabel)sender).VisitedLinkColor = selectedColor;
            ((LinkLabel)sender).ActiveLinkColor = selectedColor;
            ((LinkLabel)sender).LinkColor = selectedColor;
        }
    }
}
