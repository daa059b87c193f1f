/*
 * Displays a borderless, always-on-top momentary toggle switch drawn by a PerpetuumSoft instrument
 * widget, and sends on or off commands over UDP when the user flips it. On load it binds named
 * widget elements and applies text, colour, sound, bezel, window position and zoom from the
 * instrument ini file. It then opens shared memory and starts a poll timer. Each poll reads that
 * memory and moves the switch to the stored value, unless the user is changing it or the release
 * delay is running. Moving the slider to 0 lights the indicator and starts a 750 ms timer that
 * returns the slider to 1.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Media;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Linq;
using System.Text;
using System.Net;
using System.Net.Sockets;

using PerpetuumSoft.Framework.Drawing;
using PerpetuumSoft.Instrumentation.Model;
using PerpetuumSoft.Instrumentation.Windows.Forms;

using Utility;
using MemoryMap;

using Label = PerpetuumSoft.Instrumentation.Model.Label;

public sealed class SwitchIndicatorForm : Form
{	
	// drag window
	[DllImport("user32.dll")]
	public static extern bool ReleaseCapture();
	[DllImport("user32.dll")]
	public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

	/// <summary>
	/// Read once when the form is created; the first entry is the program itself, so more than one
	/// entry means launch arguments were given.
	/// </summary>
	public string[] commandLineArgs = Environment.GetCommandLineArgs();
	/// <summary>
	/// Current scale factor; 1.0 maps to the 184 by 114 base size in setZoom.
	/// </summary>
	private double zoomLevel = 1.0;

	/// <summary>
	/// When true, wheel zoom is ignored and a left press shows a No cursor instead of moving the
	/// window; read from the ini or set by the Lock Position menu.
	/// </summary>
	private bool lockInstrument = false;
	/// <summary>
	/// Set while a value change is handled or a title label is pressed; the memory poll leaves the
	/// switch alone while it is true.
	/// </summary>
	private bool isDragging = false;

	/// <summary>
	/// Widget elements looked up by name in OnWidgetLoad; null until the form has loaded.
	/// </summary>
	private Slider sliderSwitchOut;
	private Slider sliderIndicatorLight;
	private Slider sliderIndicatorLightOp;
	private Label labelSwitchTitle;
	private Label labelSwitchSub;
	private Label labelSwitchSubSub;
	private Group groupIsDark;
	private Group groupIsDarkOp;
	private Group groupOn;

	/// <summary>
	/// Key passed to the Switches helpers to read the current state and build on and off commands;
	/// replaced from the ini in readIni.
	/// </summary>
	string dataPointName = "WA_BATT_BU_HTR_PWR_OUT_BILEVEL";
	
	private SoundPlayer soundPlayer;
	private string soundFilePath = string.Empty;
	private bool soundFileExists = false;

	private System.ComponentModel.IContainer components;
	private PerpetuumSoft.Instrumentation.Windows.Forms.IndicatorWidget instrumentWidget;
	private System.Windows.Forms.ContextMenuStrip contextMenuStripControlBox;
	private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSettings;
	private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemLockPosition;
	private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemShowBezel;
	private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
	private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemResetZoom;
	private System.Windows.Forms.ToolStripSeparator toolStripSeparatorExit;
	private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemExit;
	private System.Windows.Forms.Timer dataValueReadTimer;
	/// <summary>
	/// Enabled for one 750 ms hold after a press; while it runs, memory polling does not move the
	/// switch.
	/// </summary>
	private System.Windows.Forms.Timer switchDelayTimer;

	public SwitchIndicatorForm()
	{
		InitializeComponent();

		// With launch arguments, the ini path is built from the parsed panel name and instrument
		// number. For example, panel A and instrument 3 give WAVES_Inst_Data_A_3.ini under the
		// data path.
		if ( commandLineArgs.Length > 1 )
		{
			Utility.StartUp.parseCommandLine( commandLineArgs );

			Utility.ApplicationSettings.iniPathInstrument = Utility.ApplicationSettings.dataFilePath + "\\WAVES_Inst_Data_" +
															Utility.InstrumentSettings.panelName + "_" +
															Utility.InstrumentSettings.instrumentNumber + ".ini";
			this.toolStripMenuItemExit.Visible = false;
			this.toolStripSeparatorExit.Visible = false;

			// UDP port and IP to send command to
			UdpCommandSender.address = IPAddress.Parse( Utility.InstrumentSettings.interfaceIPAddress.Trim() );
			UdpCommandSender.port = Utility.InstrumentSettings.interfacePortNumber;
			// The endpoint is rebuilt here because the static one was created from the default
			// address and port before these were assigned.
			UdpCommandSender.endPoint = new IPEndPoint( UdpCommandSender.address, UdpCommandSender.port );

			if ( Utility.InstrumentSettings.lockInstrument )
			{	// user can't right click and move the window
				this.instrumentWidget.ContextMenu = null;
			}
		}
		else
		{
			// Without arguments the default ini name is used, and the endpoint keeps
			// UdpCommandSender's built-in address and port.
			Utility.ApplicationSettings.iniPathInstrument = Utility.ApplicationSettings.dataFilePath + "\\MIDAS_Inst_Data.ini";

			UdpCommandSender.endPoint = new IPEndPoint( UdpCommandSender.address, UdpCommandSender.port );
		}

		if ( Utility.InstrumentSettings.instrumentLicensed == false )
		{	// instrument not licensed, hide indicator after a while
			// The timer is never stopped, so it keeps hiding the widget on every tick after the
			// first.
			Timer moveTimer = new Timer();
			moveTimer.Tick += new EventHandler( MoveTimeTicked );
			moveTimer.Interval = 600000; // 10 minutes
			moveTimer.Enabled = true;
		}

		// handle mouse wheel events
		this.instrumentWidget.MouseWheel += new MouseEventHandler( this.OnWidgetMouseWheel );
	}

	#region window

	void MoveTimeTicked( object sender, EventArgs e )
	{
		// hide indicator
		instrumentWidget.Visible = false;
	}

	/// <summary>
	/// Scales the 184 by 114 base size and rounds, so 1.5 gives a 276 by 171 window. The widget is
	/// resized to match before its drawing scale is set.
	/// </summary>
	private void setZoom( double zoomScale )
	{
		Size = new Size( (int)Math.Round( 184 * zoomScale ), (int)Math.Round( 114 * zoomScale ) );
		instrumentWidget.Size = Size;
		instrumentWidget.ZoomScale = zoomScale;
	}

	private void OnWidgetMouseWheel( object sender, MouseEventArgs e )
	{	// zoom whole window
		if ( lockInstrument == false )
		{
			// A standard wheel notch of 120 gives 120 / 1000 / 16 = 0.0075, the same step the plus
			// and minus keys use.
			double delta = e.Delta / 1000.0 / 16.0;

			zoomLevel += delta;
			setZoom( zoomLevel );

			saveZoomLocation();
		}
	}

	/// <summary>
	/// Bound to KeyDown on both the widget and the form. Keys other than numpad plus and minus add
	/// zero but still reapply and save the current zoom.
	/// </summary>
	private void OnKeyUpDown( object sender, KeyEventArgs e )
	{
		double adjust = 0;

		// are we zooming?
		if ( e.KeyCode == Keys.Add )
		{
			adjust = +0.0075;
		}
		else if ( e.KeyCode == Keys.Subtract )
		{
			adjust = -0.0075;
		}

		zoomLevel += adjust;
		setZoom( zoomLevel );

		saveZoomLocation();
	}

	/// <summary>
	/// Stores the window position relative to the top-left of its current screen, together with
	/// that screen's index, so a restore lands on the same monitor. For example, a window at X 2000
	/// on a screen starting at 1920 stores 80.
	/// </summary>
	private void saveZoomLocation()
	{	// save instrument zoom and location
		Screen screen = Screen.FromControl( this );
		int scNumber = Array.IndexOf( Screen.AllScreens, screen );
		int posX = screen.Bounds.X;
		int posY = screen.Bounds.Y;

		int actualX = this.Location.X - posX;
		int actualY = this.Location.Y - posY;

		IniFiles.WriteInstrumentIni( "Instrument_Window_Location", "Screen", "" + scNumber );
		IniFiles.WriteInstrumentIni( "Instrument_Window_Location", "X", "" + actualX );
		IniFiles.WriteInstrumentIni( "Instrument_Window_Location", "Y", "" + actualY );
		
		IniFiles.WriteInstrumentIni( "Instrument_Window_Location", "Lock", this.toolStripMenuItemLockPosition.Checked.ToString() );
		IniFiles.WriteInstrumentIni( "Instrument_Window_Zoom", "Zoom", "" + zoomLevel);
	}

	/// <summary>
	/// Nothing is restored unless an X entry exists; otherwise only the current zoom is applied.
	/// </summary>
	private void checkZoomLocation()
	{	// check instrument location and zoom
		if ( IniFiles.ReadInstrumentIni( "Instrument_Window_Location", "X" ) != null )
		{
			int scNumber = 0;

			if ( IniFiles.ReadInstrumentIni( "Instrument_Window_Location", "Screen" ) != null )
				scNumber = int.Parse( IniFiles.ReadInstrumentIni( "Instrument_Window_Location", "Screen" ) );
			// A saved screen index beyond the connected screens falls back to the first one; index
			// 2 with two screens becomes 0.
			if ( scNumber > Screen.AllScreens.Count() - 1)
				scNumber = 0;

			Screen screen = Screen.AllScreens[scNumber];
			int posX = screen.Bounds.X;
			int posY = screen.Bounds.Y;

			int xx = int.Parse( IniFiles.ReadInstrumentIni( "Instrument_Window_Location", "X" ) ) + posX;
			int yy = int.Parse( IniFiles.ReadInstrumentIni( "Instrument_Window_Location", "Y" ) ) + posY;
			
			Location = new Point( xx, yy );
			
			if ( IniFiles.ReadInstrumentIni( "Instrument_Window_Location", "Lock" ) != null )
				lockInstrument = (bool.Parse( IniFiles.ReadInstrumentIni( "Instrument_Window_Location", "Lock" ) ) || Utility.InstrumentSettings.lockInstrument);
			else
				lockInstrument = Utility.InstrumentSettings.lockInstrument;
			
			toolStripMenuItemLockPosition.Checked = lockInstrument;

			if ( IniFiles.ReadInstrumentIni( "Instrument_Window_Zoom", "Zoom" ) != null )
			{
				zoomLevel = double.Parse( IniFiles.ReadInstrumentIni( "Instrument_Window_Zoom", "Zoom" ) );
			}
		}

		setZoom( zoomLevel );
	}

	#endregion

	/// <summary>
	/// Loads the data point, label texts, colour and sound, falling back to a built-in default for
	/// each missing entry. It runs on load and again after the settings dialog, so the labels must
	/// already be bound.
	/// </summary>
	private void readIni()
	{
		if ( IniFiles.ReadInstrumentIni( "Communications", "Data_Point_Name" ) != null )
		{
			dataPointName = IniFiles.ReadInstrumentIni( "Communications", "Data_Point_Name" );
		}
		else
		{
			dataPointName = "WA_BATT_BU_HTR_PWR_OUT_BILEVEL";
		}

		if ( IniFiles.ReadInstrumentIni( "Text", "Title" ) != null )
		{
			labelSwitchTitle.Text = IniFiles.ReadInstrumentIni( "Text", "Title" );
		}
		else
		{
			labelSwitchTitle.Text = "PWR SWITCH";
		}

		if ( IniFiles.ReadInstrumentIni( "Text", "Subsystem" ) != null )
		{
			labelSwitchSub.Text = IniFiles.ReadInstrumentIni( "Text", "Subsystem" );
		}
		else
		{
			labelSwitchSub.Text = "BACKUP";
		}

		if ( IniFiles.ReadInstrumentIni( "Text", "Subsystem_Sub" ) != null )
		{
			labelSwitchSubSub.Text = IniFiles.ReadInstrumentIni( "Text", "Subsystem_Sub" );
		}
		else
		{
			labelSwitchSubSub.Text = "BATTERY";
		}

		if ( IniFiles.ReadInstrumentIni( "Text", "Font_Color" ) != null )
		{
			string fontcolor = IniFiles.ReadInstrumentIni( "Text", "Font_Color" );
			// Font_Color is parsed as a signed 32-bit ARGB integer; when present, it also sets all
			// three labels to bold 10 point Arial.
			labelSwitchTitle.Fill = new PerpetuumSoft.Framework.Drawing.SolidFill( Color.FromArgb( Int32.Parse( fontcolor ) ) );
			labelSwitchTitle.Font = new FontDescriptor( "Arial Bold", 10 );
			labelSwitchTitle.Font.Bold = FontStyleMode.On;

			labelSwitchSub.Fill = new PerpetuumSoft.Framework.Drawing.SolidFill( Color.FromArgb( Int32.Parse( fontcolor ) ) );
			labelSwitchSub.Font = new FontDescriptor( "Arial Bold", 10 );
			labelSwitchSub.Font.Bold = FontStyleMode.On;

			labelSwitchSubSub.Fill = new PerpetuumSoft.Framework.Drawing.SolidFill( Color.FromArgb( Int32.Parse( fontcolor ) ) );
			labelSwitchSubSub.Font = new FontDescriptor( "Arial Bold", 10 );
			labelSwitchSubSub.Font.Bold = FontStyleMode.On;
		}

		// Cleared first so that a sound removed in settings stops playing after a reload.
		soundFilePath = string.Empty;

		if ( IniFiles.ReadInstrumentIni( "Text", "Sound_File" ) != null )
		{
			soundFilePath = IniFiles.ReadInstrumentIni( "Text", "Sound_File" );
		}

		if ( File.Exists( soundFilePath ) )
		{
			soundPlayer = new SoundPlayer( soundFilePath );
			soundFileExists = true;
			return;
		}

		soundPlayer = null;
		soundFileExists = false;
	}

	/// <summary>
	/// Order matters here: elements are bound first because the bezel and ini steps write to them,
	/// and memory is opened before the poll timer starts reading it.
	/// </summary>
	private void OnWidgetLoad( object sender, EventArgs e )
	{
        sliderSwitchOut = instrumentWidget.Instrument.GetObject( "Slider1" ) as Slider;
		sliderIndicatorLight = instrumentWidget.Instrument.GetObject( "Slider2" ) as Slider;
		sliderIndicatorLightOp = instrumentWidget.Instrument.GetObject( "Slider10" ) as Slider;
		labelSwitchTitle = instrumentWidget.Instrument.GetObject( "Text1" ) as Label;
		labelSwitchSub = instrumentWidget.Instrument.GetObject( "Text2" ) as Label;
		labelSwitchSubSub = instrumentWidget.Instrument.GetObject( "Text3" ) as Label;
		groupOn = instrumentWidget.Instrument.GetObject( "Switch_On" ) as Group;
		groupIsDarkOp = instrumentWidget.Instrument.GetObject( "DarkBackupOp" ) as Group;
		groupIsDark = instrumentWidget.Instrument.GetObject( "DarkBackup" ) as Group;

		// Both night overlays start hidden; the poll decides which one to show.
		groupIsDark.Visible = false;
		groupIsDarkOp.Visible = false;
		
		updateBezelVisability();
		readIni();
		checkZoomLocation();
		initializeMemory();

		// no right clicking when locked
		if ( Utility.InstrumentSettings.lockInstrument )
		{
			instrumentWidget.ContextMenuStrip = null;		// no right click
		}

		dataValueReadTimer.Interval = Utility.InstrumentSettings.valueReadInterval;
		dataValueReadTimer.Enabled = true;
	}

	/// <summary>
	/// An ini Show_Bezel entry overrides the launch showBezel setting. The menu item is checked
	/// only when that entry exists, and its text follows the resulting visibility.
	/// </summary>
	private void updateBezelVisability()
	{
		if (IniFiles.ReadInstrumentIni( "Bezel_Visability", "Show_Bezel" ) != null)
		{	// value at top takes precedence
			groupOn.Visible = Convert.ToBoolean( IniFiles.ReadInstrumentIni( "Bezel_Visability", "Show_Bezel" ) );
            
            if (!groupOn.Visible)
            {
                toolStripMenuItemShowBezel.Text = "Hide Bezel";
            }
            else
            {
                toolStripMenuItemShowBezel.Text = "Show Bezel";
            }
            
            toolStripMenuItemShowBezel.Checked = true;
		}
		else
		{
			groupOn.Visible = Utility.InstrumentSettings.showBezel;

			if ( groupOn.Visible)
			{
				toolStripMenuItemShowBezel.Text = "Hide Bezel";
			}
			else
			{
				toolStripMenuItemShowBezel.Text = "Show Bezel";
			}	

			toolStripMenuItemShowBezel.Checked = false;
		}

		instrumentWidget.Instrument.Recalculate();
	}

	/// <summary>
	/// Opens or creates the shared memory block and initialises the environment and switch data
	/// that the poll timer reads.
	/// </summary>
	private void initializeMemory()
	{
		EnviroData.openOrCreate();
		EnviroData.initialize();
		Switches.initializeData();
	}

	/// <summary>
	/// A press on the three title labels marks a drag in progress. Any other press restores the
	/// context menu unless the instrument was launched locked, and a left press moves the window
	/// unless the position is locked.
	/// </summary>
	private void OnWidgetMouseDown( object sender, MouseEventArgs e )
	{
		Element el = instrumentWidget.GetElementAt( e.X, e.Y );

		// Cleared first so that the menu does not open over the title labels.
		instrumentWidget.ContextMenuStrip = null;

		string name = el.Name;

        if ( ( String.Compare( name, "Text1" ) != 0) && (String.Compare( name, "Text2" ) != 0) && (String.Compare( name, "Text3" ) != 0) )
		{
			// right click pulls up menu strip
			if ( Utility.InstrumentSettings.lockInstrument == false )
			{
				instrumentWidget.ContextMenuStrip = this.contextMenuStripControlBox;
			}

			if (e.Button == MouseButtons.Left)
			{
				{	// user clicked on image, allow window to move around
					if ( lockInstrument)
					{
						Cursor.Current = Cursors.No;
					}
					else
					{
						Cursor.Current = Cursors.Hand;

						ReleaseCapture();
						// WM_NCLBUTTONDOWN with HTCAPTION makes Windows treat the press as a
						// title-bar grab, so the borderless window follows the mouse.
						SendMessage( this.Handle, 0xA1, 0x2, 0 );
					}

					return;		// don't allow writes to communications point
				}
			}
		}
		else
		{
			isDragging = true;
		}
	}

	/// <summary>
	/// Saving on deactivation records the position after a drag-move, which does not pass through
	/// the zoom handlers.
	/// </summary>
	private void OnWidgetDeact( object sender, EventArgs e )
	{
		this.saveZoomLocation();
	}

	private void OnWidgetMouseUp( object sender, MouseEventArgs e )
	{
		Cursor.Current = Cursors.Default;

		isDragging = false;
	}

	/// <summary>
	/// CheckOnClick toggles Checked before Click is raised, so the new lock state is what gets
	/// stored.
	/// </summary>
	private void lockPositionMenuStripItem_Click( object sender, EventArgs e )
	{
		IniFiles.WriteInstrumentIni( "Instrument_Window_Location", "Lock", toolStripMenuItemLockPosition.Checked.ToString() );
		lockInstrument = toolStripMenuItemLockPosition.Checked;
	}

	private void OnResetZoom( object sender, EventArgs e )
	{
		zoomLevel = 1.0;
		setZoom( zoomLevel );
	}

	/// <summary>
	/// Reset Zoom is disabled while the position is locked.
	/// </summary>
	private void lockPositionMenuStripItem_CheckedChanged( object sender, EventArgs e )
	{
		toolStripMenuItemResetZoom.Enabled = !toolStripMenuItemLockPosition.Checked;
	}

	private void OnMenuExit (object sender, EventArgs e)
	{
		Close();
	}

	/// <summary>
	/// Show or hide bezel.
	/// </summary>
	private void bezelDisplay(object sender, EventArgs e)
	{
		// CheckOnClick has already flipped Checked. With no ini entry the item becomes checked,
		// and its text decides whether false or true is stored. With an ini entry it becomes
		// unchecked, and the last branch runs.
		if ( toolStripMenuItemShowBezel.Checked == true && toolStripMenuItemShowBezel.Text == "Hide Bezel" )
		{
			IniFiles.WriteInstrumentIni( "Bezel_Visability", "Show_Bezel", false.ToString() );
		}
		else if ( toolStripMenuItemShowBezel.Checked == true && toolStripMenuItemShowBezel.Text == "Show Bezel" )
		{
			IniFiles.WriteInstrumentIni( "Bezel_Visability", "Show_Bezel", true.ToString() );
		}
		else
		{
			// Called with a null key and value; the bezel state is then recomputed from whatever
			// the ini now holds.
			IniFiles.WriteInstrumentIni( "Bezel_Visability", null, null );
		}

		updateBezelVisability();
	}

	private void OnWidgetMouseMove( object sender, MouseEventArgs e )
	{	
		Element el = instrumentWidget.GetElementAt( e.X, e.Y );

		string name = el.Name;
		if ( ( String.Compare( name, "Text1" ) == 0 ) || ( String.Compare( name, "Text2" ) == 0 ) || ( String.Compare( name, "Text3" ) == 0 ) )
		{
			this.Cursor = Cursors.Hand;
		}
		else
		{
			this.Cursor = Cursors.Default;
		}
	}

	/// <summary>
	/// The dialog is modal; readIni runs after it closes so that edited texts, colour, data point
	/// and sound take effect.
	/// </summary>
	private void OnShowSettings( object sender, System.EventArgs e )
	{
		ConfigurationForm settingsDialog = new ConfigurationForm();
		settingsDialog.ShowDialog();
		settingsDialog.Dispose();
		
		readIni();
	}

	/// <summary>
	/// Runs when the widget's slider value changes. A value of 1 sends the off command and 2 sends
	/// the on command, both clearing the indicator; 0 lights the indicator and starts the delay
	/// timer.
	/// </summary>
	private void changeState( object sender, EventArgs e )
	{	
		isDragging = true;

		if ( soundFileExists )
		{
			// Playback failures are ignored so that the command is still sent.
			try
			{
				soundPlayer.Play();
			}
			catch
			{}
		}

		// toggle switch
		if ( sliderSwitchOut.Value == 1)
		{	// turn switch off;
			sliderIndicatorLight.Value = 0;
			UdpCommandSender.SendCommand( Switches.getSendDataPointValueOff( dataPointName ) );
		}
		else if ( sliderSwitchOut.Value == 2 )
		{	// turn on
			sliderIndicatorLight.Value = 0;
			UdpCommandSender.SendCommand( Switches.getSendDataPointValueOn( dataPointName ) );
		}
		else if ( sliderSwitchOut.Value == 0 )
		{	// release after delay
			sliderIndicatorLight.Value = 1;

			switchDelayTimer.Enabled = true;
		}

		isDragging = false;
	}

	/// <summary>
	/// Maps a stored state onto slider positions: 0 becomes 1 and 1 becomes 2. Any other value
	/// leaves the slider where it is.
	/// </summary>
	private void setSwitchPosition( int target )
	{
		if ( target == 0 )
		{
			sliderSwitchOut.Value = 1;
		}
		else if ( target == 1 )
		{
			sliderSwitchOut.Value = 2;
		}
	}

    /// <summary>
    /// Poll timer handler. Any exception from reading memory or updating the widget is swallowed,
    /// so the timer keeps running.
    /// </summary>
    private void setSlidersFromMemory( object sender, EventArgs e )
	{			
		try
		{	// read enviro data
			EnviroData.read();

			// Skipped while the user is changing the switch or the 750 ms hold is active, so the
			// stored state cannot override a press.
			if ( ( isDragging == false ) && ( switchDelayTimer.Enabled == false ) )
			{
				setSwitchPosition( Switches.getCurrentSwitchValue( dataPointName ) );
			}

			// adjust night or day
			if ( InstrumentSettings.instrumentLighting == "dark" )
			{
				groupIsDarkOp.Visible = ( ( EnviroData.data.IsDark > 0 ) && ( Utility.InstrumentSettings.enableNightMode) );
			}
			else if ( InstrumentSettings.instrumentLighting == "light" )
			{
				groupIsDark.Visible = ( ( EnviroData.data.IsDark > 0 ) && ( Utility.InstrumentSettings.enableNightMode) );
			}
		}
		catch
		{
		}
	}

	/// <summary>
	/// Turn delay time.
	/// </summary>
	private void punchBackTime( object sender, EventArgs e )
	{	// delay over, return switch
		// Disabled on its first tick so the hold lasts one 750 ms interval before the slider
		// returns to 1.
		switchDelayTimer.Enabled = false;
		sliderSwitchOut.Value = 1;
	}

	/// <summary>
	/// Releases the timers and context menu created with the components container.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		if ( disposing && (components != null) )
		{
			components.Dispose();
		}

		base.Dispose( disposing );
	}

	/// <summary>
	/// Builds the widget, menu and timers and wires their events. TransparencyKey equals BackColor,
	/// so the form background is transparent around the instrument.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( SwitchIndicatorForm ) );
		this.instrumentWidget = new PerpetuumSoft.Instrumentation.Windows.Forms.IndicatorWidget();
		this.contextMenuStripControlBox = new System.Windows.Forms.ContextMenuStrip( this.components );
		this.toolStripMenuItemSettings = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItemLockPosition = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItemShowBezel = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
		this.toolStripMenuItemResetZoom = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripSeparatorExit = new System.Windows.Forms.ToolStripSeparator();
		this.toolStripMenuItemExit = new System.Windows.Forms.ToolStripMenuItem();
		this.dataValueReadTimer = new System.Windows.Forms.Timer( this.components );
		this.switchDelayTimer = new System.Windows.Forms.Timer( this.components );
		this.contextMenuStripControlBox.SuspendLayout();
		this.SuspendLayout();
		this.instrumentWidget.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
		this.instrumentWidget.ContextMenuStrip = this.contextMenuStripControlBox;
		this.instrumentWidget.Cursor = System.Windows.Forms.Cursors.Default;
		this.instrumentWidget.HideFocusRectangle = true;
		this.instrumentWidget.InstrumentationStream = resources.GetString( "instrumentWidget.InstrumentationStream" );
		this.instrumentWidget.Location = new System.Drawing.Point( 0, 0 );
        this.instrumentWidget.Maximum = 2;
        this.instrumentWidget.Minimum = 0;
		this.instrumentWidget.Name = "instrumentWidget";
		this.instrumentWidget.Size = new System.Drawing.Size( 184, 114 );
        this.instrumentWidget.SliderName = "Slider1";
		this.instrumentWidget.TabIndex = 2;
        this.instrumentWidget.Value = 2;
        this.instrumentWidget.ValueChanged += new System.EventHandler( this.changeState );
		this.instrumentWidget.KeyDown += new System.Windows.Forms.KeyEventHandler( OnKeyUpDown );
		this.instrumentWidget.MouseDown += new System.Windows.Forms.MouseEventHandler( this.OnWidgetMouseDown );
		this.instrumentWidget.MouseMove += new System.Windows.Forms.MouseEventHandler( this.OnWidgetMouseMove );
		this.instrumentWidget.MouseUp += new System.Windows.Forms.MouseEventHandler( this.OnWidgetMouseUp );
		this.contextMenuStripControlBox.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9F );
		this.contextMenuStripControlBox.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
        this.toolStripMenuItemSettings,
        this.toolStripMenuItemLockPosition,
        this.toolStripMenuItemShowBezel,
        this.toolStripSeparator1,
        this.toolStripMenuItemResetZoom,
        this.toolStripSeparatorExit,
        this.toolStripMenuItemExit} );
		this.contextMenuStripControlBox.Name = "contextMenuStripControlBox";
		this.contextMenuStripControlBox.Size = new System.Drawing.Size( 186, 148 );
		this.toolStripMenuItemSettings.Image = (( System.Drawing.Image)( resources.GetObject( "toolStripMenuItemSettings.Image" ) ));
		this.toolStripMenuItemSettings.Name = "toolStripMenuItemSettings";
		this.toolStripMenuItemSettings.Size = new System.Drawing.Size( 185, 22 );
		this.toolStripMenuItemSettings.Text = "Settings";
		this.toolStripMenuItemSettings.ToolTipText = "Control";
		this.toolStripMenuItemSettings.Click += new System.EventHandler( OnShowSettings );
		this.toolStripMenuItemLockPosition.CheckOnClick = true;
		this.toolStripMenuItemLockPosition.Image = (( System.Drawing.Image)( resources.GetObject( "toolStripMenuItemLockPosition.Image" ) ));
		this.toolStripMenuItemLockPosition.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.toolStripMenuItemLockPosition.Name = "toolStripMenuItemLockPosition";
		this.toolStripMenuItemLockPosition.Size = new System.Drawing.Size( 185, 22 );
		this.toolStripMenuItemLockPosition.Text = "Lock Position";
		this.toolStripMenuItemLockPosition.ToolTipText = "Toggles stationary position";
		this.toolStripMenuItemLockPosition.CheckedChanged += new System.EventHandler( this.lockPositionMenuStripItem_CheckedChanged );
        this.toolStripMenuItemLockPosition.Click += new System.EventHandler( this.lockPositionMenuStripItem_Click );
		this.toolStripMenuItemShowBezel.CheckOnClick = true;
		this.toolStripMenuItemShowBezel.Image = (( System.Drawing.Image)( resources.GetObject( "toolStripMenuItemShowBezel.Image" ) ));
		this.toolStripMenuItemShowBezel.Name = "toolStripMenuItemShowBezel";
		this.toolStripMenuItemShowBezel.Size = new System.Drawing.Size( 185, 22 );
		this.toolStripMenuItemShowBezel.Text = "Hide Bezel";
		this.toolStripMenuItemShowBezel.Click += new System.EventHandler( this.bezelDisplay );
		this.toolStripSeparator1.Name = "toolStripSeparator1";
		this.toolStripSeparator1.Size = new System.Drawing.Size( 182, 6 );
		this.toolStripMenuItemResetZoom.Image = (( System.Drawing.Image)( resources.GetObject( "toolStripMenuItemResetZoom.Image" ) ));
		this.toolStripMenuItemResetZoom.Name = "toolStripMenuItemResetZoom";
		this.toolStripMenuItemResetZoom.Size = new System.Drawing.Size( 185, 22 );
		this.toolStripMenuItemResetZoom.Text = "Reset Zoom";
		this.toolStripMenuItemResetZoom.Click += new System.EventHandler( this.OnResetZoom );
		this.toolStripSeparatorExit.Name = "toolStripSeparatorExit";
		this.toolStripSeparatorExit.Size = new System.Drawing.Size( 182, 6 );
		this.toolStripMenuItemExit.Image = (( System.Drawing.Image)( resources.GetObject( "toolStripMenuItemExit.Image" ) ));
		this.toolStripMenuItemExit.Name = "toolStripMenuItemExit";
		this.toolStripMenuItemExit.Size = new System.Drawing.Size( 185, 22 );
		this.toolStripMenuItemExit.Text = "Kill Instrument";
		this.toolStripMenuItemExit.ToolTipText = "Please, this is not a toy!";
		this.toolStripMenuItemExit.Click += new System.EventHandler( this.OnMenuExit );
		this.dataValueReadTimer.Tick += new System.EventHandler( this.setSlidersFromMemory );
        this.switchDelayTimer.Interval = 750;
        this.switchDelayTimer.Tick += new System.EventHandler( this.punchBackTime );
		this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.BackColor = System.Drawing.Color.DarkSlateGray;
		this.ClientSize = new System.Drawing.Size( 184, 114 );
		this.ControlBox = false;
		this.Controls.Add( this.instrumentWidget );
		this.DoubleBuffered = true;
		this.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
		this.ForeColor = System.Drawing.SystemColors.ControlText;
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "BatteryBackupSwitch";
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
		this.TopMost = true;
		this.TransparencyKey = System.Drawing.Color.DarkSlateGray;
		this.Deactivate += new System.EventHandler( this.OnWidgetDeact );
		this.Load += new System.EventHandler( this.OnWidgetLoad );
        this.KeyDown += new System.Windows.Forms.KeyEventHandler( OnKeyUpDown );
        this.MouseDown += new System.Windows.Forms.MouseEventHandler( this.OnWidgetMouseDown );
		this.contextMenuStripControlBox.ResumeLayout( false );
		this.ResumeLayout( false );
	}
}
