/*
 * Runs a borderless, always-on-top flight display window that copies simulator data from shared
 * memory maps onto an instrumentation-library model and sends knob and button actions back over
 * UDP through CommandSender and DataSender. Two timers split the work. sbReadAerodata reads the
 * maps, handles button presses relayed from other panels and stores, for each moving indication, a
 * target delta and a step count. AnimateValues then spends those steps every 50 ms, so needles
 * glide instead of jumping. Bezel clicks and knob turns all go through sbActionButtons, which
 * edits the selected heading, course, speed, altitude or barometer locally, sets an adjusting flag
 * so the next read does not overwrite the edit, and sends the change. Load must resolve the model
 * elements, open the maps and read the ini before any timer is enabled.
 */
using System;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using PerpetuumSoft.Framework.Drawing;
using PerpetuumSoft.Instrumentation.Model;
using Utility;
using Label = PerpetuumSoft.Instrumentation.Model.Label;

/// <summary>
/// One form per instrument window. All state lives in instance fields shared by the WinForms timer
/// handlers, which run on the UI thread, so those handlers never overlap except through
/// Application.DoEvents in PlayBootSequence.
/// </summary>
public sealed class FlightDisplayForm : Form
{
    // DLL function and imports
    // required to launch non client size window or moving the window
    [DllImport("user32.dll", EntryPoint = "SendMessage")]
    public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

    [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
    public static extern bool ReleaseCapture();

    // host command line argument to reference for the instrument properties in the ini
    public string[] commandLineArgs = Environment.GetCommandLineArgs();
    // system variables
    private double zoomFactor = 1.0;
    /// <summary>
    /// Blocks window dragging and zoom changes. It is set from the host lock flag, from the saved
    /// ini lock and from the lock menu item.
    /// </summary>
    private bool instrumentLocked;
    // instrument properties read from the ini file
    private string instrumentSide = StringTable.ar(1087744319);
    /// <summary>
    /// ini_avionicsPower and ini_batteryPower say which cockpit power sources the display needs. On
    /// every read, checkCockpitPower combines them with the simulator's bus states and
    /// powerSwitchOn.
    /// </summary>
    private bool ini_avionicsPower = true;
    private bool ini_batteryPower;
    /// <summary>
    /// Holds the last state requested from ShowFlightDirector. It is recorded even when the ini
    /// setting kept the bars hidden.
    /// </summary>
    private bool flightDirectorShown;
    /// <summary>
    /// Selects which of three heading, pitch and roll field families sbReadAerodata reads, by
    /// comparison with three fixed strings.
    /// </summary>
    private string attitudeSource = StringTable.ar(1087744737);
    /// <summary>
    /// isPowered is recomputed on every read and drives the power-off cover. powerSwitchOn is the
    /// display's own switch: the power button flips it and stores it in the ini.
    /// </summary>
    private bool isPowered = true;
    private bool powerSwitchOn = true;
    /// <summary>
    /// Ini gate. When false, the flight director bars stay hidden whatever the autopilot data
    /// reports.
    /// </summary>
    private bool showFlightDirector = true;
    private string flightDirectorType = StringTable.ar(1087743640);
    /// <summary>
    /// Unit settings are compared with fixed strings. Memory-map values are read as knots, feet,
    /// m/s and Fahrenheit or Celsius fields. They are converted for display only when the second
    /// unit string of a pair is configured.
    /// </summary>
    private string temperatureUnits = StringTable.ar(1087744729);
    private string speedUnits = StringTable.ar(1087744768);
    private string altitudeUnits = StringTable.ar(1087744087);

    // knob increments read from the ini file
    private double headingStepSmall = 1d;
    /// <summary>
    /// There are three increment tiers per quantity. sbActionButtons picks a tier from substrings
    /// of the action name. Missing ini keys leave these values unchanged rather than resetting
    /// them.
    /// </summary>
    private double headingStepMedium = 6d;
    private double headingStepLarge = 12d;
    private double altitudeStepSmall = 100d;
    private double altitudeStepMedium = 500d;
    private double altitudeStepLarge = 1000d;
    private double speedStepSmall = 1d;
    private double speedStepMedium = 5d;
    private double speedStepLarge = 10d;
    // number of timer ticks used to move a value to its new position
    private int stepping = InstrumentSettings.defaultStepping;
    /// <summary>
    /// Sizes of the knob scales. 18 positions are used while course or heading is the active
    /// function, and 12 while selected speed, altitude or barometer is active.
    /// </summary>
    private int knobStepsLarge = 18;
    private int knobStepsSmall = 12;
    // knob that is being held down
    private string pendingKnobPress = string.Empty;
    /// <summary>
    /// Copied from MiscData on every read. Comparing it with one specific simulator name decides
    /// between sending absolute values through DataSender and sending fixed step commands through
    /// CommandSender.
    /// </summary>
    private string simulatorName = string.Empty;
    /// <summary>
    /// The last seen value of each knob slider and the shared scale maximum. The ValueChanged
    /// handlers use them to tell the direction of a turn and to recognise the wrap between the
    /// maximum and 0.
    /// </summary>
    private double leftKnobPrevious;
    private double knobMaximum = 12d;
    private double rightKnobPrevious;
    // ticks since the last knob action
    private int idleTicks;
    // values being adjusted by the user are not overwritten by the simulator
    private bool adjustingAltitude;
    /// <summary>
    /// A knob turn that edits a value sets that value's flag. button_press_release clears all of
    /// them together, on mouse-up or right after a relayed press has been handled.
    /// </summary>
    private bool adjustingAirspeed;
    private bool adjustingHeading;
    private bool adjustingCourse;
    private bool adjustingBaro;

    // airspeed tape bands
    private bool showOverspeed;
    /// <summary>
    /// Loaded from the ini. AnimateValues repositions each band group only while its flag is true.
    /// </summary>
    private bool showSpeedBands;
    /// <summary>
    /// Scale of the speed tape in pixels per speed unit, taken from speedTapeGuide, which spans 100
    /// units. tapeHalfHeight is half the guide's length and anchors the band positions.
    /// </summary>
    private double pixelsPerKnot;
    private double tapeHalfHeight;
    /// <summary>
    /// Band edges and speed marks hold the ini speeds minus 22. ReadIniSettings applies that shift
    /// once, after parsing.
    /// </summary>
    private int flapRangeLow;
    private int flapRangeHigh;
    private int normalRangeLow;
    private int normalRangeHigh;
    private int cautionRangeLow;
    private int cautionRangeHigh;
    private int neverExceedSpeed;
    private int speedMark1;
    private int speedMark2;
    private int overspeedStart;
    private int speedLimit2;
    private int altitudeLimit1;
    private int altitudeLimit2;
    /// <summary>
    /// Lower edge of the overspeed band, copied from overspeedStart. The band always reaches up to
    /// a speed of 2000.
    /// </summary>
    private int overspeedCurrent;

    // smooth movement of the indications
    private double altitudeDelta;
    /// <summary>
    /// Per-tick increments that sbReadAerodata computes as (target - displayed) / stepping.
    /// AnimateValues adds them while the matching step count is positive.
    /// </summary>
    private double airspeedDelta;
    private double rollDelta;
    private double pitchDelta;
    private double slipDelta;
    private double turnRateDelta;
    private double trackDelta;
    private double headingDelta;
    private double lateralDeviationDelta;
    private double hsiDeviationDelta;
    private double verticalDeviationDelta;
    private double verticalSpeedDelta;
    private double fdPitchDelta;
    private double fdRollDelta;
    private double courseDelta;
    /// <summary>
    /// Remaining animation ticks per indication. Each read sets a count back to stepping whenever
    /// its target differs from the displayed value, and sets it to 0 when they match.
    /// </summary>
    private int altitudeSteps;
    private int airspeedSteps;
    private int rollSteps;
    private int pitchSteps;
    private int slipSteps;
    private int turnRateSteps;
    private int trackSteps;
    private int headingSteps;
    private int lateralDeviationSteps;
    private int hsiDeviationSteps;
    private int verticalDeviationSteps;
    private int verticalSpeedSteps;
    private int fdPitchSteps;
    private int fdRollSteps;
    private int courseSteps;

    // controls from the instrument file
    #region "ini controls"
    private Group bezel;
    private Slider sliAltitude, sliSelectedAltitude, sliSelectedAltitudeUpper, sliSelectedAltitudeLower,
        sliSelectedAirspeed, sliSelectedAirspeedUpper, sliSelectedAirspeedLower, sliRoll, sliPitch, sliFDRoll, sliFDPitch,
        sliFDRollInverted, sliFDPitchInverted, sliSlip, sliGroundSpeed, sliWindSpeed, sliWindDirection, sliAirspeed,
        sliTrueAirspeed, sliOAT, sliBaro, sliFDType, sliFDMode, sliNavSource, sliLateralDeviation, sliVerticalDeviation;
    private Group grpToFrom, grpGlideslope, grpFlightDirectorA, grpFlightDirectorB;
    private Needle needleAltBug1, needleAltBug2, needleSpdBug1, needleSpdBug2;
    /// <summary>
    /// sliHeading holds the heading negated: a heading of 90 is stored as -90. Every reader and
    /// writer multiplies by -1.
    /// </summary>
    private Slider sliHsiView, sliTurnRate, sliVerticalSpeed, sliHeading, sliTrack, sliHeadingBug, sliToFrom,
        sliHsiNavSource, sliCourse, sliHsiDeviation;
    private Line lineHdgBug1, lineHdgBug2;
    private Needle needleHdgBug1, needleHdgBug2, needleHdgBug3, needleHdgBug4;
    /// <summary>
    /// Controls with a 2 suffix belong to the second HSI view. The code writes them alongside their
    /// first-view partners, so both views show the same data whichever is visible.
    /// </summary>
    private Slider sliTurnRate2, sliVerticalSpeed2, sliHeading2, sliTrack2, sliHeadingBug2, sliToFrom2,
        sliHsiNavSource2, sliCourse2, sliHsiDeviation2;
    private Group grpHsiViewA, grpHsiViewB;
    private Slider sliNavSource2;
    /// <summary>
    /// Covers: rectNightDim is the darkSky overlay and rectPowerOff hides the display while
    /// unpowered. grpBootScreen and sliBootStage show the stages of PlayBootSequence.
    /// </summary>
    private RoundedRectangle rectNightDim;
    private Group grpBootScreen;
    private Slider sliBootStage;
    private RoundedRectangle rectPowerOff;
    /// <summary>
    /// Knob function state lives in these model sliders rather than in fields. Mode 0, 1 or 2 picks
    /// the function and active 1 highlights it. sbActionButtons and the timers read the sliders
    /// back to decide what a turn or press does.
    /// </summary>
    private Slider sliLeftKnobMode, sliLeftKnobActive, sliRightKnobMode, sliRightKnobActive, sliBaroActive,
        sliGpsHold, sliGpsHold2, sliGpsHold3;
    private Label lblSpdBug1, lblSpdBug2, lblAltBug, lblBaro1, lblBaro2, lblCourse1, lblCourse2, lblHeading1, lblHeading2;
    private Circle cirCourse1, cirCourse2, cirHeading1, cirHeading2;
    /// <summary>
    /// Speed tape bands. ReadIniSettings sizes them and PositionSpeedBands and
    /// PositionOverspeedBand move them as airspeed changes.
    /// </summary>
    private Rectangle rectFlapRange, rectNormalRange, rectCautionRange, rectNeverExceed, rectSpeedMark1, rectSpeedMark2, rectOverspeed;
    private Guide speedTapeGuide;
    /// <summary>
    /// The knob joints give the press feedback: radius 125 at rest and 162.5 while pressed. Both
    /// btn_MouseDown and switches_MouseUp compare against 125 exactly.
    /// </summary>
    private Joint joiLeftKnob;
    private Slider sliLeftKnob;
    private Scale scaLeftKnob;
    private Joint joiRightKnob;
    private Slider sliRightKnob;
    private Scale scaRightKnob;
    #endregion

    // colors
    SolidFill magenta = new SolidFill(System.Drawing.Color.Magenta);
    /// <summary>
    /// Magenta marks the knob function that is active and cyan the ones that are not. The 4-wide
    /// strokes outline the course and heading circles.
    /// </summary>
    SolidFill cyan = new SolidFill(System.Drawing.Color.Cyan);
    SimpleStroke magentaStrk = new SimpleStroke(LineStyle.Solid, System.Drawing.Color.Magenta, 4d);
    SimpleStroke cyanStrk = new SimpleStroke(LineStyle.Solid, System.Drawing.Color.Cyan, 4d);

    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Fires every 50 ms and drives AnimateValues. It is enabled only at the end of Load.
    /// </summary>
    private Timer tmrUpdate;
    private PerpetuumSoft.Instrumentation.Windows.Forms.IndicatorWidget indicatorWidget;
    /// <summary>
    /// Drives sbReadAerodata at InstrumentSettings.valueReadInterval, which Load sets before
    /// enabling it.
    /// </summary>
    private Timer tmrReadValues;
    private ContextMenuStrip contextMenuStrip1;
    private ToolStripMenuItem toolShowSettings;
    private ToolStripMenuItem toolLockInstrument;
    private ToolStripMenuItem toolShowBezel;
    private ToolStripSeparator toolStripSeparator2;
    private ToolStripMenuItem toolResetZoom;
    private ToolStripSeparator toolStripSeparator1;
    private ToolStripMenuItem toolCloseInstrument;
    /// <summary>
    /// Ticks every second. It counts idleTicks toward deselecting the knob functions after ten
    /// seconds without a turn.
    /// </summary>
    private Timer tmrClearPress;
    /// <summary>
    /// Two-second hold timer armed by a knob press. It fires tmrALTPress_Tick only if the knob is
    /// still down when the interval ends.
    /// </summary>
    private Timer tmrALTPress;

    /// <summary>
    /// Chooses between host-launched and standalone mode from the argument count.
    /// Environment.GetCommandLineArgs puts the executable path first, so 12 entries means at least
    /// 11 real arguments. Host mode parses them, builds a per-panel ini path, points CommandSender
    /// at the given address and port, and points DataSender at that port + 1. Standalone mode uses
    /// a fixed ini name and whatever default address and port the senders already hold.
    /// </summary>
    public FlightDisplayForm()
    {
        // Indicator
        InitializeComponent();

        // initialize the instrument
        if (commandLineArgs.Length >= 12)
        {
            // launched by the host simulator
            StartUp.parseCommandLine(commandLineArgs);

            #region "set IP based on launch type"
            // set the path to the instrument ini file
            ApplicationSettings.iniPathInstrument = ApplicationSettings.dataFilePath + StringTable.ar(1087743715) + InstrumentSettings.panelName + StringTable.ar(1087743729) +
                InstrumentSettings.instrumentNumber + StringTable.ar(1087743687);
            // hide the close entry from the context menu, the host simulator controls the instrument
            toolCloseInstrument.Visible = false;
            // The separator goes too, so the menu does not end with a dangling line.
            toolStripSeparator1.Visible = false;

            // get the interface IP address
            CommandSender.address = IPAddress.Parse(InstrumentSettings.interfaceIPAddress.Trim());
            // get the port number
            CommandSender.port = InstrumentSettings.interfacePortNumber;
            // build IP endpoint for and open a datagram socket
            CommandSender.endPoint = new IPEndPoint(CommandSender.address, CommandSender.port);
            // get the interface IP address
            DataSender.address = IPAddress.Parse(InstrumentSettings.interfaceIPAddress.Trim());
            // port is +1 from the first socket for Panel to Panel communications
            DataSender.port = InstrumentSettings.interfacePortNumber + 1;
            // build IP endpoint for and open a datagram socket
            DataSender.endPoint = new IPEndPoint(DataSender.address, DataSender.port);
            #endregion

            // "launched by host simulator" indicates the instrument has been locked; hide context menu
            if (InstrumentSettings.lockInstrument)
            {
                this.indicatorWidget.ContextMenu = null;
            }
        }
        else
        {
            // ini file is in the root directory
            ApplicationSettings.iniPathInstrument = ApplicationSettings.dataFilePath + StringTable.ar(1087743698);
            // when launched as a standalone, use the default ip address and port
            CommandSender.endPoint = new IPEndPoint(CommandSender.address, CommandSender.port);
            // DataSender reuses CommandSender's address and takes the next port, keeping the same
            // +1 pairing as host mode.
            DataSender.endPoint = new IPEndPoint(CommandSender.address, CommandSender.port + 1);
        }

        #region "demo settings"
        // Unlicensed copies get a 10-minute timer. It is never stopped, so tmrDemo_Tick hides the
        // widget again on every tick. No code in this class sets the widget visible again.
        if (!InstrumentSettings.instrumentLicensed)
        {
            Timer tmrDemo = new Timer();
            tmrDemo.Tick += tmrDemo_Tick;
            tmrDemo.Interval = 600000; // 600,000ms = 10 minutes
            tmrDemo.Enabled = true;
        }
        #endregion

        // allow the mouse wheel to be used to zoom in and out
        this.indicatorWidget.MouseWheel += new MouseEventHandler(this.indicatorWidget_MouseWheel);
    }

    // hide the instrument after 10 minutes..demo only
    void tmrDemo_Tick(object sender, System.EventArgs e)
    {
        // Only the widget is hidden. The form itself and its timers keep running.
        this.indicatorWidget.Visible = false;
    }

    // zoom with the mouse wheel
    private void indicatorWidget_MouseWheel(object sender, MouseEventArgs e)
    {
        // A locked instrument ignores the wheel, so neither size nor saved zoom changes.
        if (!this.instrumentLocked)
        {
            // A standard wheel notch reports Delta 120, which gives 120 / 1000 / 16 = 0.0075, the
            // same step as the keypad plus key. Scrolling the other way gives -0.0075. The cast
            // keeps the division in floating point.
            double ZoomStep = ((double)e.Delta / 1000) / 16;
            zoomFactor = zoomFactor + ZoomStep;
            // Every notch resizes the window and rewrites all saved position, lock and zoom keys.
            this.SetZoomFactor(zoomFactor);
            // save the current instrument zoom
            this.SaveSettings();
        }
    }

    // fit all the items in the widget perspective using the zoom
    private void SetZoomFactor(double factor)
    {
        // The base size 380 × 740 matches the designer client size. A factor of 1.5 gives 570 ×
        // 1110. The form and widget are sized together, and ZoomScale scales the drawing to fill
        // the new size.
        this.Size = new System.Drawing.Size((int)Math.Round(380 * factor), (int)Math.Round(740 * factor));
        this.indicatorWidget.Size = this.Size;
        this.indicatorWidget.ZoomScale = factor;
    }

    // Saving the instrument settings
    private void SaveSettings()
    {
        // find out on which screen the instrument is
        Screen thisScreen = Screen.FromControl(this);
        // The screen's index in Screen.AllScreens is stored so that LoadSettings can pick the same
        // monitor again.
        int screenIndex = Array.IndexOf(Screen.AllScreens, thisScreen);
        int currScreenXAdj = thisScreen.Bounds.X;
        int currScreenYAdj = thisScreen.Bounds.Y;
        // Positions are stored relative to the screen's top-left corner. A form at X 2000 on a
        // screen that starts at X 1920 stores 80.
        var currLeftPos = this.Location.X - currScreenXAdj;
        var currTopPos = this.Location.Y - currScreenYAdj;

        // write the screen and location information to the ini file
        IniFiles.WriteInstrumentIni(StringTable.ar(1087743788), StringTable.ar(1087743803), screenIndex.ToString());
        IniFiles.WriteInstrumentIni(StringTable.ar(1087743788), StringTable.ar(1087743753), currLeftPos.ToString());
        IniFiles.WriteInstrumentIni(StringTable.ar(1087743788), StringTable.ar(1087744103), currTopPos.ToString());
        IniFiles.WriteInstrumentIni(StringTable.ar(1087743788), StringTable.ar(1087743761), this.toolLockInstrument.Checked.ToString());
        // The zoom is written with the current culture's number format. LoadSettings parses it
        // with Double.Parse in the same culture.
        IniFiles.WriteInstrumentIni(StringTable.ar(1087743840), StringTable.ar(1087743851), this.zoomFactor.ToString());
    }

    // get the saved instrument settings and set the location and zoom
    private void LoadSettings()
    {
        // Position, lock and zoom are restored only when a saved left position exists. Otherwise
        // only the current zoom and the host lock are applied.
        this.instrumentLocked = InstrumentSettings.lockInstrument;
        if (IniFiles.ReadInstrumentIni(StringTable.ar(1087743788), StringTable.ar(1087743753)) != null)
        {
            // get the screen number if stored else default to zero
            int screenNum = 0;
            // The screen key is optional. Without it, or when it names a monitor that no longer
            // exists, screen 0 is used.
            if (IniFiles.ReadInstrumentIni(StringTable.ar(1087743788), StringTable.ar(1087743803)) != null)
            {
                screenNum = Int32.Parse(IniFiles.ReadInstrumentIni(StringTable.ar(1087743788), StringTable.ar(1087743803)));
            }
            // if the number of monitors configured in windows changed, default to zero
            if (screenNum > (Screen.AllScreens.Count() - 1))
            {
                screenNum = 0;
            }

            // Adding the screen's bounds turns the stored relative position back into desktop
            // coordinates. A stored top of 50 on a screen starting at Y 1080 gives 1130.
            Screen savedScreen = Screen.AllScreens[screenNum];
            int X = savedScreen.Bounds.X;
            int Y = savedScreen.Bounds.Y;

            // get the location of the instrument
            int left = Int32.Parse(IniFiles.ReadInstrumentIni(StringTable.ar(1087743788), StringTable.ar(1087743753))) + X;
            // The top key is parsed without the null check used for the other keys, so it must be
            // present whenever the left key is. Int32.Parse throws on text that is not a number.
            int top = Int32.Parse(IniFiles.ReadInstrumentIni(StringTable.ar(1087743788), StringTable.ar(1087744103))) + Y;
            this.Location = new System.Drawing.Point(left, top);
            // get the instrument's lock setting
            if (IniFiles.ReadInstrumentIni(StringTable.ar(1087743788), StringTable.ar(1087743761)) != null)
            {
                // A saved lock can add a lock but cannot remove a host-forced one, because
                // InstrumentSettings.lockInstrument is OR-ed in.
                this.instrumentLocked = Boolean.Parse(IniFiles.ReadInstrumentIni(StringTable.ar(1087743788), StringTable.ar(1087743761))) || InstrumentSettings.lockInstrument;
            }
            // The menu check mirrors the effective lock, including a lock forced by the host.
            this.toolLockInstrument.Checked = this.instrumentLocked;
            // get the instrument's Magnify setting
            if (IniFiles.ReadInstrumentIni(StringTable.ar(1087743840), StringTable.ar(1087743851)) != null)
            {
                this.zoomFactor = Double.Parse(IniFiles.ReadInstrumentIni(StringTable.ar(1087743840), StringTable.ar(1087743851)));
            }
        }

        // adjust the size
        this.SetZoomFactor(this.zoomFactor);
    }

    // captured when the instrument is loaded
    private void FlightDisplayForm_Load(object sender, EventArgs e)
    {
        // Elements are looked up by name in the instrument model that InitializeComponent loaded
        // from the form resources. An as cast yields null when the element has a different type,
        // and later code that uses such a field would then throw.
        this.bezel = indicatorWidget.Instrument.GetObject(StringTable.ar(1087743867)) as Group;

        // digital
        this.sliRoll = indicatorWidget.Instrument.GetObject(StringTable.ar(1087743820)) as Slider;
        this.sliPitch = indicatorWidget.Instrument.GetObject(StringTable.ar(1087743831)) as Slider;
        this.sliFDRoll = indicatorWidget.Instrument.GetObject(StringTable.ar(1087743907)) as Slider;
        this.sliFDPitch = indicatorWidget.Instrument.GetObject(StringTable.ar(1087743920)) as Slider;
        this.sliFDRollInverted = indicatorWidget.Instrument.GetObject(StringTable.ar(1087743934)) as Slider;
        this.sliFDPitchInverted = indicatorWidget.Instrument.GetObject(StringTable.ar(1087743884)) as Slider;
        this.sliFDMode = indicatorWidget.Instrument.GetObject(StringTable.ar(1087743899)) as Slider;
        this.sliSlip = indicatorWidget.Instrument.GetObject(StringTable.ar(1087743974)) as Slider;
        this.sliGroundSpeed = indicatorWidget.Instrument.GetObject(StringTable.ar(1087743992)) as Slider;
        this.sliAirspeed = indicatorWidget.Instrument.GetObject(StringTable.ar(1087743946)) as Slider;
        this.sliTrueAirspeed = indicatorWidget.Instrument.GetObject(StringTable.ar(1087743961)) as Slider;
        this.sliOAT = indicatorWidget.Instrument.GetObject(StringTable.ar(1087743011)) as Slider;
        this.sliFDType = indicatorWidget.Instrument.GetObject(StringTable.ar(1087743021)) as Slider;
        this.sliAltitude = indicatorWidget.Instrument.GetObject(StringTable.ar(1087742977)) as Slider;
        this.sliBaro = indicatorWidget.Instrument.GetObject(StringTable.ar(1087742992)) as Slider;
        this.sliSelectedAltitude = indicatorWidget.Instrument.GetObject(StringTable.ar(1087743003)) as Slider;
        this.sliSelectedAltitudeUpper = indicatorWidget.Instrument.GetObject(StringTable.ar(1087743080)) as Slider;
        this.sliSelectedAltitudeLower = indicatorWidget.Instrument.GetObject(StringTable.ar(1087743103)) as Slider;
        this.sliSelectedAirspeed = indicatorWidget.Instrument.GetObject(StringTable.ar(1087743061)) as Slider;
        this.sliSelectedAirspeedUpper = indicatorWidget.Instrument.GetObject(StringTable.ar(1087743138)) as Slider;
        this.sliSelectedAirspeedLower = indicatorWidget.Instrument.GetObject(StringTable.ar(1087743161)) as Slider;
        // airspeed tape bands
        this.rectFlapRange = indicatorWidget.Instrument.GetObject(StringTable.ar(1087743119)) as Rectangle;
        this.rectNormalRange = indicatorWidget.Instrument.GetObject(StringTable.ar(1087743204)) as Rectangle;
        this.rectCautionRange = indicatorWidget.Instrument.GetObject(StringTable.ar(1087743225)) as Rectangle;
        this.rectNeverExceed = indicatorWidget.Instrument.GetObject(StringTable.ar(1087743183)) as Rectangle;
        this.rectSpeedMark1 = indicatorWidget.Instrument.GetObject(StringTable.ar(1087743267)) as Rectangle;
        this.rectOverspeed = indicatorWidget.Instrument.GetObject(StringTable.ar(1087743287)) as Rectangle;
        this.rectSpeedMark2 = indicatorWidget.Instrument.GetObject(StringTable.ar(1087743245)) as Rectangle;
        this.speedTapeGuide = indicatorWidget.Instrument.GetObject(StringTable.ar(1087743329)) as Guide;
        // navigation
        this.grpToFrom = indicatorWidget.Instrument.GetObject(StringTable.ar(1087743349)) as Group;
        this.grpGlideslope = indicatorWidget.Instrument.GetObject(StringTable.ar(1087743307)) as Group;
        this.sliLateralDeviation = indicatorWidget.Instrument.GetObject(StringTable.ar(1087743327)) as Slider;
        this.sliVerticalDeviation = indicatorWidget.Instrument.GetObject(StringTable.ar(1087743401)) as Slider;
        this.sliNavSource = indicatorWidget.Instrument.GetObject(StringTable.ar(1087743418)) as Slider;
        this.sliWindSpeed = indicatorWidget.Instrument.GetObject(StringTable.ar(1087743370)) as Slider;
        this.sliWindDirection = indicatorWidget.Instrument.GetObject(StringTable.ar(1087743386)) as Slider;
        this.grpFlightDirectorA = indicatorWidget.Instrument.GetObject(StringTable.ar(1087743464)) as Group;
        this.grpFlightDirectorA = indicatorWidget.Instrument.GetObject(StringTable.ar(1087743464)) as Group;
        this.grpFlightDirectorB = indicatorWidget.Instrument.GetObject(StringTable.ar(1087743429)) as Group;
        // knob modes
        this.sliLeftKnobMode = indicatorWidget.Instrument.GetObject(StringTable.ar(1087743454)) as Slider;
        this.sliLeftKnobActive = indicatorWidget.Instrument.GetObject(StringTable.ar(1087748657)) as Slider;
        this.sliRightKnobMode = indicatorWidget.Instrument.GetObject(StringTable.ar(1087748618)) as Slider;
        this.sliRightKnobActive = indicatorWidget.Instrument.GetObject(StringTable.ar(1087748638)) as Slider;
        this.sliBaroActive = indicatorWidget.Instrument.GetObject(StringTable.ar(1087748728)) as Slider;
        this.sliGpsHold = indicatorWidget.Instrument.GetObject(StringTable.ar(1087748681)) as Slider;
        this.sliGpsHold2 = indicatorWidget.Instrument.GetObject(StringTable.ar(1087748698)) as Slider;
        this.sliGpsHold3 = indicatorWidget.Instrument.GetObject(StringTable.ar(1087748782)) as Slider;
        // knob labels
        this.lblSpdBug1 = indicatorWidget.Instrument.GetObject(StringTable.ar(1087748741)) as Label;
        this.lblSpdBug2 = indicatorWidget.Instrument.GetObject(StringTable.ar(1087748759)) as Label;
        this.lblAltBug = indicatorWidget.Instrument.GetObject(StringTable.ar(1087748846)) as Label;
        this.lblBaro1 = indicatorWidget.Instrument.GetObject(StringTable.ar(1087748800)) as Label;
        this.lblBaro2 = indicatorWidget.Instrument.GetObject(StringTable.ar(1087748818)) as Label;
        this.lblCourse1 = indicatorWidget.Instrument.GetObject(StringTable.ar(1087748900)) as Label;
        this.lblCourse2 = indicatorWidget.Instrument.GetObject(StringTable.ar(1087748921)) as Label;
        this.lblHeading1 = indicatorWidget.Instrument.GetObject(StringTable.ar(1087748879)) as Label;
        this.lblHeading2 = indicatorWidget.Instrument.GetObject(StringTable.ar(1087748965)) as Label;
        this.cirCourse1 = indicatorWidget.Instrument.GetObject(StringTable.ar(1087748988)) as Circle;
        this.cirCourse2 = indicatorWidget.Instrument.GetObject(StringTable.ar(1087748946)) as Circle;
        this.cirHeading1 = indicatorWidget.Instrument.GetObject(StringTable.ar(1087749033)) as Circle;
        this.cirHeading2 = indicatorWidget.Instrument.GetObject(StringTable.ar(1087748992)) as Circle;
        this.needleAltBug1 = indicatorWidget.Instrument.GetObject(StringTable.ar(1087749016)) as Needle;
        this.needleAltBug2 = indicatorWidget.Instrument.GetObject(StringTable.ar(1087749102)) as Needle;
        this.needleSpdBug1 = indicatorWidget.Instrument.GetObject(StringTable.ar(1087749061)) as Needle;
        this.needleSpdBug2 = indicatorWidget.Instrument.GetObject(StringTable.ar(1087749083)) as Needle;
        // HSI
        this.grpHsiViewA = indicatorWidget.Instrument.GetObject(StringTable.ar(1087748146)) as Group;
        this.grpHsiViewB = indicatorWidget.Instrument.GetObject(StringTable.ar(1087748097)) as Group;
        this.sliHsiView = indicatorWidget.Instrument.GetObject(StringTable.ar(1087748115)) as Slider;
        this.sliVerticalSpeed = indicatorWidget.Instrument.GetObject(StringTable.ar(1087748192)) as Slider;
        this.sliTurnRate = indicatorWidget.Instrument.GetObject(StringTable.ar(1087748212)) as Slider;
        this.sliHeading = indicatorWidget.Instrument.GetObject(StringTable.ar(1087748163)) as Slider;
        this.sliTrack = indicatorWidget.Instrument.GetObject(StringTable.ar(1087748177)) as Slider;
        this.sliHeadingBug = indicatorWidget.Instrument.GetObject(StringTable.ar(1087748189)) as Slider;
        this.sliHsiDeviation = indicatorWidget.Instrument.GetObject(StringTable.ar(1087748270)) as Slider;
        this.sliToFrom = indicatorWidget.Instrument.GetObject(StringTable.ar(1087748283)) as Slider;
        this.sliHsiNavSource = indicatorWidget.Instrument.GetObject(StringTable.ar(1087748232)) as Slider;
        this.sliCourse = indicatorWidget.Instrument.GetObject(StringTable.ar(1087748251)) as Slider;
        this.lineHdgBug1 = indicatorWidget.Instrument.GetObject(StringTable.ar(1087748331)) as Line;
        this.needleHdgBug1 = indicatorWidget.Instrument.GetObject(StringTable.ar(1087748288)) as Needle;
        this.needleHdgBug2 = indicatorWidget.Instrument.GetObject(StringTable.ar(1087748314)) as Needle;
        this.sliVerticalSpeed2 = indicatorWidget.Instrument.GetObject(StringTable.ar(1087748405)) as Slider;
        this.sliTurnRate2 = indicatorWidget.Instrument.GetObject(StringTable.ar(1087748362)) as Slider;
        this.sliHeading2 = indicatorWidget.Instrument.GetObject(StringTable.ar(1087748378)) as Slider;
        this.sliTrack2 = indicatorWidget.Instrument.GetObject(StringTable.ar(1087748457)) as Slider;
        this.sliHeadingBug2 = indicatorWidget.Instrument.GetObject(StringTable.ar(1087748470)) as Slider;
        this.sliHsiDeviation2 = indicatorWidget.Instrument.GetObject(StringTable.ar(1087748424)) as Slider;
        this.sliToFrom2 = indicatorWidget.Instrument.GetObject(StringTable.ar(1087748438)) as Slider;
        this.sliHsiNavSource2 = indicatorWidget.Instrument.GetObject(StringTable.ar(1087748516)) as Slider;
        this.sliCourse2 = indicatorWidget.Instrument.GetObject(StringTable.ar(1087748536)) as Slider;
        this.lineHdgBug2 = indicatorWidget.Instrument.GetObject(StringTable.ar(1087748489)) as Line;
        this.needleHdgBug3 = indicatorWidget.Instrument.GetObject(StringTable.ar(1087748511)) as Needle;
        this.needleHdgBug4 = indicatorWidget.Instrument.GetObject(StringTable.ar(1087748602)) as Needle;
        this.sliNavSource2 = indicatorWidget.Instrument.GetObject(StringTable.ar(1087748566)) as Slider;
        // screen covers
        this.rectNightDim = indicatorWidget.Instrument.GetObject(StringTable.ar(1087749674)) as RoundedRectangle;
        this.grpBootScreen = indicatorWidget.Instrument.GetObject(StringTable.ar(1087749692)) as Group;
        this.sliBootStage = indicatorWidget.Instrument.GetObject(StringTable.ar(1087749647)) as Slider;
        this.rectPowerOff = indicatorWidget.Instrument.GetObject(StringTable.ar(1087749730)) as RoundedRectangle;
        // knobs
        this.joiLeftKnob = indicatorWidget.Instrument.GetObject(StringTable.ar(1087749747)) as Joint;
        this.sliLeftKnob = indicatorWidget.Instrument.GetObject(StringTable.ar(1087749703)) as Slider;
        this.scaLeftKnob = indicatorWidget.Instrument.GetObject(StringTable.ar(1087749724)) as Scale;
        // Subscribing only after the slider is resolved routes each change of the left knob slider
        // to the direction detection in leftKnob_ValueChanged.
        this.sliLeftKnob.ValueChanged += new PerpetuumSoft.Framework.Model.PropertyEventHandler(this.leftKnob_ValueChanged);
        this.joiRightKnob = indicatorWidget.Instrument.GetObject(StringTable.ar(1087749808)) as Joint;
        this.sliRightKnob = indicatorWidget.Instrument.GetObject(StringTable.ar(1087749765)) as Slider;
        this.scaRightKnob = indicatorWidget.Instrument.GetObject(StringTable.ar(1087749787)) as Scale;
        this.sliRightKnob.ValueChanged += new PerpetuumSoft.Framework.Model.PropertyEventHandler(this.rightKnob_ValueChanged);

        // Both flight director groups start hidden. sbReadAerodata shows them once the autopilot
        // data asks for it.
        this.ShowFlightDirector(false, StringTable.ar(1087749872));
        this.ApplyBezelSetting();
        // The maps must be open before ReadIniSettings, which reads EnviroData's IsDark for
        // darkSky, and before the read timer starts calling read on them.
        this.OpenMemoryMaps();
        // ReadIniSettings sizes the speed bands from speedTapeGuide, sets sliFDType and sets the
        // knob scale maximum, so it depends on the lookups above.
        this.ReadIniSettings();

        // load the instrument position and zoom
        LoadSettings();

        if (InstrumentSettings.lockInstrument)
        {
            // The widget's right-click menu is the ContextMenuStrip assigned in
            // InitializeComponent. Clearing it here removes the settings, lock, bezel, zoom and
            // close entries from host-locked instruments.
            indicatorWidget.ContextMenuStrip = null;
        }

        // setup the timers to animate and read the simulator data
        tmrUpdate.Enabled = true;
        // Timers start last, so their handlers find resolved elements, open maps and loaded
        // settings. The read interval comes from settings, while the 50 ms animation interval is
        // fixed in InitializeComponent.
        this.tmrReadValues.Interval = InstrumentSettings.valueReadInterval;
        this.tmrReadValues.Enabled = true;
        // tmrClearPress runs for the life of the form. tmrALTPress is armed only by knob presses.
        tmrClearPress.Enabled = true;
    }

    // left knob turned on the instrument
    private void leftKnob_ValueChanged(object sender, EventArgs e)
    {
        // The slider's value goes from 0 to knobMaximum. Comparing it with the previous value
        // classifies each change as an increase or a decrease, and each class is sent to
        // sbActionButtons under its own action name.
        double current = this.sliLeftKnob.Value;
        // The starting direction string matches neither branch at the end, so a change that leaves
        // the value equal to leftKnobPrevious sends nothing.
        string direction = StringTable.ar(1087749881);
        // Wrap-around. With knobMaximum 18, a jump from 0 to 18 counts as one step down and a jump
        // from 18 to 0 as one step up, not as a full-scale move the other way. These two checks
        // must come before the plain comparisons, which would classify such jumps backwards.
        if (current == knobMaximum && leftKnobPrevious == 0d)
        {
            direction = StringTable.ar(1087749828);
        }
        else if (current == 0d && leftKnobPrevious == knobMaximum)
        {
            direction = StringTable.ar(1087749839);
        }
        else if (leftKnobPrevious > current)
        {
            direction = StringTable.ar(1087749828);
        }
        else if (leftKnobPrevious < current)
        {
            direction = StringTable.ar(1087749839);
        }
        // The value is stored before acting, so the next change is compared with this one even if
        // sbActionButtons does nothing.
        leftKnobPrevious = current;

        // Increases and decreases map to two action names. sbActionButtons tests their substrings
        // for knob side, direction and step tier.
        if (direction == StringTable.ar(1087749839))
        {
            this.sbActionButtons(StringTable.ar(1087749851));
        }
        else if (direction == StringTable.ar(1087749828))
        {
            this.sbActionButtons(StringTable.ar(1087749935));
        }
    }

    // right knob turned on the instrument
    private void rightKnob_ValueChanged(object sender, EventArgs e)
    {
        // Same classification as leftKnob_ValueChanged, with the right knob's own previous value
        // and two right-knob action names. Both knobs share knobMaximum.
        double current = this.sliRightKnob.Value;
        string direction = StringTable.ar(1087749881);
        if (current == knobMaximum && rightKnobPrevious == 0d)
        {
            direction = StringTable.ar(1087749828);
        }
        else if (current == 0d && rightKnobPrevious == knobMaximum)
        {
            direction = StringTable.ar(1087749839);
        }
        else if (rightKnobPrevious > current)
        {
            direction = StringTable.ar(1087749828);
        }
        else if (rightKnobPrevious < current)
        {
            direction = StringTable.ar(1087749839);
        }
        rightKnobPrevious = current;

        if (direction == StringTable.ar(1087749839))
        {
            this.sbActionButtons(StringTable.ar(1087749891));
        }
        else if (direction == StringTable.ar(1087749828))
        {
            this.sbActionButtons(StringTable.ar(1087749911));
        }
    }

    // show or hide the flight director command bars
    private void ShowFlightDirector(bool show, string mode)
    {
        // Any exception here, such as from a group that failed to resolve, is discarded, so the
        // calling read tick carries on with the remaining indications.
        try
        {
            // The bars appear only when the caller asks and the ini allows them. In every other
            // case both groups are hidden.
            if (show && showFlightDirector)
            {
                // sliFDMode becomes 1 for the mode string that Load and most callers pass, and 0
                // for any other mode string.
                if (mode == StringTable.ar(1087749872))
                {
                    this.sliFDMode.Value = 1d;
                }
                else
                {
                    this.sliFDMode.Value = 0d;
                }

                // One type string selects group B. Every other value, including a missing setting,
                // selects group A.
                if (flightDirectorType == StringTable.ar(1087744698))
                {
                    this.grpFlightDirectorB.Visible = true;
                    this.grpFlightDirectorA.Visible = false;
                }
                else
                {
                    this.grpFlightDirectorA.Visible = true;
                    this.grpFlightDirectorB.Visible = false;
                }
            }
            else
            {
                this.grpFlightDirectorA.Visible = false;
                this.grpFlightDirectorB.Visible = false;
            }

            flightDirectorShown = show;
        }
        catch
        {
        }
    }

    // access functions to memory map
    private void OpenMemoryMaps()
    {
        // Each map gets openOrCreate followed by initialize. The read calls in sbReadAerodata, the
        // data access in ReadIniSettings and the button handling all depend on this having run
        // first.
        MemoryMap.FlightData.openOrCreate();
        MemoryMap.FlightData.initialize();
        MemoryMap.AutoPilotData.openOrCreate();
        MemoryMap.AutoPilotData.initialize();
        MemoryMap.HSIData.openOrCreate();
        MemoryMap.HSIData.initialize();
        MemoryMap.MiscData.openOrCreate();
        MemoryMap.MiscData.initialize();
        MemoryMap.EnviroData.openOrCreate();
        MemoryMap.EnviroData.initialize();
        MemoryMap.AcfSystemsData.openOrCreate();
        MemoryMap.AcfSystemsData.initialize();
        MemoryMap.GPSData.openOrCreate();
        MemoryMap.GPSData.initialize();
        MemoryMap.NavigationData.openOrCreate();
        MemoryMap.NavigationData.initialize();
        MemoryMap.ButtonData.openOrCreate();
        MemoryMap.ButtonData.initialize();
    }

    // set the number of steps on the knob scales
    private void SetKnobMaximum(int steps)
    {
        // knobMaximum must match the scales' Maximum, because the ValueChanged handlers detect
        // wrap-around by comparing against it. One value serves both knobs, so changing one knob's
        // function also changes the other knob's scale.
        knobMaximum = steps;
        scaLeftKnob.Maximum = steps;
        scaRightKnob.Maximum = steps;
    }

    // get ini and instrument setup
    private void ReadIniSettings()
    {
        // Called from Load and again after the settings dialog closes. Most settings fall back to
        // a default when their key is missing. Starting at knobStepsLarge matches the 18-position
        // scale used for course and heading.
        this.SetKnobMaximum(knobStepsLarge);

        if (IniFiles.ReadInstrumentIni(StringTable.ar(1087744569), StringTable.ar(1087744527)) != null)
        { instrumentSide = IniFiles.ReadInstrumentIni(StringTable.ar(1087744569), StringTable.ar(1087744527)); }
        else
        { instrumentSide = StringTable.ar(1087744319); }
        // Convert.ToBoolean accepts only true or false text, in any letter case. Any other stored
        // text throws out of this method, and from there out of Load or ShowInstrumentSettings.
        if (IniFiles.ReadInstrumentIni(StringTable.ar(1087744569), StringTable.ar(1087744538)) != null)
        { ini_avionicsPower = Convert.ToBoolean(IniFiles.ReadInstrumentIni(StringTable.ar(1087744569), StringTable.ar(1087744538))); }
        else
        { ini_avionicsPower = true; }
        if (IniFiles.ReadInstrumentIni(StringTable.ar(1087744569), StringTable.ar(1087744621)) != null)
        { ini_batteryPower = Convert.ToBoolean(IniFiles.ReadInstrumentIni(StringTable.ar(1087744569), StringTable.ar(1087744621))); }
        else
        { ini_batteryPower = false; }
        // A missing key turns the flight director off, unlike the field's initial value of true.
        if (IniFiles.ReadInstrumentIni(StringTable.ar(1087744639), StringTable.ar(1087744593)) != null)
        { showFlightDirector = Boolean.Parse(IniFiles.ReadInstrumentIni(StringTable.ar(1087744639), StringTable.ar(1087744593))); }
        else
        { showFlightDirector = false; }
        // An exact match on one type string selects group A and sliFDType 0. Any other stored text
        // selects group B and sliFDType 1, and a missing key behaves like group A.
        if (IniFiles.ReadInstrumentIni(StringTable.ar(1087744639), StringTable.ar(1087744677)) != null)
        {
            if (IniFiles.ReadInstrumentIni(StringTable.ar(1087744639), StringTable.ar(1087744677)) == StringTable.ar(1087744645))
            {
                this.flightDirectorType = StringTable.ar(1087744645);
                this.sliFDType.Value = 0d;
            }
            else
            {
                this.flightDirectorType = StringTable.ar(1087744698);
                this.sliFDType.Value = 1d;
            }
        }
        else
        {
            this.flightDirectorType = StringTable.ar(1087744645);
            this.sliFDType.Value = 0d;
        }
        // The source is kept as raw text. sbReadAerodata compares it with three fixed strings to
        // pick its heading, pitch and roll fields.
        if (IniFiles.ReadInstrumentIni(StringTable.ar(1087744639), StringTable.ar(1087744660)) != null)
        { this.attitudeSource = IniFiles.ReadInstrumentIni(StringTable.ar(1087744639), StringTable.ar(1087744660)); }
        else
        { this.attitudeSource = StringTable.ar(1087744737); }

        Slider sourceSlider;
        Vector point;
        // temperature units
        Label lblTemperatureUnits = indicatorWidget.Instrument.GetObject(StringTable.ar(1087749995)) as Label;
        if (IniFiles.ReadInstrumentIni(StringTable.ar(1087744639), StringTable.ar(1087744713)) != null)
        { this.temperatureUnits = IniFiles.ReadInstrumentIni(StringTable.ar(1087744639), StringTable.ar(1087744713)); }
        else
        { this.temperatureUnits = StringTable.ar(1087744729); }
        // Only the two recognised unit strings change the label. An unrecognised value leaves the
        // model's label text, and sbReadAerodata then never updates sliOAT.
        if (this.temperatureUnits == StringTable.ar(1087744729))
        {
            lblTemperatureUnits.Text = StringTable.ar(1087750015);
        }
        else if (this.temperatureUnits == StringTable.ar(1087744804))
        {
            lblTemperatureUnits.Text = StringTable.ar(1087749959);
        }

        // speed units
        Label lblSpeedUnits1 = indicatorWidget.Instrument.GetObject(StringTable.ar(1087749967)) as Label;
        Label lblSpeedUnits2 = indicatorWidget.Instrument.GetObject(StringTable.ar(1087750054)) as Label;
        // This looks up the same element name as lblSpdBug2 in Load, so the speed bug label also
        // gets the unit text.
        Label lblSpeedUnits3 = indicatorWidget.Instrument.GetObject(StringTable.ar(1087748759)) as Label;
        if (IniFiles.ReadInstrumentIni(StringTable.ar(1087744639), StringTable.ar(1087744815)) != null)
        { this.speedUnits = IniFiles.ReadInstrumentIni(StringTable.ar(1087744639), StringTable.ar(1087744815)); }
        else
        { this.speedUnits = StringTable.ar(1087744768); }
        if (this.speedUnits == StringTable.ar(1087744768))
        {
            lblSpeedUnits1.Text = StringTable.ar(1087750077);
            lblSpeedUnits2.Text = StringTable.ar(1087750077);
            lblSpeedUnits3.Text = StringTable.ar(1087750077);
        }
        else if (this.speedUnits == StringTable.ar(1087744780))
        {
            lblSpeedUnits1.Text = StringTable.ar(1087750022);
            lblSpeedUnits2.Text = StringTable.ar(1087750022);
            lblSpeedUnits3.Text = StringTable.ar(1087750022);
        }

        // An exact match sets this slider to 0, any other stored text sets it to 1, and a missing
        // key sets it to 0.
        sourceSlider = indicatorWidget.Instrument.GetObject(StringTable.ar(1087750032)) as Slider;
        if (IniFiles.ReadInstrumentIni(StringTable.ar(1087744639), StringTable.ar(1087744790)) != null)
        {
            if (IniFiles.ReadInstrumentIni(StringTable.ar(1087744639), StringTable.ar(1087744790)) == StringTable.ar(1087744870))
            {
                sourceSlider.Value = 0d;
            }
            else
            {
                sourceSlider.Value = 1d;
            }
        }
        else
        {
            sourceSlider.Value = 0d;
        }

        // airspeed tape bands
        Group speedBands = indicatorWidget.Instrument.GetObject(StringTable.ar(1087750112)) as Group;
        Rectangle overspeedBand = indicatorWidget.Instrument.GetObject(StringTable.ar(1087743287)) as Rectangle;
        // Each band flag is true only when the stored text equals one particular string. Any other
        // stored text turns it off. A missing key leaves speed bands on and overspeed off.
        if (IniFiles.ReadInstrumentIni(StringTable.ar(1087744639), StringTable.ar(1087744024)) != null)
        { showSpeedBands = IniFiles.ReadInstrumentIni(StringTable.ar(1087744639), StringTable.ar(1087744024)) == StringTable.ar(1087744103); }
        else
        { showSpeedBands = true; }
        if (IniFiles.ReadInstrumentIni(StringTable.ar(1087744639), StringTable.ar(1087744119)) != null)
        { showOverspeed = IniFiles.ReadInstrumentIni(StringTable.ar(1087744639), StringTable.ar(1087744119)) == StringTable.ar(1087744103); }
        else
        { showOverspeed = false; }
        // The default edges are flap 41–85, normal 47–128, caution 128–160 and never-exceed 160. A
        // speed mark of 0 means no mark.
        if (IniFiles.ReadInstrumentIni(StringTable.ar(1087744639), StringTable.ar(1087744890)) != null)
        { flapRangeLow = Int32.Parse(IniFiles.ReadInstrumentIni(StringTable.ar(1087744639), StringTable.ar(1087744890))); }
        else
        { flapRangeLow = 41; }
        if (IniFiles.ReadInstrumentIni(StringTable.ar(1087744639), StringTable.ar(1087744842)) != null)
        { flapRangeHigh = Int32.Parse(IniFiles.ReadInstrumentIni(StringTable.ar(1087744639), StringTable.ar(1087744842))); }
        else
        { flapRangeHigh = 85; }
        if (IniFiles.ReadInstrumentIni(StringTable.ar(1087744639), StringTable.ar(1087744856)) != null)
        { normalRangeLow = Int32.Parse(IniFiles.ReadInstrumentIni(StringTable.ar(1087744639), StringTable.ar(1087744856))); }
        else
        { normalRangeLow = 47; }
        if (IniFiles.ReadInstrumentIni(StringTable.ar(1087744639), StringTable.ar(1087744936)) != null)
        { normalRangeHigh = Int32.Parse(IniFiles.ReadInstrumentIni(StringTable.ar(1087744639), StringTable.ar(1087744936))); }
        else
        { normalRangeHigh = 128; }
        if (IniFiles.ReadInstrumentIni(StringTable.ar(1087744639), StringTable.ar(1087744950)) != null)
        { cautionRangeLow = Int32.Parse(IniFiles.ReadInstrumentIni(StringTable.ar(1087744639), StringTable.ar(1087744950))); }
        else
        { cautionRangeLow = 128; }
        if (IniFiles.ReadInstrumentIni(StringTable.ar(1087744639), StringTable.ar(1087744903)) != null)
        { cautionRangeHigh = Int32.Parse(IniFiles.ReadInstrumentIni(StringTable.ar(1087744639), StringTable.ar(1087744903))); }
        else
        { cautionRangeHigh = 160; }
        if (IniFiles.ReadInstrumentIni(StringTable.ar(1087744639), StringTable.ar(1087744918)) != null)
        { neverExceedSpeed = Int32.Parse(IniFiles.ReadInstrumentIni(StringTable.ar(1087744639), StringTable.ar(1087744918))); }
        else
        { neverExceedSpeed = 160; }
        if (IniFiles.ReadInstrumentIni(StringTable.ar(1087744639), StringTable.ar(1087744996)) != null)
        { speedMark1 = Int32.Parse(IniFiles.ReadInstrumentIni(StringTable.ar(1087744639), StringTable.ar(1087744996))); }
        else
        { speedMark1 = 0; }
        if (IniFiles.ReadInstrumentIni(StringTable.ar(1087744639), StringTable.ar(1087745011)) != null)
        { speedMark2 = Int32.Parse(IniFiles.ReadInstrumentIni(StringTable.ar(1087744639), StringTable.ar(1087745011))); }
        else
        { speedMark2 = 0; }
        // Every band edge and mark is moved down by 22. The defaults become flap 19–63, normal
        // 25–106, caution 106–138 and never-exceed 138. Marks left at 0 become -22, and
        // PositionSpeedBands hides any mark of 0 or less, so a configured mark of 22 or lower is
        // hidden too.
        flapRangeLow -= 22;
        flapRangeHigh -= 22;
        normalRangeLow -= 22;
        normalRangeHigh -= 22;
        cautionRangeLow -= 22;
        cautionRangeHigh -= 22;
        neverExceedSpeed -= 22;
        speedMark1 -= 22;
        speedMark2 -= 22;
        // The overspeed start and the values read after it are not shifted by 22.
        if (IniFiles.ReadInstrumentIni(StringTable.ar(1087744639), StringTable.ar(1087744962)) != null)
        { overspeedStart = Int32.Parse(IniFiles.ReadInstrumentIni(StringTable.ar(1087744639), StringTable.ar(1087744962))); }
        else
        { overspeedStart = 200; }
        if (IniFiles.ReadInstrumentIni(StringTable.ar(1087744639), StringTable.ar(1087744983)) != null)
        { speedLimit2 = Int32.Parse(IniFiles.ReadInstrumentIni(StringTable.ar(1087744639), StringTable.ar(1087744983))); }
        else
        { speedLimit2 = 190; }
        if (IniFiles.ReadInstrumentIni(StringTable.ar(1087744639), StringTable.ar(1087744044)) != null)
        { altitudeLimit1 = Int32.Parse(IniFiles.ReadInstrumentIni(StringTable.ar(1087744639), StringTable.ar(1087744044))); }
        else
        { altitudeLimit1 = 13200; }
        if (IniFiles.ReadInstrumentIni(StringTable.ar(1087744639), StringTable.ar(1087744002)) != null)
        { altitudeLimit2 = Int32.Parse(IniFiles.ReadInstrumentIni(StringTable.ar(1087744639), StringTable.ar(1087744002))); }
        else
        { altitudeLimit2 = 25000; }

        // scale of the airspeed tape
        point = speedTapeGuide.StartPoint;
        double startY = point.Y;
        point = speedTapeGuide.EndPoint;
        // The guide spans 100 speed units, so its vertical length divided by 100 gives the scale.
        // A guide from Y 500 to Y 100 gives 4 pixels per unit and a tapeHalfHeight of 200. The
        // start point must lie below the end point for these to be positive.
        this.pixelsPerKnot = (startY - point.Y) / 100d;
        point = speedTapeGuide.StartPoint;
        startY = point.Y;
        point = speedTapeGuide.EndPoint;
        this.tapeHalfHeight = (startY - point.Y) / 2d;
        // Band heights are speed spans times the scale. With the defaults and 4 pixels per unit,
        // the flap band is (63 - 19) × 4 = 176 pixels high. The three marker rectangles have fixed
        // sizes.
        rectFlapRange.Size = new Vector(10d, (flapRangeHigh - flapRangeLow) * pixelsPerKnot);
        rectNormalRange.Size = new Vector(20d, (normalRangeHigh - normalRangeLow) * pixelsPerKnot);
        rectCautionRange.Size = new Vector(20d, (cautionRangeHigh - cautionRangeLow) * pixelsPerKnot);
        rectNeverExceed.Size = new Vector(34d, 10d);
        rectSpeedMark1.Size = new Vector(34d, 10d);
        rectSpeedMark2.Size = new Vector(34d, 10d);
        // overspeedCurrent is the only input PositionOverspeedBand uses. With the default start of
        // 200 and 4 pixels per unit, the band is (2000 - 200) × 4 = 7200 pixels high.
        overspeedCurrent = overspeedStart;
        rectOverspeed.Size = new Vector(10d, (2000 - overspeedCurrent) * pixelsPerKnot);
        speedBands.Visible = showSpeedBands;
        overspeedBand.Visible = showOverspeed;
        // Bands are placed for airspeed 0 now. AnimateValues moves them once airspeed changes.
        if (showOverspeed)
        {
            PositionOverspeedBand(0d);
        }
        if (showSpeedBands)
        {
            PositionSpeedBands(0d);
        }

        if (IniFiles.ReadInstrumentIni(StringTable.ar(1087744639), StringTable.ar(1087744072)) != null)
        { this.altitudeUnits = IniFiles.ReadInstrumentIni(StringTable.ar(1087744639), StringTable.ar(1087744072)); }
        else
        { this.altitudeUnits = StringTable.ar(1087744087); }

        // knob increments
        if (IniFiles.ReadInstrumentIni(StringTable.ar(1087744175), StringTable.ar(1087744187)) != null)
        { headingStepSmall = Convert.ToDouble(IniFiles.ReadInstrumentIni(StringTable.ar(1087744175), StringTable.ar(1087744187))); }
        if (IniFiles.ReadInstrumentIni(StringTable.ar(1087744175), StringTable.ar(1087744137)) != null)
        { headingStepMedium = Convert.ToDouble(IniFiles.ReadInstrumentIni(StringTable.ar(1087744175), StringTable.ar(1087744137))); }
        if (IniFiles.ReadInstrumentIni(StringTable.ar(1087744175), StringTable.ar(1087744153)) != null)
        { headingStepLarge = Convert.ToDouble(IniFiles.ReadInstrumentIni(StringTable.ar(1087744175), StringTable.ar(1087744153))); }
        if (IniFiles.ReadInstrumentIni(StringTable.ar(1087744175), StringTable.ar(1087744231)) != null)
        { altitudeStepSmall = Convert.ToDouble(IniFiles.ReadInstrumentIni(StringTable.ar(1087744175), StringTable.ar(1087744231))); }
        if (IniFiles.ReadInstrumentIni(StringTable.ar(1087744175), StringTable.ar(1087744245)) != null)
        { altitudeStepMedium = Convert.ToDouble(IniFiles.ReadInstrumentIni(StringTable.ar(1087744175), StringTable.ar(1087744245))); }
        if (IniFiles.ReadInstrumentIni(StringTable.ar(1087744175), StringTable.ar(1087744197)) != null)
        { altitudeStepLarge = Convert.ToDouble(IniFiles.ReadInstrumentIni(StringTable.ar(1087744175), StringTable.ar(1087744197))); }
        if (IniFiles.ReadInstrumentIni(StringTable.ar(1087744175), StringTable.ar(1087744211)) != null)
        { speedStepSmall = Convert.ToDouble(IniFiles.ReadInstrumentIni(StringTable.ar(1087744175), StringTable.ar(1087744211))); }
        if (IniFiles.ReadInstrumentIni(StringTable.ar(1087744175), StringTable.ar(1087744289)) != null)
        { speedStepMedium = Convert.ToDouble(IniFiles.ReadInstrumentIni(StringTable.ar(1087744175), StringTable.ar(1087744289))); }
        if (IniFiles.ReadInstrumentIni(StringTable.ar(1087744175), StringTable.ar(1087744305)) != null)
        { speedStepLarge = Convert.ToDouble(IniFiles.ReadInstrumentIni(StringTable.ar(1087744175), StringTable.ar(1087744305))); }

        // load night/day mode
        this.darkSky(MemoryMap.EnviroData.data.IsDark > 0d, InstrumentSettings.enableNightMode);

        // restore the HSI view and the power switch
        if (IniFiles.ReadInstrumentIni(StringTable.ar(1087750133), StringTable.ar(1087750080)) != null && IniFiles.ReadInstrumentIni(StringTable.ar(1087750133), StringTable.ar(1087750080)) == StringTable.ar(1087744319) && sliHsiView.Value == 0d)
        {
            // The view is toggled once from view 0 to reach the stored view. When the settings are
            // read again with the stored view already shown, it is left as it is.
            ToggleHsiView();
        }
        // Restores the power switch state that the power button stores. Without the key, the
        // current state is kept.
        if (IniFiles.ReadInstrumentIni(StringTable.ar(1087750133), StringTable.ar(1087750094)) != null)
        {
            powerSwitchOn = Convert.ToBoolean(IniFiles.ReadInstrumentIni(StringTable.ar(1087750133), StringTable.ar(1087750094)));
        }
        indicatorWidget.Instrument.Recalculate();
    }

    // capture the left mouse button down event
    private void btn_MouseDown(object sender, MouseEventArgs e)
    {
        // Hit-tests the widget at the cursor. A click outside the listed element names may start a
        // window drag, and a click on one of them dispatches a bezel action.
        Element element = indicatorWidget.GetElementAt(e.X, e.Y);
        if (element.Name != StringTable.ar(1087750110) && element.Name != StringTable.ar(1087749167) && element.Name != StringTable.ar(1087749122)
            && element.Name != StringTable.ar(1087749141) && element.Name != StringTable.ar(1087749224) && element.Name != StringTable.ar(1087749184)
            && element.Name != StringTable.ar(1087749203) && element.Name != StringTable.ar(1087749287) && element.Name != StringTable.ar(1087749308))
        {
            // Only the left button drags. Other buttons outside the listed elements do nothing
            // here, which leaves right-click free for the context menu.
            if (e.Button == MouseButtons.Left)
            {
                // don't allow movement of instrument
                if (instrumentLocked)
                {
                    Cursor.Current = Cursors.No;
                }
                else
                { // use the left mouse key to drag the instrument
                    Cursor.Current = Cursors.Hand;
                    ReleaseCapture();
                    // ReleaseCapture ends the widget's mouse capture. WM_NCLBUTTONDOWN (0xA1) with
                    // HTCAPTION (2) then makes Windows treat the press as a title-bar drag, which
                    // moves the borderless form.
                    SendMessage(this.Handle, 0xa1, 0x2, 0); // for moving instrument
                }
            }
        }
        else
        {
            // Each bezel element maps to one action name. Two of them start a knob press in
            // sbActionButtons, which arms the 2-second hold timer. The last two branches only
            // enlarge a knob's joint radius from 125 to 162.5 as press feedback, and
            // switches_MouseUp restores it.
            if (element.Name == StringTable.ar(1087750110))
            { this.sbActionButtons(StringTable.ar(1087749266)); }
            else if (element.Name == StringTable.ar(1087749345))
            { this.sbActionButtons(StringTable.ar(1087749361)); }
            else if (element.Name == StringTable.ar(1087749313))
            { this.sbActionButtons(StringTable.ar(1087749330)); }
            else if (element.Name == StringTable.ar(1087749410))
            { this.sbActionButtons(StringTable.ar(1087749426)); }
            else if (element.Name == StringTable.ar(1087749378))
            { this.sbActionButtons(StringTable.ar(1087749397)); }
            else if (element.Name == StringTable.ar(1087749478))
            { this.sbActionButtons(StringTable.ar(1087749497)); }
            else if (element.Name == StringTable.ar(1087749167))
            { this.sbActionButtons(StringTable.ar(1087749450)); }
            else if (element.Name == StringTable.ar(1087749122))
            { this.sbActionButtons(StringTable.ar(1087749467)); }
            else if (element.Name == StringTable.ar(1087749141))
            { this.sbActionButtons(StringTable.ar(1087749548)); }
            else if (element.Name == StringTable.ar(1087749565))
            { this.sbActionButtons(StringTable.ar(1087749523)); }
            else if (element.Name == StringTable.ar(1087749224))
            { this.sbActionButtons(StringTable.ar(1087749604)); }
            else if (element.Name == StringTable.ar(1087749621))
            { this.sbActionButtons(StringTable.ar(1087749580)); }
            else if (element.Name == StringTable.ar(1087749184))
            { this.sbActionButtons(StringTable.ar(1087749597)); }
            else if (element.Name == StringTable.ar(1087749203))
            { this.sbActionButtons(StringTable.ar(1087746615)); }
            else if (element.Name == StringTable.ar(1087749287))
            { if (joiLeftKnob.Radius == 125d) { joiLeftKnob.Radius = joiLeftKnob.Radius * 1.3; } }
            else if (element.Name == StringTable.ar(1087749308) && joiRightKnob.Radius == 125d)
            { joiRightKnob.Radius = joiRightKnob.Radius * 1.3; }
        }
    }

    // save the settings when another instrument is given focus
    private void FlightDisplayForm_Deactivate(object sender, EventArgs e)
    {
        // Saving on every deactivation keeps position, lock and zoom on disk, including a zoom
        // reset that ResetZoom did not save itself.
        this.SaveSettings();
    }

    // instrument right-click menu to open the settings dialog
    private void ShowInstrumentSettings(object sender, EventArgs e)
    {
        // The settings dialog is modal. After it closes, ReadIniSettings re-applies everything the
        // dialog may have written.
        InstrumentSettingsForm instrumentSettings = new InstrumentSettingsForm();
        instrumentSettings.ShowDialog();
        instrumentSettings.Dispose();
        ReadIniSettings();
    }

    // locking instrument to not be able to drag it
    private void LockInstrument(object Sender, EventArgs e)
    {
        // With CheckOnClick, Checked already holds the new state when Click runs. It is stored and
        // takes effect for drag and zoom at once.
        IniFiles.WriteInstrumentIni(StringTable.ar(1087743788), StringTable.ar(1087743761), this.toolLockInstrument.Checked.ToString());
        this.instrumentLocked = this.toolLockInstrument.Checked;
    }

    // capture the mouse up on a knob..telling the program to release the knob
    private void switches_MouseUp(object sender, MouseEventArgs e)
    {
        this.Cursor = Cursors.Default;

        // Any radius other than 125 counts as pressed and is divided back by 1.3.
        if (joiLeftKnob.Radius != 125d)
        {
            joiLeftKnob.Radius = joiLeftKnob.Radius / 1.3;
        }
        if (joiRightKnob.Radius != 125d)
        {
            joiRightKnob.Radius = joiRightKnob.Radius / 1.3;
        }

        // Ends all local edits, so the next read lets simulator values overwrite the bugs, course
        // and barometer again.
        button_press_release();

        // Every mouse-up sends a release for the knob marked in pendingKnobPress, and for the
        // right knob when no left press is marked. The release branches in sbActionButtons act
        // only while tmrALTPress is still running, so a release without a recent press, or after
        // the hold already fired, does nothing.
        if (pendingKnobPress == StringTable.ar(1087749828))
        {
            sbActionButtons(StringTable.ar(1087746577));
        }
        else
        {
            sbActionButtons(StringTable.ar(1087746667));
        }
    }

    // dim the display at night
    private void darkSky(bool isDark, bool nightMode)
    {
        // Shows a black overlay at alpha 100, about 39 % opacity, only when it is dark and night
        // mode is enabled. Hiding depends on isDark alone. The visibility checks skip Recalculate
        // when nothing changes, which matters because sbReadAerodata calls this on every read.
        if (isDark & nightMode && !this.rectNightDim.Visible)
        {
            this.rectNightDim.Fill = new SolidFill(System.Drawing.Color.FromArgb(100, 0, 0, 0));
            this.rectNightDim.Visible = true;
            this.indicatorWidget.Instrument.Recalculate();
        }
        else if (!isDark && this.rectNightDim.Visible)
        {
            this.rectNightDim.Visible = false;
            this.indicatorWidget.Instrument.Recalculate();
        }
    }

    // zoom with the plus and minus keys
    private void indicatorWidget_KeyDown(object sender, KeyEventArgs e)
    {
        if (this.instrumentLocked)
        {
            return;
        }
        double ZoomStep = 0d;
        // Keys.Add and Keys.Subtract are the numeric keypad keys. Any other key leaves the step at
        // 0 but still resizes and saves.
        if (e.KeyCode == Keys.Add)
        {
            ZoomStep = 0.0075;
        }
        else if (e.KeyCode == Keys.Subtract)
        {
            ZoomStep = -0.0075;
        }
        zoomFactor = zoomFactor + ZoomStep;
        this.SetZoomFactor(zoomFactor);
        this.SaveSettings();
    }

    // move the coloured bands of the airspeed tape
    private void PositionSpeedBands(double airspeed)
    {
        double offset = 0d;
        // offset is how far the band's centre lies above the current airspeed, with the centre
        // found by integer division. With the shifted defaults, the flap centre is 19 + 44 / 2 =
        // 41. At airspeed 0, 4 pixels per unit and tapeHalfHeight 200, the centre Y is 200 + 45 -
        // 41 × 4 = 81. At airspeed 41 it is 245, the Y at which the current airspeed sits.
        offset = flapRangeLow + (flapRangeHigh - flapRangeLow) / 2 - airspeed;
        rectFlapRange.Center = new Vector(211d, tapeHalfHeight + 45d - offset * pixelsPerKnot);
        offset = normalRangeLow + (normalRangeHigh - normalRangeLow) / 2 - airspeed;
        rectNormalRange.Center = new Vector(206d, tapeHalfHeight + 45d - offset * pixelsPerKnot);
        offset = cautionRangeLow + (cautionRangeHigh - cautionRangeLow) / 2 - airspeed;
        rectCautionRange.Center = new Vector(206d, tapeHalfHeight + 45d - offset * pixelsPerKnot);
        offset = neverExceedSpeed - airspeed;
        rectNeverExceed.Center = new Vector(206d, tapeHalfHeight + 45d - offset * pixelsPerKnot);
        // Marks are drawn only for positive shifted speeds, and hidden otherwise.
        if (speedMark1 > 0)
        {
            offset = speedMark1 - airspeed;
            rectSpeedMark1.Center = new Vector(206d, tapeHalfHeight + 45d - offset * pixelsPerKnot);
            rectSpeedMark1.Visible = true;
        }
        else
        {
            rectSpeedMark1.Visible = false;
        }
        if (speedMark2 > 0)
        {
            offset = speedMark2 - airspeed;
            rectSpeedMark2.Center = new Vector(206d, tapeHalfHeight + 45d - offset * pixelsPerKnot);
            rectSpeedMark2.Visible = true;
        }
        else
        {
            rectSpeedMark2.Visible = false;
        }
    }

    // move the overspeed band of the airspeed tape
    private void PositionOverspeedBand(double airspeed)
    {
        double offset = 0d;
        // The size is set on each call, 15 wide, from overspeedCurrent up to 2000.
        rectOverspeed.Size = new Vector(15d, (2000 - overspeedCurrent) * pixelsPerKnot);
        // The centre is the start plus half the span. A start of 200 gives 200 + 900 = 1100, so at
        // airspeed 100 and 4 pixels per unit the centre lies 4000 pixels above the current-speed
        // line.
        offset = overspeedCurrent + (2000 - overspeedCurrent) / 2 - airspeed;
        rectOverspeed.Center = new Vector(211d, tapeHalfHeight + 45d - offset * pixelsPerKnot);
    }

    // move the indications a step towards the simulator values
    private void AnimateValues(object sender, EventArgs e)
    {
        // Each branch runs while its step count from sbReadAerodata is positive, adds the stored
        // delta and counts down, so a value reaches its target after stepping ticks of 50 ms. With
        // stepping 4, altitude moving from 1000 to 1200 rises 50 per tick over 200 ms. A new read
        // restarts the count from wherever the value has got to.
        if (altitudeSteps > 0)
        {
            sliAltitude.Value = sliAltitude.Value + altitudeDelta;
            // The upper and lower parts of the selected-altitude bug are placed 15 either side of
            // the selected altitude on each altitude step.
            sliSelectedAltitudeLower.Value = sliSelectedAltitude.Value - 15d;
            sliSelectedAltitudeUpper.Value = sliSelectedAltitude.Value + 15d;
            altitudeSteps--;
        }
        if (airspeedSteps > 0)
        {
            sliAirspeed.Value = sliAirspeed.Value + airspeedDelta;
            // The speed bug shows only while it fits inside the ±50 window of the 100-unit tape.
            // At airspeed 120, a bug at 165 gives 161.5 > 70 and 168.5 < 170, so it is visible. A
            // bug at 167 gives 170.5, which is not below 170, so it is hidden.
            sliSelectedAirspeedLower.Visible = sliSelectedAirspeed.Value - 3.5 > sliAirspeed.Value - 50d && sliSelectedAirspeed.Value + 3.5 < sliAirspeed.Value + 50d;
            sliSelectedAirspeedUpper.Visible = sliSelectedAirspeed.Value - 3.5 > sliAirspeed.Value - 50d && sliSelectedAirspeed.Value + 3.5 < sliAirspeed.Value + 50d;
            sliSelectedAirspeedLower.Value = sliSelectedAirspeed.Value - 3.5;
            sliSelectedAirspeedUpper.Value = sliSelectedAirspeed.Value + 3.5;
            // The bands follow every airspeed step, so they scroll with the tape.
            if (showOverspeed)
            {
                PositionOverspeedBand(sliAirspeed.Value);
            }
            if (showSpeedBands)
            {
                PositionSpeedBands(sliAirspeed.Value);
            }
            airspeedSteps--;
        }
        if (pitchSteps > 0)
        {
            sliPitch.Value = sliPitch.Value + pitchDelta;
            pitchSteps--;
        }
        if (rollSteps > 0)
        {
            sliRoll.Value = sliRoll.Value + rollDelta;
            rollSteps--;
        }
        double newset;
        if (headingSteps > 0)
        {
            // the heading slider holds the negative heading
            newset = sliHeading.Value * -1d;
            // The heading is wrapped into the range 0–360. Rising past north, 359 + 1 = 360
            // becomes 0. Falling to north, 1 - 1 = 0 becomes 360. From 350 toward 10 with stepping
            // 4, the heading goes 355, 0, 5, 10.
            newset += headingDelta;
            if (newset >= 360d)
            {
                sliHeading.Value = (newset - 360d) * -1d;
                sliHeading2.Value = (newset - 360d) * -1d;
            }
            else if (newset <= 0d)
            {
                sliHeading.Value = (360d + newset) * -1d;
                sliHeading2.Value = (360d + newset) * -1d;
            }
            else
            {
                sliHeading.Value = newset * -1d;
                sliHeading2.Value = newset * -1d;
            }
            headingSteps--;
        }
        if (trackSteps > 0)
        {
            // The track uses the same wrap as the heading but is stored directly, not negated.
            newset = sliTrack.Value;
            newset += trackDelta;
            if (newset >= 360d)
            {
                sliTrack.Value = newset - 360d;
                sliTrack2.Value = newset - 360d;
            }
            else if (newset <= 0d)
            {
                sliTrack.Value = 360d + newset;
                sliTrack2.Value = 360d + newset;
            }
            else
            {
                sliTrack.Value = newset;
                sliTrack2.Value = newset;
            }
            trackSteps--;
        }
        if (slipSteps > 0)
        {
            sliSlip.Value = sliSlip.Value + slipDelta;
            slipSteps--;
        }
        if (turnRateSteps > 0)
        {
            sliTurnRate.Value = sliTurnRate.Value + turnRateDelta;
            // The second-view sliders receive the same delta rather than a copy of the first, so
            // they stay matched only while both started from the same value.
            sliTurnRate2.Value = sliTurnRate2.Value + turnRateDelta;
            turnRateSteps--;
        }
        if (fdPitchSteps > 0)
        {
            sliFDPitch.Value = sliFDPitch.Value + fdPitchDelta;
            // The inverted slider mirrors the bar's current position with the opposite sign.
            sliFDPitchInverted.Value = sliFDPitch.Value * -1d;
            fdPitchSteps--;
        }
        if (fdRollSteps > 0)
        {
            sliFDRoll.Value = sliFDRoll.Value + fdRollDelta;
            sliFDRollInverted.Value = sliFDRoll.Value * -1d;
            fdRollSteps--;
        }
        if (hsiDeviationSteps > 0)
        {
            sliHsiDeviation.Value = sliHsiDeviation.Value + hsiDeviationDelta;
            sliHsiDeviation2.Value = sliHsiDeviation2.Value + hsiDeviationDelta;
            hsiDeviationSteps--;
        }
        if (lateralDeviationSteps > 0)
        {
            sliLateralDeviation.Value = sliLateralDeviation.Value + lateralDeviationDelta;
            lateralDeviationSteps--;
        }
        if (verticalDeviationSteps > 0)
        {
            sliVerticalDeviation.Value = sliVerticalDeviation.Value + verticalDeviationDelta;
            verticalDeviationSteps--;
        }
        if (verticalSpeedSteps > 0)
        {
            sliVerticalSpeed.Value = sliVerticalSpeed.Value + verticalSpeedDelta;
            sliVerticalSpeed2.Value = sliVerticalSpeed2.Value + verticalSpeedDelta;
            verticalSpeedSteps--;
        }
        if (courseSteps > 0)
        {
            // The course uses the same wrap as the track, so a course reaching exactly 0 while
            // decreasing is stored as 360.
            newset = sliCourse.Value;
            newset += courseDelta;
            if (newset >= 360d)
            {
                sliCourse.Value = newset - 360d;
                sliCourse2.Value = newset - 360d;
            }
            else if (newset <= 0d)
            {
                sliCourse.Value = 360d + newset;
                sliCourse2.Value = 360d + newset;
            }
            else
            {
                sliCourse.Value = newset;
                sliCourse2.Value = newset;
            }
            courseSteps--;
        }
    }

    // Zoom 100% Standard Size
    private void ResetZoom(object sender, EventArgs e)
    {
        // Returns the window to 380 × 740. Unlike the wheel and keys this does not save, so the
        // reset zoom reaches the ini at the next deactivation.
        zoomFactor = 1;
        SetZoomFactor(zoomFactor);
    }

    // Close the instrument
    private void CloseInstrument(object sender, EventArgs e)
    {
        // In host mode the menu item is hidden, so only standalone windows reach this.
        this.Close();
    }

    // set the state of the instrument panel lock
    private void onLockInstPnl(object sender, EventArgs e)
    {
        // Only Reset zoom is disabled here. The wheel and keypad are blocked through
        // instrumentLocked instead.
        toolResetZoom.Enabled = !toolLockInstrument.Checked;
    }

    // handle the bezel buttons and knobs
    private void sbActionButtons(string mSender)
    {
        // Step sizes stay 1, 100 and 1 for action names that contain none of the tier substrings,
        // such as button presses.
        double headingStep = 1d;
        double altitudeStep = 100d;
        double speedStep = 1d;

        // choose the increment from the knob speed
        if (mSender.Contains(StringTable.ar(1087746629)) || mSender.Contains(StringTable.ar(1087746638)))
        {
            // Each tier is chosen by a pair of substrings. The first of each pair reappears below
            // in the turn-up tests and the second in the turn-down tests, so one name fixes both
            // direction and step tier.
            headingStep = headingStepSmall;
            altitudeStep = altitudeStepSmall;
            speedStep = speedStepSmall;
        }
        else if (mSender.Contains(StringTable.ar(1087746647)) || mSender.Contains(StringTable.ar(1087746720)))
        {
            headingStep = headingStepMedium;
            altitudeStep = altitudeStepMedium;
            speedStep = speedStepMedium;
        }
        else if (mSender.Contains(StringTable.ar(1087746729)) || mSender.Contains(StringTable.ar(1087746738)))
        {
            headingStep = headingStepLarge;
            altitudeStep = altitudeStepLarge;
            speedStep = speedStepLarge;
        }

        // power button
        if (mSender == StringTable.ar(1087749266) || mSender == StringTable.ar(1087746747))
        {
            // The new switch state is stored and the method returns without resetting idleTicks.
            // The display powers up or down at the next read, through checkCockpitPower.
            powerSwitchOn = !powerSwitchOn;
            IniFiles.WriteInstrumentIni(StringTable.ar(1087750133), StringTable.ar(1087750094), powerSwitchOn.ToString());
            return;
        }

        // buttons without an action on this instrument
        if (mSender == StringTable.ar(1087749361) || mSender == StringTable.ar(1087746698) || mSender == StringTable.ar(1087749330)
            || mSender == StringTable.ar(1087746714) || mSender == StringTable.ar(1087749426) || mSender == StringTable.ar(1087746794)
            || mSender == StringTable.ar(1087746810) || mSender == StringTable.ar(1087746763) || mSender == StringTable.ar(1087749497)
            || mSender == StringTable.ar(1087746780))
        {
            // These names, whether clicked or relayed, are accepted and ignored.
            return;
        }

        // Switches between the two HSI views and stores the choice.
        if (mSender == StringTable.ar(1087749450) || mSender == StringTable.ar(1087746861))
        {
            // switch the HSI view
            ToggleHsiView();
        }
        else if (mSender == StringTable.ar(1087749467) || mSender == StringTable.ar(1087746878))
        {
            // GPS hold on or off
            if (sliGpsHold.Value > 0d)
            {
                // One of two commands is sent, depending on whether the displayed GPS hold value
                // is above 0. sliGpsHold itself changes only when a later read brings the state
                // back.
                CommandSender.Send(StringTable.ar(1087746831));
            }
            else
            {
                CommandSender.Send(StringTable.ar(1087746843));
            }
        }
        else if (mSender == StringTable.ar(1087749548) || mSender == StringTable.ar(1087746920))
        {
            // select the barometer on the right knob
            if (sliRightKnobMode.Value != 2d || sliRightKnobActive.Value != 1d)
            {
                // the knob's current function is unhighlighted before the barometer is selected
                SetRightKnobState(sliRightKnobMode.Value, 0d);
                // The right knob's current function is shown as inactive, then the barometer
                // becomes active. idleTicks is reset below, so the selection lasts ten seconds.
                SetRightKnobState(2d, 1d);
            }
            else
            {
                // Pressing again while the barometer is active deactivates it and leaves heading
                // selected but inactive.
                SetRightKnobState(2d, 0d);
                SetRightKnobState(0d, 0d);
            }
            // The count restarts, so tmrClearPress does not clear the barometer selection straight
            // away.
            idleTicks = 0;
        }
        else if (mSender == StringTable.ar(1087749523) || mSender == StringTable.ar(1087746937))
        {
            // Accepted without action, like the ignored list above.
            return;
        }
        else if (mSender == StringTable.ar(1087749604) || mSender == StringTable.ar(1087746890))
        {
            // cycle the navigation source
            string source = string.Empty;
            // For the named simulator, a suffix chosen from sliNavSource values 0, 1 or 2 is
            // appended to a side-specific prefix. Any other value leaves the suffix empty. Other
            // simulators get one fixed command.
            if (MemoryMap.MiscData.data.Simulator == StringTable.ar(1087746907))
            {
                if (sliNavSource.Value == 0d)
                {
                    source = StringTable.ar(1087744319);
                }
                else if (sliNavSource.Value == 1d)
                {
                    source = StringTable.ar(1087744490);
                }
                else if (sliNavSource.Value == 2d)
                {
                    source = StringTable.ar(1087744374);
                }
                // The prefix depends on instrumentSide, so each side's display addresses its own
                // source at the simulator.
                if (instrumentSide == StringTable.ar(1087744319))
                {
                    CommandSender.Send(StringTable.ar(1087746984) + source);
                }
                else
                {
                    CommandSender.Send(StringTable.ar(1087746996) + source);
                }
            }
            else
            {
                // Other simulators receive one fixed command regardless of side or current source.
                CommandSender.Send(StringTable.ar(1087746946));
            }
        }
        else if (mSender == StringTable.ar(1087749580) || mSender == StringTable.ar(1087746962))
        {
            return;
        }
        else if (mSender == StringTable.ar(1087749597) || mSender == StringTable.ar(1087747043))
        {
            // left knob pressed
            pendingKnobPress = StringTable.ar(1087749828);
            // Arms the 2-second hold timer, and whichever comes first decides. A release while the
            // timer runs cycles the knob's function. If the timer fires first, it synchronises the
            // selected value instead.
            tmrALTPress.Enabled = true;
        }
        else if (mSender == StringTable.ar(1087746577) || mSender == StringTable.ar(1087747069))
        {
            // left knob released before the long press - select the next function
            if (tmrALTPress.Enabled)
            {
                tmrALTPress.Enabled = false;
                // Left knob cycle. Inactive course becomes active, active course becomes selected
                // speed with the 12-position scale, and speed in either state returns to active
                // course with 18 positions.
                if (sliLeftKnobMode.Value == 0d && sliLeftKnobActive.Value == 0d)
                {
                    this.SetLeftKnobState(0d, 1d);
                    this.SetKnobMaximum(knobStepsLarge);
                }
                else if (sliLeftKnobMode.Value == 0d)
                {
                    this.SetLeftKnobState(0d, 0d);
                    this.SetLeftKnobState(1d, 1d);
                    this.SetKnobMaximum(knobStepsSmall);
                }
                else if (sliLeftKnobMode.Value == 1d)
                {
                    this.SetLeftKnobState(1d, 0d);
                    this.SetLeftKnobState(0d, 1d);
                    this.SetKnobMaximum(knobStepsLarge);
                }
                // Clearing the marker sends later mouse-ups to the right-knob release, which does
                // nothing while the timer is off.
                pendingKnobPress = string.Empty;
            }
        }
        else if (mSender == StringTable.ar(1087746615) || mSender == StringTable.ar(1087747031))
        {
            // right knob pressed
            pendingKnobPress = StringTable.ar(1087749839);
            tmrALTPress.Enabled = true;
        }
        else if (mSender == StringTable.ar(1087746667) || mSender == StringTable.ar(1087746097))
        {
            // right knob released before the long press - select the next function
            if (tmrALTPress.Enabled)
            {
                tmrALTPress.Enabled = false;
                // Right knob cycle. Inactive heading becomes active, then altitude, then
                // barometer, then back to heading. Altitude and barometer use 12 positions and
                // heading 18.
                if (sliRightKnobMode.Value == 0d && sliRightKnobActive.Value == 0d)
                {
                    SetRightKnobState(0d, 1d);
                    this.SetKnobMaximum(knobStepsLarge);
                }
                else if (sliRightKnobMode.Value == 0d)
                {
                    SetRightKnobState(0d, 0d);
                    SetRightKnobState(1d, 1d);
                    this.SetKnobMaximum(knobStepsSmall);
                }
                else if (sliRightKnobMode.Value == 1d)
                {
                    SetRightKnobState(1d, 0d);
                    SetRightKnobState(2d, 1d);
                    this.SetKnobMaximum(knobStepsSmall);
                }
                else if (sliRightKnobMode.Value == 2d)
                {
                    SetRightKnobState(2d, 0d);
                    SetRightKnobState(0d, 1d);
                    this.SetKnobMaximum(knobStepsLarge);
                }
                pendingKnobPress = string.Empty;
            }
        }
        else if (mSender.Contains(StringTable.ar(1087746059))
            && (mSender.Contains(StringTable.ar(1087746638)) || mSender.Contains(StringTable.ar(1087746720)) || mSender.Contains(StringTable.ar(1087746738))))
        {
            // right knob turned down
            if (sliRightKnobMode.Value == 0d && sliRightKnobActive.Value == 1d)
            {
                // heading bug
                adjustingHeading = true;
                // The heading bug wraps below 0. At 0.5 with step 1 it becomes 359.5. A result of
                // exactly 0 is kept as 0.
                if (sliHeadingBug.Value - headingStep < 0d)
                {
                    sliHeadingBug.Value = sliHeadingBug.Value - headingStep + 360d;
                    sliHeadingBug2.Value = sliHeadingBug2.Value - headingStep + 360d;
                }
                else
                {
                    sliHeadingBug.Value = sliHeadingBug.Value - headingStep;
                    sliHeadingBug2.Value = sliHeadingBug2.Value - headingStep;
                }
                // For the named simulator, the new absolute value goes through DataSender with a
                // side-specific prefix. For other simulators, CommandSender sends one fixed
                // command per step with no value. Either way the local bug holds the edited value
                // until the next read after release.
                if (instrumentSide == StringTable.ar(1087744319))
                {
                    if (simulatorName == StringTable.ar(1087746907))
                    { DataSender.Send(StringTable.ar(1087746069) + sliHeadingBug.Value.ToString()); }
                    else
                    { CommandSender.Send(StringTable.ar(1087746144)); }
                }
                else if (simulatorName == StringTable.ar(1087746907))
                { DataSender.Send(StringTable.ar(1087746157) + sliHeadingBug.Value.ToString()); }
                else
                { CommandSender.Send(StringTable.ar(1087746170)); }
            }
            else if (sliRightKnobMode.Value == 1d && sliRightKnobActive.Value == 1d)
            {
                // selected altitude
                adjustingAltitude = true;
                // The selected altitude stops at 0 instead of wrapping.
                if (sliSelectedAltitude.Value - altitudeStep < 0d)
                {
                    sliSelectedAltitude.Value = 0d;
                }
                else
                {
                    sliSelectedAltitude.Value = sliSelectedAltitude.Value - altitudeStep;
                }
                sliSelectedAltitudeUpper.Value = sliSelectedAltitude.Value + 15d;
                sliSelectedAltitudeLower.Value = sliSelectedAltitude.Value - 15d;
                if (simulatorName == StringTable.ar(1087746907))
                {
                    // The simulator always receives feet. Metres are converted with Conv.MtoFT
                    // when the first altitude unit string is not selected.
                    if (altitudeUnits == StringTable.ar(1087744087))
                    { DataSender.Send(StringTable.ar(1087746121) + sliSelectedAltitude.Value.ToString()); }
                    else
                    { DataSender.Send(StringTable.ar(1087746121) + Conv.MtoFT(sliSelectedAltitude.Value).ToString()); }
                }
                else
                { CommandSender.Send(StringTable.ar(1087746133)); }
            }
            else if (sliRightKnobMode.Value == 2d && sliRightKnobActive.Value == 1d)
            {
                // barometer
                adjustingBaro = true;
                // The barometer moves by 0.01 regardless of the step tier and wraps from below 25
                // to 35. For example, 25.005 - 0.01 = 24.995 becomes 35.
                if (sliBaro.Value - 0.01 < 25d)
                {
                    sliBaro.Value = 35d;
                }
                else
                {
                    sliBaro.Value = sliBaro.Value - 0.01f;
                }
                // Barometer changes always go through CommandSender as fixed per-side commands,
                // even for the named simulator.
                if (instrumentSide == StringTable.ar(1087744319))
                { CommandSender.Send(StringTable.ar(1087746211)); }
                else
                { CommandSender.Send(StringTable.ar(1087746225)); }
            }
            // Any right-knob turn restarts the ten-second idle count, keeping the selected
            // function highlighted.
            idleTicks = 0;
        }
        else if (mSender.Contains(StringTable.ar(1087746059))
            && (mSender.Contains(StringTable.ar(1087746629)) || mSender.Contains(StringTable.ar(1087746647)) || mSender.Contains(StringTable.ar(1087746729))))
        {
            // right knob turned up
            if (sliRightKnobMode.Value == 0d && sliRightKnobActive.Value == 1d)
            {
                // heading bug
                adjustingHeading = true;
                // The heading bug wraps above 360, so exactly 360 is kept. At 359.5 with step 1 it
                // becomes 0.5.
                if (sliHeadingBug.Value + headingStep > 360d)
                {
                    sliHeadingBug.Value = sliHeadingBug.Value + headingStep - 360d;
                    sliHeadingBug2.Value = sliHeadingBug2.Value + headingStep - 360d;
                }
                else
                {
                    sliHeadingBug.Value = sliHeadingBug.Value + headingStep;
                    sliHeadingBug2.Value = sliHeadingBug2.Value + headingStep;
                }
                if (instrumentSide == StringTable.ar(1087744319))
                {
                    if (simulatorName == StringTable.ar(1087746907))
                    { DataSender.Send(StringTable.ar(1087746069) + sliHeadingBug.Value.ToString()); }
                    else
                    { CommandSender.Send(StringTable.ar(1087746177)); }
                }
                else if (simulatorName == StringTable.ar(1087746907))
                { DataSender.Send(StringTable.ar(1087746157) + sliHeadingBug.Value.ToString()); }
                else
                { CommandSender.Send(StringTable.ar(1087746190)); }
            }
            else if (sliRightKnobMode.Value == 1d && sliRightKnobActive.Value == 1d)
            {
                // selected altitude
                adjustingAltitude = true;
                // Reaching 51000 or more jumps to 35000. For example, 50500 + 500 = 51000 becomes
                // 35000.
                if (sliSelectedAltitude.Value + altitudeStep >= 51000d)
                {
                    sliSelectedAltitude.Value = 35000d;
                }
                else
                {
                    sliSelectedAltitude.Value = sliSelectedAltitude.Value + altitudeStep;
                }
                sliSelectedAltitudeUpper.Value = sliSelectedAltitude.Value + 15d;
                sliSelectedAltitudeLower.Value = sliSelectedAltitude.Value - 15d;
                if (simulatorName == StringTable.ar(1087746907))
                {
                    if (altitudeUnits == StringTable.ar(1087744087))
                    { DataSender.Send(StringTable.ar(1087746121) + sliSelectedAltitude.Value.ToString()); }
                    else
                    { DataSender.Send(StringTable.ar(1087746121) + Conv.MtoFT(sliSelectedAltitude.Value).ToString()); }
                }
                else
                { CommandSender.Send(StringTable.ar(1087746205)); }
            }
            else if (sliRightKnobMode.Value == 2d && sliRightKnobActive.Value == 1d)
            {
                // barometer
                adjustingBaro = true;
                // Above 35 the barometer wraps to 25. For example, 34.995 + 0.01 = 35.005 becomes
                // 25.
                if (sliBaro.Value + 0.01 > 35d)
                {
                    sliBaro.Value = 25d;
                }
                else
                {
                    sliBaro.Value = sliBaro.Value + 0.01;
                }
                if (instrumentSide == StringTable.ar(1087744319))
                { CommandSender.Send(StringTable.ar(1087746283)); }
                else
                { CommandSender.Send(StringTable.ar(1087746297)); }
            }
            idleTicks = 0;
        }
        else if (mSender.Contains(StringTable.ar(1087746249))
            && (mSender.Contains(StringTable.ar(1087746638)) || mSender.Contains(StringTable.ar(1087746720)) || mSender.Contains(StringTable.ar(1087746738))))
        {
            // left knob turned down
            if (sliLeftKnobMode.Value == 0d && sliLeftKnobActive.Value == 1d)
            {
                // course
                adjustingCourse = true;
                // The course wraps like the heading bug. Both course sliders get the same
                // arithmetic.
                if (sliCourse.Value - headingStep < 0d)
                {
                    sliCourse.Value = sliCourse.Value - headingStep + 360d;
                    sliCourse2.Value = sliCourse2.Value - headingStep + 360d;
                }
                else
                {
                    sliCourse.Value = sliCourse.Value - headingStep;
                    sliCourse2.Value = sliCourse2.Value - headingStep;
                }
                if (instrumentSide == StringTable.ar(1087744319))
                {
                    if (simulatorName == StringTable.ar(1087746907))
                    { DataSender.Send(StringTable.ar(1087746259) + sliCourse.Value.ToString()); }
                    else
                    { CommandSender.Send(StringTable.ar(1087746270)); }
                }
                else if (simulatorName == StringTable.ar(1087746907))
                { DataSender.Send(StringTable.ar(1087746347) + sliCourse.Value.ToString()); }
                else
                { CommandSender.Send(StringTable.ar(1087746360)); }
            }
            else if (sliLeftKnobMode.Value == 1d && sliLeftKnobActive.Value == 1d)
            {
                // selected airspeed
                adjustingAirspeed = true;
                // The selected airspeed stops at 40 instead of wrapping.
                if (sliSelectedAirspeed.Value - speedStep < 40d)
                {
                    sliSelectedAirspeed.Value = 40d;
                }
                else
                {
                    sliSelectedAirspeed.Value = sliSelectedAirspeed.Value - speedStep;
                }
                // Uses the same ±50 window test as AnimateValues, applied at once so the bug does
                // not wait for an airspeed change to appear or vanish.
                sliSelectedAirspeedLower.Visible = sliSelectedAirspeed.Value - 3.5 > sliAirspeed.Value - 50d && sliSelectedAirspeed.Value + 3.5 < sliAirspeed.Value + 50d;
                sliSelectedAirspeedUpper.Visible = sliSelectedAirspeed.Value - 3.5 > sliAirspeed.Value - 50d && sliSelectedAirspeed.Value + 3.5 < sliAirspeed.Value + 50d;
                sliSelectedAirspeedUpper.Value = sliSelectedAirspeed.Value + 3.5;
                sliSelectedAirspeedLower.Value = sliSelectedAirspeed.Value - 3.5;
                if (simulatorName == StringTable.ar(1087746907))
                {
                    // The simulator receives knots. Values are converted with Conv.KPHtoKNOTS when
                    // the second speed unit is configured.
                    if (speedUnits == StringTable.ar(1087744768))
                    { DataSender.Send(StringTable.ar(1087746311) + sliSelectedAirspeed.Value.ToString()); }
                    else
                    { DataSender.Send(StringTable.ar(1087746311) + Conv.KPHtoKNOTS(sliSelectedAirspeed.Value).ToString()); }
                }
                else
                { CommandSender.Send(StringTable.ar(1087746323)); }
            }
            idleTicks = 0;
        }
        else if (mSender.Contains(StringTable.ar(1087746249))
            && (mSender.Contains(StringTable.ar(1087746629)) || mSender.Contains(StringTable.ar(1087746647)) || mSender.Contains(StringTable.ar(1087746729))))
        {
            // left knob turned up
            if (sliLeftKnobMode.Value == 0d && sliLeftKnobActive.Value == 1d)
            {
                // course
                adjustingCourse = true;
                // Course wraps above 360. Exactly 360 is kept.
                if (sliCourse.Value + headingStep > 360d)
                {
                    sliCourse.Value = sliCourse.Value + headingStep - 360d;
                    sliCourse2.Value = sliCourse2.Value + headingStep - 360d;
                }
                else
                {
                    sliCourse.Value = sliCourse.Value + headingStep;
                    sliCourse2.Value = sliCourse2.Value + headingStep;
                }
                if (instrumentSide == StringTable.ar(1087744319))
                {
                    if (simulatorName == StringTable.ar(1087746907))
                    { DataSender.Send(StringTable.ar(1087746259) + sliCourse.Value.ToString()); }
                    else
                    { CommandSender.Send(StringTable.ar(1087746401)); }
                }
                else if (simulatorName == StringTable.ar(1087746907))
                { DataSender.Send(StringTable.ar(1087746347) + sliCourse.Value.ToString()); }
                else
                { CommandSender.Send(StringTable.ar(1087746414)); }
            }
            else if (sliLeftKnobMode.Value == 1d && sliLeftKnobActive.Value == 1d)
            {
                // selected airspeed
                adjustingAirspeed = true;
                // The selected airspeed stops at 400.
                if (sliSelectedAirspeed.Value + speedStep > 400d)
                {
                    sliSelectedAirspeed.Value = 400d;
                }
                else
                {
                    sliSelectedAirspeed.Value = sliSelectedAirspeed.Value + speedStep;
                }
                sliSelectedAirspeedLower.Visible = sliSelectedAirspeed.Value - 3.5 > sliAirspeed.Value - 50d && sliSelectedAirspeed.Value + 3.5 < sliAirspeed.Value + 50d;
                sliSelectedAirspeedUpper.Visible = sliSelectedAirspeed.Value - 3.5 > sliAirspeed.Value - 50d && sliSelectedAirspeed.Value + 3.5 < sliAirspeed.Value + 50d;
                sliSelectedAirspeedUpper.Value = sliSelectedAirspeed.Value + 3.5;
                sliSelectedAirspeedLower.Value = sliSelectedAirspeed.Value - 3.5;
                if (simulatorName == StringTable.ar(1087746907))
                {
                    if (speedUnits == StringTable.ar(1087744768))
                    { DataSender.Send(StringTable.ar(1087746311) + sliSelectedAirspeed.Value.ToString()); }
                    else
                    { DataSender.Send(StringTable.ar(1087746311) + Conv.KPHtoKNOTS(sliSelectedAirspeed.Value).ToString()); }
                }
                else
                { CommandSender.Send(StringTable.ar(1087746429)); }
            }
            idleTicks = 0;
        }
    }

    // highlight the active function of the left knob
    private void SetLeftKnobState(double mode, double active)
    {
        // Writes the mode and active sliders, then recolours only the elements of that one mode:
        // magenta when active, cyan when not. Switching function therefore takes two calls, one
        // deactivating the old mode and one activating the new. Other mode values change no
        // colours.
        sliLeftKnobMode.Value = mode;
        sliLeftKnobActive.Value = active;
        if (mode == 0d && active == 1d)
        {
            lblCourse1.Fill = magenta;
            lblCourse2.Fill = magenta;
            cirCourse1.Stroke = magentaStrk;
            cirCourse2.Stroke = magentaStrk;
        }
        else if (mode == 0d && active == 0d)
        {
            lblCourse1.Fill = cyan;
            lblCourse2.Fill = cyan;
            cirCourse1.Stroke = cyanStrk;
            cirCourse2.Stroke = cyanStrk;
        }
        else if (mode == 1d && active == 1d)
        {
            lblSpdBug1.Fill = magenta;
            lblSpdBug2.Fill = magenta;
            needleSpdBug1.Fill = magenta;
            needleSpdBug2.Fill = magenta;
        }
        else if (mode == 1d && active == 0d)
        {
            lblSpdBug1.Fill = cyan;
            lblSpdBug2.Fill = cyan;
            needleSpdBug1.Fill = cyan;
            needleSpdBug2.Fill = cyan;
        }
        indicatorWidget.Instrument.Recalculate();
    }

    // highlight the active function of the right knob
    private void SetRightKnobState(double mode, double active)
    {
        // Same pattern as SetLeftKnobState for the right knob's three functions. Each call
        // recolours only the elements of the mode it is given.
        sliRightKnobMode.Value = mode;
        sliRightKnobActive.Value = active;
        if (mode == 0d && active == 1d)
        {
            lblHeading1.Fill = magenta;
            lblHeading2.Fill = magenta;
            needleHdgBug1.Fill = magenta;
            needleHdgBug2.Fill = magenta;
            needleHdgBug3.Fill = magenta;
            needleHdgBug4.Fill = magenta;
            // The heading bug's lines show only while heading is the active function.
            lineHdgBug1.Visible = true;
            lineHdgBug2.Visible = true;
            cirHeading1.Stroke = magentaStrk;
            cirHeading2.Stroke = magentaStrk;
        }
        else if (mode == 0d && active == 0d)
        {
            lblHeading1.Fill = cyan;
            lblHeading2.Fill = cyan;
            needleHdgBug1.Fill = cyan;
            needleHdgBug2.Fill = cyan;
            needleHdgBug3.Fill = cyan;
            needleHdgBug4.Fill = cyan;
            lineHdgBug1.Visible = false;
            lineHdgBug2.Visible = false;
            cirHeading1.Stroke = cyanStrk;
            cirHeading2.Stroke = cyanStrk;
        }
        else if (mode == 1d && active == 1d)
        {
            lblAltBug.Fill = magenta;
            needleAltBug2.Fill = magenta;
            needleAltBug1.Fill = magenta;
        }
        else if (mode == 1d && active == 0d)
        {
            lblAltBug.Fill = cyan;
            needleAltBug2.Fill = cyan;
            needleAltBug1.Fill = cyan;
        }
        else if (mode == 2d && active == 1d)
        {
            lblBaro1.Fill = magenta;
            lblBaro2.Fill = magenta;
            sliBaroActive.Value = 1d;
        }
        else if (mode == 2d && active == 0d)
        {
            lblBaro1.Fill = cyan;
            lblBaro2.Fill = cyan;
            sliBaroActive.Value = 0d;
        }
        indicatorWidget.Instrument.Recalculate();
    }

    // switch between the two HSI views and remember the choice
    private void ToggleHsiView()
    {
        // Flips view 0 and 1 and swaps which group is visible, so exactly one HSI group shows
        // after each call.
        if (sliHsiView.Value == 0d)
        {
            sliHsiView.Value = 1d;
            grpHsiViewA.Visible = false;
            grpHsiViewB.Visible = true;
        }
        else
        {
            sliHsiView.Value = 0d;
            grpHsiViewB.Visible = false;
            grpHsiViewA.Visible = true;
        }
        // The stored value is the slider's number text, "0" or "1".
        IniFiles.WriteInstrumentIni(StringTable.ar(1087750133), StringTable.ar(1087750080), sliHsiView.Value.ToString());
    }

    // release the values adjusted by the user to the simulator again
    private void button_press_release()
    {
        // Clearing these flags lets the next sbReadAerodata overwrite the bugs, course and
        // barometer with simulator values again.
        adjustingAltitude = false;
        adjustingAirspeed = false;
        adjustingHeading = false;
        adjustingCourse = false;
        adjustingBaro = false;
    }

    // read from the memory map
    private void sbReadAerodata(object sender, EventArgs e)
    {
        double newValue, currentValue, converted;
        string fdMode;
        // Actions this instrument accepts from other panels through ButtonData. The first list is
        // honoured only when instrumentSide holds its initial value, and the second only when it
        // equals one other specific side string.
        string[] pilotButtons = new string[] {
            StringTable.ar(1087749266), StringTable.ar(1087749361), StringTable.ar(1087749330), StringTable.ar(1087749426),
            StringTable.ar(1087746810), StringTable.ar(1087749497), StringTable.ar(1087749450), StringTable.ar(1087749467),
            StringTable.ar(1087749548), StringTable.ar(1087749523), StringTable.ar(1087749604), StringTable.ar(1087749580),
            StringTable.ar(1087749597), StringTable.ar(1087746577), StringTable.ar(1087746615), StringTable.ar(1087746667),
            StringTable.ar(1087749851), StringTable.ar(1087749935), StringTable.ar(1087746379), StringTable.ar(1087746399),
            StringTable.ar(1087746483), StringTable.ar(1087746439), StringTable.ar(1087749891), StringTable.ar(1087749911),
            StringTable.ar(1087746459), StringTable.ar(1087746543), StringTable.ar(1087746499), StringTable.ar(1087746519) };
        string[] copilotButtons = new string[] {
            StringTable.ar(1087746747), StringTable.ar(1087746698), StringTable.ar(1087746714), StringTable.ar(1087746794),
            StringTable.ar(1087746763), StringTable.ar(1087746780), StringTable.ar(1087746861), StringTable.ar(1087746878),
            StringTable.ar(1087746920), StringTable.ar(1087746937), StringTable.ar(1087746890), StringTable.ar(1087746962),
            StringTable.ar(1087747043), StringTable.ar(1087747069), StringTable.ar(1087747031), StringTable.ar(1087746097),
            StringTable.ar(1087747627), StringTable.ar(1087747647), StringTable.ar(1087747603), StringTable.ar(1087747687),
            StringTable.ar(1087747707), StringTable.ar(1087747663), StringTable.ar(1087747747), StringTable.ar(1087747767),
            StringTable.ar(1087747723), StringTable.ar(1087747743), StringTable.ar(1087747827), StringTable.ar(1087747783) };
        // Any exception ends the tick silently, and the next tick starts over. Values updated
        // before the failure stay as they are.
        try
        {
            // buttons pressed on other panels
            MemoryMap.ButtonData.getButtonPress();
            // A relayed press is acted on, its adjusting flags are released at once because it
            // will get no mouse-up, and it is removed so the next tick does not repeat it.
            if (pilotButtons.Contains(MemoryMap.ButtonData.data.ButtonPressed) && instrumentSide == StringTable.ar(1087744319))
            {
                this.sbActionButtons(MemoryMap.ButtonData.data.ButtonPressed);
                button_press_release();
                MemoryMap.ButtonData.removeButtonPress();
            }
            else if (copilotButtons.Contains(MemoryMap.ButtonData.data.ButtonPressed) && instrumentSide == StringTable.ar(1087744490))
            {
                this.sbActionButtons(MemoryMap.ButtonData.data.ButtonPressed);
                button_press_release();
                MemoryMap.ButtonData.removeButtonPress();
            }

            // read data from the memory map
            MemoryMap.FlightData.read();
            MemoryMap.AutoPilotData.read();
            MemoryMap.MiscData.read();
            MemoryMap.HSIData.read();
            MemoryMap.EnviroData.read();
            MemoryMap.GPSData.read();
            MemoryMap.AcfSystemsData.read();
            MemoryMap.NavigationData.read();
            // Cached for sbActionButtons and tmrALTPress_Tick, which choose the sender by this
            // name.
            simulatorName = MemoryMap.MiscData.data.Simulator;

            // heading
            newValue = 0d;
            // newValue starts at 0, so an attitudeSource matching none of the three strings
            // animates the heading toward 0.
            currentValue = 0d;
            if (instrumentSide == StringTable.ar(1087744319))
            {
                if (attitudeSource == StringTable.ar(1087744737))
                { newValue = MemoryMap.FlightData.data.VacuumHeadingPilot; }
                else if (attitudeSource == StringTable.ar(1087744750))
                { newValue = MemoryMap.FlightData.data.ElectricHeadingPilot; }
                else if (attitudeSource == StringTable.ar(1087744765))
                { newValue = MemoryMap.FlightData.data.AHARSHeadingPilot; }
            }
            else if (attitudeSource == StringTable.ar(1087744737))
            { newValue = MemoryMap.FlightData.data.VacuumHeadingCopilot; }
            else if (attitudeSource == StringTable.ar(1087744750))
            { newValue = MemoryMap.FlightData.data.ElectricHeadingCopilot; }
            else if (attitudeSource == StringTable.ar(1087744765))
            { newValue = MemoryMap.FlightData.data.AHARSHeadingCopilot; }
            // The displayed heading is the negated slider value.
            currentValue = sliHeading.Value * -1d;
            if (newValue != currentValue)
            {
                headingSteps = stepping;
                // Takes the shorter way round when the difference exceeds 200. From 350 to 10 the
                // delta is (10 + 360 - 350) / steps = 20 / steps. A difference of 190 still
                // animates the long way.
                if (newValue > currentValue && newValue - currentValue > 200d)
                { headingDelta = (newValue - currentValue - 360d) / headingSteps; }
                else if (newValue < currentValue && currentValue - newValue > 200d)
                { headingDelta = (newValue + 360d - currentValue) / headingSteps; }
                else
                { headingDelta = (newValue - currentValue) / headingSteps; }
            }
            else
            {
                headingSteps = 0;
                headingDelta = 0d;
            }

            // heading bug
            if (!adjustingHeading)
            {
                // The heading bug jumps straight to the simulator value without animation, and
                // only while no knob is editing it.
                currentValue = sliHeadingBug.Value;
                if (instrumentSide == StringTable.ar(1087744319))
                { newValue = MemoryMap.AutoPilotData.data.HeadingSelectedPilot; }
                else
                { newValue = MemoryMap.AutoPilotData.data.HeadingSelectedCopilot; }
                if (newValue != currentValue)
                {
                    sliHeadingBug.Value = newValue;
                    sliHeadingBug2.Value = newValue;
                }
            }

            // GPS track
            currentValue = sliTrack.Value;
            newValue = MemoryMap.GPSData.data.Track;
            if (newValue != currentValue)
            {
                trackSteps = stepping;
                // The GPS track uses the same shortest-way rule as the heading, but without
                // negation.
                if (newValue > currentValue && newValue - currentValue > 200d)
                { trackDelta = (newValue - currentValue - 360d) / trackSteps; }
                else if (newValue < currentValue && currentValue - newValue > 200d)
                { trackDelta = (newValue + 360d - currentValue) / trackSteps; }
                else
                { trackDelta = (newValue - currentValue) / trackSteps; }
            }
            else
            {
                trackSteps = 0;
                trackDelta = 0d;
            }

            // indicated airspeed
            if (instrumentSide == StringTable.ar(1087744319))
            {
                // Airspeed is read per side and converted from knots with Conv.KNOTStoKPH when the
                // second unit string is configured.
                if (speedUnits == StringTable.ar(1087744768))
                { newValue = MemoryMap.FlightData.data.IndicatedAirspeedPilot; }
                else if (speedUnits == StringTable.ar(1087744780))
                { newValue = Conv.KNOTStoKPH(MemoryMap.FlightData.data.IndicatedAirspeedPilot); }
            }
            else if (speedUnits == StringTable.ar(1087744768))
            { newValue = MemoryMap.FlightData.data.IndicatedAirspeedCopilot; }
            else if (speedUnits == StringTable.ar(1087744780))
            { newValue = Conv.KNOTStoKPH(MemoryMap.FlightData.data.IndicatedAirspeedCopilot); }
            currentValue = sliAirspeed.Value;
            if (newValue != currentValue)
            {
                airspeedSteps = stepping;
                airspeedDelta = (newValue - currentValue) / airspeedSteps;
            }
            else
            {
                airspeedSteps = 0;
                airspeedDelta = 0d;
            }

            // altitude
            if (instrumentSide == StringTable.ar(1087744319))
            {
                // Altitude is read per side in feet and converted with Conv.FTtoM when the second
                // altitude unit is configured.
                if (altitudeUnits == StringTable.ar(1087744087))
                { newValue = MemoryMap.FlightData.data.AltitudePilot; }
                else if (altitudeUnits == StringTable.ar(1087744162))
                { newValue = Conv.FTtoM(MemoryMap.FlightData.data.AltitudePilot); }
            }
            else if (altitudeUnits == StringTable.ar(1087744087))
            { newValue = MemoryMap.FlightData.data.AltitudeCopilot; }
            else if (altitudeUnits == StringTable.ar(1087744162))
            { newValue = Conv.FTtoM(MemoryMap.FlightData.data.AltitudeCopilot); }
            currentValue = sliAltitude.Value;
            if (newValue != currentValue)
            {
                altitudeSteps = stepping;
                altitudeDelta = (newValue - currentValue) / altitudeSteps;
            }
            else
            {
                altitudeSteps = 0;
                altitudeDelta = 0d;
            }

            // vertical speed
            if (instrumentSide == StringTable.ar(1087744319))
            { newValue = MemoryMap.FlightData.data.VerticalSpeedPilot; }
            else
            { newValue = MemoryMap.FlightData.data.VerticalSpeedCopilot; }
            currentValue = sliVerticalSpeed.Value;
            if (newValue != currentValue)
            {
                verticalSpeedSteps = stepping;
                verticalSpeedDelta = (newValue - currentValue) / verticalSpeedSteps;
            }
            else
            {
                verticalSpeedSteps = 0;
                verticalSpeedDelta = 0d;
            }

            // selected altitude
            if (!adjustingAltitude)
            {
                // The selected altitude and airspeed bugs jump straight to the simulator value,
                // converted to display units, and only while the knob is not editing them.
                currentValue = sliSelectedAltitude.Value;
                if (altitudeUnits == StringTable.ar(1087744087))
                { newValue = MemoryMap.AutoPilotData.data.AltitudeSelected; }
                else
                { newValue = Conv.FTtoM(MemoryMap.AutoPilotData.data.AltitudeSelected); }
                if (newValue != currentValue)
                {
                    sliSelectedAltitude.Value = newValue;
                }
            }

            // selected airspeed
            if (!adjustingAirspeed)
            {
                currentValue = sliSelectedAirspeed.Value;
                if (speedUnits == StringTable.ar(1087744768))
                { newValue = MemoryMap.AutoPilotData.data.AirspeedSelected; }
                else
                { newValue = Conv.KNOTStoKPH(MemoryMap.AutoPilotData.data.AirspeedSelected); }
                if (newValue != currentValue)
                {
                    sliSelectedAirspeed.Value = newValue;
                }
            }

            // pitch
            if (instrumentSide == StringTable.ar(1087744319))
            {
                // Pitch and roll from the chosen source are negated before display.
                if (attitudeSource == StringTable.ar(1087744737))
                { newValue = MemoryMap.FlightData.data.PitchPilot * -1d; }
                else if (attitudeSource == StringTable.ar(1087744750))
                { newValue = MemoryMap.FlightData.data.ElectricPitchPilot * -1d; }
                else if (attitudeSource == StringTable.ar(1087744765))
                { newValue = MemoryMap.FlightData.data.AHARSPitchPilot * -1d; }
            }
            else if (attitudeSource == StringTable.ar(1087744737))
            { newValue = MemoryMap.FlightData.data.PitchCopilot * -1d; }
            else if (attitudeSource == StringTable.ar(1087744750))
            { newValue = MemoryMap.FlightData.data.ElectricPitchCopilot * -1d; }
            else if (attitudeSource == StringTable.ar(1087744765))
            { newValue = MemoryMap.FlightData.data.AHARSPitchCopilot * -1d; }
            currentValue = sliPitch.Value;
            if (newValue != currentValue)
            {
                pitchSteps = stepping;
                pitchDelta = (newValue - currentValue) / pitchSteps;
            }
            else
            {
                pitchSteps = 0;
                pitchDelta = 0d;
            }

            // roll
            if (instrumentSide == StringTable.ar(1087744319))
            {
                if (attitudeSource == StringTable.ar(1087744737))
                { newValue = MemoryMap.FlightData.data.RollPilot * -1d; }
                else if (attitudeSource == StringTable.ar(1087744750))
                { newValue = MemoryMap.FlightData.data.ElectricRollPilot * -1d; }
                else if (attitudeSource == StringTable.ar(1087744765))
                { newValue = MemoryMap.FlightData.data.AHARSRollPilot * -1d; }
            }
            else if (attitudeSource == StringTable.ar(1087744737))
            { newValue = MemoryMap.FlightData.data.RollCopilot * -1d; }
            else if (attitudeSource == StringTable.ar(1087744750))
            { newValue = MemoryMap.FlightData.data.ElectricRollCopilot * -1d; }
            else if (attitudeSource == StringTable.ar(1087744765))
            { newValue = MemoryMap.FlightData.data.AHARSRollCopilot * -1d; }
            currentValue = sliRoll.Value;
            if (newValue != currentValue)
            {
                rollSteps = stepping;
                rollDelta = (newValue - currentValue) / rollSteps;
            }
            else
            {
                rollSteps = 0;
                rollDelta = 0d;
            }

            // turn rate
            if (instrumentSide == StringTable.ar(1087744319))
            { newValue = MemoryMap.FlightData.data.TurnRatePilot * 1.1f; }
            else
            { newValue = MemoryMap.FlightData.data.TurnRateCopilot * 1.1f; }
            // The turn rate has been scaled by 1.1 above. As with vertical speed, the target is
            // compared with the first slider only and the delta is applied to both.
            currentValue = sliTurnRate.Value;
            if (newValue != currentValue)
            {
                turnRateSteps = stepping;
                turnRateDelta = (newValue - currentValue) / turnRateSteps;
            }
            else
            {
                turnRateSteps = 0;
                turnRateDelta = 0d;
            }

            // slip
            if (MemoryMap.MiscData.data.Simulator == StringTable.ar(1087746907))
            { newValue = MemoryMap.FlightData.data.Slip * -15.875; }
            else
            { newValue = MemoryMap.FlightData.data.Slip; }
            // The slip value is scaled by -15.875 for the named simulator and used raw otherwise.
            currentValue = sliSlip.Value;
            if (newValue != currentValue)
            {
                slipSteps = stepping;
                slipDelta = (newValue - currentValue) / slipSteps;
            }
            else
            {
                slipSteps = 0;
                slipDelta = 0d;
            }

            // barometer
            if (!adjustingBaro)
            {
                // The barometer is set directly, without animation, unless a knob is editing it.
                if (instrumentSide == StringTable.ar(1087744319))
                { sliBaro.Value = MemoryMap.FlightData.data.BarometerPilot; }
                else
                { sliBaro.Value = MemoryMap.FlightData.data.BarometerCopilot; }
            }

            // ground speed and true airspeed
            if (speedUnits == StringTable.ar(1087744768))
            {
                // The map holds m/s. Speeds are converted to knots, and then to km/h when the
                // second speed unit is configured.
                sliGroundSpeed.Value = Conv.MPStoKNOTS(MemoryMap.FlightData.data.GroundSpeed);
                sliTrueAirspeed.Value = Conv.MPStoKNOTS(MemoryMap.FlightData.data.TrueAirspeed);
            }
            else if (speedUnits == StringTable.ar(1087744780))
            {
                // Converts in two stages, m/s to knots and then knots to km/h.
                converted = Conv.MPStoKNOTS(MemoryMap.FlightData.data.GroundSpeed);
                sliGroundSpeed.Value = Conv.KNOTStoKPH(converted);
                converted = Conv.MPStoKNOTS(MemoryMap.FlightData.data.TrueAirspeed);
                sliTrueAirspeed.Value = Conv.KNOTStoKPH(converted);
            }

            // outside air temperature
            if (temperatureUnits == StringTable.ar(1087744729))
            { sliOAT.Value = MemoryMap.EnviroData.data.OutsideTempF; }
            else if (temperatureUnits == StringTable.ar(1087744804))
            { sliOAT.Value = MemoryMap.EnviroData.data.OutsideTempC; }

            // flight director
            newValue = MemoryMap.AutoPilotData.data.FlightDirectorPitch;
            currentValue = sliFDPitch.Value;
            if (newValue != currentValue)
            {
                fdPitchSteps = stepping;
                // The bar's target is the commanded value plus the currently displayed pitch. With
                // sliPitch -5, command 3 and bar 0, the delta is (-5 + 3 - 0) / steps.
                fdPitchDelta = (sliPitch.Value + newValue - currentValue) / fdPitchSteps;
            }
            else
            {
                fdPitchSteps = 0;
                fdPitchDelta = 0d;
            }
            newValue = MemoryMap.AutoPilotData.data.FlightDirectorRoll;
            currentValue = sliFDRoll.Value;
            if (newValue != currentValue)
            {
                fdRollSteps = stepping;
                // Roll uses the same construction, adding the displayed roll to the command.
                fdRollDelta = (sliRoll.Value + newValue - currentValue) / fdRollSteps;
            }
            else
            {
                fdRollSteps = 0;
                fdRollDelta = 0d;
            }
            // For the named simulator, any mode above 0 shows the bars, and mode 1 passes the
            // alternative mode string, which sets sliFDMode to 0. Other simulators show the bars
            // only for mode 1.
            if (MemoryMap.MiscData.data.Simulator == StringTable.ar(1087746907))
            {
                fdMode = StringTable.ar(1087749872);
                if (MemoryMap.AutoPilotData.data.FlightDirectorMode == 1)
                {
                    fdMode = StringTable.ar(1087747803);
                }
                this.ShowFlightDirector(MemoryMap.AutoPilotData.data.FlightDirectorMode > 0, fdMode);
            }
            else
            {
                this.ShowFlightDirector(MemoryMap.AutoPilotData.data.FlightDirectorMode == 1, StringTable.ar(1087749872));
            }

            // GPS hold
            if (MemoryMap.MiscData.data.Simulator == StringTable.ar(1087746907))
            {
                currentValue = sliGpsHold.Value;
                // GPS hold is shown only for the named simulator. All three hold sliders are
                // copied from the first when it changes.
                newValue = Convert.ToDouble(MemoryMap.AutoPilotData.data.GPSHold);
                if (newValue != currentValue)
                {
                    sliGpsHold.Value = Convert.ToDouble(MemoryMap.AutoPilotData.data.GPSHold);
                    sliGpsHold2.Value = sliGpsHold.Value;
                    sliGpsHold3.Value = sliGpsHold.Value;
                }
                // The visibility check avoids setting the property again on every tick.
                if (!sliGpsHold.Visible)
                {
                    sliGpsHold.Visible = true;
                }
            }
            else if (sliGpsHold.Visible)
            {
                sliGpsHold.Visible = false;
            }

            // lateral deviation
            if (instrumentSide == StringTable.ar(1087744319))
            { newValue = MemoryMap.HSIData.data.HDEFPilot; }
            else
            { newValue = MemoryMap.HSIData.data.HDEFCopilot; }
            // Lateral deviation and HSI deviation come from the same HDEF field but animate on
            // separate sliders and counts.
            currentValue = sliLateralDeviation.Value;
            if (newValue != currentValue)
            {
                lateralDeviationSteps = stepping;
                lateralDeviationDelta = (newValue - currentValue) / lateralDeviationSteps;
            }
            else
            {
                lateralDeviationSteps = 0;
                lateralDeviationDelta = 0d;
            }
            if (instrumentSide == StringTable.ar(1087744319))
            { newValue = MemoryMap.HSIData.data.HDEFPilot; }
            else
            { newValue = MemoryMap.HSIData.data.HDEFCopilot; }
            // The second HSI view's deviation slider receives the same delta in AnimateValues.
            currentValue = sliHsiDeviation.Value;
            if (newValue != currentValue)
            {
                hsiDeviationSteps = stepping;
                hsiDeviationDelta = (newValue - currentValue) / hsiDeviationSteps;
            }
            else
            {
                hsiDeviationSteps = 0;
                hsiDeviationDelta = 0d;
            }

            // show the TO/FROM flag
            if (instrumentSide == StringTable.ar(1087744319))
            {
                // The TO/FROM group shows whenever the side's flag is above 0.
                if (MemoryMap.HSIData.data.TFPilot > 0)
                { grpToFrom.Visible = true; }
                else
                { grpToFrom.Visible = false; }
            }
            else if (MemoryMap.HSIData.data.TFCopilot > 0)
            { grpToFrom.Visible = true; }
            else
            { grpToFrom.Visible = false; }

            // vertical deviation
            if (instrumentSide == StringTable.ar(1087744319))
            { newValue = MemoryMap.HSIData.data.VDEFPilot * -1d; }
            else
            { newValue = MemoryMap.HSIData.data.VDEFCopilot * -1d; }
            // Vertical deviation is negated before display.
            currentValue = sliVerticalDeviation.Value;
            if (newValue != currentValue)
            {
                verticalDeviationSteps = stepping;
                verticalDeviationDelta = (newValue - currentValue) / verticalDeviationSteps;
            }
            else
            {
                verticalDeviationSteps = 0;
                verticalDeviationDelta = 0d;
            }

            // glideslope
            if (instrumentSide == StringTable.ar(1087744319))
            {
                if (MemoryMap.MiscData.data.Simulator == StringTable.ar(1087746907))
                {
                    // For the named simulator, the glideslope group shows when the flag is 0.
                    if (MemoryMap.HSIData.data.GSPilot == 0)
                    { grpGlideslope.Visible = true; }
                    else
                    { grpGlideslope.Visible = false; }
                }
                else
                {
                    // Other simulators show the glideslope group only when the flag is exactly 1.
                    grpGlideslope.Visible = MemoryMap.HSIData.data.GSPilot == 1;
                }
            }
            else if (MemoryMap.MiscData.data.Simulator == StringTable.ar(1087746907))
            {
                if (MemoryMap.HSIData.data.GSCopilot == 0)
                { grpGlideslope.Visible = true; }
                else
                { grpGlideslope.Visible = false; }
            }
            else
            {
                grpGlideslope.Visible = MemoryMap.HSIData.data.GSCopilot == 1;
            }

            // wind
            if (MemoryMap.EnviroData.data.WindDirDeg != sliWindDirection.Value)
            {
                // Wind values are copied directly, without animation.
                sliWindDirection.Value = MemoryMap.EnviroData.data.WindDirDeg;
            }
            if (MemoryMap.EnviroData.data.WindSpeedKts != sliWindSpeed.Value)
            {
                sliWindSpeed.Value = MemoryMap.EnviroData.data.WindSpeedKts;
            }

            // TO/FROM indicator
            currentValue = sliToFrom.Value;
            if (instrumentSide == StringTable.ar(1087744319))
            { newValue = MemoryMap.HSIData.data.TFPilot; }
            else
            { newValue = MemoryMap.HSIData.data.TFCopilot; }
            // TO/FROM sliders in both views are updated together, and only on change.
            if (newValue != currentValue)
            {
                sliToFrom.Value = newValue;
                sliToFrom2.Value = newValue;
            }

            // course
            if (!adjustingCourse)
            {
                if (instrumentSide == StringTable.ar(1087744319))
                { newValue = MemoryMap.HSIData.data.CRSPilot; }
                else
                { newValue = MemoryMap.HSIData.data.CRSCopilot; }
                // Course animates with the same shortest-way rule as the heading.
                currentValue = sliCourse.Value;
                if (newValue != currentValue)
                {
                    courseSteps = stepping;
                    if (newValue > currentValue && newValue - currentValue > 200d)
                    { courseDelta = (newValue - currentValue - 360d) / courseSteps; }
                    else if (newValue < currentValue && currentValue - newValue > 200d)
                    { courseDelta = (newValue + 360d - currentValue) / courseSteps; }
                    else
                    { courseDelta = (newValue - currentValue) / courseSteps; }
                }
                else
                {
                    courseSteps = 0;
                    courseDelta = 0d;
                }
            }
            else
            {
                // While the knob edits the course, any pending animation is cancelled so it cannot
                // pull the slider back during the edit.
                courseSteps = 0;
                courseDelta = 0d;
            }

            // navigation source
            if (instrumentSide == StringTable.ar(1087744319))
            {
                currentValue = sliNavSource.Value;
                newValue = MemoryMap.HSIData.data.SRCPilot;
            }
            else
            {
                currentValue = sliNavSource.Value;
                newValue = MemoryMap.HSIData.data.SRCCopilot;
            }
            // One navigation source value feeds four sliders, in both views.
            if (newValue != currentValue)
            {
                sliNavSource.Value = newValue;
                sliHsiNavSource.Value = newValue;
                sliHsiNavSource2.Value = newValue;
                sliNavSource2.Value = newValue;
            }

            // night mode and power
            this.darkSky(MemoryMap.EnviroData.data.IsDark > 0d, InstrumentSettings.enableNightMode);
            // Power is recomputed from the map on every read. UpdatePowerState acts only when the
            // result differs from what the cover shows.
            isPowered = this.checkCockpitPower(ini_avionicsPower, ini_batteryPower, powerSwitchOn);
            UpdatePowerState();
        }
        catch
        {
        }
    }

    // show the start-up screens of the display
    private void PlayBootSequence()
    {
        // Steps through nine stages, holding each for its delay: 5700 ms in total. Thread.Sleep
        // blocks the UI thread, so the DoEvents after each Recalculate is what gets each stage
        // painted. Timer ticks may be processed inside those DoEvents calls.
        int[] stageDelays = new int[] { 500, 200, 700, 400, 600, 300, 500, 1500, 1000 };

        sliBootStage.Value = 0d;
        grpBootScreen.Visible = true;
        for (int stage = 0; stage < stageDelays.Length; stage++)
        {
            // sliBootStage takes 0 to 8, one value per delay entry.
            sliBootStage.Value = stage;
            indicatorWidget.Instrument.Recalculate();
            Application.DoEvents();
            System.Threading.Thread.Sleep(stageDelays[stage]);
        }
        grpBootScreen.Visible = false;
        indicatorWidget.Instrument.Recalculate();
        Application.DoEvents();
    }

    // show or hide the power-off cover
    private void UpdatePowerState()
    {
        // The cover is hidden before the boot sequence starts. A read tick processed during its
        // DoEvents then finds rectPowerOff already hidden and does not start the sequence again.
        if (isPowered && rectPowerOff.Visible)
        {
            rectPowerOff.Visible = false;
            indicatorWidget.Instrument.Recalculate();
            PlayBootSequence();
        }
        else if (!isPowered && !rectPowerOff.Visible)
        {
            rectPowerOff.Visible = true;
            indicatorWidget.Instrument.Recalculate();
        }
    }

    // does cockpit have power
    private bool checkCockpitPower(bool avionicsRequired, bool batteryRequired, bool powerOn)
    {
        // The result is powered when the switch is on and either avionics power is required and
        // on, or battery power is required and either battery is on. For example, with avionics
        // required, battery not required, the avionics bus off and a battery on, the display is
        // off. With neither power source required, it is never powered.
        bool powered = false;
        bool avionicsOn = MemoryMap.AcfSystemsData.data.AvionicsPowerOn > 0;
        bool batteryOn = MemoryMap.AcfSystemsData.data.Battery1PowerOn > 0 || MemoryMap.AcfSystemsData.data.Battery2PowerOn > 0;

        if ((avionicsRequired && ini_batteryPower) & avionicsOn & batteryOn & powerOn)
        {
            powered = true;
        }
        else if (avionicsRequired & avionicsOn & powerOn)
        {
            powered = true;
        }
        else if (batteryRequired & batteryOn & powerOn)
        {
            powered = true;
        }

        return powered;
    }

    // save the bezel setting
    private void SaveBezelSetting(object sender, EventArgs e)
    {
        // Checked means the user has overridden the default bezel setting. From a default-visible
        // bezel, a click checks the item and stores false, hiding the bezel. A second click
        // unchecks it and passes a null key and value; if no key is then stored, ApplyBezelSetting
        // falls back to InstrumentSettings.showBezel. The menu text is the same after both clicks.
        if (toolShowBezel.Checked && toolShowBezel.Text == StringTable.ar(1087747876))
        { IniFiles.WriteInstrumentIni(StringTable.ar(1087747840), StringTable.ar(1087747860), false.ToString()); }
        else if (toolShowBezel.Checked && toolShowBezel.Text == StringTable.ar(1087747938))
        { IniFiles.WriteInstrumentIni(StringTable.ar(1087747840), StringTable.ar(1087747860), true.ToString()); }
        else
        { IniFiles.WriteInstrumentIni(StringTable.ar(1087747840), null, null); }

        this.ApplyBezelSetting();
    }

    // show or hide the bezel
    private void ApplyBezelSetting()
    {
        // With a stored key, the bezel follows that key and the item is checked. Without one, it
        // follows InstrumentSettings.showBezel and the item is unchecked.
        if (IniFiles.ReadInstrumentIni(StringTable.ar(1087747840), StringTable.ar(1087747860)) != null)
        {
            bezel.Visible = Convert.ToBoolean(IniFiles.ReadInstrumentIni(StringTable.ar(1087747840), StringTable.ar(1087747860)));
            if (!bezel.Visible)
            {
                toolShowBezel.Text = StringTable.ar(1087747876);
            }
            else
            {
                toolShowBezel.Text = StringTable.ar(1087747938);
            }
            toolShowBezel.Checked = true;
        }
        else
        {
            // The text mapping here is the reverse of the stored-key path, so the menu text
            // reflects the default bezel state rather than the current one.
            bezel.Visible = InstrumentSettings.showBezel;
            if (bezel.Visible)
            {
                toolShowBezel.Text = StringTable.ar(1087747876);
            }
            else
            {
                toolShowBezel.Text = StringTable.ar(1087747938);
            }
            toolShowBezel.Checked = false;
        }
        indicatorWidget.Instrument.Recalculate();
    }

    // deselect the knob functions after 10 seconds without action
    private void tmrClearPress_Tick(object sender, EventArgs e)
    {
        // idleTicks is reset by knob turns and the barometer button. Functions therefore clear 9
        // to 10 seconds after the last turn, depending on the timer's phase. The count also
        // restarts after each check when nothing is active.
        idleTicks++;
        if (idleTicks >= 10)
        {
            if (sliLeftKnobActive.Value != 0d)
            {
                sliLeftKnobMode.Value = 0d;
                sliLeftKnobActive.Value = 0d;
                // After the sliders are zeroed, recolouring both left functions cyan leaves the
                // knob on course, inactive.
                this.SetLeftKnobState(1d, 0d);
                this.SetLeftKnobState(0d, 0d);
            }
            if (sliRightKnobActive.Value != 0d)
            {
                sliRightKnobMode.Value = 0d;
                sliRightKnobActive.Value = 0d;
                // Three calls recolour altitude, barometer and heading as inactive, ending on mode
                // 0, active 0.
                SetRightKnobState(2d, 0d);
                SetRightKnobState(1d, 0d);
                SetRightKnobState(0d, 0d);
            }
            idleTicks = 0;
        }
    }

    // knob held down - synchronise the selected value with the current value
    private void tmrALTPress_Tick(object sender, EventArgs e)
    {
        // Disabling the timer first makes it one-shot per press, and tells the release branch in
        // sbActionButtons that the hold has already acted.
        tmrALTPress.Enabled = false;
        double converted;
        if (pendingKnobPress == StringTable.ar(1087749828))
        {
            if (sliLeftKnobMode.Value == 0d && sliLeftKnobActive.Value == 1d)
            {
                // course to the active navigation source
                double bearing = 0d;
                // The bearing comes from N1BRG, N2BRG or GPSBRG for sources 0, 1 and 2. Any other
                // source leaves it at 0.
                if (sliNavSource.Value == 0d)
                {
                    bearing = MemoryMap.NavigationData.data.N1BRG;
                }
                else if (sliNavSource.Value == 1d)
                {
                    bearing = MemoryMap.NavigationData.data.N2BRG;
                }
                else if (sliNavSource.Value == 2d)
                {
                    bearing = MemoryMap.GPSData.data.GPSBRG;
                }
                // The reciprocal bearing is sent. 270 becomes 90 and 100 becomes 280, while
                // exactly 180 becomes 360 and is kept.
                if (bearing + 180d > 360d)
                {
                    bearing = bearing + 180d - 360d;
                }
                else
                {
                    bearing += 180d;
                }
                // Unlike knob turns, both senders receive the value here, appended to the same
                // prefix used for DataSender messages.
                if (instrumentSide == StringTable.ar(1087744319))
                {
                    if (simulatorName == StringTable.ar(1087746907))
                    { DataSender.Send(StringTable.ar(1087746259) + bearing.ToString()); }
                    else
                    { CommandSender.Send(StringTable.ar(1087746259) + bearing.ToString()); }
                }
                else if (simulatorName == StringTable.ar(1087746907))
                { DataSender.Send(StringTable.ar(1087746347) + bearing.ToString()); }
                else
                { CommandSender.Send(StringTable.ar(1087746347) + bearing.ToString()); }
            }
            else if (sliLeftKnobMode.Value == 1d && sliLeftKnobActive.Value == 1d)
            {
                // selected airspeed to the current airspeed
                double airspeed = sliAirspeed.Value;
                // The selected airspeed is set to the displayed airspeed and sent in knots,
                // converted from km/h when the second speed unit is configured.
                if (speedUnits == StringTable.ar(1087744768))
                {
                    if (simulatorName == StringTable.ar(1087746907))
                    { DataSender.Send(StringTable.ar(1087746311) + airspeed.ToString()); }
                    else
                    { CommandSender.Send(StringTable.ar(1087746311) + airspeed.ToString()); }
                }
                else if (simulatorName == StringTable.ar(1087746907))
                {
                    converted = Conv.KPHtoKNOTS(airspeed);
                    DataSender.Send(StringTable.ar(1087746311) + converted.ToString());
                }
                else
                {
                    converted = Conv.KPHtoKNOTS(airspeed);
                    CommandSender.Send(StringTable.ar(1087746311) + converted.ToString());
                }
            }
        }
        else if (pendingKnobPress == StringTable.ar(1087749839))
        {
            if (sliRightKnobMode.Value == 0d && sliRightKnobActive.Value == 1d)
            {
                // heading bug to the current heading
                double heading = sliHeading.Value * -1d;
                // The heading bug is synchronised to the displayed heading, un-negated from
                // sliHeading.
                if (instrumentSide == StringTable.ar(1087744319))
                {
                    if (simulatorName == StringTable.ar(1087746907))
                    { DataSender.Send(StringTable.ar(1087746069) + heading.ToString()); }
                    else
                    { CommandSender.Send(StringTable.ar(1087746069) + heading.ToString()); }
                }
                else if (simulatorName == StringTable.ar(1087746907))
                { DataSender.Send(StringTable.ar(1087746157) + heading.ToString()); }
                else
                { CommandSender.Send(StringTable.ar(1087746157) + heading.ToString()); }
            }
            else if (sliRightKnobMode.Value == 1d && sliRightKnobActive.Value == 1d)
            {
                // selected altitude to the current altitude
                double altitude = sliAltitude.Value;
                // The selected altitude is set to the displayed altitude and sent in feet,
                // converted from metres when the second altitude unit is configured.
                if (altitudeUnits == StringTable.ar(1087744087))
                {
                    if (simulatorName == StringTable.ar(1087746907))
                    { DataSender.Send(StringTable.ar(1087746121) + altitude.ToString()); }
                    else
                    { CommandSender.Send(StringTable.ar(1087746121) + altitude.ToString()); }
                }
                else if (simulatorName == StringTable.ar(1087746907))
                {
                    converted = Conv.MtoFT(altitude);
                    DataSender.Send(StringTable.ar(1087746121) + converted.ToString());
                }
                else
                {
                    converted = Conv.MtoFT(altitude);
                    CommandSender.Send(StringTable.ar(1087746121) + converted.ToString());
                }
            }
            else if (sliRightKnobMode.Value == 2d && sliRightKnobActive.Value == 1d)
            {
                // barometer to standard
                if (instrumentSide == StringTable.ar(1087744319))
                { CommandSender.Send(StringTable.ar(1087747966)); }
                else
                { CommandSender.Send(StringTable.ar(1087747919)); }
            }
        }
    }

    #region "Windows Form Designer"
    /// <summary>
    /// The components container owns the four timers and the context menu, so disposing it stops
    /// and releases them with the form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds a 380 × 740 borderless, top-most form that stays out of the taskbar. Its
    /// DarkSlateGray background is also the TransparencyKey, so only the instrument drawing shows.
    /// It creates the four timers with the intervals the class relies on: 50 ms for AnimateValues,
    /// 1 s for tmrClearPress and 2 s for tmrALTPress, while Load sets tmrReadValues. It loads the
    /// instrument model from resources and wires the mouse, key, menu, Load and Deactivate
    /// handlers, attaching MouseDown to both form and widget.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FlightDisplayForm));
        this.tmrUpdate = new System.Windows.Forms.Timer(this.components);
        this.indicatorWidget = new PerpetuumSoft.Instrumentation.Windows.Forms.IndicatorWidget();
        this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.toolShowSettings = new System.Windows.Forms.ToolStripMenuItem();
        this.toolLockInstrument = new System.Windows.Forms.ToolStripMenuItem();
        this.toolShowBezel = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        this.toolResetZoom = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        this.toolCloseInstrument = new System.Windows.Forms.ToolStripMenuItem();
        this.tmrReadValues = new System.Windows.Forms.Timer(this.components);
        this.tmrClearPress = new System.Windows.Forms.Timer(this.components);
        this.tmrALTPress = new System.Windows.Forms.Timer(this.components);
        this.contextMenuStrip1.SuspendLayout();
        this.SuspendLayout();
        // 
        // tmrUpdate
        // 
        this.tmrUpdate.Interval = 50;
        this.tmrUpdate.Tick += new System.EventHandler(this.AnimateValues);
        // 
        // indicatorWidget
        // 
        this.indicatorWidget.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
        this.indicatorWidget.ContextMenuStrip = this.contextMenuStrip1;
        this.indicatorWidget.Cursor = System.Windows.Forms.Cursors.Default;
        this.indicatorWidget.HideFocusRectangle = true;
        this.indicatorWidget.InstrumentationStream = resources.GetString(StringTable.ar(1087748002));
        this.indicatorWidget.Location = new System.Drawing.Point(0, 0);
        this.indicatorWidget.Maximum = 0D;
        this.indicatorWidget.Minimum = 0D;
        this.indicatorWidget.Name = StringTable.ar(1087747972);
        this.indicatorWidget.Size = new System.Drawing.Size(380, 740);
        this.indicatorWidget.TabIndex = 2;
        this.indicatorWidget.KeyDown += new System.Windows.Forms.KeyEventHandler(this.indicatorWidget_KeyDown);
        this.indicatorWidget.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_MouseDown);
        this.indicatorWidget.MouseUp += new System.Windows.Forms.MouseEventHandler(this.switches_MouseUp);
        // 
        // contextMenuStrip1
        // 
        this.contextMenuStrip1.Font = new System.Drawing.Font(StringTable.ar(1087747984), 9F);
        this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolShowSettings,
            this.toolLockInstrument,
            this.toolShowBezel,
            this.toolStripSeparator2,
            this.toolResetZoom,
            this.toolStripSeparator1,
            this.toolCloseInstrument});
        this.contextMenuStrip1.Name = StringTable.ar(1087747999);
        this.contextMenuStrip1.Size = new System.Drawing.Size(186, 126);
        // 
        // toolShowSettings
        // 
        this.toolShowSettings.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ar(1087748087))));
        this.toolShowSettings.Name = StringTable.ar(1087748052);
        this.toolShowSettings.Size = new System.Drawing.Size(185, 22);
        this.toolShowSettings.Text = StringTable.ar(1087747115);
        this.toolShowSettings.ToolTipText = StringTable.ar(1087747077);
        this.toolShowSettings.Click += new System.EventHandler(this.ShowInstrumentSettings);
        // 
        // toolLockInstrument
        // 
        this.toolLockInstrument.CheckOnClick = true;
        this.toolLockInstrument.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ar(1087747174))));
        this.toolLockInstrument.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.toolLockInstrument.Name = StringTable.ar(1087747143);
        this.toolLockInstrument.Size = new System.Drawing.Size(185, 22);
        this.toolLockInstrument.Text = StringTable.ar(1087747234);
        this.toolLockInstrument.ToolTipText = StringTable.ar(1087747262);
        this.toolLockInstrument.CheckedChanged += new System.EventHandler(this.onLockInstPnl);
        this.toolLockInstrument.Click += new System.EventHandler(this.LockInstrument);
        // 
        // toolShowBezel
        // 
        this.toolShowBezel.CheckOnClick = true;
        this.toolShowBezel.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ar(1087747304))));
        this.toolShowBezel.Name = StringTable.ar(1087747279);
        this.toolShowBezel.Size = new System.Drawing.Size(185, 22);
        this.toolShowBezel.Text = StringTable.ar(1087747876);
        this.toolShowBezel.Click += new System.EventHandler(this.SaveBezelSetting);
        // 
        // toolStripSeparator2
        // 
        this.toolStripSeparator2.Name = StringTable.ar(1087747376);
        this.toolStripSeparator2.Size = new System.Drawing.Size(182, 6);
        // 
        // toolResetZoom
        // 
        this.toolResetZoom.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ar(1087747338))));
        this.toolResetZoom.Name = StringTable.ar(1087747428);
        this.toolResetZoom.Size = new System.Drawing.Size(185, 22);
        this.toolResetZoom.Text = StringTable.ar(1087747448);
        this.toolResetZoom.Click += new System.EventHandler(this.ResetZoom);
        // 
        // toolStripSeparator1
        // 
        this.toolStripSeparator1.Name = StringTable.ar(1087747401);
        this.toolStripSeparator1.Size = new System.Drawing.Size(182, 6);
        // 
        // toolCloseInstrument
        // 
        this.toolCloseInstrument.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ar(1087747494))));
        this.toolCloseInstrument.Name = StringTable.ar(1087747515);
        this.toolCloseInstrument.Size = new System.Drawing.Size(185, 22);
        this.toolCloseInstrument.Text = StringTable.ar(1087747466);
        this.toolCloseInstrument.ToolTipText = StringTable.ar(1087747477);
        this.toolCloseInstrument.Click += new System.EventHandler(this.CloseInstrument);
        // 
        // tmrReadValues
        // 
        this.tmrReadValues.Tick += new System.EventHandler(this.sbReadAerodata);
        // 
        // tmrClearPress
        // 
        this.tmrClearPress.Interval = 1000;
        this.tmrClearPress.Tick += new System.EventHandler(this.tmrClearPress_Tick);
        // 
        // tmrALTPress
        // 
        this.tmrALTPress.Interval = 2000;
        this.tmrALTPress.Tick += new System.EventHandler(this.tmrALTPress_Tick);
        // 
        // FlightDisplayForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.DarkSlateGray;
        this.ClientSize = new System.Drawing.Size(380, 740);
        this.ControlBox = false;
        this.Controls.Add(this.indicatorWidget);
        this.DoubleBuffered = true;
        this.Font = new System.Drawing.Font(StringTable.ar(1087745167), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.ForeColor = System.Drawing.SystemColors.ControlText;
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringTable.ar(1087747563);
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
        this.TopMost = true;
        this.TransparencyKey = System.Drawing.Color.DarkSlateGray;
        this.Deactivate += new System.EventHandler(this.FlightDisplayForm_Deactivate);
        this.Load += new System.EventHandler(this.FlightDisplayForm_Load);
        this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_MouseDown);
        this.contextMenuStrip1.ResumeLayout(false);
        this.ResumeLayout(false);
    }
    #endregion
}
