/*
 * Shows a flaps control drawn by an instrumentation widget in a small borderless, topmost window,
 * and relays flap positions to a simulator interface over UDP. The constructor picks the ini file
 * and the UDP endpoints, either from command-line arguments or from defaults. Load then finds the
 * instrument's elements by name, applies the bezel, slider range, detents, window placement and
 * zoom, and starts the poll timer. Pressing a named flap element or dragging the slider sends
 * "<send ID> <value>" through both UdpNotifier and UdpCommandSender. Each poll tick reads
 * EnviroData and Switches to move the two sliders and switch the night panels. Monitor, position,
 * lock and zoom are written back to the instrument ini after zooming, key presses and
 * deactivation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using PerpetuumSoft.Instrumentation.Model;
using PerpetuumSoft.Instrumentation.Windows.Forms;
using MemoryMap;
using Utility;

/// <summary>
/// The form's back colour equals its TransparencyKey, so only what the widget draws is visible on
/// screen.
/// </summary>
public sealed class IndicatorForm : Form
{                
    #region Imports

    //Needed for preventing any mouse button down but not up from sticking.
    [DllImport("user32.dll")]
    public static extern int SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);
    /// <summary>
    /// Called just before SendMessage in indicatorWidget_MouseDown, so the press can be passed on
    /// as a window move instead of staying captured by the widget.
    /// </summary>
    [DllImport("user32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
    public extern static bool ReleaseCapture();

    #endregion

    // Get the command line args
    public string[] commandLineArgs = Environment.GetCommandLineArgs();
    /// <summary>
    /// Zoom factor applied to the 128x180 base size. It is changed by the mouse wheel, the +/-
    /// keys, Reset Zoom and the zoomScaleKey ini value.
    /// </summary>
    private double scale = 1.0;
    /// <summary>
    /// Key passed to every Switches lookup: slider range, send ID and current values.
    /// </summary>
    private string switchID = "FLAPS";

    /// <summary>
    /// While true, wheel zoom is ignored and a left drag shows the No cursor instead of moving the
    /// window.
    /// </summary>
    private Boolean locked = false;
    /// <summary>
    /// True between a press on a flap position and the release. While set, pollTimer_Tick leaves
    /// sliderLeft alone so the poll does not snap it back before the simulator catches up.
    /// </summary>
    private Boolean MouseButtonDown = false;
            
    /// <summary>
    /// Named "Slider", which is also the widget's SliderName, so dragging it changes the widget
    /// value and raises ValueChanged.
    /// </summary>
    PerpetuumSoft.Instrumentation.Model.Slider sliderLeft;
    /// <summary>
    /// Always mirrors Switches.getCurrentSliderValue, even while a flap press is held.
    /// </summary>
    PerpetuumSoft.Instrumentation.Model.Slider sliderLeft2;
    PerpetuumSoft.Instrumentation.Model.Scale scaleLeft;
    /// <summary>
    /// Shown or hidden by ShowBezel.
    /// </summary>
    PerpetuumSoft.Instrumentation.Model.Group backLight;
    /// <summary>
    /// Both panels are hidden in Load, and only pollTimer_Tick shows them at night.
    /// </summary>
    PerpetuumSoft.Instrumentation.Model.Group goldPanel;
    PerpetuumSoft.Instrumentation.Model.Group bluePanel;

    /// <summary>
    /// Default values for the Flaps10 and Flaps30 detents, used until ReadInFile finds ini values.
    /// The f suffix makes them float values widened to double, so they are not exactly 0.333 and
    /// 0.666.
    /// </summary>
    private double switchPos1 = 0.333f, switchPos2 = 0.666f;
    /// <summary>
    /// Chooses in ReadInFile between a slider Step of switchPos2 - switchPos1 and a Step of 0.0.
    /// </summary>
    private bool allowIncrements = true;

    private System.ComponentModel.IContainer components;
    private PerpetuumSoft.Instrumentation.Windows.Forms.IndicatorWidget indicatorWidget;
    private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
    private System.Windows.Forms.ToolStripMenuItem aboutMenuItem;
    private System.Windows.Forms.ToolStripMenuItem lockPositionMenuItem;
    private System.Windows.Forms.ToolStripMenuItem bezelVisible;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripMenuItem resetZoomMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
    private System.Windows.Forms.ToolStripMenuItem exitToolsMenuItem;
    private System.Windows.Forms.Timer pollTimer;

    /// <summary>
    /// With arguments, the ini name comes from the panel name plus the instrument number, and the
    /// interface address from the settings. Without arguments, the UDP classes keep the address and
    /// port they already hold and only get new endpoints.
    /// </summary>
    public IndicatorForm()
    {                      
        //Req'd for .Net
        InitializeComponent();

        //Check if running with command line args.
        if (commandLineArgs.Length > 1)
        {
            //Parse command args
            StartUp.parseCommandLine(commandLineArgs);

            // Read in the common panel instrument positions ini file.
            ApplicationSettings.iniPathInstrument = ApplicationSettings.dataFilePath + ApplicationSettings.fsxDataDirectory + @"\" + InstrumentSettings.panelName + InstrumentSettings.instrumentNumber + ".ini";
            
            //Hide the exit menuitem.
            exitToolsMenuItem.Visible = false;
            // Hidden together with Exit so the menu does not end in a separator.
            toolStripSeparator4.Visible = false;

            //Translate the interface IP Address and setup the IP endpoints
            UdpCommandSender.address = IPAddress.Parse(InstrumentSettings.interfaceIPAddress.Trim());
            UdpCommandSender.port = InstrumentSettings.interfacePortNumber;
            UdpCommandSender.endPoint = new IPEndPoint(UdpCommandSender.address, UdpCommandSender.port);

            UdpNotifier.address = IPAddress.Parse(InstrumentSettings.interfaceIPAddress.Trim());
            // Notifications use the next port up, e.g. interface port 5000 gives commands on 5000
            // and notifications on 5001.
            UdpNotifier.port = InstrumentSettings.interfacePortNumber + 1;
            UdpNotifier.endPoint = new IPEndPoint(UdpNotifier.address, UdpNotifier.port);

            // Clears the older ContextMenu property. The ContextMenuStrip is cleared separately in
            // Load when the same setting is on.
            if (InstrumentSettings.lockInstrument) indicatorWidget.ContextMenu = null;
        }
        else
        {
            //Get Ini file path.
            ApplicationSettings.iniPathInstrument = ApplicationSettings.dataFilePath + ApplicationSettings.fsxDataDirectory + @"\" + ApplicationSettings.defaultIniName;

            // Setup the IP endpoints
            UdpCommandSender.endPoint = new IPEndPoint(UdpCommandSender.address, UdpCommandSender.port);

            // Relies on UdpNotifier already holding an address and port, since neither is assigned
            // on this path.
            UdpNotifier.endPoint = new IPEndPoint(UdpNotifier.address, UdpNotifier.port);
        }

        // Create a 10 minute disabled/shutdown timer for instrument license demo version.
        if (!InstrumentSettings.instrumentLicensed)
        {
            // Only a local variable, but an enabled Windows Forms timer keeps ticking. After
            // 600000 ms (10 minutes) it calls Shutdown, and it goes on firing every 10 minutes
            // after that.
            System.Windows.Forms.Timer controlsTimer = new System.Windows.Forms.Timer();
            controlsTimer.Tick += new EventHandler(Shutdown);
            controlsTimer.Interval = 600000;
            controlsTimer.Enabled = true;
        }

        //Pass mouse wheel event to the form.
        indicatorWidget.MouseWheel += new MouseEventHandler(ZoomWindow);
    }

    /// <summary>
    /// Hides only the widget. The form and the poll timer keep running, and the transparent
    /// background leaves nothing visible.
    /// </summary>
    private void Shutdown(object sender, System.EventArgs e)
    {
        indicatorWidget.Visible = false;
    }

    /// <summary>
    /// Rounds the base size times the factor, e.g. 1.25 gives 160x225. The widget is resized to
    /// match and scales its drawing by the same factor.
    /// </summary>
    private void Zoom(double zoomScale)
    {
        //Retrieve base bitmap size from Studio after instrument has been created.
        Size = new System.Drawing.Size((int)System.Math.Round(128.0 * zoomScale) , (int)System.Math.Round(180.0 * zoomScale));
        indicatorWidget.Size = Size;
        indicatorWidget.ZoomScale = zoomScale;
    }

    private void ZoomWindow(object sender, MouseEventArgs e)
    {
        if (!locked)
        {
            // One wheel notch (Delta 120) gives 120/1000/16 = 0.0075, the same step as the +/-
            // keys. A notch toward the user gives -0.0075.
            double increment = (e.Delta / 1000.0) / 16.0;
            scale += increment;
            Zoom(scale);
            WriteScreenPositionToIni();
        }
    }

    /// <summary>
    /// Wired to both the form and the widget. Any other key adds 0, but still re-applies the zoom
    /// and rewrites the ini.
    /// </summary>
    private void IndicatorForm_KeyDown(object sender, KeyEventArgs e)
    {
        double increment = 0.0;

        if (e.KeyCode == Keys.Add)
            increment = 0.0075;

        if (e.KeyCode == Keys.Subtract)
            increment = -0.0075;
        
        scale += increment;
        Zoom(scale);

        WriteScreenPositionToIni();
    }

    /// <summary>
    /// Saves placement when focus leaves the window, which covers a drag that changed the position
    /// without a zoom.
    /// </summary>
    private void IndicatorForm_Deactivate(object sender, EventArgs e)
    {
        WriteScreenPositionToIni();
    }

    #region Window Placement

    //Lock instrument so it cant be moved
    private void lockPositionMenuItem_Click(object sender, EventArgs e)
    {
        // CheckOnClick has already flipped Checked before Click runs, so Checked is the new state.
        // Both branches store it and copy it into locked.
        if (lockPositionMenuItem.Checked)
        {
            IniFiles.WriteInstrumentIni(ApplicationSettings.instrumentSection, ApplicationSettings.lockInstrumentKey, lockPositionMenuItem.Checked.ToString());
            locked = true;
        }
        else
        {
            IniFiles.WriteInstrumentIni(ApplicationSettings.instrumentSection, ApplicationSettings.lockInstrumentKey, lockPositionMenuItem.Checked.ToString());
            locked = false;
        }
    }

    //Zoom reset is only available while the instrument is unlocked
    private void lockPositionMenuItem_CheckedChanged(object sender, EventArgs e)
    {
        // Also runs when ReadWindowPlacementFromIni sets Checked, so Reset Zoom starts disabled
        // for an instrument restored as locked.
        resetZoomMenuItem.Enabled = !lockPositionMenuItem.Checked;
    }

    //Reset zoom to 100%
    private void resetZoomMenuItem_Click(object sender, EventArgs e)
    {
        // Does not write the ini. The reset scale is stored on the next deactivation, key press or
        // wheel zoom.
        scale = 1.0;
        Zoom(scale);
    }

    //Exits application.
    private void exitToolsMenuItem_Click(object sender, EventArgs e)
    {
        Close();
    }

    //Shows the about dialog and reloads the switch settings.
    private void aboutMenuItem_Click(object sender, EventArgs e)
    {
        // ReadInFile runs after the dialog closes, so slider range and detent values changed in
        // the meantime take effect.
        AboutDialog aboutDialog = new AboutDialog();
        aboutDialog.ShowDialog();
        aboutDialog.Dispose();
        ReadInFile();
    }

    //Turns showing bezel on and off
    private void bezelVisible_Click(object sender, EventArgs e)
    {
        // A check mark means the ini holds a bezel override. For example, with no override and the
        // bezel shown, Text is "Hide Bezel" and the item is unchecked. A click checks it, false is
        // written, and ShowBezel hides the bezel and leaves the item checked. A further click
        // unchecks it and takes the null-key write below.
        if (bezelVisible.Checked && bezelVisible.Text == "Hide Bezel")
            IniFiles.WriteInstrumentIni(ApplicationSettings.instrumentSection, ApplicationSettings.bezelVisibleKey, false.ToString());
        else if (bezelVisible.Checked && bezelVisible.Text == "Show Bezel")
            IniFiles.WriteInstrumentIni(ApplicationSettings.instrumentSection, ApplicationSettings.bezelVisibleKey, true.ToString());
        else
            IniFiles.WriteInstrumentIni(ApplicationSettings.instrumentSection, null, null);

        ShowBezel();
    }

    /// <summary>
    /// Using the value that is read in from the ini, determine the window placement on screen.
    /// </summary>
    private void ReadWindowPlacementFromIni()
    {
        // Everything, including lock and zoom, is restored only when an X position is stored.
        // Otherwise only Zoom runs, with the current scale.
        if (IniFiles.ReadInstrumentIni(ApplicationSettings.instrumentSection, ApplicationSettings.windowPosXKey) != null)
        {
            int monitorNumberFromIni = 0;

            //Get the monitor number.
            if (IniFiles.ReadInstrumentIni(ApplicationSettings.instrumentSection, ApplicationSettings.monitorNumberKey) != null)
                monitorNumberFromIni = Int32.Parse(IniFiles.ReadInstrumentIni(ApplicationSettings.instrumentSection, ApplicationSettings.monitorNumberKey));

            //If we are trying to display on an unavailable monitor, instrument falls back to primary display.
            if (monitorNumberFromIni > (Enumerable.Count(Screen.AllScreens) - 1))
            {
                monitorNumberFromIni = 0;
            }

            Screen monitor = Screen.AllScreens[monitorNumberFromIni];

            int monitorOriginX = monitor.Bounds.X;
            int monitorOriginY = monitor.Bounds.Y;

            // Stored coordinates are relative to the monitor's origin. A stored X of 100 on a
            // monitor whose bounds start at 1920 places the window at 2020.
            int x = Int32.Parse(IniFiles.ReadInstrumentIni(ApplicationSettings.instrumentSection, ApplicationSettings.windowPosXKey)) + monitorOriginX;
            int y = Int32.Parse(IniFiles.ReadInstrumentIni(ApplicationSettings.instrumentSection, ApplicationSettings.windowPosYKey)) + monitorOriginY;

            // Set the window starting location
            Location = new System.Drawing.Point(x, y);
            
            // The ini lock is ORed with the command-line lock, so the ini can add a lock but never
            // remove one given on the command line.
            if (IniFiles.ReadInstrumentIni(ApplicationSettings.instrumentSection, ApplicationSettings.lockInstrumentKey) != null)
                locked = (bool.Parse(IniFiles.ReadInstrumentIni(ApplicationSettings.instrumentSection, ApplicationSettings.lockInstrumentKey)) || InstrumentSettings.lockInstrument); 
            else
                locked = InstrumentSettings.lockInstrument;
            lockPositionMenuItem.Checked = locked;

            if (IniFiles.ReadInstrumentIni(ApplicationSettings.instrumentSection, ApplicationSettings.zoomScaleKey) != null)
                scale = Double.Parse(IniFiles.ReadInstrumentIni(ApplicationSettings.instrumentSection, ApplicationSettings.zoomScaleKey));
        }

        // Runs even when nothing was stored, so the window always takes the size given by scale.
        Zoom(scale);
    }

    // Capture positioning data and write it to the ini
    private void WriteScreenPositionToIni()
    {
        //Get screen number.
        int monitorNumber = Array.IndexOf(Screen.AllScreens, Screen.FromControl(this));

        //Adjust X,Y coords if there is more than one monitor
        Rectangle monBounds = Screen.FromControl(this).Bounds;
        // This is the inverse of ReadWindowPlacementFromIni. A window at X 2020 on a screen
        // starting at 1920 stores 100, together with that screen's index in Screen.AllScreens.
        int monitorOriginX = monBounds.X;
        int monitorOriginY = monBounds.Y;
        int adjWindowPosX = this.Location.X - monitorOriginX;
        int adjWindowPosY = this.Location.Y - monitorOriginY;

        //Write ini
        IniFiles.WriteInstrumentIni(ApplicationSettings.instrumentSection, ApplicationSettings.monitorNumberKey, monitorNumber.ToString());
        IniFiles.WriteInstrumentIni(ApplicationSettings.instrumentSection, ApplicationSettings.windowPosXKey, adjWindowPosX.ToString());
        IniFiles.WriteInstrumentIni(ApplicationSettings.instrumentSection, ApplicationSettings.windowPosYKey, adjWindowPosY.ToString());
        // The lock comes from the menu check, not from the locked field.
        IniFiles.WriteInstrumentIni(ApplicationSettings.instrumentSection, ApplicationSettings.lockInstrumentKey, lockPositionMenuItem.Checked.ToString());
        IniFiles.WriteInstrumentIni(ApplicationSettings.instrumentSection, ApplicationSettings.zoomScaleKey, scale.ToString());
    }
    #endregion

    /// <summary>
    /// An ini value takes priority over InstrumentSettings.showBezel. When the ini value is used,
    /// the item is checked and Text names the current state. With the fallback, it is unchecked and
    /// Text names the opposite action.
    /// </summary>
    private void ShowBezel()
    {
        if (IniFiles.ReadInstrumentIni(ApplicationSettings.instrumentSection, ApplicationSettings.bezelVisibleKey) != null)
        {
            backLight.Visible = Convert.ToBoolean(IniFiles.ReadInstrumentIni(ApplicationSettings.instrumentSection, ApplicationSettings.bezelVisibleKey));
            if (!backLight.Visible)
            {
                bezelVisible.Text = "Hide Bezel";
            }
            else
            {
                bezelVisible.Text = "Show Bezel";
            }
            bezelVisible.Checked = true;
        }
        else
        {
            backLight.Visible = InstrumentSettings.showBezel;
            if (backLight.Visible)
            {
                bezelVisible.Text = "Hide Bezel";
            }
            else
            {
                bezelVisible.Text = "Show Bezel";
            }
            bezelVisible.Checked = false;
        }
        // Recalculate applies the visibility change to the instrument.
        indicatorWidget.Instrument.Recalculate();
    }

    /// <summary>
    /// Called from Load before the timer starts, because pollTimer_Tick reads EnviroData on every
    /// tick.
    /// </summary>
    public void InitSwitch()
    {
        // Switch data is set up first, then the shared EnviroData block is opened or created and
        // initialised before any read.
        Switches.initializeData();
        EnviroData.openOrCreate();
        EnviroData.initialize();
    }

    /// <summary>
    /// Each element name must exist in the designed instrument, or the as-cast leaves the field
    /// null. ShowBezel needs backLight, ReadInFile needs scaleLeft and sliderLeft, and InitSwitch
    /// must finish before the timer starts.
    /// </summary>
    private void IndicatorForm_Load(object sender, EventArgs e)
    {
        //Get all elements
        sliderLeft = indicatorWidget.Instrument.GetObject("Slider") as Slider;
        sliderLeft2 = indicatorWidget.Instrument.GetObject("Slider.002") as Slider;
        scaleLeft = indicatorWidget.Instrument.GetObject("Scale") as PerpetuumSoft.Instrumentation.Model.Scale;
        backLight = indicatorWidget.Instrument.GetObject("BackLights") as Group;
        goldPanel = indicatorWidget.Instrument.GetObject("Gold Panel") as Group;
        bluePanel = indicatorWidget.Instrument.GetObject("Blue Panel") as Group;
        bluePanel.Visible = false;
        goldPanel.Visible = false;
                   
        ShowBezel();
        ReadInFile();
        ReadWindowPlacementFromIni();
        InitSwitch();

        // Lock out context menu if locked.
        if (InstrumentSettings.lockInstrument)
            indicatorWidget.ContextMenuStrip = null;

        // Starts the slider at the bottom of the range just set by ReadInFile. The first poll then
        // moves it to the simulator's value.
        indicatorWidget.Value = indicatorWidget.Minimum;

        // Set the polling timer speed and start it up
        pollTimer.Interval = InstrumentSettings.valueReadInterval;
        pollTimer.Enabled = true;
    }

    /// <summary>
    /// Also wired to the form's MouseDown. The widget sits at 0,0, so form and widget coordinates
    /// coincide. The strip menu is cleared first and restored only off the flap elements, so a
    /// right-click on a flap element never opens it.
    /// </summary>
    private void indicatorWidget_MouseDown(object sender, MouseEventArgs e)
    {
        Element element = indicatorWidget.GetElementAt(e.X, e.Y);
        indicatorWidget.ContextMenuStrip = null;

        if (String.Compare(element.Name, "GoldButton") != 0 && String.Compare(element.Name, "Flaps50") != 0 && String.Compare(element.Name, "Flaps0") != 0 && String.Compare(element.Name, "Flaps10") != 0 && String.Compare(element.Name, "Flaps30") != 0)
        {
            if (!InstrumentSettings.lockInstrument)
                indicatorWidget.ContextMenuStrip = contextMenuStrip1;
            if (e.Button == MouseButtons.Left)
            {
                if (locked)
                {
                    Cursor.Current = Cursors.No;
                }
                else
                {
                    //Start Moving the instrument
                    Cursor.Current = Cursors.Hand;
                    ReleaseCapture();
                    // Hands the left press to Windows so the borderless window moves with the
                    // mouse. The new position is saved later by Deactivate or a zoom.
                    SendMessage(this.Handle, 0xA1, 0x2, 0);
                }
            }
        }
        else
        {
            // Mapping: GoldButton sends Minimum, Flaps10 sends switchPos1, Flaps30 sends
            // switchPos2 and Flaps50 sends Maximum. Each press sets MouseButtonDown so polling
            // leaves sliderLeft alone until release. With a range of 0 to 1 the texts are "<ID>
            // 0", "<ID> <switchPos1>", "<ID> <switchPos2>" and "<ID> 1".
            if (String.Compare(element.Name, "GoldButton") == 0) {
                MouseButtonDown = true;
                UdpNotifier.SendMessage(Switches.getSliderSendID(switchID) + " " + indicatorWidget.Minimum.ToString("G"));
                UdpCommandSender.SendCommand(Switches.getSliderSendID(switchID) + " " + indicatorWidget.Minimum.ToString("G"));
            } else if (String.Compare(element.Name, "Flaps10") == 0) {
                MouseButtonDown = true;
                UdpNotifier.SendMessage(Switches.getSliderSendID(switchID) + " " + switchPos1.ToString("G"));
                UdpCommandSender.SendCommand(Switches.getSliderSendID(switchID) + " " + switchPos1.ToString("G"));
            } else if (String.Compare(element.Name, "Flaps30") == 0) {
                MouseButtonDown = true;
                UdpNotifier.SendMessage(Switches.getSliderSendID(switchID) + " " + switchPos2.ToString("G"));
                UdpCommandSender.SendCommand(Switches.getSliderSendID(switchID) + " " + switchPos2.ToString("G"));
            } else if (String.Compare(element.Name, "Flaps50") == 0) {
                MouseButtonDown = true;
                UdpNotifier.SendMessage(Switches.getSliderSendID(switchID) + " " + indicatorWidget.Maximum.ToString("G"));
                UdpCommandSender.SendCommand(Switches.getSliderSendID(switchID) + " " + indicatorWidget.Maximum.ToString("G"));
            }
        }
    }

    private void indicatorWidget_MouseMove(object sender, MouseEventArgs e)
    {
        Element element = indicatorWidget.GetElementAt(e.X, e.Y);

        // Shows a hand cursor over the same element names that MouseDown treats as flap controls.
        if (String.Compare(element.Name, "GoldButton") == 0 || String.Compare(element.Name, "Flaps50") == 0 || String.Compare(element.Name, "Flaps0") == 0 || String.Compare(element.Name, "Flaps10") == 0 || String.Compare(element.Name, "Flaps30") == 0)
            this.Cursor = Cursors.Hand;
        else
            this.Cursor = Cursors.Default;
    }

    private void indicatorWidget_MouseUp(object sender, MouseEventArgs e)
    {
        // Clearing the flag lets the next poll tick move sliderLeft to the simulator's value
        // again.
        Cursor.Current = Cursors.Default;
        MouseButtonDown = false;
    }

    /// <summary>
    /// Copies the Switches range onto both the widget and its scale, so the ticks match the values
    /// being sent. For example, ini detents of 0.25 and 0.5 with increments on give a Step of 0.25.
    /// </summary>
    private void ReadInFile(){
        indicatorWidget.Minimum = Switches.getMinSliderValue(switchID);
        scaleLeft.Minimum = indicatorWidget.Minimum;

        indicatorWidget.Maximum = Switches.getMaxSliderValue(switchID);
        scaleLeft.Maximum = indicatorWidget.Maximum;

        if (IniFiles.ReadInstrumentIni(ApplicationSettings.flapsSection, ApplicationSettings.flapsPos1Key) != null)
            switchPos1 = double.Parse(IniFiles.ReadInstrumentIni(ApplicationSettings.flapsSection, ApplicationSettings.flapsPos1Key));

        if (IniFiles.ReadInstrumentIni(ApplicationSettings.flapsSection, ApplicationSettings.flapsPos2Key) != null)
            switchPos2 = double.Parse(IniFiles.ReadInstrumentIni(ApplicationSettings.flapsSection, ApplicationSettings.flapsPos2Key));

        if (IniFiles.ReadInstrumentIni(ApplicationSettings.flapsSection, ApplicationSettings.enableIncrementsKey) != null)
            allowIncrements = System.Convert.ToBoolean(IniFiles.ReadInstrumentIni(ApplicationSettings.flapsSection, ApplicationSettings.enableIncrementsKey));

        if (allowIncrements)
            sliderLeft.Step = switchPos2 - switchPos1;
        else
            sliderLeft.Step = 0.0;

        indicatorWidget.Instrument.Recalculate();
    }

    /// <summary>
    /// Wired to the widget's ValueChanged. It sends the full slider value, unlike the "G"
    /// formatting used for the flap presses.
    /// </summary>
    private void sliderLeft_ValueChanged(object sender, System.EventArgs e)
    {
        UdpNotifier.SendMessage(Switches.getSliderSendID(switchID) + " " + sliderLeft.Value.ToString());
        UdpCommandSender.SendCommand(Switches.getSliderSendID(switchID) + " " + sliderLeft.Value.ToString());
    }

    /// <summary>
    /// Any exception ends the tick without a message. The steps after the failing one are skipped
    /// until the next tick.
    /// </summary>
    private void pollTimer_Tick(object sender, System.EventArgs e)
    {
        // Model a seperate variable in memory directly.
        try { 
            // Refreshes the shared data read below on every tick, before anything compares against
            // it.
            EnviroData.read();          //Have to keep this local here whcih mimicking star/stop

            //Common open code irrespective of MM on or off
            if (!MouseButtonDown)         //Dont mess with the slider position if the mouse button is down
            {
                //Mimic mouse being used anywhere on the instrument by the user - Update the Slider position
                if (sliderLeft.Value != Switches.getCurrentSliderValue2(switchID)) sliderLeft.Value = Switches.getCurrentSliderValue2(switchID);
            }
            // The inequality check avoids assigning the slider when the value already matches.
            if (sliderLeft2.Value != Switches.getCurrentSliderValue(switchID)) sliderLeft2.Value = Switches.getCurrentSliderValue(switchID);

            // DayNight shows the gold panel and Gold shows the blue panel, each only when IsDark
            // is above 0 and night mode is enabled. Any other lighting value leaves both panels
            // hidden as Load set them.
            if (InstrumentSettings.instrumentLighting == "DayNight") {
                goldPanel.Visible = (EnviroData.data.IsDark > 0.0) && (InstrumentSettings.enableNightMode == true);
            }
            else if (InstrumentSettings.instrumentLighting == "Gold") {
                bluePanel.Visible = (EnviroData.data.IsDark > 0.0) && (InstrumentSettings.enableNightMode == true);
            }
        }
        catch {
        }
    }        

    /// <summary>
    /// components holds the context menu and the poll timer. The licence timer made in the
    /// constructor is not added to it.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// KeyDown and MouseDown are wired to both the form and the widget. The poll timer gets its
    /// interval in Load, not here.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IndicatorForm));
        this.indicatorWidget = new PerpetuumSoft.Instrumentation.Windows.Forms.IndicatorWidget();
        this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.aboutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.lockPositionMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.bezelVisible = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        this.resetZoomMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
        this.exitToolsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.pollTimer = new System.Windows.Forms.Timer(this.components);
        this.contextMenuStrip1.SuspendLayout();
        this.SuspendLayout();
        // 
        // indicatorWidget
        // 
        this.indicatorWidget.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
        this.indicatorWidget.ContextMenuStrip = this.contextMenuStrip1;
        this.indicatorWidget.Cursor = System.Windows.Forms.Cursors.Default;
        this.indicatorWidget.HideFocusRectangle = true;
        this.indicatorWidget.InstrumentationStream = resources.GetString("indicatorWidget.InstrumentationStream");
        this.indicatorWidget.Location = new System.Drawing.Point(0, 0);
        this.indicatorWidget.Maximum = 1D;
        this.indicatorWidget.Minimum = 0D;
        this.indicatorWidget.Name = "indicatorWidget";
        this.indicatorWidget.Size = new System.Drawing.Size(128, 180);
        this.indicatorWidget.SliderName = "Slider";
        this.indicatorWidget.TabIndex = 2;
        this.indicatorWidget.ValueChanged += new System.EventHandler(this.sliderLeft_ValueChanged);
        this.indicatorWidget.KeyDown += new System.Windows.Forms.KeyEventHandler(this.IndicatorForm_KeyDown);
        this.indicatorWidget.MouseDown += new System.Windows.Forms.MouseEventHandler(this.indicatorWidget_MouseDown);
        this.indicatorWidget.MouseMove += new System.Windows.Forms.MouseEventHandler(this.indicatorWidget_MouseMove);
        this.indicatorWidget.MouseUp += new System.Windows.Forms.MouseEventHandler(this.indicatorWidget_MouseUp);
        // 
        // contextMenuStrip1
        // 
        this.contextMenuStrip1.Font = new System.Drawing.Font("Segoe UI", 9F);
        this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.aboutMenuItem,
        this.lockPositionMenuItem,
        this.bezelVisible,
        this.toolStripSeparator1,
        this.resetZoomMenuItem,
        this.toolStripSeparator4,
        this.exitToolsMenuItem});
        this.contextMenuStrip1.Name = "contextMenuStrip1";
        this.contextMenuStrip1.Size = new System.Drawing.Size(186, 126);
        // 
        // aboutMenuItem
        // 
        this.aboutMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("aboutMenuItem.Image")));
        this.aboutMenuItem.Name = "aboutMenuItem";
        this.aboutMenuItem.Size = new System.Drawing.Size(185, 22);
        this.aboutMenuItem.Text = "About";
        this.aboutMenuItem.ToolTipText = "About this instrument";
        this.aboutMenuItem.Click += new System.EventHandler(this.aboutMenuItem_Click);
        // 
        // lockPositionMenuItem
        // 
        this.lockPositionMenuItem.CheckOnClick = true;
        this.lockPositionMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("lockPositionMenuItem.Image")));
        this.lockPositionMenuItem.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.lockPositionMenuItem.Name = "lockPositionMenuItem";
        this.lockPositionMenuItem.Size = new System.Drawing.Size(185, 22);
        this.lockPositionMenuItem.Text = "Lock Position";
        this.lockPositionMenuItem.ToolTipText = "Lock the instrument position";
        this.lockPositionMenuItem.CheckedChanged += new System.EventHandler(this.lockPositionMenuItem_CheckedChanged);
        this.lockPositionMenuItem.Click += new System.EventHandler(this.lockPositionMenuItem_Click);
        // 
        // bezelVisible
        // 
        this.bezelVisible.CheckOnClick = true;
        this.bezelVisible.Image = ((System.Drawing.Image)(resources.GetObject("bezelVisible.Image")));
        this.bezelVisible.Name = "bezelVisible";
        this.bezelVisible.Size = new System.Drawing.Size(185, 22);
        this.bezelVisible.Text = "Hide Bezel";
        this.bezelVisible.Click += new System.EventHandler(this.bezelVisible_Click);
        // 
        // toolStripSeparator1
        // 
        this.toolStripSeparator1.Name = "toolStripSeparator1";
        this.toolStripSeparator1.Size = new System.Drawing.Size(182, 6);
        // 
        // resetZoomMenuItem
        // 
        this.resetZoomMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("resetZoomMenuItem.Image")));
        this.resetZoomMenuItem.Name = "resetZoomMenuItem";
        this.resetZoomMenuItem.Size = new System.Drawing.Size(185, 22);
        this.resetZoomMenuItem.Text = "Reset Zoom";
        this.resetZoomMenuItem.Click += new System.EventHandler(this.resetZoomMenuItem_Click);
        // 
        // toolStripSeparator4
        // 
        this.toolStripSeparator4.Name = "toolStripSeparator4";
        this.toolStripSeparator4.Size = new System.Drawing.Size(182, 6);
        // 
        // exitToolsMenuItem
        // 
        this.exitToolsMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("exitToolsMenuItem.Image")));
        this.exitToolsMenuItem.Name = "exitToolsMenuItem";
        this.exitToolsMenuItem.Size = new System.Drawing.Size(185, 22);
        this.exitToolsMenuItem.Text = "Exit";
        this.exitToolsMenuItem.ToolTipText = "Close the instrument";
        this.exitToolsMenuItem.Click += new System.EventHandler(this.exitToolsMenuItem_Click);
        // 
        // pollTimer
        // 
        this.pollTimer.Tick += new System.EventHandler(this.pollTimer_Tick);
        // 
        // IndicatorForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.DarkSlateGray;
        this.ClientSize = new System.Drawing.Size(128, 180);
        this.ControlBox = false;
        this.Controls.Add(this.indicatorWidget);
        this.DoubleBuffered = true;
        this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.ForeColor = System.Drawing.SystemColors.ControlText;
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "IndicatorForm";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
        this.TopMost = true;
        this.TransparencyKey = System.Drawing.Color.DarkSlateGray;
        this.Deactivate += new System.EventHandler(this.IndicatorForm_Deactivate);
        this.Load += new System.EventHandler(this.IndicatorForm_Load);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.IndicatorForm_KeyDown);
        this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.indicatorWidget_MouseDown);
        this.contextMenuStrip1.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
