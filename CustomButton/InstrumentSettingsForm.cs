/*
 * Edits one component's settings in a fixed-border dialog and saves them through IniFiles under
 * the "PropertyControl" section. On load, SearchColors fills the color list from CustomData, and
 * then read_INI_data copies the stored values into the controls, using defaults for keys that come
 * back null. While the dialog is open, the controls themselves hold all the state. OK runs
 * save_INI_data, which writes each value back as a string, and Cancel closes without writing
 * anything. The color picker, font dialog and file browser only change control properties that
 * save_INI_data later reads.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using MemoryMap;
using Utility;


/// <summary>
/// μComponent Stator Component Maker Form Class
/// </summary>
public sealed class InstrumentSettingsForm : System.Windows.Forms.Form
{
	#region μComponent Maker Code

	private System.ComponentModel.IContainer components;
	private Button btn_OK;
	private Button btn_Cancel;
	private GroupBox groupBox3;
	/// <summary>
	/// Holds more than the label text: its Font is the font that gets saved and restored, so
	/// FontButtonClick and read_INI_data both write to it.
	/// </summary>
	private TextBox textBoxLabel;
	private Label label3;
	private Label label4;
	/// <summary>
	/// Its LinkColor is the label color that save_INI_data persists, so every path that picks a
	/// color must set LinkColor along with the other two link colors.
	/// </summary>
	private LinkLabel colorLabellink;
	private ColorDialog colorDialog1;
	private GroupBox groupBox4;
	private Button btnBrowse;
	private TextBox textBoxImage;
	private Label label2;
	private GroupBox groupBox2;
	private CheckBox chBoxCredit;
	private RadioButton rBtnStatorNone;
	private CheckBox cBoxSetLabel;
	private RadioButton rBtnStatorCenter;
	private RadioButton rBtnStatorBot;
	private RadioButton rBtnStatorRight;
	private GroupBox groupBox7;
	private RadioButton rBtnLabelNone;
	private RadioButton rBtnLabelCenter;
	private RadioButton rBtnLabelBot;
	private Label label1;
	private RadioButton rBtnLabelRight;
	private RadioButton rBtnLabelLeft;
	private GroupBox groupBoxTextPosition;
	private TextBox textBoxHelp;
	private Label label7;
	/// <summary>
	/// Saved and read under the key returned by ConfigStrings.cd, not under a literal key like the
	/// other fields.
	/// </summary>
	private TextBox textBoxFilePath;
	private Label label6;
	private GroupBox groupBox8;
	private Label label8;
	/// <summary>
	/// Its SelectedIndex, not its text, is saved under "Name", so stored values only make sense
	/// against the 60-item order that SearchColors builds.
	/// </summary>
	private ComboBox ColorMappings;
	private Button fontButton;
	private FontDialog fontDialog;


	public InstrumentSettingsForm()
	{
		InitializeComponent();
	}

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		// components is disposed only when it is non-null and disposal comes from Dispose rather
		// than a finalizer, then the base form disposes its controls.
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Writes every control value as a string under "PropertyControl" and is called only from the
	/// OK handler, so nothing persists unless the user accepts.
	/// </summary>
	private void save_INI_data()
	{
		IniFiles.WriteInstrumentIni("PropertyControl", "Name", ColorMappings.SelectedIndex.ToString());
		IniFiles.WriteInstrumentIni("PropertyControl", ConfigStrings.cd(-1566662944), textBoxFilePath.Text);
		IniFiles.WriteInstrumentIni("PropertyControl", "HelpText", textBoxHelp.Text);
		IniFiles.WriteInstrumentIni("PropertyControl", "LabelText", textBoxLabel.Text);
		// ToArgb packs alpha and RGB into one signed int, for example opaque red becomes -65536,
		// which colorLabellink_set later turns back into a color with int.Parse.
		IniFiles.WriteInstrumentIni("PropertyControl", "LabelColor", colorLabellink.LinkColor.ToArgb().ToString());
		// Only the family name, size, bold and italic of the label font are stored, so any other
		// style chosen in the font dialog is lost on the next load.
		IniFiles.WriteInstrumentIni("PropertyControl", "LabelFont", textBoxLabel.Font.Name);
		IniFiles.WriteInstrumentIni("PropertyControl", "FontSize", textBoxLabel.Font.Size.ToString());
		IniFiles.WriteInstrumentIni("PropertyControl", "FontBold", textBoxLabel.Font.Bold.ToString());
		IniFiles.WriteInstrumentIni("PropertyControl", "FontItalic", textBoxLabel.Font.Italic.ToString());
		IniFiles.WriteInstrumentIni("PropertyControl", "BackGroundImagePath", textBoxImage.Text);

		// If no radio button in the group is checked, no LabelPosition is written and the value
		// already in the file stays unchanged.
		if(rBtnLabelLeft.Checked)
			IniFiles.WriteInstrumentIni("PropertyControl", "LabelPosition", "Left");
		else if(rBtnLabelBot.Checked)
			IniFiles.WriteInstrumentIni("PropertyControl", "LabelPosition", "Bot");
		else if(rBtnLabelRight.Checked)
			IniFiles.WriteInstrumentIni("PropertyControl", "LabelPosition", "Right");
		else if(rBtnLabelCenter.Checked)
			IniFiles.WriteInstrumentIni("PropertyControl", "LabelPosition", "Center");
		else if(rBtnLabelNone.Checked)
			IniFiles.WriteInstrumentIni("PropertyControl", "LabelPosition", "None");

		// The stator group has no Left option, so only these four values are ever written for
		// PositionStator.
		if(rBtnStatorBot.Checked)
			IniFiles.WriteInstrumentIni("PropertyControl", "PositionStator", "Bot");
		else if(rBtnStatorRight.Checked)
			IniFiles.WriteInstrumentIni("PropertyControl", "PositionStator", "Right");
		else if(rBtnStatorCenter.Checked)
			IniFiles.WriteInstrumentIni("PropertyControl", "PositionStator", "Center");
		else if(rBtnStatorNone.Checked)
			IniFiles.WriteInstrumentIni("PropertyControl", "PositionStator", "None");

		IniFiles.WriteInstrumentIni("PropertyControl","SetLabel", cBoxSetLabel.Checked.ToString());
		IniFiles.WriteInstrumentIni("PropertyControl","Credit", chBoxCredit.Checked.ToString());
	}

	/// <summary>
	/// Restores controls from the file and must run after SearchColors, because setting
	/// SelectedIndex needs the combo box items to exist; each key is read again for its value after
	/// its null check.
	/// </summary>
	private void read_INI_data()
	{
		// A missing key gives index 0 ("Color 1"); a stored "4" selects "Color 5", and a
		// non-numeric value makes Convert.ToInt32 throw.
		if (IniFiles.ReadInstrumentIni("PropertyControl", "Name") != null)
			ColorMappings.SelectedIndex = Convert.ToInt32(IniFiles.ReadInstrumentIni("PropertyControl", "Name"));
		else
			ColorMappings.SelectedIndex = 0;

		// When the key is absent, the designer's default text is put back.
		if (IniFiles.ReadInstrumentIni("PropertyControl", ConfigStrings.cd(-1566662944)) != null)
			textBoxFilePath.Text = IniFiles.ReadInstrumentIni("PropertyControl", ConfigStrings.cd(-1566662944));
		else
			textBoxFilePath.Text = "Color 1   = ";

		if (IniFiles.ReadInstrumentIni("PropertyControl", "HelpText") != null)
			textBoxHelp.Text = IniFiles.ReadInstrumentIni("PropertyControl", "HelpText");
		else
			textBoxHelp.Text = string.Empty;

		if (IniFiles.ReadInstrumentIni("PropertyControl", "LabelText") != null)
			textBoxLabel.Text = IniFiles.ReadInstrumentIni("PropertyControl", "LabelText");
		else
			textBoxLabel.Text = string.Empty;

		// The font is rebuilt only when a family name is stored; size, bold and italic are read
		// without their own null checks.
		if( IniFiles.ReadInstrumentIni("PropertyControl", "LabelFont") != null)
		{
			string fontString = IniFiles.ReadInstrumentIni("PropertyControl", "LabelFont");
			float  fontSize   = (float)Convert.ToDouble(IniFiles.ReadInstrumentIni("PropertyControl", "FontSize"));

			Font _fnt = new Font(fontString, fontSize);

			// Both flags true gives Bold|Italic and only one gives that style; the plain font
			// built first is disposed before each replacement, and it is kept when neither flag is
			// set.
			if( Convert.ToBoolean(IniFiles.ReadInstrumentIni("PropertyControl","FontBold")) == true &&
				Convert.ToBoolean(IniFiles.ReadInstrumentIni("PropertyControl","FontItalic")) == true )
			{
				_fnt.Dispose();
				_fnt = new Font(fontString, fontSize, FontStyle.Bold | FontStyle.Italic);
			}
			else if(Convert.ToBoolean(IniFiles.ReadInstrumentIni("PropertyControl","FontBold")) == true)
			{
				_fnt.Dispose();
				_fnt = new Font(fontString, fontSize, FontStyle.Bold);
			}
			else if(Convert.ToBoolean(IniFiles.ReadInstrumentIni("PropertyControl","FontItalic")) == true)
			{
				_fnt.Dispose();
				_fnt = new Font(fontString, fontSize, FontStyle.Italic);
			}

			textBoxLabel.Font = _fnt;
		}
		else
		{
			// With no stored font, the label box takes label4's font instead of keeping whatever
			// font it had before.
			textBoxLabel.Font = label4.Font;
		}


		// Absent color or image keys leave the designer values in place rather than resetting
		// them.
		if(IniFiles.ReadInstrumentIni("PropertyControl", "LabelColor") != null)
			colorLabellink_set(colorLabellink, IniFiles.ReadInstrumentIni("PropertyControl", "LabelColor"));

		if(IniFiles.ReadInstrumentIni("PropertyControl", "BackGroundImagePath") != null)
			textBoxImage.Text = IniFiles.ReadInstrumentIni("PropertyControl", "BackGroundImagePath");

		// An unrecognised stored value matches no case, so the designer's checked button stays
		// selected (Left here, Right for the stator group).
		if(IniFiles.ReadInstrumentIni("PropertyControl", "LabelPosition") != null)
		{
			switch(IniFiles.ReadInstrumentIni("PropertyControl", "LabelPosition"))
			{
				case "Left":   rBtnLabelLeft.Checked   = true; break;
				case "Bot":    rBtnLabelBot.Checked    = true; break;
				case "Right":  rBtnLabelRight.Checked  = true; break;
				case "Center": rBtnLabelCenter.Checked = true; break;
				case "None":   rBtnLabelNone.Checked   = true; break;
			}
		}

		if(IniFiles.ReadInstrumentIni("PropertyControl", "PositionStator") != null)
		{
			switch(IniFiles.ReadInstrumentIni("PropertyControl", "PositionStator"))
			{
				case "Bot":    rBtnStatorBot.Checked    = true; break;
				case "Right":  rBtnStatorRight.Checked  = true; break;
				case "Center": rBtnStatorCenter.Checked = true; break;
				case "None":   rBtnStatorNone.Checked   = true; break;
			}
		}

		// Absent flags clear the check boxes, so defaults do not depend on what the designer set.
		if(IniFiles.ReadInstrumentIni("PropertyControl", "SetLabel") != null)
			cBoxSetLabel.Checked = Convert.ToBoolean(IniFiles.ReadInstrumentIni("PropertyControl","SetLabel"));
		else
			cBoxSetLabel.Checked = false;

		if(IniFiles.ReadInstrumentIni("PropertyControl", "Credit") != null)
			chBoxCredit.Checked = Convert.ToBoolean(IniFiles.ReadInstrumentIni("PropertyControl","Credit"));
		else
			chBoxCredit.Checked = false;
	}

	/// <summary>
	/// Saves before closing so the values are read while the controls still exist.
	/// </summary>
	void btn_OK_Handle(object sender, System.EventArgs e)
	{
		save_INI_data();
		Close();
	}

	/// <summary>
	/// Closes without saving; the edits lived only in the controls, so the file keeps its previous
	/// values.
	/// </summary>
	void btn_Cancel_Handle(object sender, System.EventArgs e)
	{
		Close();
	}

	/// <summary>
	/// The order matters: SearchColors fills and resets the color list, then read_INI_data
	/// overrides the selection and other fields with stored values.
	/// </summary>
	void Form_Load(object sender, System.EventArgs e)
	{
		SearchColors();
		read_INI_data();
	}

	/// <summary>
	/// Applies a color saved as a decimal ARGB string to all three link colors, so the label looks
	/// the same whether or not it has been clicked and LinkColor saves the same value again.
	/// </summary>
	void colorLabellink_set(LinkLabel linkLabel, string _color)
{
		// int.Parse throws on a non-numeric string; for "-65536", Color.FromArgb gives a color
		// with no known name, so Name shows its hex form "ffff0000".
		System.Drawing.Color qc = System.Drawing.Color.FromArgb(int.Parse(_color));
		linkLabel.Text = string.Format("Color: [{0}]", qc.Name);
		linkLabel.VisitedLinkColor = qc;
		linkLabel.ActiveLinkColor = qc;
		linkLabel.LinkColor = qc;
	}

	/// <summary>
	/// Opens the color dialog starting from the label's current color and, only on OK, updates the
	/// text and all three link colors the same way colorLabellink_set does.
	/// </summary>
	void colorLabellinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
	{
		colorDialog1.Color = ((LinkLabel)sender).ActiveLinkColor;
		colorDialog1.FullOpen = true;
		colorDialog1.AllowFullOpen = true;
		colorDialog1.AnyColor = true;
		colorDialog1.SolidColorOnly = false;

		// Show the color dialog and see if user pressed ok.
		if (colorDialog1.ShowDialog() == DialogResult.OK)
		{
			// Set the new color value.
			System.Drawing.Color _qc = colorDialog1.Color;
			((LinkLabel)sender).Text = string.Format("Color: [{0}]", _qc.Name);
			((LinkLabel)sender).VisitedLinkColor = _qc ;
			((LinkLabel)sender).ActiveLinkColor  = _qc;
			((LinkLabel)sender).LinkColor = _qc;
		}
	}

	/// <summary>
	/// Lets the user pick a background image path; the dialog is created for each click and
	/// disposed afterwards.
	/// </summary>
	void BrowseButtonClick(object sender, System.EventArgs e)
	{
		OpenFileDialog _browser = new OpenFileDialog( );

		_browser.Title = "Locate the backGround image for Stator Component:";
		_browser.Filter = "JPeg files (*.jpg)|*.jpg|GIF files (*.gif)|*.gif|All files (*.*|*.*";
		_browser.FilterIndex = 0 ;

		// On Cancel the existing path in textBoxImage is left as it was.
		if(_browser.ShowDialog() == DialogResult.OK)
		{
			this.textBoxImage.Text = _browser.FileName;
		}
		_browser.Dispose();
	}
	
	/// <summary>
	/// Seeds the dialog with the current label font so that canceling or confirming without changes
	/// keeps the same font.
	/// </summary>
	void FontButtonClick(object sender, EventArgs e)
	{
		fontDialog.Font = textBoxLabel.Font;
		if( fontDialog.ShowDialog() == DialogResult.OK )
		{
			textBoxLabel.Font = fontDialog.Font;
		}
	}
	
	
	/// <summary>
	/// Rebuilds the color list with 60 entries, whose positions 0–59 are the indices that "Name"
	/// stores.
	/// </summary>
	void SearchColors()
	{
		// These three calls come before any CustomData.data field is read.
		CustomData.openOrCreate();
		CustomData.initialize();
		CustomData.read();
		ColorMappings.Items.Clear();
		// Each entry's label is a fixed "Color n" prefix followed by the matching NameN value from
		// CustomData.data and a trailing space.
		ColorMappings.Items.Add("Color 1    = "+CustomData.data.Name1+" ");
		ColorMappings.Items.Add("Color 2    = "+CustomData.data.Name2+" ");
		ColorMappings.Items.Add("Color 3    = "+CustomData.data.Name3+" ");
		ColorMappings.Items.Add("Color 4    = "+CustomData.data.Name4+" ");
		ColorMappings.Items.Add("Color 5    = "+CustomData.data.Name5+" ");
		
		ColorMappings.Items.Add("Color 6    = "+CustomData.data.Name6+" ");
		ColorMappings.Items.Add("Color 7    = "+CustomData.data.Name7+" ");
		ColorMappings.Items.Add("Color 8    = "+CustomData.data.Name8+" ");
		ColorMappings.Items.Add("Color 9    = "+CustomData.data.Name9+" ");
		ColorMappings.Items.Add("Color 10   = "+CustomData.data.Name10+" ");
		
		ColorMappings.Items.Add("Color 11   = "+CustomData.data.Name11+" ");
		ColorMappings.Items.Add("Color 12   = "+CustomData.data.Name12+" ");
		ColorMappings.Items.Add("Color 13   = "+CustomData.data.Name13+" ");
		ColorMappings.Items.Add("Color 14   = "+CustomData.data.Name14+" ");
		ColorMappings.Items.Add("Color 15   = "+CustomData.data.Name15+" ");
		
		ColorMappings.Items.Add("Color 16   = "+CustomData.data.Name16+" ");
		ColorMappings.Items.Add("Color 17   = "+CustomData.data.Name17+" ");
		ColorMappings.Items.Add("Color 18   = "+CustomData.data.Name18+" ");
		ColorMappings.Items.Add("Color 19   = "+CustomData.data.Name19+" ");
		ColorMappings.Items.Add("Color 20   = "+CustomData.data.Name20+" ");
		
		ColorMappings.Items.Add("Color 21   = "+CustomData.data.Name21+" ");
		ColorMappings.Items.Add("Color 22   = "+CustomData.data.Name22+" ");
		ColorMappings.Items.Add("Color 23   = "+CustomData.data.Name23+" ");
		ColorMappings.Items.Add("Color 24   = "+CustomData.data.Name24+" ");
		ColorMappings.Items.Add("Color 25   = "+CustomData.data.Name25+" ");
		
		ColorMappings.Items.Add("Color 26   = "+CustomData.data.Name26+" ");
		ColorMappings.Items.Add("Color 27   = "+CustomData.data.Name27+" ");
		ColorMappings.Items.Add("Color 28   = "+CustomData.data.Name28+" ");
		ColorMappings.Items.Add("Color 29   = "+CustomData.data.Name29+" ");
		ColorMappings.Items.Add("Color 30   = "+CustomData.data.Name30+" ");
		
		ColorMappings.Items.Add("Color 31   = "+CustomData.data.Name31+" ");
		ColorMappings.Items.Add("Color 32   = "+CustomData.data.Name32+" ");
		ColorMappings.Items.Add("Color 33   = "+CustomData.data.Name33+" ");
		ColorMappings.Items.Add("Color 34   = "+CustomData.data.Name34+" ");
		ColorMappings.Items.Add("Color 35   = "+CustomData.data.Name35+" ");
		
		ColorMappings.Items.Add("Color 36   = "+CustomData.data.Name36+" ");
		ColorMappings.Items.Add("Color 37   = "+CustomData.data.Name37+" ");
		ColorMappings.Items.Add("Color 38   = "+CustomData.data.Name38+" ");
		ColorMappings.Items.Add("Color 39   = "+CustomData.data.Name39+" ");
		ColorMappings.Items.Add("Color 40   = "+CustomData.data.Name40+" ");
		
		ColorMappings.Items.Add("Color 41   = "+CustomData.data.Name41+" ");
		ColorMappings.Items.Add("Color 42   = "+CustomData.data.Name42+" ");
		ColorMappings.Items.Add("Color 43   = "+CustomData.data.Name43+" ");
		ColorMappings.Items.Add("Color 44   = "+CustomData.data.Name44+" ");
		ColorMappings.Items.Add("Color 45   = "+CustomData.data.Name45+" ");
		
		ColorMappings.Items.Add("Color 46   = "+CustomData.data.Name46+" ");
		ColorMappings.Items.Add("Color 47   = "+CustomData.data.Name47+" ");
		ColorMappings.Items.Add("Color 48   = "+CustomData.data.Name48+" ");
		ColorMappings.Items.Add("Color 49   = "+CustomData.data.Name49+" ");
		ColorMappings.Items.Add("Color 50   = "+CustomData.data.Name50+" ");
		
		ColorMappings.Items.Add("Color 51   = "+CustomData.data.Name51+" ");
		ColorMappings.Items.Add("Color 52   = "+CustomData.data.Name52+" ");
		ColorMappings.Items.Add("Color 53   = "+CustomData.data.Name53+" ");
		ColorMappings.Items.Add("Color 54   = "+CustomData.data.Name54+" ");
		ColorMappings.Items.Add("Color 55   = "+CustomData.data.Name55+" ");
		
		ColorMappings.Items.Add("Color 56   = "+CustomData.data.Name56+" ");
		ColorMappings.Items.Add("Color 57   = "+CustomData.data.Name57+" ");
		ColorMappings.Items.Add("Color 58   = "+CustomData.data.Name58+" ");
		ColorMappings.Items.Add("Color 59   = "+CustomData.data.Name59+" ");
		ColorMappings.Items.Add("Color 60   = "+CustomData.data.Name60+" ");

		// Resets the selection to the first entry; read_INI_data then replaces it with the stored
		// index when one exists.
		ColorMappings.SelectedIndex = 0;
	}

	#endregion

	#region Designer Code

	/// <summary>
	/// Besides building the layout, this attaches every handler, including Load to Form_Load, and
	/// sets OK and Cancel as the Accept and Cancel buttons so that Enter saves and closes and
	/// Escape closes without saving.
	/// </summary>
	private void InitializeComponent() {
        btn_OK = new Button();
        btn_Cancel = new Button();
        groupBox3 = new GroupBox();
        fontButton = new Button();
        colorLabellink = new LinkLabel();
        textBoxLabel = new TextBox();
        label3 = new Label();
        label4 = new Label();
        colorDialog1 = new ColorDialog();
        groupBox4 = new GroupBox();
        btnBrowse = new Button();
        textBoxImage = new TextBox();
        label2 = new Label();
        groupBox2 = new GroupBox();
        cBoxSetLabel = new CheckBox();
        chBoxCredit = new CheckBox();
        rBtnStatorNone = new RadioButton();
        rBtnStatorCenter = new RadioButton();
        rBtnStatorBot = new RadioButton();
        rBtnStatorRight = new RadioButton();
        groupBox7 = new GroupBox();
        rBtnLabelNone = new RadioButton();
        rBtnLabelCenter = new RadioButton();
        rBtnLabelBot = new RadioButton();
        label1 = new Label();
        rBtnLabelRight = new RadioButton();
        rBtnLabelLeft = new RadioButton();
        groupBoxTextPosition = new GroupBox();
        textBoxHelp = new TextBox();
        label7 = new Label();
        textBoxFilePath = new TextBox();
        label6 = new Label();
        groupBox8 = new GroupBox();
        label8 = new Label();
        ColorMappings = new ComboBox();
        fontDialog = new FontDialog();
        groupBox3.SuspendLayout();
        groupBox4.SuspendLayout();
        groupBox2.SuspendLayout();
        groupBox7.SuspendLayout();
        groupBoxTextPosition.SuspendLayout();
        groupBox8.SuspendLayout();
        SuspendLayout();
        // 
        // btn_OK
        // 
        btn_OK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
        btn_OK.ImageAlign = ContentAlignment.MiddleLeft;
        btn_OK.Location = new Point(12, 464);
        btn_OK.Name = "btn_OK";
        btn_OK.Size = new Size(79, 27);
        btn_OK.TabIndex = 0;
        btn_OK.Text = "OK";
        btn_OK.UseVisualStyleBackColor = true;
        btn_OK.Click += btn_OK_Handle;
        // 
        // btn_Cancel
        // 
        btn_Cancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
        btn_Cancel.DialogResult = DialogResult.Cancel;
        btn_Cancel.Location = new Point(309, 463);
        btn_Cancel.Name = "btn_Cancel";
        btn_Cancel.Size = new Size(81, 29);
        btn_Cancel.TabIndex = 1;
        btn_Cancel.Text = "Cancel";
        btn_Cancel.UseVisualStyleBackColor = true;
        btn_Cancel.Click += btn_Cancel_Handle;
        // 
        // groupBox3
        // 
        groupBox3.BackColor = SystemColors.Control;
        groupBox3.Controls.Add(fontButton);
        groupBox3.Controls.Add(colorLabellink);
        groupBox3.Controls.Add(textBoxLabel);
        groupBox3.Controls.Add(label3);
        groupBox3.Controls.Add(label4);
        groupBox3.ForeColor = SystemColors.MenuText;
        groupBox3.Location = new Point(12, 151);
        groupBox3.Name = "groupBox3";
        groupBox3.Size = new Size(377, 83);
        groupBox3.TabIndex = 6;
        groupBox3.TabStop = false;
        groupBox3.Text = "Stator Label ";
        // 
        // fontButton
        // 
        fontButton.Location = new Point(290, 25);
        fontButton.Name = "fontButton";
        fontButton.Size = new Size(75, 23);
        fontButton.TabIndex = 12;
        fontButton.Text = "Font...";
        fontButton.UseVisualStyleBackColor = true;
        fontButton.Click += FontButtonClick;
        // 
        // colorLabellink
        // 
        colorLabellink.ActiveLinkColor = Color.White;
        colorLabellink.AutoSize = true;
        colorLabellink.BackColor = Color.Black;
        colorLabellink.LinkColor = Color.White;
        colorLabellink.Location = new Point(88, 55);
        colorLabellink.Name = "colorLabellink";
        colorLabellink.Size = new Size(35, 13);
        colorLabellink.TabIndex = 8;
        colorLabellink.TabStop = true;
        colorLabellink.Text = "[link]";
        colorLabellink.VisitedLinkColor = Color.White;
        colorLabellink.LinkClicked += colorLabellinkClicked;
        // 
        // textBoxLabel
        // 
        textBoxLabel.Location = new Point(88, 25);
        textBoxLabel.Name = "textBoxLabel";
        textBoxLabel.Size = new Size(118, 20);
        textBoxLabel.TabIndex = 7;
        textBoxLabel.Text = "Todd Rundgren";
        // 
        // label3
        // 
        label3.AutoSize = true;
        label3.ForeColor = SystemColors.MenuText;
        label3.Location = new Point(15, 53);
        label3.Name = "label3";
        label3.Size = new Size(31, 13);
        label3.TabIndex = 6;
        label3.Text = "Color";
        // 
        // label4
        // 
        label4.AutoSize = true;
        label4.ForeColor = SystemColors.MenuText;
        label4.Location = new Point(15, 27);
        label4.Name = "label4";
        label4.Size = new Size(63, 13);
        label4.TabIndex = 5;
        label4.Text = "Text/Label";
        // 
        // colorDialog1
        // 
        colorDialog1.AnyColor = true;
        // 
        // groupBox4
        // 
        groupBox4.Controls.Add(btnBrowse);
        groupBox4.Controls.Add(textBoxImage);
        groupBox4.Controls.Add(label2);
        groupBox4.Location = new Point(13, 393);
        groupBox4.Name = "groupBox4";
        groupBox4.Size = new Size(377, 55);
        groupBox4.TabIndex = 13;
        groupBox4.TabStop = false;
        groupBox4.Text = "Picture for Back Ground";
        // 
        // btnBrowse
        // 
        btnBrowse.Location = new Point(337, 18);
        btnBrowse.Name = "btnBrowse";
        btnBrowse.Size = new Size(28, 28);
        btnBrowse.TabIndex = 9;
        btnBrowse.Text = "...";
        btnBrowse.UseVisualStyleBackColor = true;
        btnBrowse.Click += BrowseButtonClick;
        // 
        // textBoxImage
        // 
        textBoxImage.Location = new Point(88, 21);
        textBoxImage.Name = "textBoxImage";
        textBoxImage.Size = new Size(230, 20);
        textBoxImage.TabIndex = 8;
        // 
        // label2
        // 
        label2.AutoSize = true;
        label2.Location = new Point(12, 24);
        label2.Name = "label2";
        label2.Size = new Size(57, 13);
        label2.TabIndex = 0;
        label2.Text = "Image File";
        // 
        // groupBox2
        // 
        groupBox2.Controls.Add(cBoxSetLabel);
        groupBox2.Controls.Add(chBoxCredit);
        groupBox2.Controls.Add(rBtnStatorNone);
        groupBox2.Controls.Add(rBtnStatorCenter);
        groupBox2.Controls.Add(rBtnStatorBot);
        groupBox2.Controls.Add(rBtnStatorRight);
        groupBox2.Location = new Point(13, 325);
        groupBox2.Name = "groupBox2";
        groupBox2.Size = new Size(377, 55);
        groupBox2.TabIndex = 15;
        groupBox2.TabStop = false;
        // 
        // cBoxSetLabel
        // 
        cBoxSetLabel.AutoSize = true;
        cBoxSetLabel.Location = new Point(6, 0);
        cBoxSetLabel.Name = "cBoxSetLabel";
        cBoxSetLabel.Size = new Size(66, 17);
        cBoxSetLabel.TabIndex = 20;
        cBoxSetLabel.Text = "Set Label";
        cBoxSetLabel.UseVisualStyleBackColor = true;
        // 
        // chBoxCredit
        // 
        chBoxCredit.AutoSize = true;
        chBoxCredit.Location = new Point(12, 24);
        chBoxCredit.Name = "chBoxCredit";
        chBoxCredit.Size = new Size(49, 17);
        chBoxCredit.TabIndex = 21;
        chBoxCredit.Text = "Credit";
        chBoxCredit.UseVisualStyleBackColor = true;
        // 
        // rBtnStatorNone
        // 
        rBtnStatorNone.AutoSize = true;
        rBtnStatorNone.Location = new Point(152, 24);
        rBtnStatorNone.Name = "rBtnStatorNone";
        rBtnStatorNone.Size = new Size(54, 17);
        rBtnStatorNone.TabIndex = 19;
        rBtnStatorNone.Text = "None";
        rBtnStatorNone.UseVisualStyleBackColor = true;
        // 
        // rBtnStatorCenter
        // 
        rBtnStatorCenter.AutoSize = true;
        rBtnStatorCenter.Location = new Point(308, 24);
        rBtnStatorCenter.Name = "rBtnStatorCenter";
        rBtnStatorCenter.Size = new Size(56, 17);
        rBtnStatorCenter.TabIndex = 18;
        rBtnStatorCenter.Text = "Cntr.";
        rBtnStatorCenter.UseVisualStyleBackColor = true;
        // 
        // rBtnStatorBot
        // 
        rBtnStatorBot.AutoSize = true;
        rBtnStatorBot.Location = new Point(234, 24);
        rBtnStatorBot.Name = "rBtnStatorBot";
        rBtnStatorBot.Size = new Size(46, 17);
        rBtnStatorBot.TabIndex = 17;
        rBtnStatorBot.Text = "Bot.";
        rBtnStatorBot.UseVisualStyleBackColor = true;
        // 
        // rBtnStatorRight
        // 
        rBtnStatorRight.AutoSize = true;
        rBtnStatorRight.Checked = true;
        rBtnStatorRight.Location = new Point(79, 24);
        rBtnStatorRight.Name = "rBtnStatorRight";
        rBtnStatorRight.Size = new Size(45, 17);
        rBtnStatorRight.TabIndex = 15;
        rBtnStatorRight.TabStop = true;
        rBtnStatorRight.Text = "Right";
        rBtnStatorRight.UseVisualStyleBackColor = true;
        // 
        // groupBox7
        // 
        groupBox7.Controls.Add(rBtnLabelNone);
        groupBox7.Controls.Add(rBtnLabelCenter);
        groupBox7.Controls.Add(rBtnLabelBot);
        groupBox7.Controls.Add(label1);
        groupBox7.Controls.Add(rBtnLabelRight);
        groupBox7.Controls.Add(rBtnLabelLeft);
        groupBox7.Location = new Point(13, 248);
        groupBox7.Name = "groupBox7";
        groupBox7.Size = new Size(377, 60);
        groupBox7.TabIndex = 14;
        groupBox7.TabStop = false;
        groupBox7.Text = "Label Position";
        // 
        // rBtnLabelNone
        // 
        rBtnLabelNone.AutoSize = true;
        rBtnLabelNone.Location = new Point(196, 29);
        rBtnLabelNone.Name = "rBtnLabelNone";
        rBtnLabelNone.Size = new Size(54, 17);
        rBtnLabelNone.TabIndex = 13;
        rBtnLabelNone.Text = "None";
        rBtnLabelNone.UseVisualStyleBackColor = true;
        // 
        // rBtnLabelCenter
        // 
        rBtnLabelCenter.AutoSize = true;
        rBtnLabelCenter.Location = new Point(308, 29);
        rBtnLabelCenter.Name = "rBtnLabelCenter";
        rBtnLabelCenter.Size = new Size(56, 17);
        rBtnLabelCenter.TabIndex = 12;
        rBtnLabelCenter.Text = "Cntr.";
        rBtnLabelCenter.UseVisualStyleBackColor = true;
        // 
        // rBtnLabelBot
        // 
        rBtnLabelBot.AutoSize = true;
        rBtnLabelBot.Location = new Point(256, 29);
        rBtnLabelBot.Name = "rBtnLabelBot";
        rBtnLabelBot.Size = new Size(46, 17);
        rBtnLabelBot.TabIndex = 11;
        rBtnLabelBot.Text = "Bot.";
        rBtnLabelBot.UseVisualStyleBackColor = true;
        // 
        // label1
        // 
        label1.AutoSize = true;
        label1.Location = new Point(6, 31);
        label1.Name = "label1";
        label1.Size = new Size(66, 13);
        label1.TabIndex = 9;
        label1.Text = "Bar Position";
        // 
        // rBtnLabelRight
        // 
        rBtnLabelRight.AutoSize = true;
        rBtnLabelRight.Location = new Point(145, 29);
        rBtnLabelRight.Name = "rBtnLabelRight";
        rBtnLabelRight.Size = new Size(45, 17);
        rBtnLabelRight.TabIndex = 8;
        rBtnLabelRight.Text = "Right";
        rBtnLabelRight.UseVisualStyleBackColor = true;
        // 
        // rBtnLabelLeft
        // 
        rBtnLabelLeft.AutoSize = true;
        rBtnLabelLeft.Checked = true;
        rBtnLabelLeft.Location = new Point(87, 29);
        rBtnLabelLeft.Name = "rBtnLabelLeft";
        rBtnLabelLeft.Size = new Size(52, 17);
        rBtnLabelLeft.TabIndex = 7;
        rBtnLabelLeft.TabStop = true;
        rBtnLabelLeft.Text = "Left";
        rBtnLabelLeft.UseVisualStyleBackColor = true;
        // 
        // groupBoxTextPosition
        // 
        groupBoxTextPosition.Controls.Add(textBoxHelp);
        groupBoxTextPosition.Controls.Add(label7);
        groupBoxTextPosition.Controls.Add(textBoxFilePath);
        groupBoxTextPosition.Controls.Add(label6);
        groupBoxTextPosition.Location = new Point(12, 83);
        groupBoxTextPosition.Name = "groupBoxTextPosition";
        groupBoxTextPosition.Size = new Size(376, 57);
        groupBoxTextPosition.TabIndex = 17;
        groupBoxTextPosition.TabStop = false;
        groupBoxTextPosition.Text = "Stator Bar Position";
        // 
        // textBoxHelp
        // 
        textBoxHelp.Location = new Point(88, 23);
        textBoxHelp.Name = "textBoxHelp";
        textBoxHelp.Size = new Size(46, 20);
        textBoxHelp.TabIndex = 18;
        textBoxHelp.Text = "";
        textBoxHelp.TextAlign = HorizontalAlignment.Right;
        // 
        // label7
        // 
        label7.AutoSize = true;
        label7.ForeColor = SystemColors.MenuText;
        label7.Location = new Point(14, 26);
        label7.Name = "label7";
        label7.Size = new Size(57, 13);
        label7.TabIndex = 17;
        label7.Text = "Help Text";
        // 
        // textBoxFilePath
        // 
        textBoxFilePath.Location = new Point(217, 23);
        textBoxFilePath.Name = "textBoxFilePath";
        textBoxFilePath.Size = new Size(46, 20);
        textBoxFilePath.TabIndex = 16;
        textBoxFilePath.Text = "Color 1   = ";
        textBoxFilePath.TextAlign = HorizontalAlignment.Right;
        // 
        // label6
        // 
        label6.AutoSize = true;
        label6.ForeColor = SystemColors.MenuText;
        label6.Location = new Point(159, 26);
        label6.Name = "label6";
        label6.Size = new Size(53, 13);
        label6.TabIndex = 15;
        label6.Text = "File Output";
        // 
        // groupBox8
        // 
        groupBox8.Controls.Add(label8);
        groupBox8.Controls.Add(ColorMappings);
        groupBox8.Location = new Point(12, 12);
        groupBox8.Name = "groupBox8";
        groupBox8.Size = new Size(377, 61);
        groupBox8.TabIndex = 16;
        groupBox8.TabStop = false;
        groupBox8.Text = "Property Control";
        // 
        // label8
        // 
        label8.AutoSize = true;
        label8.ForeColor = SystemColors.MenuText;
        label8.Location = new Point(14, 26);
        label8.Name = "label8";
        label8.Size = new Size(57, 13);
        label8.TabIndex = 6;
        label8.Text = "Control Colors: ";
        // 
        // ColorMappings
        // 
        ColorMappings.AutoCompleteCustomSource.AddRange(new string[] { "Color 1   = ", "Color 2   = ", "Color 3   = ", "Color 4   = ", "Color 5   = ", "Color 6   = ", "Color 7   = ", "Color 8   = ", "Color 9   = ", "Color 10 = ", "Color 11 = ", "Color 12 = ", "Color 13 = ", "Color 14 = ", "Color 15 = ", "Color 16 = ", "Color 17 = ", "Color 18 = ", "Color 19 = ", "Color 20 = ", "Color 21 = ", "Color 22 = ", "Color 23 = ", "Color 24 = ", "Color 25 = ", "Color 26 = ", "Color 27 = ", "Color 28 = ", "Color 29 = ", "Color 30 = " });
        ColorMappings.DropDownStyle = ComboBoxStyle.DropDownList;
        ColorMappings.FormattingEnabled = true;
        ColorMappings.Location = new Point(88, 23);
        ColorMappings.Name = "ColorMappings";
        ColorMappings.Size = new Size(277, 21);
        ColorMappings.TabIndex = 0;
        // 
        // InstrumentSettingsForm
        // 
        AcceptButton = btn_OK;
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        CancelButton = btn_Cancel;
        ClientSize = new Size(402, 505);
        ControlBox = false;
        Controls.Add(groupBoxTextPosition);
        Controls.Add(groupBox8);
        Controls.Add(groupBox2);
        Controls.Add(groupBox7);
        Controls.Add(groupBox4);
        Controls.Add(groupBox3);
        Controls.Add(btn_Cancel);
        Controls.Add(btn_OK);
        FormBorderStyle = FormBorderStyle.FixedToolWindow;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "ButtonToggleCustomMaker";
        ShowIcon = false;
        ShowInTaskbar = false;
        SizeGripStyle = SizeGripStyle.Hide;
        StartPosition = FormStartPosition.CenterParent;
        Text = "Properties of μ-Component Stator";
        TopMost = true;
        Load += Form_Load;
        groupBox3.ResumeLayout(false);
        groupBox3.PerformLayout();
        groupBox4.ResumeLayout(false);
        groupBox4.PerformLayout();
        groupBox2.ResumeLayout(false);
        groupBox2.PerformLayout();
        groupBox7.ResumeLayout(false);
        groupBox7.PerformLayout();
        groupBoxTextPosition.ResumeLayout(false);
        groupBoxTextPosition.PerformLayout();
        groupBox8.ResumeLayout(false);
        groupBox8.PerformLayout();
        ResumeLayout(false);
    }
    #endregion
}
