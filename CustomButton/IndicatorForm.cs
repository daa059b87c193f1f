/*
 * Runs a small borderless, always-on-top button instrument that toggles a value between an on and
 * an off position, shows a lamp, and mirrors that value to shared memory and over UDP. The
 * constructor picks the ini path and the UDP endpoint from the command line. The Load handler then
 * looks up the widget's elements by name and reads the bezel, button options, window placement and
 * shared-memory setup, in that order, before it starts the poll timer. Clicks on the switch
 * elements toggle TheInstrument's value, which raises ValueChanged to send a UDP message, play the
 * sound and drive the lamp and flasher. The poll timer pulls the widget back in line with shared
 * memory unless a press is in progress, and zoom and placement are written back to the ini file on
 * wheel, key and deactivate events.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net;
using PerpetuumSoft.Framework.Drawing;
using System.Media;
using System.Linq;
public sealed class IndicatorForm : System.Windows.Forms.Form
{
	// Public Variables 
	public string[] CommandLineArgs = Environment.GetCommandLineArgs();

	// Private Variables 
	private int customVariable;
	/// <summary>
	/// zoomFactor is the current zoom, where 1 is the 80x98 base size. positionOn and positionOff
	/// are the values that count as on and off.
	/// </summary>
	private double zoomFactor = 1, positionOn = 1;
	private double positionOff = 0;
	/// <summary>
	/// True when the Lock Position item is checked or the instrument is locked; while true, a left
	/// drag only shows the No cursor and the mouse wheel leaves the zoom alone.
	/// </summary>
	private bool locked_AOT = false;
	/// <summary>
	/// Set by a click on a switch element and cleared on mouse up; while set, refreshTimer does not
	/// overwrite the slider from shared memory, so the poll cannot undo a press in progress.
	/// </summary>
	private bool buttonPressed = false;
	/// <summary>
	/// With senseColour on, reaching positionOn shows the lamp; with senseFlash also on, the
	/// flasher blinks it instead of holding it lit.
	/// </summary>
	private bool senseColour = false;
	/// <summary>
	/// These model references stay null until instrumentPMB_Load fetches them by element name, so
	/// code that uses them must only run after Load.
	/// </summary>
	private PerpetuumSoft.Instrumentation.Model.Slider buttonSlider;
	private PerpetuumSoft.Instrumentation.Model.Slider customSlider;
	private PerpetuumSoft.Instrumentation.Model.RoundedRectangle lamp;
	private PerpetuumSoft.Instrumentation.Model.Label buttonLabel;
	private PerpetuumSoft.Instrumentation.Model.Group groupBZL;
	private PerpetuumSoft.Instrumentation.Model.Group groupDay;
	private PerpetuumSoft.Instrumentation.Model.Group groupNite;
	/// <summary>
	/// Created only when the configured sound file exists on disk; soundLoaded records whether Play
	/// may be called.
	/// </summary>
	private SoundPlayer logFileSound;
	private bool senseFlash = false;
	private bool soundLoaded = false;
	/// <summary>
	/// Built in the Load handler and left disabled until TheInstrument_ValueChanged turns it on, so
	/// it is null before Load runs.
	/// </summary>
	private System.Timers.Timer flasher;
	private string soundFile = string.Empty;

	private System.ComponentModel.IContainer components;
	private PerpetuumSoft.Instrumentation.Windows.Forms.IndicatorWidget TheInstrument;
	private System.Windows.Forms.ContextMenuStrip contMenu;
	private System.Windows.Forms.ToolStripMenuItem bI_Choose_Scn;
	private System.Windows.Forms.ToolStripMenuItem bb_Togle_AOT;
	private System.Windows.Forms.ToolStripMenuItem bc_Toggle_Bezel;
	private System.Windows.Forms.ToolStripSeparator ba_Sep01;
	private System.Windows.Forms.ToolStripMenuItem bh_Toggle_ESCape;
	private System.Windows.Forms.ToolStripSeparator bf_Sep02;
	private System.Windows.Forms.ToolStripMenuItem bg_Exit;
	/// <summary>
	/// Drives refreshTimer at the valueReadInterval rate; it is enabled only at the end of Load,
	/// after shared memory has been opened.
	/// </summary>
	private System.Windows.Forms.Timer tmrLampPoll;

	/// <summary>
	/// Used together to start a window drag: releasing capture and then posting a non-client
	/// button-down lets Windows move the borderless form.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("user32.dll")]
	public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
	[System.Runtime.InteropServices.DllImport("user32.dll")]
	public static extern bool ReleaseCapture();


	public IndicatorForm()
	{
		// Must run first, so that bg_Exit, bf_Sep02 and TheInstrument exist before the branches
		// below touch them.
		InitializeComponent();

		// With arguments, parseCommandLine fills InstrumentSettings first, because the next line
		// builds the ini name from it: panel name P and instrument number 3 give
		// dataFilePath\IOS\P_I3.ini.
		if(CommandLineArgs.Length > 1)
		{
			Utility.StartUp.parseCommandLine(CommandLineArgs);
			Utility.ApplicationSettings.iniPathInstrument = Utility.ApplicationSettings.dataFilePath+@"\IOS\"+Utility.InstrumentSettings.panelName+@"_I"+Utility.InstrumentSettings.instrumentNumber+@".ini";

				// Overide default context menu to remove some options
				bg_Exit.Visible = false;
				bf_Sep02.Visible = false;

				// Set up data class
				UdpSender.Address = IPAddress.Parse(Utility.InstrumentSettings.interfaceIPAddress.Trim());
				// The UDP port is the configured interface port plus 2, so 5000 becomes 5002; the
				// endpoint is built only after both Address and Port are set.
				UdpSender.Port = Utility.InstrumentSettings.interfacePortNumber+2;
				UdpSender.EndPoint = new IPEndPoint(UdpSender.Address, UdpSender.Port);

				// If the panel is locked then remove the pop up menu
				if(Utility.InstrumentSettings.lockInstrument) 
				{ 
					this.TheInstrument.ContextMenu = null;
                }
		}
		else
		{
			// Without arguments a fixed ini file is used, and the endpoint is built from whatever
			// Address and Port UdpSender already holds.
			Utility.ApplicationSettings.iniPathInstrument = Utility.ApplicationSettings.dataFilePath+@"\IOS\CustomButton_custom_I2.ini";

			// Set up data class
			UdpSender.EndPoint = new IPEndPoint(UdpSender.Address, UdpSender.Port);
		}

		// Get demo state
		if(!Utility.InstrumentSettings.instrumentLicensed) 
		{ 
			// When the instrument is not licensed, this local timer hides the widget on its first
			// tick after 600000 ms and keeps firing at that interval.
			System.Windows.Forms.Timer ratingTimer = new System.Windows.Forms.Timer();
			ratingTimer.Tick += new EventHandler(rating_Tick);
			ratingTimer.Interval = 600000; //10 Minutes
			ratingTimer.Enabled = true;
		}
		
		// The wheel handler is attached here rather than in InitializeComponent; it changes the
		// zoom and saves it.
		this.TheInstrument.MouseWheel += new MouseEventHandler(TheInstrument_MouseWheel);
	}
	
	/// <summary>
	/// Only the widget is hidden; the form window itself stays in place.
	/// </summary>
	private void rating_Tick(object sender, EventArgs e)
	{	
		this.TheInstrument.Visible = false;
	}

	private void scaleInstrument(double zoomscale)
	{
		// Each side is the 80x98 base times the zoom, rounded. A zoom of 1.25 gives 100x122,
		// because Math.Round takes 122.5 to the even 122.
		this.Size = new Size((int)Math.Round(80.0*zoomscale), (int)Math.Round(98.0*zoomscale));
		this.TheInstrument.Size = this.Size;
		// The widget is sized to match the form, and ZoomScale makes its drawing fill that area.
		this.TheInstrument.ZoomScale = zoomscale;
	}


		private void TheInstrument_MouseWheel(Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			double zoomScale;
			if (!locked_AOT)
			{
				zoomScale = e.Delta;
				// Each wheel event adds Delta/16000, so a standard notch of 120 adds 0.0075, the
				// same step as the + and - keys, and a negative Delta shrinks the form. zoomFactor
				// is not clamped here, so repeated shrinking keeps lowering it.
				zoomScale = ((zoomScale / 1000) / 16);
				this.zoomFactor = this.zoomFactor + zoomScale;
				scaleInstrument(zoomFactor);
				// Saves the new zoom at once, together with the position and lock state.
				windowState();
			}
		}

		private void Panel_KeyDown(Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Any key other than + or - leaves the step at 0, but the form is still rescaled and
			// its state saved. Unlike the wheel, this path does not check locked_AOT.
			double zoomScale = 0;
			if (e.KeyCode == Keys.Add)
			{
				zoomScale = 0.0075d;
			}
			else if (e.KeyCode == Keys.Subtract)
			{
				zoomScale = -0.0075d;
			}
			this.zoomFactor = this.zoomFactor + zoomScale;
			scaleInstrument(zoomFactor);
			windowState();
		}

	// Save the window position and setting for later recall
	private void windowState()
	{
		// The position is stored relative to the screen the form is on, together with that
		// screen's index, so it can be restored on the same monitor. A form at 2000,100 on a
		// screen starting at 1920,0 saves xPos 80 and yPos 100.
		Screen screen = Screen.FromControl(this);
		int screenIndex = Array.IndexOf(Screen.AllScreens, screen);
		int screenOffsetX = screen.Bounds.X;
		int screenOffsetY = screen.Bounds.Y;
		int xPos = this.Location.X-screenOffsetX;
		int yPos = this.Location.Y-screenOffsetY;
		Utility.IniFiles.WriteInstrumentIni("PanelSetup","ScreenIndex",screenIndex.ToString());
		Utility.IniFiles.WriteInstrumentIni("PanelSetup","xPos",xPos.ToString());
		Utility.IniFiles.WriteInstrumentIni("PanelSetup","yPos",yPos.ToString());
		// The visible key holds the Lock Position check state, not window visibility.
		Utility.IniFiles.WriteInstrumentIni("PanelSetup","visible",bb_Togle_AOT.Checked.ToString());
		// The zoom is written with the current culture's ToString and read back by getWindowState
		// with double.Parse under the same culture.
		Utility.IniFiles.WriteInstrumentIni("ScaleFactor","scaleFactor",zoomFactor.ToString());
	}

	// Get stored values
	private void getWindowState()
	{
		// The whole placement block is skipped when no xPos has been saved, which leaves the
		// designer location and the current zoom; the scaling at the end still runs.
		if(Utility.IniFiles.ReadInstrumentIni("PanelSetup","xPos")!=null)
		{
			// Set screen
			int screen = 0;
			if(Utility.IniFiles.ReadInstrumentIni("PanelSetup","ScreenIndex")!=null)
			{
				screen = int.Parse(Utility.IniFiles.ReadInstrumentIni("PanelSetup","ScreenIndex"));
			}
			// A saved index beyond the current screen count falls back to index 0, so index 2 with
			// two screens attached becomes 0.
			if(screen > Screen.AllScreens.Count() - 1)
			{
				screen = 0;
			}
			Screen screens = Screen.AllScreens[screen];
			int screenOffsetX = screens.Bounds.X;
			int screenOffsetY = screens.Bounds.Y;
			// The saved screen's origin is added back to the relative values; yPos is parsed
			// without its own null check, because windowState always writes it together with xPos.
			int xLoc = int.Parse(Utility.IniFiles.ReadInstrumentIni("PanelSetup","xPos")) + screenOffsetX;
			int yLoc = int.Parse(Utility.IniFiles.ReadInstrumentIni("PanelSetup","yPos")) + screenOffsetY;
			this.Location = new Point(xLoc,yLoc);

			// Set AOT
			if(Utility.IniFiles.ReadInstrumentIni("PanelSetup","visible")!=null)
			{
				// The stored flag is ORed with lockInstrument, so a locked instrument stays locked
				// whatever the ini says.
				locked_AOT = bool.Parse(Utility.IniFiles.ReadInstrumentIni("PanelSetup","visible")) || Utility.InstrumentSettings.lockInstrument;
			}
			else
			{
				locked_AOT = Utility.InstrumentSettings.lockInstrument;
			}
			// Setting Checked raises CheckedChanged, so AOTCheckedChanged updates the restore-size
			// item here as well.
			bb_Togle_AOT.Checked = locked_AOT;

			// Set Scale
			if(Utility.IniFiles.ReadInstrumentIni("ScaleFactor","scaleFactor")!=null)
			{
				zoomFactor = double.Parse(Utility.IniFiles.ReadInstrumentIni("ScaleFactor","scaleFactor"));
			}
		}
		// Scale
		scaleInstrument(zoomFactor);
	}

	/// <summary>
	/// Reads all button options from the ini file: the slot, label text, font and label colour from
	/// the PropertyControl section that InstrumentSettingsForm writes, the rest from IniFile. A
	/// missing key resets that option to its default, except the slot and the font entries, which
	/// keep their current values.
	/// </summary>
	private void getIniData()
	{
		// The slot and the on/off values are parsed with Convert; the doubles use the current
		// culture.
		if(Utility.IniFiles.ReadInstrumentIni("PropertyControl","Name")!=null) { customVariable = Convert.ToInt32(Utility.IniFiles.ReadInstrumentIni("PropertyControl","Name")); }
		if(Utility.IniFiles.ReadInstrumentIni("IniFile","valueOn")!=null) { positionOn = Convert.ToDouble(Utility.IniFiles.ReadInstrumentIni("IniFile","valueOn")); } else { positionOn = 1; }
		if(Utility.IniFiles.ReadInstrumentIni("IniFile","valueOff")!=null) { positionOff = Convert.ToDouble(Utility.IniFiles.ReadInstrumentIni("IniFile","valueOff")); } else { positionOff = 0; }


		//LabelEditor
		//labelText
		if(Utility.IniFiles.ReadInstrumentIni("PropertyControl","LabelText")!=null) { buttonLabel.Text = Utility.IniFiles.ReadInstrumentIni("PropertyControl","LabelText"); } else { buttonLabel.Text = string.Empty; }
		//Fonts
		if(Utility.IniFiles.ReadInstrumentIni("PropertyControl","LabelFont")!=null)
		{
			string fName = Utility.IniFiles.ReadInstrumentIni("PropertyControl","LabelFont");
			// Convert.ToBoolean on a missing key gives false. Bold and italic together combine,
			// either one alone applies that style, and neither keeps the regular font built first.
			Single fSize = (Single)Convert.ToDouble(Utility.IniFiles.ReadInstrumentIni("PropertyControl","FontSize"));
			System.Drawing.Font objFont = new System.Drawing.Font(fName, fSize);
			if(Convert.ToBoolean(Utility.IniFiles.ReadInstrumentIni("PropertyControl","FontBold")) && Convert.ToBoolean(Utility.IniFiles.ReadInstrumentIni("PropertyControl","FontItalic")))
			{ 
				objFont = new System.Drawing.Font(fName, fSize, FontStyle.Bold | FontStyle.Italic);
			}
			else if(Convert.ToBoolean(Utility.IniFiles.ReadInstrumentIni("PropertyControl","FontBold"))) 
			{ 
				objFont = new System.Drawing.Font(fName, fSize, FontStyle.Bold);
			}
			else if(Convert.ToBoolean(Utility.IniFiles.ReadInstrumentIni("PropertyControl","FontItalic"))) 
			{ 
				objFont = new System.Drawing.Font(fName, fSize, FontStyle.Italic);
			}
			buttonLabel.Font = new FontDescriptor(objFont);
		}//End LabelEditor
		//LabelColour
		if(Utility.IniFiles.ReadInstrumentIni("PropertyControl","LabelColor")!=null)
		{
			string fCol = Utility.IniFiles.ReadInstrumentIni("PropertyControl","LabelColor");
			// LabelColor holds a signed 32-bit ARGB integer as decimal text, so -16777216 is
			// opaque black (FF000000). A missing key keeps the current colour.
			buttonLabel.Fill = new SolidFill(System.Drawing.Color.FromArgb(int.Parse(fCol)));
		}

		//SliderEditor
		if(Utility.IniFiles.ReadInstrumentIni("IniFile","sliderPos")!=null)
		{
			string iniPos = Utility.IniFiles.ReadInstrumentIni("IniFile","sliderPos");
			// Off and Custom 1 to 4 map to positions 0 to 4. Any other text leaves customSlider
			// where it was, and a missing key sets it to 0.
			if(iniPos == @"Off") { customSlider.Value = 0; }
			else if(iniPos == @"Custom 1") { customSlider.Value = 1; }
			else if(iniPos == @"Custom 2") { customSlider.Value = 2; }
			else if(iniPos == @"Custom 3") { customSlider.Value = 3; }
			else if(iniPos == @"Custom 4") { customSlider.Value = 4; }
		}
		else
		{
			customSlider.Value = 0;
		}

		//IndicatorEditor
		if(Utility.IniFiles.ReadInstrumentIni("IniFile","rrFlash")!=null)
		{
			string iniCol = Utility.IniFiles.ReadInstrumentIni("IniFile","rrFlash");
			// Red to maroon is the fill for any text other than the four Custom options; when the
			// key is missing, the lamp fill is not touched.
			SphericalFill theFill = new SphericalFill( Color.Red, Color.Maroon, 0 );
			if(iniCol == @"Custom 1") { theFill = new SphericalFill( Color.Navy, Color.DodgerBlue, 0 ); }
			else if(iniCol == @"Custom 2") { theFill = new SphericalFill( Color.DarkRed, Color.Red, 0 ); }
			else if(iniCol == @"Custom 3") { theFill = new SphericalFill( Color.Goldenrod, Color.Yellow, 0 ); }
			else if(iniCol == @"Custom 4") { theFill = new SphericalFill( Color.DarkGreen, Color.Lime, 0 ); }

            lamp.Fill = theFill;
		}

		//LogFileSense
		if(Utility.IniFiles.ReadInstrumentIni("IniFile","senseColour")!=null)
		{
			senseColour = Convert.ToBoolean(Utility.IniFiles.ReadInstrumentIni("IniFile","senseColour"));
		}
		else
		{
	 		senseColour = false;
		}
		if(Utility.IniFiles.ReadInstrumentIni("IniFile","senseFlash")!=null)
		{
			senseFlash = Convert.ToBoolean(Utility.IniFiles.ReadInstrumentIni("IniFile","senseFlash"));
		}
		else
		{
	 		senseFlash = false;
		}

		// soundFile is reset first, so a removed key or a path that no longer exists unloads a
		// sound that was set earlier.
		soundFile = string.Empty;
		if(Utility.IniFiles.ReadInstrumentIni("IniFile","logFileSound")!=null)
		{
			soundFile = Utility.IniFiles.ReadInstrumentIni("IniFile","logFileSound");
		}

		if(System.IO.File.Exists(soundFile))
		{
			logFileSound = new System.Media.SoundPlayer(soundFile);
			soundLoaded = true;
		}
		else
		{
			logFileSound = null;
			soundLoaded = false;
		}

		// Redraws the instrument so that the label, slider and lamp changes show.
		TheInstrument.Instrument.Recalculate();
	}

	private void instrumentPMB_Load(object sender, System.EventArgs e)
	{
		// Set Panel elements
		buttonSlider = this.TheInstrument.Instrument.GetObject("btnSlider") as PerpetuumSoft.Instrumentation.Model.Slider;
		// Element names must match those in the instrumentation stream; an "as" cast gives null
		// when an element is missing or has another type.
		customSlider = this.TheInstrument.Instrument.GetObject("GaugeContainer1") as PerpetuumSoft.Instrumentation.Model.Slider;
		lamp = this.TheInstrument.Instrument.GetObject("rrFlash") as PerpetuumSoft.Instrumentation.Model.RoundedRectangle;
		buttonLabel = this.TheInstrument.Instrument.GetObject("lblCustomBtn") as PerpetuumSoft.Instrumentation.Model.Label;
		groupBZL = this.TheInstrument.Instrument.GetObject("GroupBezel") as PerpetuumSoft.Instrumentation.Model.Group;
		groupDay = this.TheInstrument.Instrument.GetObject("DayGroup") as PerpetuumSoft.Instrumentation.Model.Group;
		groupNite = this.TheInstrument.Instrument.GetObject("NightGroup") as PerpetuumSoft.Instrumentation.Model.Group;
		// Both lighting overlays start hidden, and refreshTimer shows one of them when it is dark.
		groupDay.Visible = false;
		groupNite.Visible = false;
		// getBezel and getIniData use the element references fetched above, and getWindowState
		// then applies placement and zoom. Shared memory is opened before the poll timer starts
		// below, because refreshTimer reads it.
		getBezel();
		getIniData();
		getWindowState();
		getEnviroDataSetup();
		// The constructor clears the older ContextMenu property; this clears the ContextMenuStrip
		// that InitializeComponent set.
		if(Utility.InstrumentSettings.lockInstrument) { this.TheInstrument.ContextMenuStrip = null; }

		// Set the user defined poll rate from the setup.ini file 
		tmrLampPoll.Interval = Utility.InstrumentSettings.valueReadInterval;
		tmrLampPoll.Enabled = true;

		// Logfile backlight flash timer set up
		flasher = new System.Timers.Timer();
		// Each tick flips the lamp, so a full on-off blink takes about 0.67 s. The timer stays
		// disabled here until ValueChanged enables it.
		flasher.Interval = 333;//0.33s
		flasher.AutoReset = true;
		// Ticks run on the UI thread, and the timer is disposed with the form.
		flasher.SynchronizingObject = this;
		components.Add(flasher);
		flasher.Elapsed += new System.Timers.ElapsedEventHandler(flasher_Tick);
	}

	// Log file flash timer
	void flasher_Tick(object sender, System.Timers.ElapsedEventArgs e)
	{
		// A tick queued before the flasher was switched off leaves the lamp as it is.
		if(flasher.Enabled) { lamp.Visible = !lamp.Visible; }
	}
	
	// Get value of display bezel
	private void getBezel()
	{
		// Get value
		if(Utility.IniFiles.ReadInstrumentIni("Bezel","Show")!=null)
		{
			// A saved Bezel/Show key wins over the global showBezel setting. Checked records which
			// source was used (true for the per-instrument key, false for the global default), and
			// the menu text offers the opposite of the current visibility.
			groupBZL.Visible = Convert.ToBoolean(Utility.IniFiles.ReadInstrumentIni("Bezel","Show"));

			if(!groupBZL.Visible)
			{
				bc_Toggle_Bezel.Text = "SHOW Bezel";
			}
			else
			{
				bc_Toggle_Bezel.Text = "HIDE Bezel";
	 		}
			bc_Toggle_Bezel.Checked = true;
		}
		else
		{
			groupBZL.Visible = Utility.InstrumentSettings.showBezel;
			if(!groupBZL.Visible)
			{
				bc_Toggle_Bezel.Text = "SHOW Bezel";
			}
			else
			{
				bc_Toggle_Bezel.Text = "HIDE Bezel";
	 		}
			bc_Toggle_Bezel.Checked = false;
		}
		// Recalculate instrument
		TheInstrument.Instrument.Recalculate();
	}

	// Get Environmental information system

	private void getEnviroDataSetup()
	{
		// Both shared-memory areas are opened or created and initialized once here; afterwards
		// refreshTimer and the customValueIs helpers only call read on them.
		MemoryMap.EnviroData.openOrCreate();
		MemoryMap.EnviroData.initialize();

		// AddOn System
		MemoryMap.CustomData.openOrCreate();
		MemoryMap.CustomData.initialize();
	}

	private void instrumentPMB_MouseDown(object sender, MouseEventArgs e)
	{
		// GetElementAt finds the model element under the pointer. The menu is cleared first, so a
		// right click on a switch element shows no menu.
		PerpetuumSoft.Instrumentation.Model.Element element = this.TheInstrument.GetElementAt(e.X, e.Y);//router

		// Stop menu on indicators
		this.TheInstrument.ContextMenuStrip = null; 

		// The switch, indicator and lamp elements listed here toggle the value; any other spot
		// acts as a drag area and brings the menu back. This list must match the one in
		// TheInstrument_MouseMove.
		if(
			(string.Compare(element.Name, "rr1")!=0) &&

			(string.Compare(element.Name, "swintOff")!=0) &&
			(string.Compare(element.Name, "swintCus01")!=0) &&
			(string.Compare(element.Name, "swintCus02")!=0) &&
			(string.Compare(element.Name, "swintCus03")!=0) &&
			(string.Compare(element.Name, "swintCus04")!=0) &&

			(string.Compare(element.Name, "strInd1")!=0) &&
			(string.Compare(element.Name, "strInd2")!=0) &&
			(string.Compare(element.Name, "strInd3")!=0) &&
			(string.Compare(element.Name, "strInd4")!=0) &&

			(string.Compare(element.Name, "rrFlash")!=0)
		)
 		{
			// The menu comes back only when the instrument is not locked.
			if(!Utility.InstrumentSettings.lockInstrument) { this.TheInstrument.ContextMenuStrip = this.contMenu; }
			if (e.Button == MouseButtons.Left)
			{
		   		if(locked_AOT) 
				{ 
					Cursor.Current = Cursors.No; 
		   		} 
		   		else 
		   		{ 
					Cursor.Current = Cursors.Hand;
					ReleaseCapture(); 
				    // HTCAPTION makes Windows treat the press as a title-bar press and run its own
				    // move loop. The new position is saved later by fixAOT on Deactivate.
				    SendMessage(this.Handle, /*WM_NCLBUTTONDOWN*/0xA1, /*HTCAPTION*/0x02, 0); 
		  		}
			}
 		}
		else
		{
			// The widget toggles between positionOff and positionOn.
			if (TheInstrument.Value == positionOff)
			{
				TheInstrument.Value = positionOn;
			}
			else
			{
				TheInstrument.Value = positionOff;
			}
			// Blocks refreshTimer's sync until restoreClicked clears the flag on mouse up.
			buttonPressed = true;
		}
	}

	// Stop Instrument movement
	private void fixAOT(object sender, System.EventArgs e)
	{
		// Runs on Deactivate, so every loss of focus saves the position, lock state and zoom.
		windowState();
	}

	// Undo my own panic!!!
	private void restoreClicked(object sender, System.Windows.Forms.MouseEventArgs e)
	{
		Cursor.Current = Cursors.Default;
		// Ends the press started in instrumentPMB_MouseDown, so polling may set the slider again.
		buttonPressed = false;
	}
	
	// Set a global AOT
	private void toggleAOT(object sender, System.EventArgs e)
	{
		// With CheckOnClick, Checked is already flipped when Click is raised, so the stored flag
		// and locked_AOT both take the new state.
		Utility.IniFiles.WriteInstrumentIni("PanelSetup","visible",bb_Togle_AOT.Checked.ToString());
		locked_AOT = bb_Togle_AOT.Checked;
	}

	private void restoreSize(object sender, System.EventArgs e)
	{
		// Resets the zoom to 1 (80x98) without writing the ini; the saved scale changes on the
		// next windowState call, such as on Deactivate.
		zoomFactor = 1.0d;
		scaleInstrument(zoomFactor);
	}
	
	// Disable easC menu item when AOT
	void AOTCheckedChanged(object sender,EventArgs e)
	{
		// Restore default size is disabled while locked, whether the lock came from the menu or
		// from getWindowState.
		bh_Toggle_ESCape.Enabled = !bb_Togle_AOT.Checked;
	}

	// Hit the big red panic buttom
	private void EXIT_Clicked(object sender, System.EventArgs e)
	{
		// The item is hidden when the form starts with arguments.
		this.Close();
	}
	
	// Enable or disable Bezel in context menu
	private void toggleBezel(object sender, System.EventArgs e)
	{
		//'Bezel Ini
		if (bc_Toggle_Bezel.Checked && bc_Toggle_Bezel.Text == "HIDE Bezel")
		{
			// Checked has already flipped. A click that sets it stores the opposite of the current
			// visibility, so the text HIDE Bezel writes Show=False.
			Utility.IniFiles.WriteInstrumentIni("Bezel", "Show", false.ToString());
		}
		else if (bc_Toggle_Bezel.Checked && bc_Toggle_Bezel.Text == "SHOW Bezel")
		{
			Utility.IniFiles.WriteInstrumentIni("Bezel", "Show", true.ToString());
		}
		else
		{
			// Allways write
			Utility.IniFiles.WriteInstrumentIni("Bezel", null, null);
		}
		//'Update toggle text and enable/disable Bezel
		getBezel();
	}

	private void TheInstrument_MouseMove(object sender, MouseEventArgs e)
	{
		// Uses the same element list as instrumentPMB_MouseDown, so the hand cursor marks exactly
		// the elements that toggle the value.
		PerpetuumSoft.Instrumentation.Model.Element element = this.TheInstrument.GetElementAt(e.X, e.Y);//router
		if(	(string.Compare(element.Name, "rr1")==0) ||

			(string.Compare(element.Name, "swintOff")==0) ||
			(string.Compare(element.Name, "swintCus01")==0) ||
			(string.Compare(element.Name, "swintCus02")==0) ||
			(string.Compare(element.Name, "swintCus03")==0) ||
			(string.Compare(element.Name, "swintCus04")==0) ||

			(string.Compare(element.Name, "strInd1")==0) ||
			(string.Compare(element.Name, "strInd2")==0) ||
			(string.Compare(element.Name, "strInd3")==0) ||
			(string.Compare(element.Name, "strInd4")==0) ||

			(string.Compare(element.Name, "rrFlash")==0)
		)
 		{
			this.Cursor = Cursors.Hand;
 		}
		else
		{
			this.Cursor = Cursors.Default;	
		}
	}

	// Show Config dialog
	private void showConfig(object sender, System.EventArgs e)
	{
		// The dialog is modal. After it closes and is disposed, getIniData reloads every option so
		// the edited settings show at once.
		InstrumentSettingsForm customConfig = new InstrumentSettingsForm();
		customConfig.ShowDialog();
		customConfig.Dispose();
		getIniData();
	}

	// Lamp and indicator code
	private void TheInstrument_ValueChanged(object sender, System.EventArgs e)
	{
		// The sound plays on every value change in either direction, and any playback exception is
		// swallowed.
		if(soundLoaded) 
		{ 
			try { logFileSound.Play(); } catch { }
		}

		if(TheInstrument.Value == positionOff)
		{
			// The message has the form Native_GaugeSensing<slot+1>=<value>, so slot 2 with
			// positionOff 0 sends Native_GaugeSensing3=0.
			UdpSender.Send("Native_GaugeSensing"+(customVariable+1).ToString()+"="+positionOff.ToString());
			// Flasher
			flasher.Enabled = false;
			lamp.Visible = false;
		}
		else if(TheInstrument.Value == positionOn)
		{
			UdpSender.Send("Native_GaugeSensing"+(customVariable+1).ToString()+"="+positionOn.ToString());
			// Flasher
			if(senseColour && senseFlash) 
			{
				lamp.Visible = true;
				flasher.Enabled = true;
				return;
			}
			else if(senseColour) 
			{ 
				lamp.Visible = true; 
				return;
			}
		}
	}

	private bool customValueIsOff()
	{
		// Reads shared memory again, then maps slot 0..59 to Custom1..Custom60. Any slot outside
		// that range returns false, so refreshTimer never moves the slider for it. The test is
		// exact equality with positionOff.
		MemoryMap.CustomData.read();
		bool result = false;
		if(customVariable == 0) { result = (MemoryMap.CustomData.data.Custom1 == positionOff); }
		else if(customVariable == 1) { result = (MemoryMap.CustomData.data.Custom2 == positionOff); }
		else if(customVariable == 2) { result = (MemoryMap.CustomData.data.Custom3 == positionOff); }
		else if(customVariable == 3) { result = (MemoryMap.CustomData.data.Custom4 == positionOff); }
		else if(customVariable == 4) { result = (MemoryMap.CustomData.data.Custom5 == positionOff); }
		else if(customVariable == 5) { result = (MemoryMap.CustomData.data.Custom6 == positionOff); }
		else if(customVariable == 6) { result = (MemoryMap.CustomData.data.Custom7 == positionOff); }
		else if(customVariable == 7) { result = (MemoryMap.CustomData.data.Custom8 == positionOff); }
		else if(customVariable == 8) { result = (MemoryMap.CustomData.data.Custom9 == positionOff); }
		else if(customVariable == 9) { result = (MemoryMap.CustomData.data.Custom10 == positionOff); }
		else if(customVariable == 10) { result = (MemoryMap.CustomData.data.Custom11 == positionOff); }
		else if(customVariable == 11) { result = (MemoryMap.CustomData.data.Custom12 == positionOff); }
		else if(customVariable == 12) { result = (MemoryMap.CustomData.data.Custom13 == positionOff); }
		else if(customVariable == 13) { result = (MemoryMap.CustomData.data.Custom14 == positionOff); }
		else if(customVariable == 14) { result = (MemoryMap.CustomData.data.Custom15 == positionOff); }
		else if(customVariable == 15) { result = (MemoryMap.CustomData.data.Custom16 == positionOff); }
		else if(customVariable == 16) { result = (MemoryMap.CustomData.data.Custom17 == positionOff); }
		else if(customVariable == 17) { result = (MemoryMap.CustomData.data.Custom18 == positionOff); }
		else if(customVariable == 18) { result = (MemoryMap.CustomData.data.Custom19 == positionOff); }
		else if(customVariable == 19) { result = (MemoryMap.CustomData.data.Custom20 == positionOff); }
		else if(customVariable == 20) { result = (MemoryMap.CustomData.data.Custom21 == positionOff); }
		else if(customVariable == 21) { result = (MemoryMap.CustomData.data.Custom22 == positionOff); }
		else if(customVariable == 22) { result = (MemoryMap.CustomData.data.Custom23 == positionOff); }
		else if(customVariable == 23) { result = (MemoryMap.CustomData.data.Custom24 == positionOff); }
		else if(customVariable == 24) { result = (MemoryMap.CustomData.data.Custom25 == positionOff); }
		else if(customVariable == 25) { result = (MemoryMap.CustomData.data.Custom26 == positionOff); }
		else if(customVariable == 26) { result = (MemoryMap.CustomData.data.Custom27 == positionOff); }
		else if(customVariable == 27) { result = (MemoryMap.CustomData.data.Custom28 == positionOff); }
		else if(customVariable == 28) { result = (MemoryMap.CustomData.data.Custom29 == positionOff); }
		else if(customVariable == 29) { result = (MemoryMap.CustomData.data.Custom30 == positionOff); }
		else if(customVariable == 30) { result = (MemoryMap.CustomData.data.Custom31 == positionOff); }
		else if(customVariable == 31) { result = (MemoryMap.CustomData.data.Custom32 == positionOff); }
		else if(customVariable == 32) { result = (MemoryMap.CustomData.data.Custom33 == positionOff); }
		else if(customVariable == 33) { result = (MemoryMap.CustomData.data.Custom34 == positionOff); }
		else if(customVariable == 34) { result = (MemoryMap.CustomData.data.Custom35 == positionOff); }
		else if(customVariable == 35) { result = (MemoryMap.CustomData.data.Custom36 == positionOff); }
		else if(customVariable == 36) { result = (MemoryMap.CustomData.data.Custom37 == positionOff); }
		else if(customVariable == 37) { result = (MemoryMap.CustomData.data.Custom38 == positionOff); }
		else if(customVariable == 38) { result = (MemoryMap.CustomData.data.Custom39 == positionOff); }
		else if(customVariable == 39) { result = (MemoryMap.CustomData.data.Custom40 == positionOff); }
		else if(customVariable == 40) { result = (MemoryMap.CustomData.data.Custom41 == positionOff); }
		else if(customVariable == 41) { result = (MemoryMap.CustomData.data.Custom42 == positionOff); }
		else if(customVariable == 42) { result = (MemoryMap.CustomData.data.Custom43 == positionOff); }
		else if(customVariable == 43) { result = (MemoryMap.CustomData.data.Custom44 == positionOff); }
		else if(customVariable == 44) { result = (MemoryMap.CustomData.data.Custom45 == positionOff); }
		else if(customVariable == 45) { result = (MemoryMap.CustomData.data.Custom46 == positionOff); }
		else if(customVariable == 46) { result = (MemoryMap.CustomData.data.Custom47 == positionOff); }
		else if(customVariable == 47) { result = (MemoryMap.CustomData.data.Custom48 == positionOff); }
		else if(customVariable == 48) { result = (MemoryMap.CustomData.data.Custom49 == positionOff); }
		else if(customVariable == 49) { result = (MemoryMap.CustomData.data.Custom50 == positionOff); }
		else if(customVariable == 50) { result = (MemoryMap.CustomData.data.Custom51 == positionOff); }
		else if(customVariable == 51) { result = (MemoryMap.CustomData.data.Custom52 == positionOff); }
		else if(customVariable == 52) { result = (MemoryMap.CustomData.data.Custom53 == positionOff); }
		else if(customVariable == 53) { result = (MemoryMap.CustomData.data.Custom54 == positionOff); }
		else if(customVariable == 54) { result = (MemoryMap.CustomData.data.Custom55 == positionOff); }
		else if(customVariable == 55) { result = (MemoryMap.CustomData.data.Custom56 == positionOff); }
		else if(customVariable == 56) { result = (MemoryMap.CustomData.data.Custom57 == positionOff); }
		else if(customVariable == 57) { result = (MemoryMap.CustomData.data.Custom58 == positionOff); }
		else if(customVariable == 58) { result = (MemoryMap.CustomData.data.Custom59 == positionOff); }
		else if(customVariable == 59) { result = (MemoryMap.CustomData.data.Custom60 == positionOff); }

		return result;
	}

	/// <summary>
	/// Same mapping as customValueIsOff, but compares against positionOn.
	/// </summary>
	private bool customValueIsOn()
	{
		// Reads shared memory itself, so the result reflects the moment of the call.
		MemoryMap.CustomData.read();
		bool result = false;
		if(customVariable == 0) { result = (MemoryMap.CustomData.data.Custom1 == positionOn); }
		else if(customVariable == 1) { result = (MemoryMap.CustomData.data.Custom2 == positionOn); }
		else if(customVariable == 2) { result = (MemoryMap.CustomData.data.Custom3 == positionOn); }
		else if(customVariable == 3) { result = (MemoryMap.CustomData.data.Custom4 == positionOn); }
		else if(customVariable == 4) { result = (MemoryMap.CustomData.data.Custom5 == positionOn); }
		else if(customVariable == 5) { result = (MemoryMap.CustomData.data.Custom6 == positionOn); }
		else if(customVariable == 6) { result = (MemoryMap.CustomData.data.Custom7 == positionOn); }
		else if(customVariable == 7) { result = (MemoryMap.CustomData.data.Custom8 == positionOn); }
		else if(customVariable == 8) { result = (MemoryMap.CustomData.data.Custom9 == positionOn); }
		else if(customVariable == 9) { result = (MemoryMap.CustomData.data.Custom10 == positionOn); }
		else if(customVariable == 10) { result = (MemoryMap.CustomData.data.Custom11 == positionOn); }
		else if(customVariable == 11) { result = (MemoryMap.CustomData.data.Custom12 == positionOn); }
		else if(customVariable == 12) { result = (MemoryMap.CustomData.data.Custom13 == positionOn); }
		else if(customVariable == 13) { result = (MemoryMap.CustomData.data.Custom14 == positionOn); }
		else if(customVariable == 14) { result = (MemoryMap.CustomData.data.Custom15 == positionOn); }
		else if(customVariable == 15) { result = (MemoryMap.CustomData.data.Custom16 == positionOn); }
		else if(customVariable == 16) { result = (MemoryMap.CustomData.data.Custom17 == positionOn); }
		else if(customVariable == 17) { result = (MemoryMap.CustomData.data.Custom18 == positionOn); }
		else if(customVariable == 18) { result = (MemoryMap.CustomData.data.Custom19 == positionOn); }
		else if(customVariable == 19) { result = (MemoryMap.CustomData.data.Custom20 == positionOn); }
		else if(customVariable == 20) { result = (MemoryMap.CustomData.data.Custom21 == positionOn); }
		else if(customVariable == 21) { result = (MemoryMap.CustomData.data.Custom22 == positionOn); }
		else if(customVariable == 22) { result = (MemoryMap.CustomData.data.Custom23 == positionOn); }
		else if(customVariable == 23) { result = (MemoryMap.CustomData.data.Custom24 == positionOn); }
		else if(customVariable == 24) { result = (MemoryMap.CustomData.data.Custom25 == positionOn); }
		else if(customVariable == 25) { result = (MemoryMap.CustomData.data.Custom26 == positionOn); }
		else if(customVariable == 26) { result = (MemoryMap.CustomData.data.Custom27 == positionOn); }
		else if(customVariable == 27) { result = (MemoryMap.CustomData.data.Custom28 == positionOn); }
		else if(customVariable == 28) { result = (MemoryMap.CustomData.data.Custom29 == positionOn); }
		else if(customVariable == 29) { result = (MemoryMap.CustomData.data.Custom30 == positionOn); }
		else if(customVariable == 30) { result = (MemoryMap.CustomData.data.Custom31 == positionOn); }
		else if(customVariable == 31) { result = (MemoryMap.CustomData.data.Custom32 == positionOn); }
		else if(customVariable == 32) { result = (MemoryMap.CustomData.data.Custom33 == positionOn); }
		else if(customVariable == 33) { result = (MemoryMap.CustomData.data.Custom34 == positionOn); }
		else if(customVariable == 34) { result = (MemoryMap.CustomData.data.Custom35 == positionOn); }
		else if(customVariable == 35) { result = (MemoryMap.CustomData.data.Custom36 == positionOn); }
		else if(customVariable == 36) { result = (MemoryMap.CustomData.data.Custom37 == positionOn); }
		else if(customVariable == 37) { result = (MemoryMap.CustomData.data.Custom38 == positionOn); }
		else if(customVariable == 38) { result = (MemoryMap.CustomData.data.Custom39 == positionOn); }
		else if(customVariable == 39) { result = (MemoryMap.CustomData.data.Custom40 == positionOn); }
		else if(customVariable == 40) { result = (MemoryMap.CustomData.data.Custom41 == positionOn); }
		else if(customVariable == 41) { result = (MemoryMap.CustomData.data.Custom42 == positionOn); }
		else if(customVariable == 42) { result = (MemoryMap.CustomData.data.Custom43 == positionOn); }
		else if(customVariable == 43) { result = (MemoryMap.CustomData.data.Custom44 == positionOn); }
		else if(customVariable == 44) { result = (MemoryMap.CustomData.data.Custom45 == positionOn); }
		else if(customVariable == 45) { result = (MemoryMap.CustomData.data.Custom46 == positionOn); }
		else if(customVariable == 46) { result = (MemoryMap.CustomData.data.Custom47 == positionOn); }
		else if(customVariable == 47) { result = (MemoryMap.CustomData.data.Custom48 == positionOn); }
		else if(customVariable == 48) { result = (MemoryMap.CustomData.data.Custom49 == positionOn); }
		else if(customVariable == 49) { result = (MemoryMap.CustomData.data.Custom50 == positionOn); }
		else if(customVariable == 50) { result = (MemoryMap.CustomData.data.Custom51 == positionOn); }
		else if(customVariable == 51) { result = (MemoryMap.CustomData.data.Custom52 == positionOn); }
		else if(customVariable == 52) { result = (MemoryMap.CustomData.data.Custom53 == positionOn); }
		else if(customVariable == 53) { result = (MemoryMap.CustomData.data.Custom54 == positionOn); }
		else if(customVariable == 54) { result = (MemoryMap.CustomData.data.Custom55 == positionOn); }
		else if(customVariable == 55) { result = (MemoryMap.CustomData.data.Custom56 == positionOn); }
		else if(customVariable == 56) { result = (MemoryMap.CustomData.data.Custom57 == positionOn); }
		else if(customVariable == 57) { result = (MemoryMap.CustomData.data.Custom58 == positionOn); }
		else if(customVariable == 58) { result = (MemoryMap.CustomData.data.Custom59 == positionOn); }
		else if(customVariable == 59) { result = (MemoryMap.CustomData.data.Custom60 == positionOn); }

		return result;
	}

	private void refreshTimer(object sender, System.EventArgs e)
	{
		try
		{
			// EnviroData is read on every tick for the lighting test; any exception in the tick is
			// swallowed and the next tick tries again.
			MemoryMap.EnviroData.read();//Native_Enviro
			if(!buttonPressed)
			{
				// The displayed state follows shared memory: shown on with memory off goes to
				// positionOff, and shown off with memory on goes to positionOn.
				if(buttonSlider.Value == positionOn && customValueIsOff())
				{
					buttonSlider.Value = positionOff;
				}
				else if(buttonSlider.Value == positionOff && customValueIsOn())
				{
					buttonSlider.Value = positionOn;
				}
			}
			// Day**Night
			if(Utility.InstrumentSettings.instrumentLighting == "Custom 2")
			{
				groupDay.Visible = (MemoryMap.EnviroData.data.IsDark > 0) && Utility.InstrumentSettings.enableNightMode;
			}
			else if (Utility.InstrumentSettings.instrumentLighting == "MANUAL")
			{
				groupNite.Visible = MemoryMap.EnviroData.data.IsDark > 0 && Utility.InstrumentSettings.enableNightMode;
			}
		}
		catch
		{
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
		{
			// components holds the context menu, the poll timer and the flasher added in Load, so
			// disposing it releases all three.
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds the designer layout: an 80x98 form that is borderless, topmost and not in the
	/// taskbar. DarkSlateGray as both back colour and TransparencyKey makes the background
	/// see-through, so only the drawn instrument shows. Key-down and mouse-down are wired on both
	/// the form and the widget.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IndicatorForm));
		this.TheInstrument = new PerpetuumSoft.Instrumentation.Windows.Forms.IndicatorWidget();
		this.contMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
		this.bI_Choose_Scn = new System.Windows.Forms.ToolStripMenuItem();
		this.bb_Togle_AOT = new System.Windows.Forms.ToolStripMenuItem();
		this.bc_Toggle_Bezel = new System.Windows.Forms.ToolStripMenuItem();
		this.ba_Sep01 = new System.Windows.Forms.ToolStripSeparator();
		this.bh_Toggle_ESCape = new System.Windows.Forms.ToolStripMenuItem();
		this.bf_Sep02 = new System.Windows.Forms.ToolStripSeparator();
		this.bg_Exit = new System.Windows.Forms.ToolStripMenuItem();
		this.tmrLampPoll = new System.Windows.Forms.Timer(this.components);
		this.contMenu.SuspendLayout();
		this.SuspendLayout();
		// 
		// TheInstrument
		// 
		this.TheInstrument.AutoValidate = AutoValidate.EnablePreventFocusChange;
		this.TheInstrument.ContextMenuStrip = this.contMenu;
		this.TheInstrument.Cursor = System.Windows.Forms.Cursors.Default;
		this.TheInstrument.HideFocusRectangle = true;
		this.TheInstrument.InstrumentationStream = resources.GetString("TheInstrument.InstrumentationStream");
		this.TheInstrument.Location = new System.Drawing.Point(0, 0);
		this.TheInstrument.Maximum = 0D;
		this.TheInstrument.Minimum = 0D;
		this.TheInstrument.Name = "TheInstrument";
		this.TheInstrument.Size = new System.Drawing.Size(80, 98);
		this.TheInstrument.SliderName = "btnSlider";
		this.TheInstrument.TabIndex = 2;
		this.TheInstrument.ValueChanged += new System.EventHandler(this.TheInstrument_ValueChanged);
		this.TheInstrument.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Panel_KeyDown);
		this.TheInstrument.MouseDown += new System.Windows.Forms.MouseEventHandler(this.instrumentPMB_MouseDown);
		this.TheInstrument.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TheInstrument_MouseMove);
		this.TheInstrument.MouseUp += new System.Windows.Forms.MouseEventHandler(this.restoreClicked);
		// 
		// contMenu
		// 
		this.contMenu.Font = new System.Drawing.Font("Verdana", 9F);
		this.contMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bI_Choose_Scn,
            this.bb_Togle_AOT,
            this.bc_Toggle_Bezel,
            this.ba_Sep01,
            this.bh_Toggle_ESCape,
            this.bf_Sep02,
            this.bg_Exit});
		this.contMenu.Name = "contMenu";
		this.contMenu.Size = new System.Drawing.Size(186, 126);
		// 
		// bI_Choose_Scn
		// 
		this.bI_Choose_Scn.Image = ((System.Drawing.Image)(resources.GetObject("bI_Choose_Scn.Image")));
		this.bI_Choose_Scn.Name = "bI_Choose_Scn";
		this.bI_Choose_Scn.Size = new System.Drawing.Size(185, 22);
		this.bI_Choose_Scn.Text = "Setup Buttons";
		this.bI_Choose_Scn.ToolTipText = "Indicator on/off settings";
		this.bI_Choose_Scn.Click += new System.EventHandler(this.showConfig);
		// 
		// bb_Togle_AOT
		// 
		this.bb_Togle_AOT.CheckOnClick = true;
		this.bb_Togle_AOT.Image = ((System.Drawing.Image)(resources.GetObject("bb_Togle_AOT.Image")));
		this.bb_Togle_AOT.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.bb_Togle_AOT.Name = "bb_Togle_AOT";
		this.bb_Togle_AOT.Size = new System.Drawing.Size(185, 22);
		this.bb_Togle_AOT.Text = "Lock Position";
		this.bb_Togle_AOT.ToolTipText = "Setting will lock the instrument to its current \"Always on Top\" position";
		this.bb_Togle_AOT.CheckedChanged += new System.EventHandler(this.AOTCheckedChanged);
		this.bb_Togle_AOT.Click += new System.EventHandler(this.toggleAOT);
		// 
		// bc_Toggle_Bezel
		// 
		this.bc_Toggle_Bezel.CheckOnClick = true;
		this.bc_Toggle_Bezel.Image = ((System.Drawing.Image)(resources.GetObject("bc_Toggle_Bezel.Image")));
		this.bc_Toggle_Bezel.Name = "bc_Toggle_Bezel";
		this.bc_Toggle_Bezel.Size = new System.Drawing.Size(185, 22);
		this.bc_Toggle_Bezel.Text = "SHOW Bezel";
		this.bc_Toggle_Bezel.Click += new System.EventHandler(this.toggleBezel);
		// 
		// ba_Sep01
		// 
		this.ba_Sep01.Name = "ba_Sep01";
		this.ba_Sep01.Size = new System.Drawing.Size(182, 6);
		// 
		// bh_Toggle_ESCape
		// 
		this.bh_Toggle_ESCape.Image = ((System.Drawing.Image)(resources.GetObject("bh_Toggle_ESCape.Image")));
		this.bh_Toggle_ESCape.Name = "bh_Toggle_ESCape";
		this.bh_Toggle_ESCape.Size = new System.Drawing.Size(185, 22);
		this.bh_Toggle_ESCape.Text = "Restore default size";
		this.bh_Toggle_ESCape.Click += new System.EventHandler(this.restoreSize);
		// 
		// bf_Sep02
		// 
		this.bf_Sep02.Name = "bf_Sep02";
		this.bf_Sep02.Size = new System.Drawing.Size(182, 6);
		// 
		// bg_Exit
		// 
		this.bg_Exit.Image = ((System.Drawing.Image)(resources.GetObject("bg_Exit.Image")));
		this.bg_Exit.Name = "bg_Exit";
		this.bg_Exit.Size = new System.Drawing.Size(185, 22);
		this.bg_Exit.Text = "Abort Panel";
		this.bg_Exit.ToolTipText = "Will close the Active Panel";
		this.bg_Exit.Click += new System.EventHandler(this.EXIT_Clicked);
		// 
		// tmrLampPoll
		// 
		this.tmrLampPoll.Tick += new System.EventHandler(this.refreshTimer);
		// 
		// IndicatorForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.BackColor = System.Drawing.Color.DarkSlateGray;
		this.ClientSize = new System.Drawing.Size(80, 98);
		this.ControlBox = false;
		this.Controls.Add(this.TheInstrument);
		this.DoubleBuffered = true;
		this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.ForeColor = System.Drawing.SystemColors.ControlText;
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "CustomButton_custom";
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
		this.TopMost = true;
		this.TransparencyKey = System.Drawing.Color.DarkSlateGray;
		this.Deactivate += new System.EventHandler(this.fixAOT);
		this.Load += new System.EventHandler(this.instrumentPMB_Load);
		this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Panel_KeyDown);
		this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.instrumentPMB_MouseDown);
		this.contMenu.ResumeLayout(false);
		this.ResumeLayout(false);
	}
}
