/*
 * Shows a borderless, always-on-top instrument whose PFD and HSI pages are groups in a widget
 * model looked up by name on load. tmrReadValues polls shared-memory maps and sets targets and
 * step counts, which tmrRefreshInstrument applies every 50 ms. Mouse presses, the on-screen knob
 * slider and shared-memory button events go through knobAction, which updates the display and
 * sends commands through CommandSender or DataSender. Selecting flags keep a read from overwriting
 * a value being adjusted, and isPowered, the battery timer and the shutdown countdown decide
 * whether pages show; settings and placement live in an ini file whose path depends on the command
 * line.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Group = PerpetuumSoft.Instrumentation.Model.Group;
using Slider = PerpetuumSoft.Instrumentation.Model.Slider;
using Vector = PerpetuumSoft.Framework.Drawing.Vector;
using SolidFill = PerpetuumSoft.Framework.Drawing.SolidFill;


/// <summary>
/// All state lives in private fields shared by the input handlers and the timer ticks. Every timer
/// here is a Windows Forms timer, so every handler runs on the UI thread one at a time and the
/// fields need no locking. The other side of this is that a handler that blocks, such as the
/// start-up splash with its 5 s sleep, holds up every timer and all input until it returns.
/// </summary>
public sealed class InstrumentForm : Form
{
	/// <summary>
	/// Imported so IndicatorWidget1_MouseDown can send the caption-drag message to this form's own
	/// handle. Its return value is not used.
	/// </summary>
	[DllImport("user32.dll", EntryPoint = "SendMessage")]
	public static extern int SendMessage(IntPtr hWnd, int wMsg, int wParam, int lParam);
	/// <summary>
	/// Imported so the mouse capture held by the widget can be dropped just before the drag message
	/// is sent from IndicatorWidget1_MouseDown.
	/// </summary>
	[DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
	public static extern bool ReleaseCapture();
	
	/// <summary>
	/// Read once when the form is built. GetCommandLineArgs puts the program path first, so the
	/// constructor's test for 12 or more entries means at least 11 arguments after the program
	/// path.
	/// </summary>
	public string[] CommandLineArgs = Environment.GetCommandLineArgs();
	
	/// <summary>
	/// When true, wheel and key zoom are ignored and a left-button drag only shows the No cursor.
	/// It starts from the launch setting in getWindowLocationSize, can be raised there by the ini
	/// file, and is set again by the lock menu item.
	/// </summary>
	private bool lockwin;
	/// <summary>
	/// Multiplier on the 360 x 340 base size. It is changed by the wheel, by the Add and Subtract
	/// keys and by Reset Size, applied by scaleZoom and written to the ini file by
	/// setWindowLocationSize.
	/// </summary>
	private double zoomScale = 1.0;
	/// <summary>
	/// Seat position, compared against four fixed strings. Two of them select the pilot fields of
	/// every shared-memory read and the pilot command strings; any other value selects the copilot
	/// ones. Each of the four values also owns one of the four button lists in tmrReadValues_Tick.
	/// </summary>
	private string position = StringResources.ar(461511995);
	/// <summary>
	/// Which simulator power sources may power the instrument. Both are set by loadSettings and
	/// consulted by isPowered together with the live power flags read from AcfSystemsData.
	/// </summary>
	private bool avionicsPowerEnabled = true;
	private bool batteryPowerEnabled;
	/// <summary>
	/// The switched-on state. isPowered returns false while it is false; setPower and the end of
	/// the shutdown countdown are the places that change it.
	/// </summary>
	private bool instrumentOn = true;
	private bool flightDirectorOn;
	/// <summary>
	/// Read in loadSettings and used at the end of InstrumentForm_Load to pick the first setPower
	/// call.
	/// </summary>
	private bool powerOnAtStart;
	/// <summary>
	/// Copied from MiscData on every read tick and compared against one fixed string to choose
	/// between DataSender with a value and CommandSender with a fixed command.
	/// </summary>
	private string simulator = string.Empty;
	/// <summary>
	/// Selects which of three sets of heading, pitch and roll fields the read tick takes from
	/// FlightData.
	/// </summary>
	private string attitudeSource = StringResources.ar(461510686);
	/// <summary>
	/// The page being shown, one of two values. setPage keeps it and the page groups in step, the
	/// power-off path keeps it while hiding everything, and the close handler saves it so
	/// loadSettings can restore it.
	/// </summary>
	private string page = StringResources.ar(461510948);
	/// <summary>
	/// Battery display mode. With the default value the battery sliders show only while on the
	/// backup battery; with the other recognised value they show on any power. isPowered and
	/// tmrBattery_Tick both apply these rules.
	/// </summary>
	private string batteryDisplayMode = StringResources.ar(461511049);
	/// <summary>
	/// When true the data boxes show and the ground speed group hides, and the read tick fills the
	/// data-box sliders instead of the single ground speed slider.
	/// </summary>
	private bool showDataBoxes = true;
	/// <summary>
	/// Gate checked by setFlightDirector before any bars are shown. The initializer is true, but
	/// loadSettings sets false when the ini key is absent, so the ini file effectively decides.
	/// </summary>
	private bool flightDirectorEnabled = true;
	/// <summary>
	/// One of two styles; setFlightDirector shows fdGroupB for one and fdGroupA for the other, and
	/// loadSettings keeps fdStyleSlider in step with it.
	/// </summary>
	private string fdStyle = StringResources.ar(461506662);
	/// <summary>
	/// One value shows apBarGroup and is the only style for which the read tick updates the
	/// annunciation sliders; a second value shows apBarGroupAlt; any other value hides both bars.
	/// </summary>
	private string apBarStyle = StringResources.ar(461512109);
	/// <summary>
	/// Written by every isPowered call and read by tmrBattery_Tick to decide between draining and
	/// charging. Both flags are false while nothing powers the instrument.
	/// </summary>
	private bool onMainPower = true;
	private bool onBackupBattery;
	/// <summary>
	/// Charge counts rather than a physical unit. tmrBattery_Tick drains 60 or charges 300 per
	/// minute, batteryPercent turns the count into a percentage of batteryCapacity, and the close
	/// handler saves batteryRemaining for the next start.
	/// </summary>
	private int batteryCapacity = 18000;
	private int batteryRemaining = 18000;
	/// <summary>
	/// Source names shown in the bearing labels. The default value hides the matching bearing
	/// group, and the read tick then leaves that pointer alone.
	/// </summary>
	private string bearing1Source = StringResources.ar(461512121);
	private string bearing2Source = StringResources.ar(461512121);
	/// <summary>
	/// Unit choices, each compared against fixed strings both in loadSettings, to set the unit
	/// labels, and in the read tick, to pick conversions.
	/// </summary>
	private string temperatureUnit = StringResources.ar(461510726);
	private string speedUnit = StringResources.ar(461510847);
	private string altitudeUnit = StringResources.ar(461511616);
	/// <summary>
	/// One value makes the knob sub-menu and the read tick work with heading; any other value works
	/// with track, and the read tick then takes the GPS track as the target.
	/// </summary>
	private string headingMode = StringResources.ar(461511174);
	/// <summary>
	/// Increments used by knobAction for its small, medium and large tokens. loadSettings may
	/// replace each one from the ini file.
	/// </summary>
	private double headingStepSmall = 1d;
	private double headingStepMedium = 5d;
	private double headingStepLarge = 10d;
	private double altitudeStepSmall = 100d;
	private double altitudeStepMedium = 500d;
	private double altitudeStepLarge = 1000d;
	/// <summary>
	/// Number of 50 ms refresh ticks over which each animated change is spread; with 10, a change
	/// completes in 500 ms. The read tick divides each difference by it, and with a count of 0 the
	/// refresh tick never applies the step.
	/// </summary>
	private int stepping = Utility.InstrumentSettings.defaultStepping;
	/// <summary>
	/// Knob scale sizes handed to setKnobSteps: menuSteps while a top-level menu is open,
	/// altitudeSteps for the altitude sub-menu and normalSteps otherwise.
	/// </summary>
	private int menuSteps = 6;
	private int normalSteps = 18;
	private int altitudeSteps = 12;
	/// <summary>
	/// Names the knob whose hold tmrKnobHold is timing. It is cleared on mouse release and when a
	/// long press fires, so tmrKnobHold_Tick can tell which action to take.
	/// </summary>
	private string pressedKnob = string.Empty;
	/// <summary>
	/// Empty when no sub-menu is open, otherwise the token of the heading, track, altitude or
	/// course sub-menu. knobAction routes turns by it, and the close paths reset it to empty.
	/// </summary>
	private string activeMenu = string.Empty;
	/// <summary>
	/// Kept equal to knobScale.Maximum by setKnobSteps. knobSlider_ValueChanged compares against it
	/// to recognise a turn across the wrap point.
	/// </summary>
	private double knobSteps = 12d;
	
	/// <summary>
	/// The model elements below are fetched by name in InstrumentForm_Load. Each result is cast
	/// with as, so an element of another type leaves its field null and the first use of that field
	/// throws NullReferenceException.
	/// </summary>
	private PerpetuumSoft.Instrumentation.Model.Group bezelGroup;
	private PerpetuumSoft.Instrumentation.Model.Slider altitudeSlider;
	private PerpetuumSoft.Instrumentation.Model.Slider selectedAltitudeSlider;
	private PerpetuumSoft.Instrumentation.Model.Slider selectedAltitudeUpperBug;
	private PerpetuumSoft.Instrumentation.Model.Slider selectedAltitudeLowerBug;
	private PerpetuumSoft.Instrumentation.Model.Label selectedAltitudeLabel;
	private PerpetuumSoft.Instrumentation.Model.Label altitudeUnitLabel;
	private PerpetuumSoft.Instrumentation.Model.Slider rollSlider;
	private PerpetuumSoft.Instrumentation.Model.Slider pitchSlider;
	private PerpetuumSoft.Instrumentation.Model.Slider pfdHeadingSlider;
	private PerpetuumSoft.Instrumentation.Model.Slider headingBugSlider;
	private PerpetuumSoft.Instrumentation.Model.Slider fdRollSlider;
	private PerpetuumSoft.Instrumentation.Model.Slider fdPitchSlider;
	private PerpetuumSoft.Instrumentation.Model.Slider fdRollMirrorSlider;
	private PerpetuumSoft.Instrumentation.Model.Slider fdPitchMirrorSlider;
	private PerpetuumSoft.Instrumentation.Model.Slider turnRateSlider;
	private PerpetuumSoft.Instrumentation.Model.Slider slipSlider;
	private PerpetuumSoft.Instrumentation.Model.Slider groundSpeedSlider;
	private PerpetuumSoft.Instrumentation.Model.Slider dataGroundSpeedSlider;
	private PerpetuumSoft.Instrumentation.Model.Slider airspeedSlider;
	private PerpetuumSoft.Instrumentation.Model.Slider trueAirspeedSlider;
	private PerpetuumSoft.Instrumentation.Model.Slider outsideTempSlider;
	private PerpetuumSoft.Instrumentation.Model.Slider barometerSlider;
	private PerpetuumSoft.Instrumentation.Model.Slider fdStyleSlider;
	private PerpetuumSoft.Instrumentation.Model.Slider fdModeSlider;
	private PerpetuumSoft.Instrumentation.Model.Slider pfdNavSourceSlider;
	private PerpetuumSoft.Instrumentation.Model.Slider pfdCdiSlider;
	private PerpetuumSoft.Instrumentation.Model.Slider pfdVdefSlider;
	private PerpetuumSoft.Instrumentation.Model.Slider verticalSpeedSlider;
	private PerpetuumSoft.Instrumentation.Model.Slider pfdBatterySlider;
	private PerpetuumSoft.Instrumentation.Model.Slider batteryLevelSlider1;
	private PerpetuumSoft.Instrumentation.Model.Slider batteryLevelSlider2;
	private PerpetuumSoft.Instrumentation.Model.Slider batteryLevelSlider3;
	private PerpetuumSoft.Instrumentation.Model.Label externalPowerLabel1;
	private PerpetuumSoft.Instrumentation.Model.Label externalPowerLabel2;
	private PerpetuumSoft.Instrumentation.Model.Label batteryLabel1;
	private PerpetuumSoft.Instrumentation.Model.Label batteryLabel2;
	private PerpetuumSoft.Instrumentation.Model.Label batteryLabel3;
	private PerpetuumSoft.Instrumentation.Model.Label batteryLabel4;
	private PerpetuumSoft.Instrumentation.Model.Group chargingGroup1;
	private PerpetuumSoft.Instrumentation.Model.Group chargingGroup2;
	private PerpetuumSoft.Instrumentation.Model.Group chargingGroup3;
	private PerpetuumSoft.Instrumentation.Model.Group pfdPage;
	private PerpetuumSoft.Instrumentation.Model.Group hsiPage;
	private PerpetuumSoft.Instrumentation.Model.Group pfdToFromGroup;
	private PerpetuumSoft.Instrumentation.Model.Group pfdGlideslopeGroup;
	private PerpetuumSoft.Instrumentation.Model.Group hsiGlideslopeGroup;
	private PerpetuumSoft.Instrumentation.Model.Group fdGroupA;
	private PerpetuumSoft.Instrumentation.Model.Group fdGroupB;
	private PerpetuumSoft.Instrumentation.Model.Group dataGroup;
	private PerpetuumSoft.Instrumentation.Model.Group dataBoxGroup;
	private PerpetuumSoft.Instrumentation.Model.Group groundSpeedGroup;
	private PerpetuumSoft.Instrumentation.Model.Group apBarGroupAlt;
	private PerpetuumSoft.Instrumentation.Model.Group apBarGroup;
	private PerpetuumSoft.Instrumentation.Model.Slider hsiCompassSlider;
	private PerpetuumSoft.Instrumentation.Model.Slider hsiHeadingBugSlider;
	private PerpetuumSoft.Instrumentation.Model.Slider windSpeedSlider;
	private PerpetuumSoft.Instrumentation.Model.Slider windDirectionSlider;
	private PerpetuumSoft.Instrumentation.Model.Slider windSpeedSlider2;
	private PerpetuumSoft.Instrumentation.Model.Slider windDirectionSlider2;
	private PerpetuumSoft.Instrumentation.Model.Slider bearing1Slider;
	private PerpetuumSoft.Instrumentation.Model.Slider bearing2Slider;
	private PerpetuumSoft.Instrumentation.Model.Slider bearing1ValidSlider;
	private PerpetuumSoft.Instrumentation.Model.Slider bearing2ValidSlider;
	private PerpetuumSoft.Instrumentation.Model.Slider dmeSlider;
	private PerpetuumSoft.Instrumentation.Model.Slider distanceSlider;
	private PerpetuumSoft.Instrumentation.Model.Slider hsiToFromSlider;
	private PerpetuumSoft.Instrumentation.Model.Slider hsiNavSourceSlider;
	private PerpetuumSoft.Instrumentation.Model.Slider courseSlider;
	private PerpetuumSoft.Instrumentation.Model.Slider hsiCdiSlider;
	private PerpetuumSoft.Instrumentation.Model.Slider hsiVdefSlider;
	private PerpetuumSoft.Instrumentation.Model.Slider hsiBatterySlider;
	private PerpetuumSoft.Instrumentation.Model.Slider windEnabledSlider;
	private PerpetuumSoft.Instrumentation.Model.Group pfdMenuGroup;
	private PerpetuumSoft.Instrumentation.Model.Group hsiMenuGroup;
	private PerpetuumSoft.Instrumentation.Model.Group brightnessMenuGroup;
	private PerpetuumSoft.Instrumentation.Model.Slider pfdMenuSlider;
	private PerpetuumSoft.Instrumentation.Model.Slider hsiMenuSlider;
	private PerpetuumSoft.Instrumentation.Model.Slider brightnessMenuSlider;
	/// <summary>
	/// True while the matching top-level menu or one of its sub-menus is open. knobAction uses them
	/// to decide whether a turn moves a menu cursor, a sub-menu value or the default target of the
	/// page.
	/// </summary>
	private bool pfdMenuOpen;
	private bool hsiMenuOpen;
	private bool brightnessMenuOpen;
	private PerpetuumSoft.Instrumentation.Model.Slider brightnessModeSlider;
	private PerpetuumSoft.Instrumentation.Model.Slider brightnessSlider;
	private PerpetuumSoft.Instrumentation.Model.RoundedRectangle dimmerRectangle;
	private PerpetuumSoft.Instrumentation.Model.Slider apModeSlider;
	private PerpetuumSoft.Instrumentation.Model.Slider apHeadingSlider;
	private PerpetuumSoft.Instrumentation.Model.Slider apAltitudeSlider;
	private PerpetuumSoft.Instrumentation.Model.Slider apVerticalSpeedSlider;
	private PerpetuumSoft.Instrumentation.Model.Slider apNavSlider;
	private PerpetuumSoft.Instrumentation.Model.Slider apApproachSlider;
	private PerpetuumSoft.Instrumentation.Model.Slider apBackCourseSlider;
	private PerpetuumSoft.Instrumentation.Model.Slider apGlideslopeSlider;
	private PerpetuumSoft.Instrumentation.Model.Slider apMistrimSlider;
	private PerpetuumSoft.Instrumentation.Model.Label apAltitudeLabel;
	private PerpetuumSoft.Instrumentation.Model.Label apVerticalSpeedLabel;
	private PerpetuumSoft.Instrumentation.Model.Group shutdownGroup;
	private PerpetuumSoft.Instrumentation.Model.Slider shutdownSlider;
	private PerpetuumSoft.Instrumentation.Model.Group headingMenuGroup;
	private PerpetuumSoft.Instrumentation.Model.Group trackMenuGroup;
	private PerpetuumSoft.Instrumentation.Model.Group altitudeMenuGroup;
	private PerpetuumSoft.Instrumentation.Model.Group courseMenuGroup;
	private PerpetuumSoft.Instrumentation.Model.Slider headingMenuSlider;
	private PerpetuumSoft.Instrumentation.Model.Slider trackMenuSlider;
	private PerpetuumSoft.Instrumentation.Model.Slider altitudeMenuSlider;
	private PerpetuumSoft.Instrumentation.Model.Slider courseMenuSlider;
	private PerpetuumSoft.Instrumentation.Model.Label pfdMenuHeadingLabel;
	private PerpetuumSoft.Instrumentation.Model.Label pfdMenuAltitudeLabel;
	private PerpetuumSoft.Instrumentation.Model.Label hsiMenuCourseLabel;
	private PerpetuumSoft.Instrumentation.Model.Label hsiMenuHeadingLabel;
	/// <summary>
	/// Read from the ini file in loadSettings. They gate both the visibility of the tape marks and
	/// whether the refresh tick repositions them as the airspeed moves.
	/// </summary>
	private bool showBarberPole;
	private bool showSpeedBands;
	private PerpetuumSoft.Instrumentation.Model.Rectangle whiteArc;
	private PerpetuumSoft.Instrumentation.Model.Rectangle greenArc;
	private PerpetuumSoft.Instrumentation.Model.Rectangle yellowArc;
	private PerpetuumSoft.Instrumentation.Model.Rectangle redLine;
	private PerpetuumSoft.Instrumentation.Model.Rectangle speedMarker1;
	private PerpetuumSoft.Instrumentation.Model.Rectangle speedMarker2;
	private PerpetuumSoft.Instrumentation.Model.Rectangle barberPole;
	private PerpetuumSoft.Instrumentation.Model.Guide speedTapeGuide;
	/// <summary>
	/// Pixels per speed unit and half the guide height, computed in loadSettings from the speed
	/// tape guide and used by both positioning methods.
	/// </summary>
	private double speedTapeScale;
	private double speedTapeHalf;
	/// <summary>
	/// Speed tape values. After loadSettings they hold the configured speeds minus 11, and only
	/// positionSpeedBands reads them.
	/// </summary>
	private int whiteArcStart;
	private int whiteArcEnd;
	private int greenArcStart;
	private int greenArcEnd;
	private int yellowArcStart;
	private int yellowArcEnd;
	private int redLineSpeed;
	private int speedMarker1Value;
	private int speedMarker2Value;
	private int barberPoleSetting;
	private int speedSetting;
	private int altitudeSetting1;
	private int altitudeSetting2;
	/// <summary>
	/// Copy of barberPoleSetting used for sizing and placing the barber pole. Unlike the band
	/// values it is not shifted by 11.
	/// </summary>
	private int barberPoleStart;
	/// <summary>
	/// Enables checkAltitudeAlert from the refresh tick and resetAltitudeAlert from the read tick;
	/// with it off, the selected-altitude labels keep their colour and never flash.
	/// </summary>
	private bool altitudeAlerting;
	/// <summary>
	/// Per-page permission for the mistrim annunciation. With the flag off for the page being
	/// shown, the read tick forces apMistrimSlider to 0.
	/// </summary>
	private bool pfdMistrim;
	private PerpetuumSoft.Instrumentation.Model.Label bearing1Label;
	private PerpetuumSoft.Instrumentation.Model.Label bearing2Label;
	private bool hsiMistrim;
	
	/// <summary>
	/// Per-tick increments, set by tmrReadValues_Tick and added by tmrRefreshInstrument_Tick while
	/// the matching count below is above 0.
	/// </summary>
	private double altitudeStep;
	private double airspeedStep;
	private double rollStep;
	private double pitchStep;
	private double slipStep;
	private double turnRateStep;
	private double headingStep;
	private double cdiStep;
	private double vdefStep;
	private double verticalSpeedStep;
	private double fdPitchStep;
	private double fdRollStep;
	private double bearing1Step;
	private double bearing2Step;
	private double courseStep;
	/// <summary>
	/// Refresh ticks left for each animation. Each is set to stepping when a new target arrives,
	/// set to 0 when the target already matches, and counted down to 0 by the refresh tick.
	/// </summary>
	private int altitudeCount;
	private int airspeedCount;
	private int rollCount;
	private int pitchCount;
	private int slipCount;
	private int turnRateCount;
	private int headingCount;
	private int cdiCount;
	private int vdefCount;
	private int verticalSpeedCount;
	private int fdPitchCount;
	private int fdRollCount;
	private int bearing1Count;
	private int bearing2Count;
	private int courseCount;
	
	/// <summary>
	/// The on-screen knob: the joint is enlarged while pressed, the slider's value changes drive
	/// knobSlider_ValueChanged, and the scale's maximum sets how many detents one revolution has.
	/// </summary>
	private PerpetuumSoft.Instrumentation.Model.Joint knobJoint;
	private PerpetuumSoft.Instrumentation.Model.Slider knobSlider;
	private PerpetuumSoft.Instrumentation.Model.Scale knobScale;
	/// <summary>
	/// While one of these is set, the read tick leaves that value alone, so a knob adjustment is
	/// not overwritten by the simulator's older value before the command has taken effect.
	/// </summary>
	private bool selectingAltitude;
	private bool selectingHeading;
	private bool selectingCourse;
	private bool selectingBaro;
	/// <summary>
	/// Previous knob slider value, the baseline against which knobSlider_ValueChanged tells the
	/// turning direction.
	/// </summary>
	private double lastKnobValue;
	/// <summary>
	/// Stages of the altitude alert for the current selected altitude. checkAltitudeAlert raises
	/// them one at a time and resetAltitudeAlert clears all three.
	/// </summary>
	private bool altitudeCaptured;
	private bool altitudeWithin200;
	private bool altitudeWithin1000;
	/// <summary>
	/// Set when a knob action cancels the countdown. isPowered starts a countdown on backup power
	/// only while this is false, and clears it whenever a main source powers the instrument.
	/// </summary>
	private bool shutdownCancelled;
	/// <summary>
	/// Counters for tmrKnobHold in 1 s ticks, tmrAltitudeFlash in milliseconds at 500 per tick, and
	/// tmrShutdown in 1 s ticks.
	/// </summary>
	private int knobHoldTicks;
	private int flashElapsed;
	private int shutdownTicks;
	
	/// <summary>
	/// Owns the designer-created timers and the context menu, and is disposed in Dispose.
	/// </summary>
	private IContainer components;
	/// <summary>
	/// Intervals set in InitializeComponent: refresh 50 ms, battery 60 s, knob hold 1 s, splash 1
	/// s, altitude flash 500 ms and shutdown 1 s. tmrReadValues takes its interval from the
	/// settings in InstrumentForm_Load.
	/// </summary>
	private System.Windows.Forms.Timer tmrRefreshInstrument;
	private PerpetuumSoft.Instrumentation.Windows.Forms.IndicatorWidget IndicatorWidget1;
	private System.Windows.Forms.Timer tmrReadValues;
	private System.Windows.Forms.ContextMenuStrip cms;
	private System.Windows.Forms.ToolStripMenuItem ModelConfigurationToolStripMenuItem;
	private System.Windows.Forms.ToolStripMenuItem LockInstrumentToolStripMenuItem;
	private System.Windows.Forms.ToolStripMenuItem BezelToolStripMenuItem;
	private System.Windows.Forms.ToolStripSeparator ToolStripSeparator1;
	private System.Windows.Forms.ToolStripMenuItem ResetSizeToolStripMenuItem;
	private System.Windows.Forms.ToolStripSeparator ToolStripSeparator2;
	private System.Windows.Forms.ToolStripMenuItem CloseToolStripMenuItem;
	private System.Windows.Forms.Timer tmrBattery;
	private System.Windows.Forms.Timer tmrKnobHold;
	private System.Windows.Forms.Timer tmrStartupSplash;
	private System.Windows.Forms.Timer tmrAltitudeFlash;
	private System.Windows.Forms.Timer tmrShutdown;

	
	/// <summary>
	/// Builds the controls, sets the ini path and both network endpoints, starts the unlicensed
	/// time limit and hooks wheel zoom. Model elements are not touched here; they are looked up in
	/// InstrumentForm_Load, which runs after the constructor.
	/// </summary>
	public InstrumentForm()
	{
		// Must run first: every control used below, including the menu items and IndicatorWidget1,
		// is created there.
		InitializeComponent();
		// Launching with 12 or more arguments takes the panel settings from the command line and
		// uses a per-panel ini file. In both cases the data endpoint is the command port plus 1.
		if (CommandLineArgs.Length >= 12) {
			// Fills Utility.InstrumentSettings, which the lines below read for the panel name,
			// instrument number, address, port and lock flag.
			Utility.StartUp.parseCommandLine(CommandLineArgs);
			// One ini file per panel and instrument number, joined from the data path, the panel
			// name and the instrument number with fixed separators, so several instruments of one
			// panel keep separate settings and positions.
			Utility.ApplicationSettings.iniPathInstrument = Utility.ApplicationSettings.dataFilePath + StringResources.ar(461506675) + Utility.InstrumentSettings.panelName + StringResources.ar(461506637) + Utility.InstrumentSettings.instrumentNumber + StringResources.ar(461506653);
			// Launched with arguments, the Close item and its separator are hidden, so this
			// instance cannot be closed from its own menu.
			CloseToolStripMenuItem.Visible = false;
			ToolStripSeparator2.Visible = false;
			// Trim drops surrounding spaces first; an address that still does not parse makes
			// IPAddress.Parse throw FormatException out of the constructor.
			CommandSender.address = IPAddress.Parse(Utility.InstrumentSettings.interfaceIPAddress.Trim());
			CommandSender.port = Utility.InstrumentSettings.interfacePortNumber;
			CommandSender.endPoint = new IPEndPoint(CommandSender.address, CommandSender.port);
			DataSender.address = IPAddress.Parse(Utility.InstrumentSettings.interfaceIPAddress.Trim());
			// The data port is the command port plus 1 in both branches, so a command port of 5000
			// sends data to 5001.
			DataSender.port = Utility.InstrumentSettings.interfacePortNumber + 1;
			DataSender.endPoint = new IPEndPoint(DataSender.address, DataSender.port);
			
			// IP Provided, lock Instrument
			if (Utility.InstrumentSettings.lockInstrument) {
				// This clears only the older ContextMenu property. The ContextMenuStrip assigned
				// in InitializeComponent is cleared in InstrumentForm_Load under the same lock
				// setting.
				IndicatorWidget1.ContextMenu = null;
			}
		}
		else {
			// Without launch arguments a single ini file in the data path is used.
			Utility.ApplicationSettings.iniPathInstrument = Utility.ApplicationSettings.dataFilePath + StringResources.ar(461506730);
			// Without arguments, both endpoints use the default command address and port already
			// held by CommandSender.
			CommandSender.endPoint = new IPEndPoint(CommandSender.address, CommandSender.port);
			// The data endpoint reuses the command address as well as the command port plus 1.
			DataSender.endPoint = new IPEndPoint(CommandSender.address, CommandSender.port + 1);
		}
		
		// Without a licence, the instrument display is hidden after 600000 ms, which is 10
		// minutes.
		if (!Utility.InstrumentSettings.instrumentLicensed) {
			// Created without a container and never disabled, so after the first hide it keeps
			// ticking every 10 minutes, each time setting Visible to false again.
			Timer tmrTerminateInstrument = new Timer();
			
			tmrTerminateInstrument.Tick += tmrTerminateInstrument_Tick;
			tmrTerminateInstrument.Interval = 600000;
			tmrTerminateInstrument.Enabled = true;
		}
		// Subscribed in code rather than in InitializeComponent. Wheel zoom and key zoom honour
		// the same lock and the same step size.
		IndicatorWidget1.MouseWheel += IndicatorWidget1_MouseWheel;
	}
	
	/// <summary>
	/// Hides only the widget; the form and its timers keep running.
	/// </summary>
	private void tmrTerminateInstrument_Tick(object sender, EventArgs e)
	{
		IndicatorWidget1.Visible = false;
	}
	
	private void IndicatorWidget1_MouseWheel(object sender, MouseEventArgs e)
	{
		// A locked instrument ignores the wheel entirely, so the zoom and the saved placement stay
		// unchanged.
		if (!lockwin)
		{
			// A standard wheel notch gives a Delta of 120, so one notch is 120 / 1000 / 16 =
			// 0.0075. This matches the keyboard zoom step.
			zoomScale += e.Delta / 1000d / 16d;
			
			// Each notch rescales at once and then writes all five placement values to the ini
			// file, so a fast spin writes the file once per notch.
			scaleZoom(zoomScale);
			
			setWindowLocationSize();
		}
	}

	void scaleZoom(double Value)
	{
		// The window is sized from the 360 x 340 base layout. For example, scale 1.5 gives 540 x
		// 510, and the widget is kept the same size as the form.
		Size = new Size((int)Math.Round(360 * Value), (int)Math.Round(340 * Value));
		// The widget sits at 0,0 and is kept the same size as the form, so form and widget
		// coordinates match; IndicatorWidget1_MouseDown relies on that when the form raises it.
		IndicatorWidget1.Size = this.Size;
		// The same factor goes to the widget, so the model's drawing scales with the window.
		IndicatorWidget1.ZoomScale = Value;
	}
	
	/// <summary>
	/// Saves placement to the ini file: monitor index, offset within that monitor, lock state and
	/// zoom. It is called on deactivation, wheel zoom and key zoom.
	/// </summary>
	void setWindowLocationSize()
	{
		// Screen.FromControl picks the screen holding the largest part of the form.
		Screen thisScreen = Screen.FromControl(this);
		int screenLeft;
		int screenTop;

		// The position is stored relative to the monitor the form is on, so it survives monitors
		// being rearranged.
		int screenIndex = Array.IndexOf(Screen.AllScreens, thisScreen);
		screenLeft = thisScreen.Bounds.X;
		screenTop = thisScreen.Bounds.Y;
		// For example, a form at X 2000 on a monitor whose bounds start at X 1920 stores 80.
		int subXPos = this.Location.X - screenLeft;
		int subYPos = this.Location.Y - screenTop;

		Utility.IniFiles.WriteInstrumentIni(StringResources.ar(461506750), StringResources.ar(461506703), screenIndex.ToString());
		Utility.IniFiles.WriteInstrumentIni(StringResources.ar(461506750), StringResources.ar(461506713), subXPos.ToString());
		Utility.IniFiles.WriteInstrumentIni(StringResources.ar(461506750), StringResources.ar(461511568), subYPos.ToString());
		// Saves the lock menu's check state, which the lock handler and getWindowLocationSize keep
		// equal to lockwin.
		Utility.IniFiles.WriteInstrumentIni(StringResources.ar(461506750), StringResources.ar(461506705), LockInstrumentToolStripMenuItem.Checked.ToString());
		// Zoom goes into a separate section. ToString here and double.Parse on load both use the
		// current culture, so the value reads back on the same machine settings.
		Utility.IniFiles.WriteInstrumentIni(StringResources.ar(461506786), StringResources.ar(461506815), zoomScale.ToString());
	}
	
	/// <summary>
	/// Restores what setWindowLocationSize saved and applies the zoom. It is called once from
	/// InstrumentForm_Load, after loadSettings.
	/// </summary>
	void getWindowLocationSize()
	{
		int monitorScreen;
		int windowLeftPos;
		int windowTopPos;
		int offsetLeftPos;
		int offsetTopPos;

		// Position, lock and zoom are restored only if a saved X offset exists. Otherwise only the
		// current zoom and the launch lock are applied.
		lockwin = Utility.InstrumentSettings.lockInstrument;
		if (Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461506750), StringResources.ar(461506713)) != null)
		{
			monitorScreen = 0; // default 1st monitor
			if (Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461506750), StringResources.ar(461506703)) != null)
			{
				// int.Parse throws FormatException for a value that is not a whole number, which
				// ends InstrumentForm_Load at this point.
				monitorScreen = int.Parse(Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461506750), StringResources.ar(461506703)));
			}
			
			// A saved monitor index past the last monitor falls back to the first.
			if (monitorScreen > Screen.AllScreens.Count() - 1)
			{
				monitorScreen = 0;
			}
			// The bounds of the chosen monitor turn the stored offsets back into screen
			// coordinates.
			Screen whichScreen = Screen.AllScreens[monitorScreen];
			offsetLeftPos = whichScreen.Bounds.X;
			offsetTopPos = whichScreen.Bounds.Y;
			// For example, a stored 80 on a monitor whose bounds start at X 1920 places the form
			// at X 2000.
			windowLeftPos = int.Parse(Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461506750), StringResources.ar(461506713))) + offsetLeftPos;
			windowTopPos = int.Parse(Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461506750), StringResources.ar(461511568))) + offsetTopPos;
			// StartPosition is Manual in InitializeComponent, so Windows keeps this Location
			// instead of choosing one.
			Location = new Point(windowLeftPos, windowTopPos);
			if (Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461506750), StringResources.ar(461506705)) != null)
			{
				// The instrument stays locked if either the ini file or the launch settings ask
				// for it.
				lockwin = Boolean.Parse(Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461506750), StringResources.ar(461506705))) || Utility.InstrumentSettings.lockInstrument;
			}
			
			// Setting Checked from code raises CheckedChanged, which disables Reset Size while
			// locked. The menu is updated only when a saved position exists.
			LockInstrumentToolStripMenuItem.Checked = lockwin;
			if (Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461506786), StringResources.ar(461506815)) != null)
			{
				// The zoom is restored only together with a saved position; otherwise zoomScale
				// keeps its current value.
				zoomScale = double.Parse(Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461506786), StringResources.ar(461506815)));
			}
		}
		
		// Runs on every load, so even with no saved data the form and widget get 360 x 340 times
		// zoomScale.
		scaleZoom(zoomScale);
	}
	
	/// <summary>
	/// Looks up the model, then loads the bezel, shared memory, settings and placement in that
	/// order, starts the timers and applies the start-up power state. Each later step depends on
	/// fields set by an earlier one.
	/// </summary>
	private void InstrumentForm_Load(object sender, EventArgs e)
	{
		// Every element used by other methods is fetched here once by its model name; the fields
		// keep these elements for the life of the form, while loadSettings looks up a few further
		// ones on each call.
		bezelGroup = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461506767)) as Group;
		rollSlider = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461506782)) as Slider;
		pitchSlider = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461507371)) as Slider;
		pfdHeadingSlider = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461511174)) as Slider;
		headingBugSlider = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461507367)) as Slider;
		fdRollSlider = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461507382)) as Slider;
		fdPitchSlider = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461507329)) as Slider;
		fdRollMirrorSlider = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461507347)) as Slider;
		fdPitchMirrorSlider = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461507437)) as Slider;
		fdModeSlider = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461507454)) as Slider;
		slipSlider = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461507403)) as Slider;
		turnRateSlider = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461507417)) as Slider;
		groundSpeedSlider = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461507498)) as Slider;
		dataGroundSpeedSlider = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461507512)) as Slider;
		airspeedSlider = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461507469)) as Slider;
		trueAirspeedSlider = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461507486)) as Slider;
		outsideTempSlider = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461507476)) as Slider;
		pfdBatterySlider = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461511080)) as Slider;
		hsiBatterySlider = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461507554)) as Slider;
		batteryLevelSlider1 = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461507573)) as Slider;
		batteryLevelSlider2 = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461507545)) as Slider;
		batteryLevelSlider3 = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461507106)) as Slider;
		chargingGroup1 = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461507080)) as Group;
		chargingGroup2 = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461507090)) as Group;
		chargingGroup3 = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461507193)) as Group;
		externalPowerLabel1 = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461507141)) as PerpetuumSoft.Instrumentation.Model.Label;
		externalPowerLabel2 = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461507235)) as PerpetuumSoft.Instrumentation.Model.Label;
		batteryLabel1 = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461507214)) as PerpetuumSoft.Instrumentation.Model.Label;
		batteryLabel3 = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461507305)) as PerpetuumSoft.Instrumentation.Model.Label;
		batteryLabel2 = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461507273)) as PerpetuumSoft.Instrumentation.Model.Label;
		batteryLabel4 = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461507880)) as PerpetuumSoft.Instrumentation.Model.Label;
		fdStyleSlider = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461507852)) as Slider;
		dataBoxGroup = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461507856)) as Group;
		groundSpeedGroup = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461507937)) as Group;
		altitudeSlider = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461507914)) as Slider;
		barometerSlider = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461507931)) as Slider;
		selectedAltitudeSlider = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461507920)) as Slider;
		selectedAltitudeUpperBug = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461508003)) as Slider;
		selectedAltitudeLowerBug = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461508020)) as Slider;
		selectedAltitudeLabel = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461507998)) as PerpetuumSoft.Instrumentation.Model.Label;
		altitudeUnitLabel = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461508076)) as PerpetuumSoft.Instrumentation.Model.Label;
		verticalSpeedSlider = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461508080)) as Slider;
		dataGroup = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461508036)) as Group;
		whiteArc = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461508048)) as PerpetuumSoft.Instrumentation.Model.Rectangle;
		greenArc = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461507643)) as PerpetuumSoft.Instrumentation.Model.Rectangle;
		yellowArc = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461507598)) as PerpetuumSoft.Instrumentation.Model.Rectangle;
		redLine = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461507600)) as PerpetuumSoft.Instrumentation.Model.Rectangle;
		speedMarker1 = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461507684)) as PerpetuumSoft.Instrumentation.Model.Rectangle;
		barberPole = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461507656)) as PerpetuumSoft.Instrumentation.Model.Rectangle;
		speedMarker2 = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461507666)) as PerpetuumSoft.Instrumentation.Model.Rectangle;
		speedTapeGuide = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461507750)) as PerpetuumSoft.Instrumentation.Model.Guide;
		pfdToFromGroup = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461507722)) as Group;
		pfdGlideslopeGroup = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461507740)) as Group;
		hsiGlideslopeGroup = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461507808)) as Group;
		pfdCdiSlider = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461507786)) as Slider;
		pfdVdefSlider = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461507776)) as Slider;
		pfdNavSourceSlider = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461507799)) as Slider;
		headingMenuGroup = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461508391)) as Group;
		trackMenuGroup = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461508367)) as Group;
		altitudeMenuGroup = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461508369)) as Group;
		courseMenuGroup = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461508472)) as Group;
		headingMenuSlider = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461508417)) as Slider;
		trackMenuSlider = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461508522)) as Slider;
		altitudeMenuSlider = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461508541)) as Slider;
		courseMenuSlider = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461508485)) as Slider;
		pfdMenuHeadingLabel = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461508591)) as PerpetuumSoft.Instrumentation.Model.Label;
		pfdMenuAltitudeLabel = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461508596)) as PerpetuumSoft.Instrumentation.Model.Label;
		hsiMenuCourseLabel = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461508560)) as PerpetuumSoft.Instrumentation.Model.Label;
		hsiMenuHeadingLabel = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461508158)) as PerpetuumSoft.Instrumentation.Model.Label;
		apBarGroup = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461508123)) as Group;
		apBarGroupAlt = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461508193)) as Group;
		pfdPage = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461508174)) as Group;
		hsiPage = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461508191)) as Group;
		fdGroupA = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461508264)) as Group;
		fdGroupB = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461508235)) as Group;
		apModeSlider = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461508242)) as Slider;
		apHeadingSlider = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461508332)) as Slider;
		apAltitudeSlider = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461508351)) as Slider;
		apVerticalSpeedSlider = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461508298)) as Slider;
		apNavSlider = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461508294)) as Slider;
		apApproachSlider = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461508305)) as Slider;
		apBackCourseSlider = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461504812)) as Slider;
		apGlideslopeSlider = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461504831)) as Slider;
		apMistrimSlider = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461504779)) as Slider;
		apAltitudeLabel = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461504773)) as PerpetuumSoft.Instrumentation.Model.Label;
		apVerticalSpeedLabel = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461504873)) as PerpetuumSoft.Instrumentation.Model.Label;
		hsiCompassSlider = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461504894)) as Slider;
		hsiHeadingBugSlider = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461504845)) as Slider;
		windSpeedSlider = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461504849)) as Slider;
		windSpeedSlider2 = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461504929)) as Slider;
		windDirectionSlider = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461504944)) as Slider;
		windDirectionSlider2 = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461504898)) as Slider;
		bearing1Label = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461504915)) as PerpetuumSoft.Instrumentation.Model.Label;
		bearing2Label = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461504999)) as PerpetuumSoft.Instrumentation.Model.Label;
		bearing1Slider = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461511333)) as Slider;
		bearing2Slider = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461511350)) as Slider;
		bearing1ValidSlider = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461504971)) as Slider;
		bearing2ValidSlider = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461504991)) as Slider;
		dmeSlider = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461504547)) as Slider;
		distanceSlider = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461504572)) as Slider;
		hsiToFromSlider = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461504524)) as Slider;
		hsiNavSourceSlider = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461504543)) as Slider;
		courseSlider = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461504620)) as Slider;
		hsiCdiSlider = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461504636)) as Slider;
		hsiVdefSlider = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461504591)) as Slider;
		windEnabledSlider = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461504595)) as Slider;
		pfdMenuGroup = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461504674)) as Group;
		hsiMenuGroup = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461504695)) as Group;
		brightnessMenuGroup = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461504644)) as Group;
		pfdMenuSlider = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461504750)) as Slider;
		hsiMenuSlider = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461504760)) as Slider;
		brightnessMenuSlider = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461504714)) as Slider;
		brightnessModeSlider = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461504734)) as Slider;
		brightnessSlider = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461505314)) as Slider;
		dimmerRectangle = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461505333)) as PerpetuumSoft.Instrumentation.Model.RoundedRectangle;
		shutdownGroup = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461505307)) as Group;
		shutdownSlider = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461505390)) as Slider;
		// Joint, slider and scale together make the on-screen knob used by MouseDown, MouseUp and
		// setKnobSteps.
		knobJoint = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461505394)) as PerpetuumSoft.Instrumentation.Model.Joint;
		knobSlider = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461505346)) as Slider;
		knobScale = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461505361)) as PerpetuumSoft.Instrumentation.Model.Scale;
		// Subscribed only after knobSlider is known; before this line knob movement produces no
		// actions.
		knobSlider.ValueChanged += new PerpetuumSoft.Framework.Model.PropertyEventHandler(knobSlider_ValueChanged);
		
		// The flight director is hidden before any settings are read.
		setFlightDirector(false, StringResources.ar(461505441));
		// loadBezel needs bezelGroup from above, sets the bezel menu text and recalculates the
		// model.
		loadBezel();
		// The memory maps must be open before loadSettings, which reads the darkness flag to set
		// the brightness.
		openMemoryMaps();
		loadSettings();
		// Placement is read after the settings. It also sets lockwin and the zoom, replacing the
		// field's initial lock value.
		getWindowLocationSize();
		
		if (Utility.InstrumentSettings.lockInstrument) {
			// A locked instrument has no right-click menu, so the lock cannot be undone from the
			// instrument itself.
			IndicatorWidget1.ContextMenuStrip = null;
		}
		// The refresh timer starts before the first read; with every count still 0, its ticks
		// change nothing until targets arrive.
		tmrRefreshInstrument.Enabled = true;
		
		// A Windows Forms timer rejects intervals below 1 with ArgumentOutOfRangeException, so the
		// configured interval must be at least 1 ms.
		tmrReadValues.Interval = Utility.InstrumentSettings.valueReadInterval;
		tmrReadValues.Enabled = true;
		
		// The first battery tick comes 60 s from now; loadSettings has already refreshed the
		// battery display once.
		tmrBattery.Enabled = true;
		// The splash timer stays off; the start-up splash comes from setPower when powering on.
		tmrStartupSplash.Enabled = false;
		
		// Start up powered on or off as configured.
		if (powerOnAtStart) {
			// Powering on shows the splash, which blocks this handler for 5 s before the form
			// finishes loading.
			setPower(StringResources.ar(461505464));
			return;
		}
		setPower(StringResources.ar(461505463));
	}
	
	/// <summary>
	/// This turns movement of the on-screen knob slider into one step action. Each event is one
	/// step whatever the size of the jump, except across the wrap point.
	/// </summary>
	private void knobSlider_ValueChanged(object sender, EventArgs e)
	{
		double value = knobSlider.Value;
		string direction = StringResources.ar(461505421);
		// The wrap tests must come before the plain greater/less tests. With knobSteps 18, a step
		// from 18 to 0 is a forward turn past the end. The plain comparison would read it as a
		// large backward move.
		if (value == knobSteps && lastKnobValue == 0d) {
			// With knobSteps 18, a move from 0 to 18 is a turn back past the wrap point and is
			// treated like a decrease.
			direction = StringResources.ar(461505434);
		}
		else if (value == 0d && lastKnobValue == knobSteps) {
			// A move from 18 to 0 is a turn forward past the wrap point and is treated like an
			// increase.
			direction = StringResources.ar(461505431);
		}
		else if (lastKnobValue > value) {
			direction = StringResources.ar(461505434);
		}
		else if (lastKnobValue < value) {
			direction = StringResources.ar(461505431);
		}
		// The new value becomes the baseline before dispatch, so the next ValueChanged is compared
		// against this position.
		lastKnobValue = value;
		if (direction == StringResources.ar(461505431)) {
			// An increase and a decrease map to two action strings that also appear in the first
			// seat's button list in tmrReadValues_Tick, so on-screen turns and shared-memory
			// buttons share one path through knobAction.
			knobAction(StringResources.ar(461505507));
			return;
		}
		if (direction == StringResources.ar(461505434)) {
			knobAction(StringResources.ar(461505532));
		}
	}
	
	/// <summary>
	/// Shows one of the two flight-director bar groups for the given mode, or hides both. It is
	/// called from InstrumentForm_Load and from the read tick whenever an autopilot bar is visible.
	/// </summary>
	private void setFlightDirector(bool visible, string mode)
	{
		// Any exception while changing the flight director is swallowed and the display is left as
		// it was. In that case flightDirectorOn may not be updated.
		try {
			if (visible && flightDirectorEnabled) {
				// One mode value sets fdModeSlider to 1 and every other mode sets 0.
				// InstrumentForm_Load passes that same value when it hides the bars.
				if (mode == StringResources.ar(461505441)) {
					fdModeSlider.Value = 1d;
				}
				else {
					fdModeSlider.Value = 0d;
				}
				// fdStyle holds one of two values from loadSettings; one selects fdGroupB and any
				// other value selects fdGroupA.
				if (fdStyle == StringResources.ar(461510693)) {
					fdGroupB.Visible = true;
					fdGroupA.Visible = false;
				}
				else {
					fdGroupA.Visible = true;
					fdGroupB.Visible = false;
				}
			}
			else {
				fdGroupA.Visible = false;
				fdGroupB.Visible = false;
			}
			// Records the requested state even when flightDirectorEnabled kept both groups hidden.
			flightDirectorOn = visible;
		}
		catch {
		}
	}
	
	/// <summary>
	/// Each map is opened or created and then initialized, before any timer that reads them is
	/// enabled. ButtonData is included so the read tick can poll button events.
	/// </summary>
	private void openMemoryMaps()
	{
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
	
	/// <summary>
	/// The scale maximum and knobSteps must stay equal. The wrap detection in
	/// knobSlider_ValueChanged compares against knobSteps, while the slider can only reach the
	/// scale maximum.
	/// </summary>
	private void setKnobSteps(int steps)
	{
		// For example, setKnobSteps(6) gives a 0..6 knob while a menu is open and setKnobSteps(18)
		// a 0..18 knob otherwise.
		knobSteps = steps;
		knobScale.Maximum = steps;
	}
	
	/// <summary>
	/// This rereads every setting from the ini file, using defaults for missing keys, and lays out
	/// the speed tape. It is called again after the settings dialog closes.
	/// </summary>
	private void loadSettings()
	{
		// Every load, including a reload after the settings dialog, puts the knob back to
		// normalSteps.
		setKnobSteps(normalSteps);
		// Each setting below reads its key once to test for null and again to use it. An absent
		// key gives the default in the else branch; a present but malformed value makes the
		// Convert or Parse call throw out of this method.
		if (Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461510962), StringResources.ar(461510916)) != null) {
			position = Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461510962), StringResources.ar(461510916));
		}
		else {
			position = StringResources.ar(461511995);
		}
		if (Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461510962), StringResources.ar(461510929)) != null) {
			avionicsPowerEnabled = Convert.ToBoolean(Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461510962), StringResources.ar(461510929)));
		}
		else {
			avionicsPowerEnabled = true;
		}
		if (Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461510962), StringResources.ar(461511014)) != null) {
			batteryPowerEnabled = Convert.ToBoolean(Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461510962), StringResources.ar(461511014)));
		}
		else {
			batteryPowerEnabled = false;
		}
		if (Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461510962), StringResources.ar(461511028)) != null) {
			powerOnAtStart = Convert.ToBoolean(Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461510962), StringResources.ar(461511028)));
		}
		else {
			powerOnAtStart = false;
		}
		if (Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461510962), StringResources.ar(461511002)) != null) {
			page = Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461510962), StringResources.ar(461511002));
		}
		else {
			page = StringResources.ar(461510948);
		}
		if (Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461510962), StringResources.ar(461511080)) != null) {
			batteryDisplayMode = Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461510962), StringResources.ar(461511080));
		}
		else {
			batteryDisplayMode = StringResources.ar(461511049);
		}
		// One display mode shows the battery sliders from the start; any other value hides them
		// until isPowered or tmrBattery_Tick decides.
		if (batteryDisplayMode == StringResources.ar(461511102)) {
			pfdBatterySlider.Value = 1d;
			hsiBatterySlider.Value = 1d;
		}
		else {
			pfdBatterySlider.Value = 0d;
			hsiBatterySlider.Value = 0d;
		}
		if (Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461510962), StringResources.ar(461507573)) != null) {
			// The charge saved on close is restored here; with no saved charge the battery starts
			// full at batteryCapacity.
			batteryRemaining = Convert.ToInt32(Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461510962), StringResources.ar(461507573)));
		}
		else {
			batteryRemaining = batteryCapacity;
		}
		// All three level sliders show the same percentage, for example 50 for 9000 of 18000.
		batteryLevelSlider1.Value = batteryPercent(batteryRemaining);
		batteryLevelSlider2.Value = batteryPercent(batteryRemaining);
		batteryLevelSlider3.Value = batteryPercent(batteryRemaining);
		// This refreshes the battery display straight away instead of waiting for the first 60 s
		// tick.
		tmrBattery_Tick(this, null);
		// A page saved on close overrides the page read from the settings above.
		if (Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461510962), StringResources.ar(461511065)) != null) {
			page = Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461510962), StringResources.ar(461511065));
		}
		// When called from InstrumentForm_Load, setPower runs later and hides or restores the
		// pages for the power state. After the settings dialog, a page shown while unpowered is
		// hidden again by the next read tick's power check.
		setPage(page);
		
		if (Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511160)) != null) {
			// The default here is false, unlike the field initializer, so an absent key turns the
			// flight director off.
			flightDirectorEnabled = bool.Parse(Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511160)));
		}
		else {
			flightDirectorEnabled = false;
		}
		if (Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511116)) != null) {
			showDataBoxes = bool.Parse(Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511116)));
		}
		else {
			showDataBoxes = false;
		}
		// The data boxes and the ground speed group are always shown in opposite states.
		dataBoxGroup.Visible = showDataBoxes;
		groundSpeedGroup.Visible = !showDataBoxes;
		if (Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511122)) != null) {
			// Only an exact match selects the first style with slider 0; any other stored text
			// selects the second with slider 1.
			if (Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511122)) == StringResources.ar(461510706)) {
				fdStyle = StringResources.ar(461510706);
				fdStyleSlider.Value = 0d;
			}
			else {
				fdStyle = StringResources.ar(461510693);
				fdStyleSlider.Value = 1d;
			}
		}
		else {
			fdStyle = StringResources.ar(461510706);
			fdStyleSlider.Value = 0d;
		}
		if (Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461510659)) != null) {
			attitudeSource = Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461510659));
		}
		else {
			attitudeSource = StringResources.ar(461510686);
		}
		
		// Looked up on each load instead of being held in a field.
		PerpetuumSoft.Instrumentation.Model.Label temperatureUnitLabel = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461505485)) as PerpetuumSoft.Instrumentation.Model.Label;
		if (Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461510774)) != null) {
			temperatureUnit = Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461510774));
		}
		else {
			temperatureUnit = StringResources.ar(461510726);
		}
		// Only the two recognised units change the label. Any other stored unit leaves the label
		// as it was, and the read tick then sets no temperature.
		if (temperatureUnit == StringResources.ar(461510726)) {
			temperatureUnitLabel.Text = StringResources.ar(461505489);
		}
		else if (temperatureUnit == StringResources.ar(461510739)) {
			temperatureUnitLabel.Text = StringResources.ar(461505065);
		}
		
		PerpetuumSoft.Instrumentation.Model.Label speedUnitLabel1 = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461505057)) as PerpetuumSoft.Instrumentation.Model.Label;
		PerpetuumSoft.Instrumentation.Model.Label speedUnitLabel2 = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461505035)) as PerpetuumSoft.Instrumentation.Model.Label;
		PerpetuumSoft.Instrumentation.Model.Label speedUnitLabel3 = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461505052)) as PerpetuumSoft.Instrumentation.Model.Label;
		PerpetuumSoft.Instrumentation.Model.Label speedUnitLabel4 = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461505125)) as PerpetuumSoft.Instrumentation.Model.Label;
		PerpetuumSoft.Instrumentation.Model.Label speedUnitLabel5 = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461505102)) as PerpetuumSoft.Instrumentation.Model.Label;
		if (Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461510824)) != null) {
			speedUnit = Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461510824));
		}
		else {
			speedUnit = StringResources.ar(461510847);
		}
		// All five speed unit labels get the same text; an unrecognised unit leaves them
		// unchanged.
		if (speedUnit == StringResources.ar(461510847)) {
			speedUnitLabel1.Text = StringResources.ar(461505111);
			speedUnitLabel2.Text = StringResources.ar(461505111);
			speedUnitLabel3.Text = StringResources.ar(461505111);
			speedUnitLabel4.Text = StringResources.ar(461505111);
			speedUnitLabel5.Text = StringResources.ar(461505111);
		}
		else if (speedUnit == StringResources.ar(461510795)) {
			speedUnitLabel1.Text = StringResources.ar(461505198);
			speedUnitLabel2.Text = StringResources.ar(461505198);
			speedUnitLabel3.Text = StringResources.ar(461505198);
			speedUnitLabel4.Text = StringResources.ar(461505198);
			speedUnitLabel5.Text = StringResources.ar(461505198);
		}
		
		// This slider is 0 only for an exact match of one stored value; any other stored value
		// gives 1, and an absent key gives 0.
		Slider unitSlider = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461505189)) as Slider;
		if (Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461510785)) != null) {
			if (Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461510785)) == StringResources.ar(461510801)) {
				unitSlider.Value = 0d;
			}
			else {
				unitSlider.Value = 1d;
			}
		}
		else {
			unitSlider.Value = 0d;
		}
		// pfdMistrim and hsiMistrim are read with one key name from two different sections.
		if (Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511280)) != null) {
			pfdMistrim = Convert.ToBoolean(Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511280)));
		}
		else {
			pfdMistrim = false;
		}
		
		Group speedBandGroup = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461505205)) as Group;
		// Looked up with the same element name as the barberPole field, whose size and centre are
		// set below and in positionBarberPole.
		PerpetuumSoft.Instrumentation.Model.Rectangle barberPoleRectangle = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461507656)) as PerpetuumSoft.Instrumentation.Model.Rectangle;
		if (Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511559)) != null) {
			// Only an exact match with one fixed string turns the bands on; other stored text
			// turns them off, while an absent key leaves them on.
			showSpeedBands = Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511559)) == StringResources.ar(461511568);
		}
		else {
			showSpeedBands = true;
		}
		if (Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511648)) != null) {
			// The same test as for the speed bands, but an absent key leaves the barber pole off.
			showBarberPole = Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511648)) == StringResources.ar(461511568);
		}
		else {
			showBarberPole = false;
		}
		if (Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461510885)) != null) {
			whiteArcStart = int.Parse(Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461510885)));
		}
		else {
			whiteArcStart = 41;
		}
		if (Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461510901)) != null) {
			whiteArcEnd = int.Parse(Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461510901)));
		}
		else {
			whiteArcEnd = 85;
		}
		if (Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461510855)) != null) {
			greenArcStart = int.Parse(Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461510855)));
		}
		else {
			greenArcStart = 47;
		}
		if (Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461510871)) != null) {
			greenArcEnd = int.Parse(Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461510871)));
		}
		else {
			greenArcEnd = 128;
		}
		if (Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511457)) != null) {
			yellowArcStart = int.Parse(Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511457)));
		}
		else {
			yellowArcStart = 128;
		}
		if (Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511472)) != null) {
			yellowArcEnd = int.Parse(Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511472)));
		}
		else {
			yellowArcEnd = 160;
		}
		if (Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511425)) != null) {
			redLineSpeed = int.Parse(Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511425)));
		}
		else {
			redLineSpeed = 160;
		}
		if (Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511443)) != null) {
			speedMarker1Value = int.Parse(Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511443)));
		}
		else {
			speedMarker1Value = 0;
		}
		if (Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511532)) != null) {
			speedMarker2Value = int.Parse(Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511532)));
		}
		else {
			speedMarker2Value = 0;
		}
		// All configured speeds are shifted down by 11 before layout, and the drawing code works
		// only in these shifted values. For example, the default white arc 41..85 becomes 30..74.
		// Markers left at their default of 0 become -11, which fails the > 0 test in
		// positionSpeedBands and keeps them hidden.
		whiteArcStart -= 11;
		whiteArcEnd -= 11;
		greenArcStart -= 11;
		greenArcEnd -= 11;
		yellowArcStart -= 11;
		yellowArcEnd -= 11;
		redLineSpeed -= 11;
		speedMarker1Value -= 11;
		speedMarker2Value -= 11;
		// Defaults to 200 when the key is absent.
		if (Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511549)) != null) {
			barberPoleSetting = int.Parse(Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511549)));
		}
		else {
			barberPoleSetting = 200;
		}
		if (Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511488)) != null) {
			speedSetting = int.Parse(Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511488)));
		}
		else {
			speedSetting = 190;
		}
		if (Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511595)) != null) {
			altitudeSetting1 = int.Parse(Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511595)));
		}
		else {
			altitudeSetting1 = 13200;
		}
		if (Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511613)) != null) {
			altitudeSetting2 = int.Parse(Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511613)));
		}
		else {
			altitudeSetting2 = 25000;
		}
		// This gives pixels per speed unit, so 100 speed units span the whole guide. For example,
		// a guide 400 units tall gives a scale of 4 and a half-height of 200.
		speedTapeScale = (speedTapeGuide.StartPoint.Y - speedTapeGuide.EndPoint.Y) / 100d;
		// Half the guide height is the tape's centre reference: a mark at the current airspeed
		// sits at speedTapeHalf plus 45.
		speedTapeHalf = (speedTapeGuide.StartPoint.Y - speedTapeGuide.EndPoint.Y) / 2d;
		// Band height is the speed span times the tape scale. With the defaults and scale 4, the
		// green band covers 128 - 47 = 81 units, which is 324 high.
		whiteArc.Size = new Vector(10d, (whiteArcEnd - whiteArcStart) * speedTapeScale);
		// Green and yellow bands are 20 wide; the white band is 10 wide and positionSpeedBands
		// places it at a different x.
		greenArc.Size = new Vector(20d, (greenArcEnd - greenArcStart) * speedTapeScale);
		yellowArc.Size = new Vector(20d, (yellowArcEnd - yellowArcStart) * speedTapeScale);
		// The red line and markers have a fixed 34 x 10 size that does not depend on the tape
		// scale.
		redLine.Size = new Vector(34d, 10d);
		speedMarker1.Size = new Vector(34d, 10d);
		speedMarker2.Size = new Vector(34d, 10d);
		// barberPoleSetting is not shifted by 11, unlike the band speeds above.
		barberPoleStart = barberPoleSetting;
		// The barber pole always runs from its start speed to 2000. The default start of 200 gives
		// 1800 * speedTapeScale.
		barberPole.Size = new Vector(10d, (2000 - barberPoleStart) * speedTapeScale);
		// Visibility is set before positioning, and only the shown items are positioned.
		speedBandGroup.Visible = showSpeedBands;
		barberPoleRectangle.Visible = showBarberPole;
		if (showBarberPole) {
			// Initial placement is for airspeed 0; after that the refresh tick repositions on
			// every airspeed step.
			positionBarberPole(0d);
		}
		if (showSpeedBands) {
			positionSpeedBands(0d);
		}
		
		// Looked up with the same element name as altitudeUnitLabel, the label the altitude alert
		// colours and flashes.
		PerpetuumSoft.Instrumentation.Model.Label altitudeLabel = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461508076)) as PerpetuumSoft.Instrumentation.Model.Label;
		if (Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511671)) != null) {
			altitudeUnit = Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511671));
		}
		else {
			altitudeUnit = StringResources.ar(461511616);
		}
		if (altitudeUnit == StringResources.ar(461511616)) {
			altitudeLabel.Text = StringResources.ar(461505176);
		}
		else {
			altitudeLabel.Text = StringResources.ar(461505175);
		}
		
		// The scale is symmetric around 0: a stored 2000 gives -2000..2000, and an absent key
		// gives -1500..1500.
		PerpetuumSoft.Instrumentation.Model.Scale vsScale = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461505263)) as PerpetuumSoft.Instrumentation.Model.Scale;
		if (Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511208)) != null) {
			string vsRange = Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511208));
			vsScale.Minimum = Convert.ToDouble(vsRange) * -1d;
			vsScale.Maximum = Convert.ToDouble(vsRange);
		}
		else {
			vsScale.Minimum = -1500d;
			vsScale.Maximum = 1500d;
		}
		if (Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511204)) != null) {
			apBarStyle = Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511204));
		}
		else {
			apBarStyle = StringResources.ar(461512109);
		}
		// Three outcomes: one style shows apBarGroup, a second shows apBarGroupAlt, and anything
		// else hides both.
		if (apBarStyle == StringResources.ar(461512109)) {
			apBarGroup.Visible = true;
			apBarGroupAlt.Visible = false;
		}
		else if (apBarStyle == StringResources.ar(461510045)) {
			apBarGroupAlt.Visible = true;
			apBarGroup.Visible = false;
		}
		else {
			apBarGroupAlt.Visible = false;
			apBarGroup.Visible = false;
		}
		// An absent key defaults to heading mode.
		if (Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511220)) != null) {
			headingMode = Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511220));
		}
		else {
			headingMode = StringResources.ar(461511174);
		}
		if (Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511276)) != null) {
			altitudeAlerting = Convert.ToBoolean(Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511276)));
		}
		else {
			altitudeAlerting = false;
		}
		
		Group bearing1Group = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461505273)) as Group;
		if (Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461511237), StringResources.ar(461511333)) != null) {
			bearing1Source = Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461511237), StringResources.ar(461511333));
		}
		else {
			bearing1Source = StringResources.ar(461512121);
		}
		// The label text doubles as the source selector: the read tick compares
		// bearing1Label.Text, not bearing1Source, to choose the data.
		bearing1Label.Text = bearing1Source;
		// The group hides when the source is the default value, and the read tick then skips this
		// pointer.
		bearing1Group.Visible = !(bearing1Source == StringResources.ar(461512121));
		Group bearing2Group = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461505229)) as Group;
		if (Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461511237), StringResources.ar(461511350)) != null) {
			bearing2Source = Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461511237), StringResources.ar(461511350));
		}
		else {
			bearing2Source = StringResources.ar(461512121);
		}
		bearing2Label.Text = bearing2Source;
		bearing2Group.Visible = !(bearing2Source == StringResources.ar(461512121));
		// A stored value is parsed with Convert.ToBoolean; an absent key shows the wind.
		if (Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461511237), StringResources.ar(461511339)) != null) {
			if (Convert.ToBoolean(Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461511237), StringResources.ar(461511339)))) {
				windEnabledSlider.Value = 1d;
			}
			else {
				windEnabledSlider.Value = 0d;
			}
		}
		else {
			windEnabledSlider.Value = 1d;
		}
		if (Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461511237), StringResources.ar(461511280)) != null) {
			hsiMistrim = Convert.ToBoolean(Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461511237), StringResources.ar(461511280)));
		}
		else {
			hsiMistrim = false;
		}
		
		// Mode 0 is manual and 1 is automatic, as tested in applyBrightness and knobAction.
		if (Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461505233), StringResources.ar(461505825)) != null) {
			brightnessModeSlider.Value = Convert.ToDouble(Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461505233), StringResources.ar(461505825)));
		}
		else {
			brightnessModeSlider.Value = 0d;
		}
		if (Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461505233), StringResources.ar(461505854)) != null) {
			brightnessSlider.Value = Convert.ToDouble(Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461505233), StringResources.ar(461505854)));
		}
		else {
			// Brightness 100 gives an overlay alpha of 0, so an absent key means no dimming.
			brightnessSlider.Value = 100d;
		}
		// Brightness is applied once here so the stored manual level shows before the first read.
		applyBrightness(brightnessModeSlider.Value > 0d, MemoryMap.EnviroData.data.IsDark > 0d);
		
		// These step keys have no else branch: an absent key keeps the value from the initializer
		// or from the previous load.
		if (Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461511303), StringResources.ar(461511315)) != null) {
			headingStepSmall = Convert.ToDouble(Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461511303), StringResources.ar(461511315)));
		}
		if (Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461511303), StringResources.ar(461511405)) != null) {
			headingStepMedium = Convert.ToDouble(Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461511303), StringResources.ar(461511405)));
		}
		if (Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461511303), StringResources.ar(461511421)) != null) {
			headingStepLarge = Convert.ToDouble(Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461511303), StringResources.ar(461511421)));
		}
		if (Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461511303), StringResources.ar(461511375)) != null) {
			altitudeStepSmall = Convert.ToDouble(Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461511303), StringResources.ar(461511375)));
		}
		if (Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461511303), StringResources.ar(461511385)) != null) {
			altitudeStepMedium = Convert.ToDouble(Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461511303), StringResources.ar(461511385)));
		}
		if (Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461511303), StringResources.ar(461511977)) != null) {
			altitudeStepLarge = Convert.ToDouble(Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461511303), StringResources.ar(461511977)));
		}
		// The model is recalculated so that size, visibility and label changes made above show at
		// once.
		IndicatorWidget1.Instrument.Recalculate();
	}
	
	/// <summary>
	/// Starts a window drag, a knob press or the knob enlargement. It is attached to both the
	/// widget and the form in InitializeComponent.
	/// </summary>
	private void IndicatorWidget1_MouseDown(object sender, MouseEventArgs e)
	{
		// When the form raises this handler, form coordinates go to GetElementAt too, which works
		// because the widget sits at 0,0 with the form's size.
		PerpetuumSoft.Instrumentation.Model.Element element = IndicatorWidget1.GetElementAt(e.X, e.Y);
		// A press outside the three knob elements drags the window with the left button, unless
		// the window is locked.
		if (element.Name != StringResources.ar(461505802) && element.Name != StringResources.ar(461505816) && element.Name != StringResources.ar(461505903)) {
			// Only the left button drags; other buttons do nothing here, and a right click opens
			// the context menu when one is attached.
			if (e.Button == MouseButtons.Left) {
				if (lockwin) {
					Cursor.Current = Cursors.No;
					return;
				}
				Cursor.Current = Cursors.Hand;
				// The widget holds the mouse capture from the button press. That capture must be
				// released first, or the caption-drag message sent next has no effect.
				ReleaseCapture();
				// This sends the standard Win32 message for a non-client left-button press (161)
				// with the hit-test code for the caption (2). Windows then drags the borderless
				// form as if its title bar were held. Any other pair of values would not start the
				// move.
				SendMessage(this.Handle, 161, 2, 0);
				return;
			}
		}
		else {
			if (element.Name == StringResources.ar(461505802)) {
				// The first knob element starts a press of the power and brightness knob;
				// knobAction either arms the hold timer or powers on.
				knobAction(StringResources.ar(461505912));
				return;
			}
			if (element.Name == StringResources.ar(461505903)) {
				// The third element starts a press of the other knob, which knobAction uses for
				// the page menus.
				knobAction(StringResources.ar(461505908));
				return;
			}
			// The knob grows only from its resting radius of 125. For example, it grows to 162.5
			// and is divided back on release.
			if (element.Name == StringResources.ar(461505816) && knobJoint.Radius == 125d) {
				knobJoint.Radius = knobJoint.Radius * 1.3;
			}
		}
	}
	
	private void InstrumentForm_Deactivate(object sender, EventArgs e)
	{
		// A window drag started in MouseDown is not saved there; losing activation saves the new
		// position.
		setWindowLocationSize();
	}
	
	private void ModelConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
	{
		// The dialog opens on the page now shown, is modal, and is disposed before the settings it
		// saved are reloaded.
		InstrumentSettingsForm settingsForm = new InstrumentSettingsForm();
		settingsForm.SetStartPage(page);
		settingsForm.ShowDialog();
		settingsForm.Dispose();
		// The dialog saves to the ini file, so the settings are reloaded after it closes.
		loadSettings();
	}
	
	private void LockInstrumentToolStripMenuItem_Click(object sender, EventArgs e)
	{
		// CheckOnClick has already flipped Checked when this runs, so the new state is the one
		// saved.
		Utility.IniFiles.WriteInstrumentIni(StringResources.ar(461506750), StringResources.ar(461506705), LockInstrumentToolStripMenuItem.Checked.ToString());
		// lockwin follows the menu, so wheel, keys and drag honour the new state at once.
		lockwin = LockInstrumentToolStripMenuItem.Checked;
	}
	
	/// <summary>
	/// Lowers all four selecting flags, so the next read tick again takes barometer, heading bug,
	/// course and selected altitude from shared memory.
	/// </summary>
	private void clearSelectionFlags()
	{
		if (selectingAltitude) {
			selectingAltitude = false;
		}
		if (selectingHeading) {
			selectingHeading = false;
		}
		if (selectingCourse) {
			selectingCourse = false;
		}
		if (selectingBaro) {
			selectingBaro = false;
		}
	}
	
	private void IndicatorWidget1_MouseUp(object sender, MouseEventArgs e)
	{
		// Restores the cursor set during MouseDown.
		this.Cursor = Cursors.Default;
		// This undoes the 1.3x press enlargement. The 125 test in MouseDown stops the enlargement
		// from compounding.
		if (knobJoint.Radius != 125d) {
			knobJoint.Radius = knobJoint.Radius / 1.3;
		}
		// Selection flags last only while the button is held. On release, the next read takes the
		// simulator values again.
		clearSelectionFlags();
		// A release of the power knob acts only while its hold timer is still running; once the 5
		// s hold has switched the instrument off, the timer is already disabled.
		if (pressedKnob == StringResources.ar(461505912)) {
			if (tmrKnobHold.Enabled) {
				tmrKnobHold.Enabled = false;
				knobHoldTicks = 0;
				// A release before the hold timer fires is a short press. With the brightness menu
				// open it toggles automatic mode; otherwise it opens the menu.
				if (brightnessMenuOpen) {
					// Mode 1 becomes 0, manual, keeping the current level; mode 0 becomes 1,
					// automatic, and the manual level is reset to 100.
					if (brightnessModeSlider.Value == 1d) {
						brightnessModeSlider.Value = 0d;
					}
					else {
						brightnessModeSlider.Value = 1d;
						brightnessSlider.Value = 100d;
					}
					applyBrightness(brightnessModeSlider.Value > 0d, MemoryMap.EnviroData.data.IsDark > 0d);
				}
				else {
					brightnessMenu(StringResources.ar(461505860));
				}
			}
		}
		else if (pressedKnob == StringResources.ar(461505873) && tmrKnobHold.Enabled) {
			tmrKnobHold.Enabled = false;
			knobHoldTicks = 0;
			// With no sub-menu, the short press opens the HSI menu at entry 1 with six knob steps,
			// showing the current course and heading bug.
			if (activeMenu == string.Empty) {
				setKnobSteps(menuSteps);
				hsiMenuOpen = true;
				hsiMenuCourseLabel.Text = courseSlider.Value.ToString(StringResources.ar(461505966));
				hsiMenuHeadingLabel.Text = hsiHeadingBugSlider.Value.ToString(StringResources.ar(461505966));
				hsiMenuSlider.Value = 1d;
				hsiMenuGroup.Visible = true;
			}
			else if (activeMenu == StringResources.ar(461505956) || activeMenu == StringResources.ar(461505970)) {
				// From a heading or track sub-menu, the short press closes it together with the
				// PFD menu state and restores normalSteps.
				altitudeMenuGroup.Visible = false;
				headingMenuGroup.Visible = false;
				trackMenuGroup.Visible = false;
				courseMenuGroup.Visible = false;
				pfdMenuGroup.Visible = false;
				pfdMenuOpen = false;
				activeMenu = string.Empty;
				pfdMenuSlider.Value = 1d;
				setKnobSteps(normalSteps);
			}
		}
		// pressedKnob is cleared on every release, whichever knob was pressed.
		pressedKnob = string.Empty;
	}
	
	/// <summary>
	/// Opens or closes the brightness menu; the close action also saves the mode and level to the
	/// ini file.
	/// </summary>
	private void brightnessMenu(string action)
	{
		if (action == StringResources.ar(461505860)) {
			// Opening puts the menu cursor on entry 2.
			brightnessMenuSlider.Value = 2d;
			brightnessMenuGroup.Visible = true;
			brightnessMenuOpen = true;
			return;
		}
		if (action == StringResources.ar(461505928)) {
			brightnessMenuGroup.Visible = false;
			brightnessMenuOpen = false;
			Utility.IniFiles.WriteInstrumentIni(StringResources.ar(461505233), StringResources.ar(461505825), brightnessModeSlider.Value.ToString());
			Utility.IniFiles.WriteInstrumentIni(StringResources.ar(461505233), StringResources.ar(461505854), brightnessSlider.Value.ToString());
			applyBrightness(brightnessModeSlider.Value > 0d, MemoryMap.EnviroData.data.IsDark > 0d);
		}
	}
	
	/// <summary>
	/// This shades the instrument with a black overlay whose opacity follows the manual brightness
	/// or the automatic dark state.
	/// </summary>
	private void applyBrightness(bool automatic, bool dark)
	{
		if (!automatic) {
			// The dimmer alpha scales from 0 at brightness 100 to 200 at brightness 0. For
			// example, brightness 25 gives 150.
			int alpha = (int)(200d * ((100d - brightnessSlider.Value) / 100d));
			dimmerRectangle.Fill = new SolidFill(Color.FromArgb(alpha, 0, 0, 0));
		}
		else if (brightnessModeSlider.Value == 1d && Utility.InstrumentSettings.enableNightMode) {
			if (dark) {
				// Darkness gives a fixed alpha of 100 out of 255, whatever the manual level.
				dimmerRectangle.Fill = new SolidFill(Color.FromArgb(100, 0, 0, 0));
			}
			else {
				dimmerRectangle.Fill = new SolidFill(Color.FromArgb(0, 0, 0, 0));
			}
		}
		// Recalculate makes the new fill show at once.
		IndicatorWidget1.Instrument.Recalculate();
	}
	
	private void IndicatorWidget1_KeyDown(object sender, KeyEventArgs e)
	{
		// A locked instrument ignores every key.
		if (lockwin) {
			return;
		}
		double step = 0d;
		// Add and Subtract are the numeric keypad plus and minus; the step equals one wheel notch.
		if (e.KeyCode == Keys.Add) {
			step = 0.0075;
		}
		else if (e.KeyCode == Keys.Subtract) {
			step = -0.0075;
		}
		// Keys other than Add and Subtract leave step at 0, but the form is still rescaled and the
		// position is still saved.
		zoomScale += step;
		scaleZoom(zoomScale);
		setWindowLocationSize();
	}
	
	/// <summary>
	/// This places the speed bands, red line and markers on the tape relative to the given
	/// airspeed. Each call rebuilds every centre, so it must be repeated as the airspeed changes.
	/// </summary>
	private void positionSpeedBands(double airspeed)
	{
		double offset = 0d;
		// The centre is the band midpoint measured from the current airspeed. The integer division
		// truncates, so 30..74 has its midpoint at 52. At airspeed 40 the offset is 12 and the
		// centre sits at speedTapeHalf + 45 - 12 * speedTapeScale. A rising airspeed moves the
		// bands down the tape.
		offset = whiteArcStart + (whiteArcEnd - whiteArcStart) / 2 - airspeed;
		// The white band sits at x 211 and the others at x 206. The constant 45 is added to every
		// centre here and in positionBarberPole, so all marks share one reference.
		whiteArc.Center = new Vector(211d, speedTapeHalf + 45d - offset * speedTapeScale);
		offset = greenArcStart + (greenArcEnd - greenArcStart) / 2 - airspeed;
		greenArc.Center = new Vector(206d, speedTapeHalf + 45d - offset * speedTapeScale);
		offset = yellowArcStart + (yellowArcEnd - yellowArcStart) / 2 - airspeed;
		yellowArc.Center = new Vector(206d, speedTapeHalf + 45d - offset * speedTapeScale);
		// The red line is centred on its own speed, not on a band midpoint; with the default
		// shifted value 149 and airspeed 100, the offset is 49.
		offset = redLineSpeed - airspeed;
		redLine.Center = new Vector(206d, speedTapeHalf + 45d - offset * speedTapeScale);
		// A marker is drawn only when its shifted value is above zero. This is how an unset marker
		// stays hidden.
		if (speedMarker1Value > 0) {
			offset = speedMarker1Value - airspeed;
			speedMarker1.Center = new Vector(206d, speedTapeHalf + 45d - offset * speedTapeScale);
			speedMarker1.Visible = true;
		}
		else {
			speedMarker1.Visible = false;
		}
		if (speedMarker2Value > 0) {
			offset = speedMarker2Value - airspeed;
			speedMarker2.Center = new Vector(206d, speedTapeHalf + 45d - offset * speedTapeScale);
			speedMarker2.Visible = true;
			return;
		}
		speedMarker2.Visible = false;
	}
	
	/// <summary>
	/// This places the barber pole so it spans from barberPoleStart up to 2000 relative to the
	/// given airspeed.
	/// </summary>
	private void positionBarberPole(double airspeed)
	{
		double offset = 0d;
		// The width here is 15, while loadSettings sizes the pole at 10. Any call to this method
		// leaves it at 15.
		barberPole.Size = new Vector(15d, (2000 - barberPoleStart) * speedTapeScale);
		// With the default start 200, the pole's midpoint is 200 + 900 = 1100, so at airspeed 150
		// the offset is 950.
		offset = barberPoleStart + (2000 - barberPoleStart) / 2 - airspeed;
		barberPole.Center = new Vector(211d, speedTapeHalf + 45d - offset * speedTapeScale);
	}
	
	/// <summary>
	/// Each 50 ms tick moves every animated value one step toward the target that tmrReadValues
	/// last set. For example, with stepping 10 and a difference of 100, the value moves 10 per tick
	/// and arrives after 500 ms. A value stops once its count reaches 0.
	/// </summary>
	private void tmrRefreshInstrument_Tick(object sender, EventArgs e)
	{
		if (altitudeCount > 0) {
			// Each altitude step rechecks the alert against the newly stepped altitude, so a stage
			// fires on the tick the display crosses its threshold.
			altitudeSlider.Value = altitudeSlider.Value + altitudeStep;
			if (altitudeAlerting) {
				checkAltitudeAlert(selectedAltitudeSlider.Value, altitudeSlider.Value);
			}
			altitudeCount--;
		}
		if (airspeedCount > 0) {
			airspeedSlider.Value = airspeedSlider.Value + airspeedStep;
			// The tape marks are repositioned on every airspeed step so they move with the tape.
			if (showBarberPole) {
				positionBarberPole(airspeedSlider.Value);
			}
			if (showSpeedBands) {
				positionSpeedBands(airspeedSlider.Value);
			}
			airspeedCount--;
		}
		if (pitchCount > 0) {
			pitchSlider.Value = pitchSlider.Value + pitchStep;
			pitchCount--;
		}
		if (rollCount > 0) {
			rollSlider.Value = rollSlider.Value + rollStep;
			rollCount--;
		}
		double heading;
		if (headingCount > 0) {
			// Only the slider of the shown page is stepped; the other page's heading slider keeps
			// its old value.
			if (page == StringResources.ar(461510948)) {
				// The PFD heading slider holds the negated heading. The value is flipped, stepped
				// and wrapped, then flipped back.
				heading = pfdHeadingSlider.Value * -1d;
				heading += headingStep;
				// This keeps the heading inside 0..360. A result of exactly 0 is stored as 360
				// because of the <= test.
				if (heading >= 360d) {
					// For example, 358 plus a step of 5 gives 363, stored as -3, which reads back
					// as heading 3.
					pfdHeadingSlider.Value = (heading - 360d) * -1d;
				}
				else if (heading <= 0d) {
					// For example, 2 minus a step of 4 gives -2, stored as -358, which reads back
					// as 358.
					pfdHeadingSlider.Value = (360d + heading) * -1d;
				}
				else {
					pfdHeadingSlider.Value = heading * -1d;
				}
			}
			else if (page == StringResources.ar(461509772)) {
				// The HSI compass slider also holds the negated heading, with the same wrap.
				heading = hsiCompassSlider.Value * -1d;
				heading += headingStep;
				if (heading >= 360d) {
					hsiCompassSlider.Value = (heading - 360d) * -1d;
				}
				else if (heading <= 0d) {
					hsiCompassSlider.Value = (360d + heading) * -1d;
				}
				else {
					hsiCompassSlider.Value = heading * -1d;
				}
			}
			// The count drops even when the page matched neither name, so the animation simply
			// runs out.
			headingCount--;
		}
		if (slipCount > 0) {
			slipSlider.Value = slipSlider.Value + slipStep;
			slipCount--;
		}
		if (turnRateCount > 0) {
			turnRateSlider.Value = turnRateSlider.Value + turnRateStep;
			turnRateCount--;
		}
		if (fdPitchCount > 0) {
			fdPitchSlider.Value = fdPitchSlider.Value + fdPitchStep;
			// The mirror sliders always hold the negation of the flight director value.
			fdPitchMirrorSlider.Value = fdPitchSlider.Value * -1d;
			fdPitchCount--;
		}
		if (fdRollCount > 0) {
			fdRollSlider.Value = fdRollSlider.Value + fdRollStep;
			fdRollMirrorSlider.Value = fdRollSlider.Value * -1d;
			fdRollCount--;
		}
		if (vdefCount > 0) {
			// Deviation steps go to the slider of the shown page only.
			if (page == StringResources.ar(461510948)) {
				pfdVdefSlider.Value = pfdVdefSlider.Value + vdefStep;
			}
			else if (page == StringResources.ar(461509772)) {
				hsiVdefSlider.Value = hsiVdefSlider.Value + vdefStep;
			}
			vdefCount--;
		}
		if (cdiCount > 0) {
			if (page == StringResources.ar(461510948)) {
				pfdCdiSlider.Value = pfdCdiSlider.Value + cdiStep;
			}
			else if (page == StringResources.ar(461509772)) {
				hsiCdiSlider.Value = hsiCdiSlider.Value + cdiStep;
			}
			cdiCount--;
		}
		if (verticalSpeedCount > 0) {
			verticalSpeedSlider.Value = verticalSpeedSlider.Value + verticalSpeedStep;
			verticalSpeedCount--;
		}
		if (bearing1Count > 0) {
			bearing1Slider.Value = bearing1Slider.Value + bearing1Step;
			bearing1Count--;
		}
		if (bearing2Count > 0) {
			bearing2Slider.Value = bearing2Slider.Value + bearing2Step;
			bearing2Count--;
		}
		if (courseCount > 0) {
			// Unlike heading, the course slider holds the course unnegated and wraps within
			// 0..360.
			heading = courseSlider.Value;
			heading += courseStep;
			if (heading >= 360d) {
				// For example, 358 plus a step of 5 gives 363, stored as 3.
				courseSlider.Value = heading - 360d;
			}
			else if (heading <= 0d) {
				courseSlider.Value = 360d + heading;
			}
			else {
				courseSlider.Value = heading;
			}
			courseCount--;
		}
	}
	
	private void ResetSizeToolStripMenuItem_Click(object sender, EventArgs e)
	{
		// Resetting the size does not save the new zoom until the next move, zoom or deactivate.
		zoomScale = 1d;
		scaleZoom(zoomScale);
	}
	
	private void CloseToolStripMenuItem_Click(object sender, EventArgs e)
	{
		// Close raises FormClosing, which saves the battery charge and the page.
		Close();
	}
	
	private void LockInstrumentToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
	{
		// Reset Size is disabled while locked. This also runs when getWindowLocationSize sets
		// Checked from code.
		ResetSizeToolStripMenuItem.Enabled = !LockInstrumentToolStripMenuItem.Checked;
	}
	
	/// <summary>
	/// This handles every knob event from the mouse, the on-screen knob and shared-memory buttons.
	/// Step size comes from the small, medium or large token in the action. The target depends on
	/// the page and on which menu is open: barometer, heading or track bug, course, selected
	/// altitude, menu cursor or brightness. Every value change is also sent to the simulator.
	/// </summary>
	private void knobAction(string action)
	{
		// Both increments start at 1 and are replaced by the configured small, medium or large
		// steps.
		double headingIncrement = 1d;
		double altitudeIncrement = 1d;
		// If no size token matches, both increments stay at 1.
		if (action.Contains(StringResources.ar(461505925)) || action.Contains(StringResources.ar(461505948))) {
			headingIncrement = headingStepSmall;
			altitudeIncrement = altitudeStepSmall;
		}
		else if (action.Contains(StringResources.ar(461506027)) || action.Contains(StringResources.ar(461506018))) {
			headingIncrement = headingStepMedium;
			altitudeIncrement = altitudeStepMedium;
		}
		else if (action.Contains(StringResources.ar(461506041)) || action.Contains(StringResources.ar(461506032))) {
			headingIncrement = headingStepLarge;
			altitudeIncrement = altitudeStepLarge;
		}
		
		// Any knob action during the shutdown countdown cancels it and does nothing else. The
		// cancel flag stops the countdown from restarting until main power returns.
		if (tmrShutdown.Enabled) {
			shutdownCancelled = true;
			tmrShutdown.Enabled = false;
			shutdownTicks = 0;
			shutdownSlider.Value = 45d;
			shutdownGroup.Visible = false;
			return;
		}
		
		// The length checks guard the Substring calls against short action strings.
		if (action.Length >= 5 && action.Substring(0, 5) == StringResources.ar(461505912) && !action.Contains(StringResources.ar(461505999))) {
			// With a menu open, a press of this knob does nothing. When the instrument is off it
			// powers it on at once. When it is on, the hold timer starts so MouseUp or the release
			// action can tell a short press from a long one.
			if (!pfdMenuOpen && !hsiMenuOpen) {
				if (instrumentOn) {
					// While on, a press only arms the hold timer: tmrKnobHold powers off after 5
					// s, and an earlier release opens or adjusts the brightness menu.
					tmrKnobHold.Enabled = true;
					pressedKnob = StringResources.ar(461505912);
					return;
				}
				// From off, a press powers on at once, which also shows the blocking splash.
				setPower(StringResources.ar(461505464));
				return;
			}
		}
		else if (action.Length >= 5 && action.Substring(0, 5) == StringResources.ar(461505912) && action.Contains(StringResources.ar(461505999))) {
			// If the release arrives before the hold completes, it counts as a short press. With
			// the brightness menu open it toggles automatic mode; a switch to manual starts at
			// full brightness, 100. Otherwise it opens the brightness menu.
			if (tmrKnobHold.Enabled) {
				// This release branch serves shared-memory buttons and mirrors the power-knob part
				// of IndicatorWidget1_MouseUp: mode 1 becomes 0, and mode 0 becomes 1 with the
				// level reset to 100.
				tmrKnobHold.Enabled = false;
				knobHoldTicks = 0;
				if (brightnessMenuOpen) {
					if (brightnessModeSlider.Value == 1d) {
						brightnessModeSlider.Value = 0d;
					}
					else {
						brightnessModeSlider.Value = 1d;
						brightnessSlider.Value = 100d;
					}
					applyBrightness(brightnessModeSlider.Value > 0d, MemoryMap.EnviroData.data.IsDark > 0d);
					return;
				}
				brightnessMenu(StringResources.ar(461505860));
				return;
			}
		}
		else {
			// A press of the other knob, recognised by a nine-character prefix and the absence of
			// the release token.
			if (action.Length >= 9 && action.Substring(0, 9) == StringResources.ar(461505908) && !action.Contains(StringResources.ar(461505999))) {
				if (page == StringResources.ar(461510948) && !brightnessMenuOpen) {
					// On the PFD page a first press opens the menu; later presses act on the entry
					// under the cursor, 1 to 4.
					if (pfdMenuOpen) {
						// Pressing while on the first menu entry, or with a sub-menu active,
						// closes the menu. For a heading or track sub-menu it first arms a hold so
						// MouseUp can close it.
						if (pfdMenuSlider.Value == 1d || activeMenu != string.Empty) {
							// Closing a heading or track sub-menu waits for the release: the hold
							// is armed, the release closes it, or after 3 s tmrKnobHold sets the
							// heading bug to the current heading instead and the release then
							// closes nothing.
							if (activeMenu == StringResources.ar(461505956) || activeMenu == StringResources.ar(461505970)) {
								tmrKnobHold.Enabled = true;
								pressedKnob = StringResources.ar(461505873);
							}
							else {
								altitudeMenuGroup.Visible = false;
								headingMenuGroup.Visible = false;
								trackMenuGroup.Visible = false;
								courseMenuGroup.Visible = false;
								pfdMenuGroup.Visible = false;
								pfdMenuOpen = false;
								activeMenu = string.Empty;
								pfdMenuSlider.Value = 1d;
								setKnobSteps(normalSteps);
							}
						}
						else if (pfdMenuSlider.Value == 2d && activeMenu == string.Empty) {
							// Entry 2 opens the heading or the track sub-menu, chosen by
							// headingMode and seeded with the current bug; pfdMenuOpen stays true
							// so turns go to the sub-menu.
							pfdMenuGroup.Visible = false;
							pfdMenuOpen = true;
							if (headingMode == StringResources.ar(461511174)) {
								headingMenuSlider.Value = headingBugSlider.Value;
								headingMenuGroup.Visible = true;
								activeMenu = StringResources.ar(461505956);
							}
							else {
								trackMenuSlider.Value = headingBugSlider.Value;
								trackMenuGroup.Visible = true;
								activeMenu = StringResources.ar(461505970);
							}
							setKnobSteps(normalSteps);
						}
						else if (pfdMenuSlider.Value == 3d && activeMenu == string.Empty) {
							// Entry 3 opens the altitude sub-menu, seeded with the selected
							// altitude, with altitudeSteps knob detents.
							pfdMenuGroup.Visible = false;
							pfdMenuOpen = true;
							altitudeMenuSlider.Value = selectedAltitudeSlider.Value;
							altitudeMenuGroup.Visible = true;
							activeMenu = StringResources.ar(461505989);
							setKnobSteps(altitudeSteps);
						}
						else if (pfdMenuSlider.Value == 4d && activeMenu == string.Empty) {
							// Entry 4 switches to the HSI page and closes the menu.
							setPage(StringResources.ar(461509772));
							pfdMenuGroup.Visible = false;
							pfdMenuOpen = false;
							activeMenu = string.Empty;
							setKnobSteps(normalSteps);
						}
					}
					else {
						// The menu opens at entry 1 with menuSteps detents, showing the current
						// heading bug and selected altitude.
						setKnobSteps(menuSteps);
						pfdMenuOpen = true;
						pfdMenuHeadingLabel.Text = headingBugSlider.Value.ToString(StringResources.ar(461505966));
						pfdMenuAltitudeLabel.Text = selectedAltitudeSlider.Value.ToString(StringResources.ar(461512044));
						pfdMenuSlider.Value = 1d;
						pfdMenuGroup.Visible = true;
					}
				}
				else if (page == StringResources.ar(461509772) && !brightnessMenuOpen) {
					// The HSI menu differs from the PFD one: entry 3 opens the course sub-menu,
					// and closing from a sub-menu happens at once without a hold.
					if (hsiMenuOpen) {
						if (hsiMenuSlider.Value == 1d || activeMenu != string.Empty) {
							altitudeMenuGroup.Visible = false;
							headingMenuGroup.Visible = false;
							trackMenuGroup.Visible = false;
							courseMenuGroup.Visible = false;
							hsiMenuGroup.Visible = false;
							hsiMenuOpen = false;
							activeMenu = string.Empty;
							hsiMenuSlider.Value = 1d;
							setKnobSteps(normalSteps);
						}
						else if (hsiMenuSlider.Value == 2d && activeMenu == string.Empty) {
							// Entry 2 opens the heading or track sub-menu, as on the PFD.
							hsiMenuGroup.Visible = false;
							hsiMenuOpen = true;
							if (headingMode == StringResources.ar(461511174)) {
								headingMenuSlider.Value = headingBugSlider.Value;
								headingMenuGroup.Visible = true;
								activeMenu = StringResources.ar(461505956);
							}
							else {
								trackMenuSlider.Value = headingBugSlider.Value;
								trackMenuGroup.Visible = true;
								activeMenu = StringResources.ar(461505970);
							}
							setKnobSteps(normalSteps);
						}
						else if (hsiMenuSlider.Value == 3d && activeMenu == string.Empty) {
							// Entry 3 opens the course sub-menu, seeded with the current course.
							hsiMenuGroup.Visible = false;
							hsiMenuOpen = true;
							courseMenuSlider.Value = courseSlider.Value;
							courseMenuGroup.Visible = true;
							activeMenu = StringResources.ar(461506003);
							setKnobSteps(normalSteps);
						}
						else if (hsiMenuSlider.Value == 4d && activeMenu == string.Empty) {
							// Entry 4 switches back to the PFD page.
							setPage(StringResources.ar(461510948));
							hsiMenuGroup.Visible = false;
							hsiMenuOpen = false;
							activeMenu = string.Empty;
							setKnobSteps(normalSteps);
						}
					}
					else {
						// On the HSI page with no menu open the press only arms the hold: a
						// release before 3 s opens the HSI menu, and a 3 s hold sets the heading
						// bug to the current heading.
						tmrKnobHold.Enabled = true;
						pressedKnob = StringResources.ar(461505873);
					}
				}
				else if (brightnessMenuOpen) {
					// With the brightness menu open, a press of this knob closes it and saves the
					// brightness.
					brightnessMenu(StringResources.ar(461505928));
				}
				// pressedKnob is set here on every path of this press, including the ones that
				// only close a menu.
				pressedKnob = StringResources.ar(461505873);
				return;
			}
			if (action.Length >= 9 && action.Substring(0, 9) == StringResources.ar(461505908) && action.Contains(StringResources.ar(461505999))) {
				// The release token mirrors the other-knob part of IndicatorWidget1_MouseUp, for
				// presses that arrive as shared-memory buttons.
				if (tmrKnobHold.Enabled) {
					tmrKnobHold.Enabled = false;
					knobHoldTicks = 0;
					if (activeMenu == string.Empty) {
						setKnobSteps(menuSteps);
						hsiMenuOpen = true;
						hsiMenuCourseLabel.Text = courseSlider.Value.ToString(StringResources.ar(461505966));
						hsiMenuHeadingLabel.Text = hsiHeadingBugSlider.Value.ToString(StringResources.ar(461505966));
						hsiMenuSlider.Value = 1d;
						hsiMenuGroup.Visible = true;
						return;
					}
					if (activeMenu == StringResources.ar(461505956) || activeMenu == StringResources.ar(461505970)) {
						altitudeMenuGroup.Visible = false;
						headingMenuGroup.Visible = false;
						trackMenuGroup.Visible = false;
						courseMenuGroup.Visible = false;
						pfdMenuGroup.Visible = false;
						pfdMenuOpen = false;
						activeMenu = string.Empty;
						pfdMenuSlider.Value = 1d;
						setKnobSteps(normalSteps);
						return;
					}
				}
			}
			else if (action.Contains(StringResources.ar(461505948)) || action.Contains(StringResources.ar(461506018)) || action.Contains(StringResources.ar(461506032))) {
				// knob turned down
				if (page == StringResources.ar(461510948) && !pfdMenuOpen && !hsiMenuOpen && !brightnessMenuOpen) {
					// On the PFD with no menu open, turning adjusts the barometer.
					selectingBaro = true;
					// The barometer wraps between 25 and 35 in steps of 0.01. For example, turning
					// down from 25.00 jumps to 35.
					if (barometerSlider.Value - 0.01 < 25d) {
						barometerSlider.Value = 35d;
					}
					else {
						barometerSlider.Value = barometerSlider.Value - 0.01f;
					}
					// Only a fixed command is sent, without the new value; two command strings
					// cover the pilot-side and copilot-side positions.
					if (position == StringResources.ar(461511995) || position == StringResources.ar(461512182)) {
						CommandSender.Send(StringResources.ar(461505577));
						return;
					}
					CommandSender.Send(StringResources.ar(461505595));
					return;
				}
				if (page == StringResources.ar(461509772) && !pfdMenuOpen && !hsiMenuOpen && !brightnessMenuOpen) {
					// On the HSI with no menu open, turning down moves both heading bugs.
					selectingHeading = true;
					// The heading bug wraps below 0 by adding 360. For example, 3 minus a step of
					// 5 gives 358.
					if (hsiHeadingBugSlider.Value - headingIncrement < 0d) {
						hsiHeadingBugSlider.Value = hsiHeadingBugSlider.Value - headingIncrement + 360d;
						headingBugSlider.Value = headingBugSlider.Value - headingIncrement + 360d;
					}
					else {
						hsiHeadingBugSlider.Value = hsiHeadingBugSlider.Value - headingIncrement;
						headingBugSlider.Value = headingBugSlider.Value - headingIncrement;
					}
					// For the one simulator matched by name, the new bug value goes through
					// DataSender with a prefix; for any other, CommandSender sends a fixed step
					// command. Pilot-side and copilot-side positions use different strings.
					if (position == StringResources.ar(461511995) || position == StringResources.ar(461512182)) {
						if (simulator == StringResources.ar(461505547)) {
							DataSender.Send(StringResources.ar(461505542) + hsiHeadingBugSlider.Value.ToString());
							return;
						}
						CommandSender.Send(StringResources.ar(461505555));
						return;
					}
					if (simulator == StringResources.ar(461505547)) {
						DataSender.Send(StringResources.ar(461505646) + hsiHeadingBugSlider.Value.ToString());
						return;
					}
					CommandSender.Send(StringResources.ar(461505657));
					return;
				}
				if (pfdMenuOpen && activeMenu != string.Empty) {
					selectingHeading = true;
					if (activeMenu == StringResources.ar(461505956)) {
						// The wrap test looks only at the menu slider; the bug sliders get the
						// same arithmetic, which keeps them equal as long as they started equal,
						// as the read tick and the hold action make them.
						if (headingMenuSlider.Value - headingIncrement < 0d) {
							headingMenuSlider.Value = headingMenuSlider.Value - headingIncrement + 360d;
							headingBugSlider.Value = headingBugSlider.Value - headingIncrement + 360d;
							hsiHeadingBugSlider.Value = hsiHeadingBugSlider.Value - headingIncrement + 360d;
						}
						else {
							headingMenuSlider.Value = headingMenuSlider.Value - headingIncrement;
							headingBugSlider.Value = headingBugSlider.Value - headingIncrement;
							hsiHeadingBugSlider.Value = hsiHeadingBugSlider.Value - headingIncrement;
						}
						if (position == StringResources.ar(461511995) || position == StringResources.ar(461512182)) {
							if (simulator == StringResources.ar(461505547)) {
								DataSender.Send(StringResources.ar(461505542) + headingMenuSlider.Value.ToString());
								return;
							}
							CommandSender.Send(StringResources.ar(461505555));
							return;
						}
						if (simulator == StringResources.ar(461505547)) {
							DataSender.Send(StringResources.ar(461505646) + headingMenuSlider.Value.ToString());
							return;
						}
						CommandSender.Send(StringResources.ar(461505657));
						return;
					}
					if (activeMenu == StringResources.ar(461505970)) {
						selectingHeading = true;
						if (trackMenuSlider.Value - headingIncrement < 0d) {
							trackMenuSlider.Value = trackMenuSlider.Value - headingIncrement + 360d;
							headingBugSlider.Value = headingBugSlider.Value - headingIncrement + 360d;
							hsiHeadingBugSlider.Value = hsiHeadingBugSlider.Value - headingIncrement + 360d;
						}
						else {
							trackMenuSlider.Value = trackMenuSlider.Value - headingIncrement;
							headingBugSlider.Value = headingBugSlider.Value - headingIncrement;
							hsiHeadingBugSlider.Value = hsiHeadingBugSlider.Value - headingIncrement;
						}
						if (position == StringResources.ar(461511995) || position == StringResources.ar(461512182)) {
							if (simulator == StringResources.ar(461505547)) {
								DataSender.Send(StringResources.ar(461505542) + trackMenuSlider.Value.ToString());
								return;
							}
							CommandSender.Send(StringResources.ar(461505555));
							return;
						}
						if (simulator == StringResources.ar(461505547)) {
							DataSender.Send(StringResources.ar(461505646) + trackMenuSlider.Value.ToString());
							return;
						}
						CommandSender.Send(StringResources.ar(461505657));
						return;
					}
					if (activeMenu == StringResources.ar(461505989)) {
						// Only the menu slider changes here; selectedAltitudeSlider follows from
						// shared memory on a read tick after the flag is cleared.
						selectingAltitude = true;
						// The selected altitude is clamped at 0 when turning down. Turning up
						// stops at 35000.
						if (altitudeMenuSlider.Value - altitudeIncrement < 0d) {
							altitudeMenuSlider.Value = 0d;
						}
						else {
							altitudeMenuSlider.Value = altitudeMenuSlider.Value - altitudeIncrement;
						}
						// Both senders get the same prefix plus the value; this path does not
						// depend on the seat position.
						if (simulator == StringResources.ar(461505547)) {
							if (altitudeUnit == StringResources.ar(461511616)) {
								DataSender.Send(StringResources.ar(461505610) + altitudeMenuSlider.Value.ToString());
								return;
							}
							// With a non-default altitude unit, the menu value passes through
							// FTtoM before it is sent.
							DataSender.Send(StringResources.ar(461505610) + Utility.Conv.FTtoM(altitudeMenuSlider.Value).ToString());
							return;
						}
						if (altitudeUnit == StringResources.ar(461511616)) {
							CommandSender.Send(StringResources.ar(461505610) + altitudeMenuSlider.Value.ToString());
							return;
						}
						CommandSender.Send(StringResources.ar(461505610) + Utility.Conv.FTtoM(altitudeMenuSlider.Value).ToString());
						return;
					}
				}
				else {
					// Outside a sub-menu, turns move the PFD menu cursor.
					if (pfdMenuOpen && activeMenu == string.Empty) {
						// The menu cursor is kept between entries 1 and 4.
						if (pfdMenuSlider.Value > 1d) {
							pfdMenuSlider.Value = pfdMenuSlider.Value - 1d;
							return;
						}
						pfdMenuSlider.Value = 1d;
						return;
					}
					// Turning down inside an HSI sub-menu handles the heading and course
					// sub-menus.
					if (hsiMenuOpen && activeMenu != string.Empty) {
						if (activeMenu == StringResources.ar(461505956)) {
							selectingHeading = true;
							if (headingMenuSlider.Value - headingIncrement < 0d) {
								headingMenuSlider.Value = headingMenuSlider.Value - headingIncrement + 360d;
								headingBugSlider.Value = headingBugSlider.Value - headingIncrement + 360d;
								hsiHeadingBugSlider.Value = hsiHeadingBugSlider.Value - headingIncrement + 360d;
							}
							else {
								headingMenuSlider.Value = headingMenuSlider.Value - headingIncrement;
								headingBugSlider.Value = headingBugSlider.Value - headingIncrement;
								hsiHeadingBugSlider.Value = hsiHeadingBugSlider.Value - headingIncrement;
							}
							if (position == StringResources.ar(461511995) || position == StringResources.ar(461512182)) {
								if (simulator == StringResources.ar(461505547)) {
									DataSender.Send(StringResources.ar(461505542) + headingMenuSlider.Value.ToString());
									return;
								}
								CommandSender.Send(StringResources.ar(461505555));
								return;
							}
							if (simulator == StringResources.ar(461505547)) {
								DataSender.Send(StringResources.ar(461505646) + headingMenuSlider.Value.ToString());
								return;
							}
							CommandSender.Send(StringResources.ar(461505657));
							return;
						}
						if (activeMenu == StringResources.ar(461506003)) {
							// The course slider moves with the menu slider and wraps below 0 the
							// same way; for example, 3 minus 5 gives 358.
							if (courseMenuSlider.Value - headingIncrement < 0d) {
								courseMenuSlider.Value = courseMenuSlider.Value - headingIncrement + 360d;
								courseSlider.Value = courseSlider.Value - headingIncrement + 360d;
							}
							else {
								courseMenuSlider.Value = courseMenuSlider.Value - headingIncrement;
								courseSlider.Value = courseSlider.Value - headingIncrement;
							}
							if (position == StringResources.ar(461511995) || position == StringResources.ar(461512182)) {
								if (simulator == StringResources.ar(461505547)) {
									DataSender.Send(StringResources.ar(461505606) + courseMenuSlider.Value.ToString());
									return;
								}
								CommandSender.Send(StringResources.ar(461505619));
								return;
							}
							if (simulator == StringResources.ar(461505547)) {
								DataSender.Send(StringResources.ar(461505710) + courseMenuSlider.Value.ToString());
								return;
							}
							CommandSender.Send(StringResources.ar(461505721));
							return;
						}
					}
					else {
						// HSI menu cursor, kept at 1 or above.
						if (hsiMenuOpen && activeMenu == string.Empty) {
							if (hsiMenuSlider.Value > 1d) {
								hsiMenuSlider.Value = hsiMenuSlider.Value - 1d;
								return;
							}
							hsiMenuSlider.Value = 1d;
							return;
						}
						// The level changes only in manual mode, mode 0; in automatic mode, turns
						// inside the brightness menu do nothing.
						if (brightnessMenuOpen && brightnessModeSlider.Value == 0d) {
							// Manual brightness is kept within 0..100 in steps of 1.
							if (brightnessSlider.Value > 0d) {
								brightnessSlider.Value = brightnessSlider.Value - 1d;
							}
							else {
								brightnessSlider.Value = 0d;
							}
							applyBrightness(brightnessModeSlider.Value > 0d, MemoryMap.EnviroData.data.IsDark > 0d);
							return;
						}
					}
				}
			}
			else if (action.Contains(StringResources.ar(461505925)) || action.Contains(StringResources.ar(461506027)) || action.Contains(StringResources.ar(461506041))) {
				// knob turned up
				if (page == StringResources.ar(461510948) && !pfdMenuOpen && !hsiMenuOpen && !brightnessMenuOpen) {
					selectingBaro = true;
					// Turning up from 35.00 wraps to 25.
					if (barometerSlider.Value + 0.01 > 35d) {
						barometerSlider.Value = 25d;
					}
					else {
						barometerSlider.Value = barometerSlider.Value + 0.01;
					}
					if (position == StringResources.ar(461511995) || position == StringResources.ar(461512182)) {
						CommandSender.Send(StringResources.ar(461505674));
						return;
					}
					CommandSender.Send(StringResources.ar(461505668));
					return;
				}
				if (page == StringResources.ar(461509772) && !pfdMenuOpen && !hsiMenuOpen && !brightnessMenuOpen) {
					selectingHeading = true;
					// On the HSI, 358 plus 5 wraps to 3, while 355 plus 5 gives exactly 360 and is
					// kept.
					if (hsiHeadingBugSlider.Value + headingIncrement > 360d) {
						hsiHeadingBugSlider.Value = hsiHeadingBugSlider.Value + headingIncrement - 360d;
					}
					else {
						hsiHeadingBugSlider.Value = hsiHeadingBugSlider.Value + headingIncrement;
					}
					// Turning up uses different fixed command strings from turning down, with the
					// same DataSender prefixes.
					if (position == StringResources.ar(461511995) || position == StringResources.ar(461512182)) {
						if (simulator == StringResources.ar(461505547)) {
							DataSender.Send(StringResources.ar(461505542) + hsiHeadingBugSlider.Value.ToString());
							return;
						}
						CommandSender.Send(StringResources.ar(461505684));
						return;
					}
					if (simulator == StringResources.ar(461505547)) {
						DataSender.Send(StringResources.ar(461505646) + hsiHeadingBugSlider.Value.ToString());
						return;
					}
					CommandSender.Send(StringResources.ar(461505767));
					return;
				}
				if (pfdMenuOpen && activeMenu != string.Empty) {
					if (activeMenu == StringResources.ar(461505956)) {
						selectingHeading = true;
						if (headingMenuSlider.Value + headingIncrement > 360d) {
							headingMenuSlider.Value = headingMenuSlider.Value + headingIncrement - 360d;
							headingBugSlider.Value = headingBugSlider.Value + headingIncrement - 360d;
							hsiHeadingBugSlider.Value = hsiHeadingBugSlider.Value + headingIncrement - 360d;
						}
						else {
							headingMenuSlider.Value = headingMenuSlider.Value + headingIncrement;
							headingBugSlider.Value = headingBugSlider.Value + headingIncrement;
							hsiHeadingBugSlider.Value = hsiHeadingBugSlider.Value + headingIncrement;
						}
						if (position == StringResources.ar(461511995) || position == StringResources.ar(461512182)) {
							if (simulator == StringResources.ar(461505547)) {
								DataSender.Send(StringResources.ar(461505542) + headingMenuSlider.Value.ToString());
								return;
							}
							CommandSender.Send(StringResources.ar(461505684));
							return;
						}
						if (simulator == StringResources.ar(461505547)) {
							DataSender.Send(StringResources.ar(461505646) + headingMenuSlider.Value.ToString());
							return;
						}
						CommandSender.Send(StringResources.ar(461505767));
						return;
					}
					if (activeMenu == StringResources.ar(461505970)) {
						selectingHeading = true;
						if (trackMenuSlider.Value + headingIncrement > 360d) {
							trackMenuSlider.Value = trackMenuSlider.Value + headingIncrement - 360d;
							headingBugSlider.Value = headingBugSlider.Value + headingIncrement - 360d;
							hsiHeadingBugSlider.Value = hsiHeadingBugSlider.Value + headingIncrement - 360d;
						}
						else {
							trackMenuSlider.Value = trackMenuSlider.Value + headingIncrement;
							headingBugSlider.Value = headingBugSlider.Value + headingIncrement;
							hsiHeadingBugSlider.Value = hsiHeadingBugSlider.Value + headingIncrement;
						}
						if (position == StringResources.ar(461511995) || position == StringResources.ar(461512182)) {
							if (simulator == StringResources.ar(461505547)) {
								DataSender.Send(StringResources.ar(461505542) + trackMenuSlider.Value.ToString());
								return;
							}
							CommandSender.Send(StringResources.ar(461505684));
							return;
						}
						if (simulator == StringResources.ar(461505547)) {
							DataSender.Send(StringResources.ar(461505646) + trackMenuSlider.Value.ToString());
							return;
						}
						CommandSender.Send(StringResources.ar(461505767));
						return;
					}
					if (activeMenu == StringResources.ar(461505989)) {
						selectingAltitude = true;
						// For example, 34800 plus a step of 500 is capped at 35000.
						if (altitudeMenuSlider.Value + altitudeIncrement >= 35000d) {
							altitudeMenuSlider.Value = 35000d;
						}
						else {
							altitudeMenuSlider.Value = altitudeMenuSlider.Value + altitudeIncrement;
						}
						if (simulator == StringResources.ar(461505547)) {
							if (altitudeUnit == StringResources.ar(461511616)) {
								DataSender.Send(StringResources.ar(461505610) + altitudeMenuSlider.Value.ToString());
								return;
							}
							DataSender.Send(StringResources.ar(461505610) + Utility.Conv.FTtoM(altitudeMenuSlider.Value).ToString());
							return;
						}
						if (altitudeUnit == StringResources.ar(461511616)) {
							CommandSender.Send(StringResources.ar(461505610) + altitudeMenuSlider.Value.ToString());
							return;
						}
						CommandSender.Send(StringResources.ar(461505610) + Utility.Conv.FTtoM(altitudeMenuSlider.Value).ToString());
						return;
					}
					// Turning up in the course sub-menu raises selectingCourse, so the read tick
					// leaves the course alone.
					if (activeMenu == StringResources.ar(461506003)) {
						selectingCourse = true;
						if (courseMenuSlider.Value + headingIncrement > 360d) {
							courseMenuSlider.Value = courseMenuSlider.Value + headingIncrement - 360d;
							courseSlider.Value = courseSlider.Value + headingIncrement - 360d;
						}
						else {
							courseMenuSlider.Value = courseMenuSlider.Value + headingIncrement;
							courseSlider.Value = courseSlider.Value + headingIncrement;
						}
						if (position == StringResources.ar(461511995) || position == StringResources.ar(461512182)) {
							if (simulator == StringResources.ar(461505547)) {
								DataSender.Send(StringResources.ar(461505606) + courseMenuSlider.Value.ToString());
								return;
							}
							CommandSender.Send(StringResources.ar(461505776));
							return;
						}
						if (simulator == StringResources.ar(461505547)) {
							DataSender.Send(StringResources.ar(461505710) + courseMenuSlider.Value.ToString());
							return;
						}
						CommandSender.Send(StringResources.ar(461505731));
						return;
					}
				}
				else {
					if (pfdMenuOpen && activeMenu == string.Empty) {
						// The cursor stops at entry 4; turning up on entry 4 leaves it there.
						if (pfdMenuSlider.Value < 4d) {
							pfdMenuSlider.Value = pfdMenuSlider.Value + 1d;
							return;
						}
						pfdMenuSlider.Value = 4d;
						return;
					}
					if (hsiMenuOpen && activeMenu != string.Empty) {
						if (activeMenu == StringResources.ar(461505956)) {
							selectingHeading = true;
							if (headingMenuSlider.Value + headingIncrement > 360d) {
								headingMenuSlider.Value = headingMenuSlider.Value + headingIncrement - 360d;
								headingBugSlider.Value = headingBugSlider.Value + headingIncrement - 360d;
								hsiHeadingBugSlider.Value = hsiHeadingBugSlider.Value + headingIncrement - 360d;
							}
							else {
								headingMenuSlider.Value = headingMenuSlider.Value + headingIncrement;
								headingBugSlider.Value = headingBugSlider.Value + headingIncrement;
								hsiHeadingBugSlider.Value = hsiHeadingBugSlider.Value + headingIncrement;
							}
							if (position == StringResources.ar(461511995) || position == StringResources.ar(461512182)) {
								if (simulator == StringResources.ar(461505547)) {
									DataSender.Send(StringResources.ar(461505542) + headingMenuSlider.Value.ToString());
									return;
								}
								CommandSender.Send(StringResources.ar(461505684));
								return;
							}
							if (simulator == StringResources.ar(461505547)) {
								DataSender.Send(StringResources.ar(461505646) + headingMenuSlider.Value.ToString());
								return;
							}
							CommandSender.Send(StringResources.ar(461505767));
							return;
						}
						if (activeMenu == StringResources.ar(461505970)) {
							selectingHeading = true;
							if (trackMenuSlider.Value + headingIncrement > 360d) {
								trackMenuSlider.Value = trackMenuSlider.Value + headingIncrement - 360d;
								headingBugSlider.Value = headingBugSlider.Value + headingIncrement - 360d;
								hsiHeadingBugSlider.Value = hsiHeadingBugSlider.Value + headingIncrement - 360d;
							}
							else {
								trackMenuSlider.Value = trackMenuSlider.Value + headingIncrement;
								headingBugSlider.Value = headingBugSlider.Value + headingIncrement;
								hsiHeadingBugSlider.Value = hsiHeadingBugSlider.Value + headingIncrement;
							}
							if (position == StringResources.ar(461511995) || position == StringResources.ar(461512182)) {
								if (simulator == StringResources.ar(461505547)) {
									DataSender.Send(StringResources.ar(461505542) + trackMenuSlider.Value.ToString());
									return;
								}
								CommandSender.Send(StringResources.ar(461505684));
								return;
							}
							if (simulator == StringResources.ar(461505547)) {
								DataSender.Send(StringResources.ar(461505646) + trackMenuSlider.Value.ToString());
								return;
							}
							CommandSender.Send(StringResources.ar(461505767));
							return;
						}
						// The same 35000 cap applies as in the other altitude sub-menu branches.
						if (activeMenu == StringResources.ar(461505989)) {
							selectingAltitude = true;
							if (altitudeMenuSlider.Value + altitudeIncrement >= 35000d) {
								altitudeMenuSlider.Value = 35000d;
							}
							else {
								altitudeMenuSlider.Value = altitudeMenuSlider.Value + altitudeIncrement;
							}
							if (simulator == StringResources.ar(461505547)) {
								DataSender.Send(StringResources.ar(461505610) + altitudeMenuSlider.Value.ToString());
								return;
							}
							CommandSender.Send(StringResources.ar(461505756));
							return;
						}
						if (activeMenu == StringResources.ar(461506003)) {
							if (courseMenuSlider.Value + headingIncrement > 360d) {
								courseMenuSlider.Value = courseMenuSlider.Value + headingIncrement - 360d;
								courseSlider.Value = courseSlider.Value + headingIncrement - 360d;
							}
							else {
								courseMenuSlider.Value = courseMenuSlider.Value + headingIncrement;
								courseSlider.Value = courseSlider.Value + headingIncrement;
							}
							if (position == StringResources.ar(461511995) || position == StringResources.ar(461512182)) {
								if (simulator == StringResources.ar(461505547)) {
									DataSender.Send(StringResources.ar(461505606) + courseMenuSlider.Value.ToString());
									return;
								}
								CommandSender.Send(StringResources.ar(461505776));
								return;
							}
							if (simulator == StringResources.ar(461505547)) {
								DataSender.Send(StringResources.ar(461505710) + courseMenuSlider.Value.ToString());
								return;
							}
							CommandSender.Send(StringResources.ar(461505731));
							return;
						}
					}
					else {
						if (hsiMenuOpen && activeMenu == string.Empty) {
							if (hsiMenuSlider.Value < 4d) {
								hsiMenuSlider.Value = hsiMenuSlider.Value + 1d;
								return;
							}
							hsiMenuSlider.Value = 4d;
							return;
						}
						if (brightnessMenuOpen && brightnessModeSlider.Value == 0d) {
							// Manual brightness stops at 100.
							if (brightnessSlider.Value < 100d) {
								brightnessSlider.Value = brightnessSlider.Value + 1d;
							}
							else {
								brightnessSlider.Value = 100d;
							}
							applyBrightness(brightnessModeSlider.Value > 0d, MemoryMap.EnviroData.data.IsDark > 0d);
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Shows the splash group for 5 s, repainting before and after so each state is drawn
	/// synchronously.
	/// </summary>
	private void showStartupSplash()
	{
		IndicatorWidget1.Refresh();
		Group splashGroup = IndicatorWidget1.Instrument.GetObject(StringResources.ar(461506350)) as Group;
		splashGroup.Visible = true;
		IndicatorWidget1.Refresh();
		// This blocks the UI thread for 5 s. No timer ticks and no input is handled while the
		// splash shows.
		System.Threading.Thread.Sleep(5000);
		// The splash is hidden and repainted before returning.
		splashGroup.Visible = false;
		IndicatorWidget1.Refresh();
	}
	
	/// <summary>
	/// This switches between the PFD and HSI pages, or hides and restores them for the power
	/// states.
	/// </summary>
	private void setPage(string newPage)
	{
		if (newPage == StringResources.ar(461510948)) {
			hsiPage.Visible = false;
			pfdPage.Visible = true;
			page = StringResources.ar(461510948);
			return;
		}
		if (newPage == StringResources.ar(461509772)) {
			pfdPage.Visible = false;
			hsiPage.Visible = true;
			page = StringResources.ar(461509772);
			return;
		}
		// The two power states are passed in as page names. Off hides everything but keeps page,
		// so powering on brings back the page that was last shown, along with its autopilot bar.
		if (newPage == StringResources.ar(461505463)) {
			pfdPage.Visible = false;
			hsiPage.Visible = false;
			apBarGroup.Visible = false;
			apBarGroupAlt.Visible = false;
			return;
		}
		if (newPage == StringResources.ar(461505464)) {
			// Only the stored page and the bar group of the configured style become visible; the
			// splash then shows over them.
			pfdPage.Visible = page == StringResources.ar(461510948);
			hsiPage.Visible = page == StringResources.ar(461509772);
			apBarGroup.Visible = apBarStyle == StringResources.ar(461512109);
			apBarGroupAlt.Visible = apBarStyle == StringResources.ar(461510045);
			showStartupSplash();
		}
	}
	
	/// <summary>
	/// This sets the on flag and shows or hides the pages. Powering on also shows the splash
	/// screen.
	/// </summary>
	private void setPower(string state)
	{
		// Any state string other than the two power values does nothing.
		if (state == StringResources.ar(461505464)) {
			instrumentOn = true;
			setPage(StringResources.ar(461505464));
			return;
		}
		if (state == StringResources.ar(461505463)) {
			instrumentOn = false;
			setPage(StringResources.ar(461505463));
		}
	}
	
	/// <summary>
	/// This polls the shared-memory maps. It handles any pending knob button, then sets new
	/// animation targets and visibility. The order matters: the button is handled before the maps
	/// are read.
	/// </summary>
	private void tmrReadValues_Tick(object sender, EventArgs e)
	{
		// target and current are reused for every value below in turn.
		double target, current;
		bool powered;
		double knots;
		string fdMode;
		// Four lists of ten action strings, one per seat position. The first list also holds the
		// two strings the on-screen knob slider produces.
		string[] pilotButtons = new string[] { StringResources.ar(461506352), StringResources.ar(461506311), StringResources.ar(461506326), StringResources.ar(461506425), StringResources.ar(461505507), StringResources.ar(461505532), StringResources.ar(461506380), StringResources.ar(461506397), StringResources.ar(461506478), StringResources.ar(461506495) };
		string[] pilot2Buttons = new string[] { StringResources.ar(461506440), StringResources.ar(461506463), StringResources.ar(461506542), StringResources.ar(461506545), StringResources.ar(461506500), StringResources.ar(461506517), StringResources.ar(461506086), StringResources.ar(461506103), StringResources.ar(461506048), StringResources.ar(461506065) };
		string[] copilotButtons = new string[] { StringResources.ar(461506146), StringResources.ar(461506161), StringResources.ar(461506112), StringResources.ar(461506219), StringResources.ar(461506238), StringResources.ar(461506191), StringResources.ar(461506200), StringResources.ar(461506281), StringResources.ar(461506298), StringResources.ar(461506251) };
		string[] copilot2Buttons = new string[] { StringResources.ar(461506244), StringResources.ar(461519147), StringResources.ar(461519162), StringResources.ar(461519117), StringResources.ar(461519120), StringResources.ar(461519201), StringResources.ar(461519218), StringResources.ar(461519171), StringResources.ar(461519196), StringResources.ar(461519277) };
		// Any failure while reading or updating is swallowed, so one bad read does not stop the
		// timer. The rest of that tick is skipped.
		try {
			MemoryMap.ButtonData.getButtonPress();
			// A button event is handled only by the instance whose seat position it belongs to. It
			// is then removed so it is not replayed on the next tick.
			if (pilotButtons.Contains(MemoryMap.ButtonData.data.ButtonPressed) && position == StringResources.ar(461511995)) {
				knobAction(MemoryMap.ButtonData.data.ButtonPressed);
				// Selection flags are cleared after a remote knob action, so the next read syncs
				// the displayed values from the simulator again.
				clearSelectionFlags();
				MemoryMap.ButtonData.removeButtonPress();
			}
			else if (pilot2Buttons.Contains(MemoryMap.ButtonData.data.ButtonPressed) && position == StringResources.ar(461512182)) {
				// The second pilot-side position has its own list.
				knobAction(MemoryMap.ButtonData.data.ButtonPressed);
				clearSelectionFlags();
				MemoryMap.ButtonData.removeButtonPress();
			}
			else if (copilotButtons.Contains(MemoryMap.ButtonData.data.ButtonPressed) && position == StringResources.ar(461512142)) {
				// Each copilot-side position has its own list.
				knobAction(MemoryMap.ButtonData.data.ButtonPressed);
				clearSelectionFlags();
				MemoryMap.ButtonData.removeButtonPress();
			}
			else if (copilot2Buttons.Contains(MemoryMap.ButtonData.data.ButtonPressed) && position == StringResources.ar(461512134)) {
				knobAction(MemoryMap.ButtonData.data.ButtonPressed);
				clearSelectionFlags();
				MemoryMap.ButtonData.removeButtonPress();
			}
			// Every data map is read on each tick, whichever page is shown.
			MemoryMap.FlightData.read();
			MemoryMap.AutoPilotData.read();
			MemoryMap.MiscData.read();
			MemoryMap.HSIData.read();
			MemoryMap.EnviroData.read();
			MemoryMap.GPSData.read();
			MemoryMap.AcfSystemsData.read();
			MemoryMap.NavigationData.read();
			target = 0d;
			current = 0d;
			// The simulator name is refreshed here and used by knobAction and tmrKnobHold_Tick
			// until the next tick.
			simulator = MemoryMap.MiscData.data.Simulator;
			
			// heading
			if (position == StringResources.ar(461511995) || position == StringResources.ar(461512182)) {
				// Heading mode picks one of three attitude sources for the chosen side; track mode
				// takes the GPS track for either side.
				if (headingMode == StringResources.ar(461511174)) {
					if (attitudeSource == StringResources.ar(461510686)) {
						target = MemoryMap.FlightData.data.VacuumHeadingPilot;
					}
					else if (attitudeSource == StringResources.ar(461510761)) {
						target = MemoryMap.FlightData.data.ElectricHeadingPilot;
					}
					else if (attitudeSource == StringResources.ar(461510778)) {
						target = MemoryMap.FlightData.data.AHARSHeadingPilot;
					}
				}
				else {
					target = MemoryMap.GPSData.data.Track;
				}
			}
			else if (headingMode == StringResources.ar(461511174)) {
				if (attitudeSource == StringResources.ar(461510686)) {
					target = MemoryMap.FlightData.data.VacuumHeadingCopilot;
				}
				else if (attitudeSource == StringResources.ar(461510761)) {
					target = MemoryMap.FlightData.data.ElectricHeadingCopilot;
				}
				else if (attitudeSource == StringResources.ar(461510778)) {
					target = MemoryMap.FlightData.data.AHARSHeadingCopilot;
				}
			}
			else {
				target = MemoryMap.GPSData.data.Track;
			}
			// The current heading is read from whichever page is showing, and the refresh timer
			// also writes only to that page's slider.
			if (page == StringResources.ar(461510948)) {
				// Both page sliders store the negated heading, so the flip gives the heading as
				// shown.
				current = pfdHeadingSlider.Value * -1d;
			}
			else {
				current = hsiCompassSlider.Value * -1d;
			}
			if (target != current) {
				// Every animated value uses the same stepping tick count. A new read restarts the
				// animation from wherever the slider currently is.
				headingCount = stepping;
				// Moves of more than 200 degrees are taken the short way round through north. From
				// 350 to 10, the difference of 340 gives (10 + 360 - 350) / n, which is +20 spread
				// over n ticks rather than -340. The threshold is 200, not 180, so a move of 190
				// degrees still goes the long way.
				if (target > current && target - current > 200d) {
					// For example, current 10 and target 350: the difference 340 is over 200, so
					// the step is (350 - 10 - 360) / n = -20 / n.
					headingStep = (target - current - 360d) / headingCount;
				}
				else if (target < current && current - target > 200d) {
					// For example, current 350 and target 10 give (10 + 360 - 350) / n = +20 / n.
					headingStep = (target + 360d - current) / headingCount;
				}
				else {
					headingStep = (target - current) / headingCount;
				}
			}
			else {
				headingCount = 0;
				headingStep = 0d;
			}
			
			// selected heading
			if (!selectingHeading) {
				// The heading bug is not animated: when the simulator value differs, all three bug
				// sliders jump to it at once.
				current = headingBugSlider.Value;
				if (position == StringResources.ar(461511995) || position == StringResources.ar(461512182)) {
					target = MemoryMap.AutoPilotData.data.HeadingSelectedPilot;
				}
				else {
					target = MemoryMap.AutoPilotData.data.HeadingSelectedCopilot;
				}
				if (target != current) {
					// All three heading bugs are set together so the PFD, HSI and heading menu
					// agree.
					headingBugSlider.Value = target;
					hsiHeadingBugSlider.Value = target;
					headingMenuSlider.Value = target;
				}
			}
			
			// The attitude, speed and altitude values are refreshed only while the PFD page shows.
			// On the HSI page their counters keep whatever the last PFD read left.
			if (page == StringResources.ar(461510948)) {
				// airspeed
				if (position == StringResources.ar(461511995) || position == StringResources.ar(461512182)) {
					// Airspeed comes from the side's indicated airspeed, converted with KNOTStoKPH
					// for the second unit.
					if (speedUnit == StringResources.ar(461510847)) {
						target = MemoryMap.FlightData.data.IndicatedAirspeedPilot;
					}
					else if (speedUnit == StringResources.ar(461510795)) {
						target = Utility.Conv.KNOTStoKPH(MemoryMap.FlightData.data.IndicatedAirspeedPilot);
					}
				}
				else if (speedUnit == StringResources.ar(461510847)) {
					target = MemoryMap.FlightData.data.IndicatedAirspeedCopilot;
				}
				else if (speedUnit == StringResources.ar(461510795)) {
					target = Utility.Conv.KNOTStoKPH(MemoryMap.FlightData.data.IndicatedAirspeedCopilot);
				}
				current = airspeedSlider.Value;
				if (target != current) {
					airspeedCount = stepping;
					// For example, stepping 10, current 100 and target 120 give a step of 2 per 50
					// ms tick.
					airspeedStep = (target - current) / airspeedCount;
				}
				else {
					airspeedCount = 0;
					airspeedStep = 0d;
				}
				
				// altitude
				if (position == StringResources.ar(461511995) || position == StringResources.ar(461512182)) {
					if (altitudeUnit == StringResources.ar(461511616)) {
						target = MemoryMap.FlightData.data.AltitudePilot;
					}
					else if (altitudeUnit == StringResources.ar(461511645)) {
						// Altitude is converted with FTtoM for the second unit.
						target = Utility.Conv.FTtoM(MemoryMap.FlightData.data.AltitudePilot);
					}
				}
				else if (altitudeUnit == StringResources.ar(461511616)) {
					target = MemoryMap.FlightData.data.AltitudeCopilot;
				}
				else if (altitudeUnit == StringResources.ar(461511645)) {
					target = Utility.Conv.FTtoM(MemoryMap.FlightData.data.AltitudeCopilot);
				}
				current = altitudeSlider.Value;
				if (target != current) {
					altitudeCount = stepping;
					altitudeStep = (target - current) / altitudeCount;
				}
				else {
					altitudeCount = 0;
					altitudeStep = 0d;
				}
				
				// vertical speed
				if (position == StringResources.ar(461511995) || position == StringResources.ar(461512182)) {
					target = MemoryMap.FlightData.data.VerticalSpeedPilot;
				}
				else {
					target = MemoryMap.FlightData.data.VerticalSpeedCopilot;
				}
				current = verticalSpeedSlider.Value;
				if (target != current) {
					verticalSpeedCount = stepping;
					verticalSpeedStep = (target - current) / verticalSpeedCount;
				}
				else {
					verticalSpeedCount = 0;
					verticalSpeedStep = 0d;
				}
				
				// selected altitude
				if (!selectingAltitude) {
					current = selectedAltitudeSlider.Value;
					if (altitudeUnit == StringResources.ar(461511616)) {
						// Selected altitude is converted the same way as altitude.
						target = MemoryMap.AutoPilotData.data.AltitudeSelected;
					}
					else {
						target = Utility.Conv.FTtoM(MemoryMap.AutoPilotData.data.AltitudeSelected);
					}
					// The alert state is reset only when the selected altitude actually changes.
					// Re-reading the same value leaves an ongoing alert alone.
					if (target != current) {
						// The selected altitude jumps without animation.
						selectedAltitudeSlider.Value = target;
						if (altitudeAlerting) {
							resetAltitudeAlert();
						}
					}
					// The bug edges sit 40 units either side of the target, which makes the bug 80
					// wide in the current altitude unit.
					selectedAltitudeLowerBug.Value = target - 40d;
					selectedAltitudeUpperBug.Value = target + 40d;
				}
				
				// pitch
				if (position == StringResources.ar(461511995) || position == StringResources.ar(461512182)) {
					if (attitudeSource == StringResources.ar(461510686)) {
						// Pitch and roll targets are negated before display.
						target = MemoryMap.FlightData.data.PitchPilot * -1d;
					}
					else if (attitudeSource == StringResources.ar(461510761)) {
						target = MemoryMap.FlightData.data.ElectricPitchPilot * -1d;
					}
					else if (attitudeSource == StringResources.ar(461510778)) {
						target = MemoryMap.FlightData.data.AHARSPitchPilot * -1d;
					}
				}
				else if (attitudeSource == StringResources.ar(461510686)) {
					target = MemoryMap.FlightData.data.PitchCopilot * -1d;
				}
				else if (attitudeSource == StringResources.ar(461510761)) {
					target = MemoryMap.FlightData.data.ElectricPitchCopilot * -1d;
				}
				else if (attitudeSource == StringResources.ar(461510778)) {
					target = MemoryMap.FlightData.data.AHARSPitchCopilot * -1d;
				}
				current = pitchSlider.Value;
				if (target != current) {
					pitchCount = stepping;
					pitchStep = (target - current) / pitchCount;
				}
				else {
					pitchCount = 0;
					pitchStep = 0d;
				}
				
				// roll
				if (position == StringResources.ar(461511995) || position == StringResources.ar(461512182)) {
					if (attitudeSource == StringResources.ar(461510686)) {
						target = MemoryMap.FlightData.data.RollPilot * -1d;
					}
					else if (attitudeSource == StringResources.ar(461510761)) {
						target = MemoryMap.FlightData.data.ElectricRollPilot * -1d;
					}
					else if (attitudeSource == StringResources.ar(461510778)) {
						target = MemoryMap.FlightData.data.AHARSRollPilot * -1d;
					}
				}
				else if (attitudeSource == StringResources.ar(461510686)) {
					target = MemoryMap.FlightData.data.RollCopilot * -1d;
				}
				else if (attitudeSource == StringResources.ar(461510761)) {
					target = MemoryMap.FlightData.data.ElectricRollCopilot * -1d;
				}
				else if (attitudeSource == StringResources.ar(461510778)) {
					target = MemoryMap.FlightData.data.AHARSRollCopilot * -1d;
				}
				current = rollSlider.Value;
				if (target != current) {
					rollCount = stepping;
					rollStep = (target - current) / rollCount;
				}
				else {
					rollCount = 0;
					rollStep = 0d;
				}
				
				// turn rate
				if (position == StringResources.ar(461511995) || position == StringResources.ar(461512182)) {
					target = MemoryMap.FlightData.data.TurnRatePilot;
				}
				else {
					target = MemoryMap.FlightData.data.TurnRateCopilot;
				}
				current = turnRateSlider.Value;
				if (target != current) {
					turnRateCount = stepping;
					turnRateStep = (target - current) / turnRateCount;
				}
				else {
					turnRateCount = 0;
					turnRateStep = 0d;
				}
				
				// slip
				if (MemoryMap.MiscData.data.Simulator == StringResources.ar(461505547)) {
					// For the one simulator matched here, slip arrives on another scale and with
					// the opposite sign, so it is multiplied by -15.875.
					target = MemoryMap.FlightData.data.Slip * -15.875;
				}
				else {
					target = MemoryMap.FlightData.data.Slip;
				}
				current = slipSlider.Value;
				if (target != current) {
					slipCount = stepping;
					slipStep = (target - current) / slipCount;
				}
				else {
					slipCount = 0;
					slipStep = 0d;
				}
				
				// barometer
				if (!selectingBaro) {
					if (position == StringResources.ar(461511995) || position == StringResources.ar(461512182)) {
						// The barometer is copied directly, without animation.
						barometerSlider.Value = MemoryMap.FlightData.data.BarometerPilot;
					}
					else {
						barometerSlider.Value = MemoryMap.FlightData.data.BarometerCopilot;
					}
				}
				
				// data boxes
				if (showDataBoxes) {
					if (speedUnit == StringResources.ar(461510847)) {
						// Shared-memory speeds are converted with MPStoKNOTS, and for the second
						// unit further with KNOTStoKPH.
						dataGroundSpeedSlider.Value = Utility.Conv.MPStoKNOTS(MemoryMap.FlightData.data.GroundSpeed);
						trueAirspeedSlider.Value = Utility.Conv.MPStoKNOTS(MemoryMap.FlightData.data.TrueAirspeed);
					}
					else if (speedUnit == StringResources.ar(461510795)) {
						knots = Utility.Conv.MPStoKNOTS(MemoryMap.FlightData.data.GroundSpeed);
						dataGroundSpeedSlider.Value = Utility.Conv.KNOTStoKPH(knots);
						knots = Utility.Conv.MPStoKNOTS(MemoryMap.FlightData.data.TrueAirspeed);
						trueAirspeedSlider.Value = Utility.Conv.KNOTStoKPH(knots);
					}
					if (temperatureUnit == StringResources.ar(461510726)) {
						outsideTempSlider.Value = MemoryMap.EnviroData.data.OutsideTempF;
					}
					else if (temperatureUnit == StringResources.ar(461510739)) {
						outsideTempSlider.Value = MemoryMap.EnviroData.data.OutsideTempC;
					}
				}
				else {
					// Without data boxes only the ground speed slider is filled, converted the
					// same way.
					groundSpeedSlider.Value = Utility.Conv.MPStoKNOTS(MemoryMap.FlightData.data.GroundSpeed);
					if (speedUnit == StringResources.ar(461510795)) {
						groundSpeedSlider.Value = Utility.Conv.KNOTStoKPH(groundSpeedSlider.Value);
					}
				}
				
				// flight director
				if (apBarGroupAlt.Visible || apBarGroup.Visible) {
					// The flight director is updated only while one of the autopilot bar groups is
					// visible.
					target = MemoryMap.AutoPilotData.data.FlightDirectorPitch;
					current = fdPitchSlider.Value;
					if (target != current) {
						fdPitchCount = stepping;
						// The pitch step includes the aircraft pitch, so the bars are moved
						// relative to the attitude and not as a plain value.
						fdPitchStep = (pitchSlider.Value + target - current) / fdPitchCount;
					}
					else {
						fdPitchCount = 0;
						fdPitchStep = 0d;
					}
					target = MemoryMap.AutoPilotData.data.FlightDirectorRoll;
					current = fdRollSlider.Value;
					if (target != current) {
						fdRollCount = stepping;
						fdRollStep = (rollSlider.Value + target - current) / fdRollCount;
					}
					else {
						fdRollCount = 0;
						fdRollStep = 0d;
					}
					if (MemoryMap.MiscData.data.Simulator == StringResources.ar(461505547)) {
						fdMode = StringResources.ar(461505441);
						// For that simulator, FlightDirectorMode 1 selects the alternate bar mode,
						// and any value above 0 shows the bars. Other simulators show the bars
						// only for mode 1.
						if (MemoryMap.AutoPilotData.data.FlightDirectorMode == 1) {
							fdMode = StringResources.ar(461519294);
						}
						setFlightDirector(MemoryMap.AutoPilotData.data.FlightDirectorMode > 0, fdMode);
					}
					else {
						// Other simulators always pass the default mode string.
						setFlightDirector(MemoryMap.AutoPilotData.data.FlightDirectorMode == 1, StringResources.ar(461505441));
					}
				}
				
				// course deviation
				if (position == StringResources.ar(461511995) || position == StringResources.ar(461512182)) {
					if (page == StringResources.ar(461510948)) {
						// This section and the horizontal-deviation section further down both
						// assign cdiCount and cdiStep, and the later assignment is the one the
						// refresh tick uses.
						current = pfdCdiSlider.Value;
						// The PFD CDI is drawn with the sign reversed relative to the HSI. Both
						// scale the raw deviation by 2.5.
						target = MemoryMap.HSIData.data.HDEFPilot * -2.5;
					}
					else {
						current = hsiCdiSlider.Value;
						target = MemoryMap.HSIData.data.HDEFPilot * 2.5;
					}
				}
				else if (page == StringResources.ar(461510948)) {
					current = pfdCdiSlider.Value;
					target = MemoryMap.HSIData.data.HDEFCopilot * -2.5;
				}
				else {
					current = hsiCdiSlider.Value;
					target = MemoryMap.HSIData.data.HDEFCopilot * 2.5;
				}
				if (target != current) {
					cdiCount = stepping;
					cdiStep = (target - current) / cdiCount;
				}
				else {
					cdiCount = 0;
					cdiStep = 0d;
				}
				
				// to / from
				if (position == StringResources.ar(461511995) || position == StringResources.ar(461512182)) {
					// Any TF value above 0 shows the PFD to/from group.
					if (MemoryMap.HSIData.data.TFPilot > 0) {
						pfdToFromGroup.Visible = true;
					}
					else {
						pfdToFromGroup.Visible = false;
					}
				}
				else if (MemoryMap.HSIData.data.TFCopilot > 0) {
					pfdToFromGroup.Visible = true;
				}
				else {
					pfdToFromGroup.Visible = false;
				}
				
				// glideslope
				if (position == StringResources.ar(461511995) || position == StringResources.ar(461512182)) {
					if (MemoryMap.MiscData.data.Simulator == StringResources.ar(461505547)) {
						// For the matched simulator the glideslope group shows when the value is
						// 0. For all others it shows when the value is 1.
						if (MemoryMap.HSIData.data.GSPilot == 0) {
							pfdGlideslopeGroup.Visible = true;
						}
						else {
							pfdGlideslopeGroup.Visible = false;
						}
					}
					else {
						pfdGlideslopeGroup.Visible = MemoryMap.HSIData.data.GSPilot == 1;
					}
				}
				else if (MemoryMap.MiscData.data.Simulator == StringResources.ar(461505547)) {
					if (MemoryMap.HSIData.data.GSCopilot == 0) {
						pfdGlideslopeGroup.Visible = true;
					}
					else {
						pfdGlideslopeGroup.Visible = false;
					}
				}
				else {
					pfdGlideslopeGroup.Visible = MemoryMap.HSIData.data.GSCopilot == 1;
				}
			}
			else if (page == StringResources.ar(461509772)) {
				// wind
				if (windEnabledSlider.Value == 1d) {
					// Both wind pointers are updated from one comparison against the first slider.
					// The second one is never compared.
					if (MemoryMap.EnviroData.data.WindDirDeg != windDirectionSlider.Value) {
						windDirectionSlider.Value = MemoryMap.EnviroData.data.WindDirDeg;
						windDirectionSlider2.Value = MemoryMap.EnviroData.data.WindDirDeg;
					}
					if (MemoryMap.EnviroData.data.WindSpeedKts != windSpeedSlider.Value) {
						windSpeedSlider.Value = MemoryMap.EnviroData.data.WindSpeedKts;
						windSpeedSlider2.Value = MemoryMap.EnviroData.data.WindSpeedKts;
					}
				}
				
				// bearing pointer 1
				if (bearing1Label.Text != StringResources.ar(461512121)) {
					target = 0d;
					if (bearing1Label.Text == StringResources.ar(461510522)) {
						// The bearing source is chosen by the label text: two navigation sources
						// and the GPS.
						target = MemoryMap.NavigationData.data.N1BRG;
						// An empty station id marks the bearing as invalid. An invalid pointer is
						// then not moved at all (see the > 0 test below).
						if (MemoryMap.NavigationData.data.N1ID.Length > 0) {
							bearing1ValidSlider.Value = 1d;
						}
						else {
							bearing1ValidSlider.Value = 0d;
						}
					}
					else if (bearing1Label.Text == StringResources.ar(461510519)) {
						target = MemoryMap.NavigationData.data.N2BRG;
						if (MemoryMap.NavigationData.data.N2ID.Length > 0) {
							bearing1ValidSlider.Value = 1d;
						}
						else {
							bearing1ValidSlider.Value = 0d;
						}
					}
					else if (bearing1Label.Text == StringResources.ar(461510476)) {
						target = MemoryMap.GPSData.data.GPSBRG;
						if (MemoryMap.GPSData.data.NAVID.Length > 0) {
							bearing1ValidSlider.Value = 1d;
						}
						else {
							bearing1ValidSlider.Value = 0d;
						}
					}
					current = bearing1Slider.Value;
					// The bearing pointers use the same greater-than-200-degree short-way rule as
					// the heading.
					if (target != current && bearing1ValidSlider.Value > 0d) {
						// An invalid pointer keeps its last position.
						bearing1Count = stepping;
						if (target > current && target - current > 200d) {
							bearing1Step = (target - current - 360d) / bearing1Count;
						}
						else if (target < current && current - target > 200d) {
							bearing1Step = (target + 360d - current) / bearing1Count;
						}
						else {
							bearing1Step = (target - current) / bearing1Count;
						}
					}
					else {
						bearing1Count = 0;
						bearing1Step = 0d;
					}
				}
				
				// bearing pointer 2
				if (bearing2Label.Text != StringResources.ar(461512121)) {
					target = 0d;
					if (bearing2Label.Text == StringResources.ar(461510522)) {
						target = MemoryMap.NavigationData.data.N1BRG;
						if (MemoryMap.NavigationData.data.N1ID.Length > 0) {
							bearing2ValidSlider.Value = 1d;
						}
						else {
							bearing2ValidSlider.Value = 0d;
						}
					}
					else if (bearing2Label.Text == StringResources.ar(461510519)) {
						target = MemoryMap.NavigationData.data.N2BRG;
						if (MemoryMap.NavigationData.data.N2ID.Length > 0) {
							bearing2ValidSlider.Value = 1d;
						}
						else {
							bearing2ValidSlider.Value = 0d;
						}
					}
					else if (bearing2Label.Text == StringResources.ar(461510476)) {
						target = MemoryMap.GPSData.data.GPSBRG;
						if (MemoryMap.GPSData.data.NAVID.Length > 0) {
							bearing2ValidSlider.Value = 1d;
						}
						else {
							bearing2ValidSlider.Value = 0d;
						}
					}
					current = bearing2Slider.Value;
					if (target != current && bearing2ValidSlider.Value > 0d) {
						bearing2Count = stepping;
						if (target > current && target - current > 200d) {
							bearing2Step = (target - current - 360d) / bearing2Count;
						}
						else if (target < current && current - target > 200d) {
							bearing2Step = (target + 360d - current) / bearing2Count;
						}
						else {
							bearing2Step = (target - current) / bearing2Count;
						}
					}
					else {
						bearing2Count = 0;
						bearing2Step = 0d;
					}
				}
				
				// DME
				current = dmeSlider.Value;
				// When the navigation source slider is 2, the DME display is forced to 1 whatever
				// the simulator sends.
				if (hsiNavSourceSlider.Value == 2d) {
					target = 1d;
				}
				else if (position == StringResources.ar(461511995) || position == StringResources.ar(461512182)) {
					target = MemoryMap.HSIData.data.DMEPilot;
				}
				else {
					target = MemoryMap.HSIData.data.DMECopilot;
				}
				if (target != current) {
					// DME, distance and the HSI to/from value are copied directly, without
					// animation.
					dmeSlider.Value = target;
				}
				
				// distance
				current = distanceSlider.Value;
				if (position == StringResources.ar(461511995) || position == StringResources.ar(461512182)) {
					target = MemoryMap.HSIData.data.DISPilot;
				}
				else {
					target = MemoryMap.HSIData.data.DISCopilot;
				}
				if (target != current) {
					distanceSlider.Value = target;
				}
				
				// to / from
				current = hsiToFromSlider.Value;
				if (position == StringResources.ar(461511995) || position == StringResources.ar(461512182)) {
					target = MemoryMap.HSIData.data.TFPilot;
				}
				else {
					target = MemoryMap.HSIData.data.TFCopilot;
				}
				if (target != current) {
					hsiToFromSlider.Value = target;
				}
				
				// course
				if (!selectingCourse) {
					if (position == StringResources.ar(461511995) || position == StringResources.ar(461512182)) {
						target = MemoryMap.HSIData.data.CRSPilot;
					}
					else {
						target = MemoryMap.HSIData.data.CRSCopilot;
					}
					current = courseSlider.Value;
					if (target != current) {
						courseCount = stepping;
						if (target > current && target - current > 200d) {
							courseStep = (target - current - 360d) / courseCount;
						}
						else if (target < current && current - target > 200d) {
							courseStep = (target + 360d - current) / courseCount;
						}
						else {
							courseStep = (target - current) / courseCount;
						}
					}
					else {
						courseCount = 0;
						courseStep = 0d;
					}
				}
				else {
					// While the course is being adjusted, any course animation in progress stops.
					courseCount = 0;
					courseStep = 0d;
				}
				
				// glideslope
				if (position == StringResources.ar(461511995) || position == StringResources.ar(461512182)) {
					if (MemoryMap.MiscData.data.Simulator == StringResources.ar(461505547)) {
						if (MemoryMap.HSIData.data.GSPilot == 0) {
							hsiGlideslopeGroup.Visible = true;
						}
						else {
							hsiGlideslopeGroup.Visible = false;
						}
					}
					else {
						hsiGlideslopeGroup.Visible = MemoryMap.HSIData.data.GSPilot == 1;
					}
				}
				else if (MemoryMap.MiscData.data.Simulator == StringResources.ar(461505547)) {
					if (MemoryMap.HSIData.data.GSCopilot == 0) {
						hsiGlideslopeGroup.Visible = true;
					}
					else {
						hsiGlideslopeGroup.Visible = false;
					}
				}
				else {
					hsiGlideslopeGroup.Visible = MemoryMap.HSIData.data.GSCopilot == 1;
				}
			}
			
			// autopilot annunciations
			if (apBarStyle == StringResources.ar(461512109)) {
				// Annunciation sliders are updated only for the default bar style; the casts turn
				// the shared-memory values into slider values.
				apModeSlider.Value = (double)MemoryMap.AutoPilotData.data.FlightDirectorMode;
				apHeadingSlider.Value = (double)MemoryMap.AutoPilotData.data.HeadingHold;
				apAltitudeSlider.Value = (double)MemoryMap.AutoPilotData.data.AltitudeHold;
				apAltitudeLabel.Text = MemoryMap.AutoPilotData.data.AltitudeSelected.ToString(StringResources.ar(461512044));
				apVerticalSpeedSlider.Value = (double)MemoryMap.AutoPilotData.data.VerticalSpeedHold;
				apVerticalSpeedLabel.Text = MemoryMap.AutoPilotData.data.VerticalSpeedSelected.ToString(StringResources.ar(461512044));
				// The mistrim flag of the shown page decides whether the annunciation follows the
				// simulator or stays at 0.
				if (page == StringResources.ar(461509772) && hsiMistrim) {
					apMistrimSlider.Value = (double)MemoryMap.AutoPilotData.data.PitchMisTrim;
				}
				else if (page == StringResources.ar(461510948) && pfdMistrim) {
					apMistrimSlider.Value = (double)MemoryMap.AutoPilotData.data.PitchMisTrim;
				}
				else {
					apMistrimSlider.Value = 0d;
				}
				apNavSlider.Value = (double)MemoryMap.AutoPilotData.data.NavHold;
				apApproachSlider.Value = (double)MemoryMap.AutoPilotData.data.ApproachHold;
				apBackCourseSlider.Value = (double)MemoryMap.AutoPilotData.data.BackCourseHold;
				apGlideslopeSlider.Value = (double)MemoryMap.AutoPilotData.data.GlideSlopeHold;
			}
			
			// nav source
			if (position == StringResources.ar(461511995) || position == StringResources.ar(461512182)) {
				current = pfdNavSourceSlider.Value;
				target = MemoryMap.HSIData.data.SRCPilot;
			}
			else {
				current = pfdNavSourceSlider.Value;
				target = MemoryMap.HSIData.data.SRCCopilot;
			}
			if (target != current) {
				// Both nav source sliders are set together, compared only against the PFD one.
				pfdNavSourceSlider.Value = target;
				hsiNavSourceSlider.Value = target;
			}
			
			// vertical deviation
			if (position == StringResources.ar(461511995) || position == StringResources.ar(461512182)) {
				// Vertical deviation is negated and stepped on the slider of the shown page.
				target = MemoryMap.HSIData.data.VDEFPilot * -1d;
			}
			else {
				target = MemoryMap.HSIData.data.VDEFCopilot * -1d;
			}
			if (page == StringResources.ar(461510948)) {
				current = pfdVdefSlider.Value;
			}
			else if (page == StringResources.ar(461509772)) {
				current = hsiVdefSlider.Value;
			}
			if (target != current) {
				vdefCount = stepping;
				vdefStep = (target - current) / vdefCount;
			}
			else {
				vdefCount = 0;
				vdefStep = 0d;
			}
			
			// horizontal deviation
			if (position == StringResources.ar(461511995) || position == StringResources.ar(461512182)) {
				target = MemoryMap.HSIData.data.HDEFPilot;
			}
			else {
				target = MemoryMap.HSIData.data.HDEFCopilot;
			}
			if (page == StringResources.ar(461510948)) {
				current = pfdCdiSlider.Value;
				// the PFD CDI takes the deviation scaled and reversed, as read for the PFD page above
				target = target * -2.5;
			}
			else if (page == StringResources.ar(461509772)) {
				current = hsiCdiSlider.Value;
			}
			// This assignment replaces the one from the course-deviation section above within the
			// same tick.
			if (target != current) {
				cdiCount = stepping;
				cdiStep = (target - current) / cdiCount;
			}
			else {
				cdiCount = 0;
				cdiStep = 0d;
			}
			
			// power
			if (!tmrShutdown.Enabled) {
				// The power check is skipped while the shutdown countdown runs, so the pages stay
				// visible until it ends.
				powered = isPowered(avionicsPowerEnabled, batteryPowerEnabled, batteryRemaining, instrumentOn);
				// The pages are changed only when the visible state differs from the computed one.
				// The battery display is then refreshed straight away instead of waiting up to a
				// minute.
				if ((pfdPage.Visible || hsiPage.Visible) != powered) {
					// Only the stored page is shown or hidden; the other page stays hidden either
					// way, and the bars follow the PFD page only.
					if (page == StringResources.ar(461510948)) {
						pfdPage.Visible = powered;
						apBarGroup.Visible = powered && apBarStyle == StringResources.ar(461512109);
						apBarGroupAlt.Visible = powered && apBarStyle == StringResources.ar(461510045);
						hsiPage.Visible = false;
					}
					else {
						hsiPage.Visible = powered;
						apBarGroup.Visible = false;
						apBarGroupAlt.Visible = false;
						pfdPage.Visible = false;
					}
					// Each direct call also applies one drain or charge step, exactly as a timer
					// tick would.
					tmrBattery_Tick(this, null);
				}
			}
			// Automatic brightness is reapplied on every read, so a change in the simulator's
			// darkness takes effect without any user input.
			if (brightnessModeSlider.Value == 1d) {
				// Automatic brightness follows IsDark on every tick; manual brightness is left
				// alone here.
				applyBrightness(brightnessModeSlider.Value > 0d, MemoryMap.EnviroData.data.IsDark > 0d);
			}
		}
		catch {
		}
	}
	
	/// <summary>
	/// This steps the altitude alert through its stages: within 1000, within 200, captured, then
	/// deviation.
	/// </summary>
	private void checkAltitudeAlert(double selected, double current)
	{
		// Alerting is skipped while a flash is running and whenever either altitude is 0 or below.
		// A new stage can begin only after the current 5-second flash ends.
		if (selected > 0d && current > 0d && !tmrAltitudeFlash.Enabled) {
			if (altitudeCaptured) {
				// Once the altitude has been captured, leaving the ±200 band turns the label
				// yellow and flashes it.
				if (current <= selected - 200d || current >= selected + 200d) {
					selectedAltitudeLabel.Fill = new SolidFill(Color.Yellow);
					altitudeUnitLabel.Fill = new SolidFill(Color.Yellow);
					tmrAltitudeFlash.Enabled = true;
					return;
				}
			}
			// The 1000 test comes before the 200 test, and each stage fires only once per
			// selection. A descent from far above therefore flashes at 1000, then again at 200.
			if (!altitudeWithin1000 && !altitudeCaptured && current >= selected - 1000d && current <= selected + 1000d) {
				// For example, with 5000 selected, an altitude of 5900 starts the cyan flash for
				// the 1000 stage.
				selectedAltitudeLabel.Fill = new SolidFill(Color.Cyan);
				altitudeUnitLabel.Fill = new SolidFill(Color.Cyan);
				altitudeWithin1000 = true;
				tmrAltitudeFlash.Enabled = true;
				return;
			}
			if (!altitudeWithin200 && !altitudeCaptured && current >= selected - 200d && current <= selected + 200d) {
				// With 5000 selected, 5150 then starts the second cyan flash once the first has
				// ended.
				selectedAltitudeLabel.Fill = new SolidFill(Color.Cyan);
				altitudeUnitLabel.Fill = new SolidFill(Color.Cyan);
				altitudeWithin200 = true;
				tmrAltitudeFlash.Enabled = true;
				return;
			}
			// Capture needs the altitude to be within ±5 and starts no flash. Once it is set, only
			// the yellow deviation alert can fire.
			if (!altitudeCaptured && current >= selected - 5d && current <= selected + 5d) {
				// Capture happens at 4995..5005 for a 5000 selection; it colours the labels but
				// starts no flash.
				altitudeCaptured = true;
				selectedAltitudeLabel.Fill = new SolidFill(Color.Cyan);
				altitudeUnitLabel.Fill = new SolidFill(Color.Cyan);
			}
		}
	}
	
	/// <summary>
	/// This returns to the initial alert state. It is used when a new selected altitude arrives.
	/// </summary>
	private void resetAltitudeAlert()
	{
		// All three stages are cleared so a new selection alerts from the start.
		altitudeCaptured = false;
		altitudeWithin200 = false;
		altitudeWithin1000 = false;
		// Any yellow deviation colour returns to cyan.
		selectedAltitudeLabel.Fill = new SolidFill(Color.Cyan);
		altitudeUnitLabel.Fill = new SolidFill(Color.Cyan);
	}
	
	/// <summary>
	/// The sources are tried in order: avionics with battery, avionics alone, battery alone, then
	/// the backup battery. Any main source clears shutdownCancelled, so the next loss of main power
	/// starts a fresh countdown.
	/// </summary>
	private bool isPowered(bool avionicsPowered, bool batteryPowered, int backupRemaining, bool switchedOn)
	{
		bool powered = false;
		// Both flags are cleared first, so with no source at all both stay false and
		// tmrBattery_Tick neither drains nor charges.
		onBackupBattery = false;
		onMainPower = false;
		// Any value above 0 counts as on, and either battery counts.
		bool avionicsOn = MemoryMap.AcfSystemsData.data.AvionicsPowerOn > 0;
		bool batteryOn = MemoryMap.AcfSystemsData.data.Battery1PowerOn > 0 || MemoryMap.AcfSystemsData.data.Battery2PowerOn > 0;
		// This branch reads the field batteryPowerEnabled rather than the batteryPowered
		// parameter.
		if ((avionicsPowered && batteryPowerEnabled) && avionicsOn && batteryOn && switchedOn) {
			powered = true;
			onMainPower = true;
			onBackupBattery = false;
			shutdownCancelled = false;
		}
		else if (avionicsPowered && avionicsOn && switchedOn) {
			powered = true;
			onMainPower = true;
			onBackupBattery = false;
			shutdownCancelled = false;
		}
		else if (batteryPowered && batteryOn && switchedOn) {
			powered = true;
			onMainPower = true;
			onBackupBattery = false;
			shutdownCancelled = false;
		}
		else if (backupRemaining > 0 && switchedOn) {
			powered = true;
			onMainPower = false;
			onBackupBattery = true;
			if (!shutdownCancelled && !tmrShutdown.Enabled) {
				startShutdownCountdown();
			}
		}
		
		// In one display mode the battery is shown only while on backup. In the other mode it is
		// shown on any power. Otherwise the external-power labels are shown.
		if (onBackupBattery && batteryDisplayMode == StringResources.ar(461511049)) {
			pfdBatterySlider.Value = 1d;
			hsiBatterySlider.Value = 1d;
			batteryLevelSlider1.Value = batteryPercent(batteryRemaining);
			batteryLevelSlider2.Value = batteryPercent(batteryRemaining);
			batteryLevelSlider3.Value = batteryPercent(batteryRemaining);
			externalPowerLabel1.Visible = false;
			externalPowerLabel2.Visible = false;
			batteryLabel1.Visible = true;
			batteryLabel2.Visible = true;
			batteryLabel3.Visible = true;
			batteryLabel4.Visible = true;
		}
		else if ((onBackupBattery || onMainPower) && batteryDisplayMode == StringResources.ar(461511102)) {
			pfdBatterySlider.Value = 1d;
			hsiBatterySlider.Value = 1d;
			batteryLevelSlider1.Value = batteryPercent(batteryRemaining);
			batteryLevelSlider2.Value = batteryPercent(batteryRemaining);
			batteryLevelSlider3.Value = batteryPercent(batteryRemaining);
			externalPowerLabel1.Visible = false;
			externalPowerLabel2.Visible = false;
			batteryLabel1.Visible = true;
			batteryLabel2.Visible = true;
			batteryLabel3.Visible = true;
			batteryLabel4.Visible = true;
		}
		else {
			// In all other cases the external-power labels show and the battery sliders hide.
			pfdBatterySlider.Value = 0d;
			hsiBatterySlider.Value = 0d;
			externalPowerLabel1.Visible = true;
			externalPowerLabel2.Visible = true;
			batteryLabel1.Visible = false;
			batteryLabel2.Visible = false;
			batteryLabel3.Visible = false;
			batteryLabel4.Visible = false;
		}
		return powered;
	}
	
	private void startShutdownCountdown()
	{
		// The countdown starts at 45 s and tmrShutdown_Tick counts it down.
		tmrShutdown.Enabled = true;
		shutdownTicks = 0;
		shutdownSlider.Value = 45d;
		shutdownGroup.Visible = true;
	}
	
	private void BezelToolStripMenuItem_Click(object sender, EventArgs e)
	{
		// The bezel setting has three states: forced off, forced on, or cleared so the launch
		// setting applies. The menu text shows which forced state a click will pick.
		if (BezelToolStripMenuItem.Checked && BezelToolStripMenuItem.Text == StringResources.ar(461519285)) {
			// CheckOnClick has already flipped Checked. From the launch state, unchecked, a click
			// forces the opposite of the launch visibility; from a forced state, checked, a click
			// clears the saved value, so clicks alternate between the launch setting and its
			// opposite.
			Utility.IniFiles.WriteInstrumentIni(StringResources.ar(461519249), StringResources.ar(461519333), false.ToString());
		}
		else if (BezelToolStripMenuItem.Checked && BezelToolStripMenuItem.Text == StringResources.ar(461519351)) {
			Utility.IniFiles.WriteInstrumentIni(StringResources.ar(461519249), StringResources.ar(461519333), true.ToString());
		}
		else {
			Utility.IniFiles.WriteInstrumentIni(StringResources.ar(461519249), null, null);
		}
		loadBezel();
	}
	
	private void loadBezel()
	{
		// A saved bezel value wins over the launch setting, and the check mark shows that a saved
		// value is in force.
		if (Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461519249), StringResources.ar(461519333)) != null) {
			bezelGroup.Visible = Convert.ToBoolean(Utility.IniFiles.ReadInstrumentIni(StringResources.ar(461519249), StringResources.ar(461519333)));
			if (!bezelGroup.Visible) {
				BezelToolStripMenuItem.Text = StringResources.ar(461519285);
			}
			else {
				BezelToolStripMenuItem.Text = StringResources.ar(461519351);
			}
			BezelToolStripMenuItem.Checked = true;
		}
		else {
			// Without a saved value the launch setting decides, and the text is the one that makes
			// the next click force the opposite.
			bezelGroup.Visible = Utility.InstrumentSettings.showBezel;
			if (bezelGroup.Visible) {
				BezelToolStripMenuItem.Text = StringResources.ar(461519285);
			}
			else {
				BezelToolStripMenuItem.Text = StringResources.ar(461519351);
			}
			BezelToolStripMenuItem.Checked = false;
		}
		// The model is recalculated so the bezel change shows at once.
		IndicatorWidget1.Instrument.Recalculate();
	}
	
	/// <summary>
	/// This updates the simulated backup charge once a minute and matches the battery and
	/// external-power indicators to it. It is also called directly to refresh the display at once.
	/// </summary>
	private void tmrBattery_Tick(object sender, EventArgs e)
	{
		// On backup with no charge left, nothing changes here.
		if (onBackupBattery) {
			if (batteryRemaining > 0) {
				// This runs once per 60 s tick. Draining 60 per minute empties the default 18000
				// in 300 minutes, and charging 300 per minute refills it from empty in 60 minutes.
				batteryRemaining -= 60;
				batteryLevelSlider1.Value = batteryPercent(batteryRemaining);
				batteryLevelSlider2.Value = batteryPercent(batteryRemaining);
				batteryLevelSlider3.Value = batteryPercent(batteryRemaining);
				externalPowerLabel1.Visible = false;
				externalPowerLabel2.Visible = false;
				batteryLabel1.Visible = true;
				batteryLabel2.Visible = true;
				batteryLabel3.Visible = true;
				batteryLabel4.Visible = true;
			}
		}
		else if (onMainPower) {
			// Charging adds 300 only while below capacity.
			if (batteryRemaining < batteryCapacity) {
				batteryRemaining += 300;
				batteryLevelSlider1.Value = batteryPercent(batteryRemaining);
				batteryLevelSlider2.Value = batteryPercent(batteryRemaining);
				batteryLevelSlider3.Value = batteryPercent(batteryRemaining);
				// The charging icons hide once the level reaches 100 percent.
				chargingGroup1.Visible = batteryLevelSlider1.Value < 100d;
				chargingGroup2.Visible = batteryLevelSlider2.Value < 100d;
				chargingGroup3.Visible = batteryLevelSlider3.Value < 100d;
			}
			else {
				// At or above capacity the charging icons hide.
				batteryLevelSlider1.Value = batteryPercent(batteryRemaining);
				batteryLevelSlider2.Value = batteryPercent(batteryRemaining);
				batteryLevelSlider3.Value = batteryPercent(batteryRemaining);
				chargingGroup1.Visible = false;
				chargingGroup2.Visible = false;
				chargingGroup3.Visible = false;
			}
			externalPowerLabel1.Visible = true;
			externalPowerLabel2.Visible = true;
			batteryLabel1.Visible = false;
			batteryLabel2.Visible = false;
			batteryLabel3.Visible = false;
			batteryLabel4.Visible = false;
		}
		// The slider visibility uses the same two display-mode rules as isPowered.
		if (onBackupBattery && batteryDisplayMode == StringResources.ar(461511049)) {
			pfdBatterySlider.Value = 1d;
			hsiBatterySlider.Value = 1d;
			return;
		}
		if ((onBackupBattery || onMainPower) && batteryDisplayMode == StringResources.ar(461511102)) {
			pfdBatterySlider.Value = 1d;
			hsiBatterySlider.Value = 1d;
			return;
		}
		pfdBatterySlider.Value = 0d;
		hsiBatterySlider.Value = 0d;
	}
	
	/// <summary>
	/// The cast makes the division floating-point; integer division would give 0 for any partial
	/// charge.
	/// </summary>
	private double batteryPercent(int remaining)
	{
		// For example, 9000 remaining of the 18000 capacity gives 50.
		return (double)remaining / batteryCapacity * 100d;
	}
	
	/// <summary>
	/// This counts seconds while a knob is held and fires its long-press action once the hold is
	/// long enough.
	/// </summary>
	private void tmrKnobHold_Tick(object sender, EventArgs e)
	{
		// One counter serves both knobs; it is reset whenever the hold ends, by release or by
		// firing.
		knobHoldTicks++;
		// The power knob timer ticks every 1000 ms, so holding the knob for 5 s switches the
		// instrument off. Releasing it earlier is handled in MouseUp as a short press.
		if (pressedKnob == StringResources.ar(461505912) && knobHoldTicks == 5) {
			tmrKnobHold.Enabled = false;
			pressedKnob = string.Empty;
			knobHoldTicks = 0;
			setPower(StringResources.ar(461505463));
			return;
		}
		// Holding the other knob for 3 s sets the heading bug to the current heading. The
		// selecting flag is raised only while that value is sent.
		if (pressedKnob == StringResources.ar(461505873) && knobHoldTicks == 3) {
			// The flag holds off the read tick while the bug is rewritten and is lowered again at
			// the end of this block.
			selectingHeading = true;
			tmrKnobHold.Enabled = false;
			pressedKnob = string.Empty;
			knobHoldTicks = 0;
			// The heading sliders hold negated headings, hence the flip. Only the shown page's
			// heading slider is kept current.
			headingBugSlider.Value = (page == StringResources.ar(461509772) ? hsiCompassSlider : pfdHeadingSlider).Value * -1d;
			hsiHeadingBugSlider.Value = headingBugSlider.Value;
			headingMenuSlider.Value = headingBugSlider.Value;
			trackMenuSlider.Value = headingBugSlider.Value;
			// Unlike the turn paths, both senders here get a prefix with the new heading.
			if (position == StringResources.ar(461511995) || position == StringResources.ar(461512182)) {
				if (simulator == StringResources.ar(461505547)) {
					DataSender.Send(StringResources.ar(461505542) + headingBugSlider.Value.ToString());
				}
				else {
					CommandSender.Send(StringResources.ar(461505542) + headingBugSlider.Value.ToString());
				}
			}
			else if (simulator == StringResources.ar(461505547)) {
				DataSender.Send(StringResources.ar(461505646) + headingBugSlider.Value.ToString());
			}
			else {
				CommandSender.Send(StringResources.ar(461505646) + headingBugSlider.Value.ToString());
			}
			selectingHeading = false;
		}
	}
	
	private void tmrStartupSplash_Tick(object sender, EventArgs e)
	{
		// Disabled first, so the splash runs once per enabling.
		tmrStartupSplash.Enabled = false;
		IndicatorWidget1.Refresh();
		showStartupSplash();
	}
	
	private void InstrumentForm_FormClosing(object sender, FormClosingEventArgs e)
	{
		// Battery charge and page are saved on close so the next start resumes with them.
		Utility.IniFiles.WriteInstrumentIni(StringResources.ar(461510962), StringResources.ar(461507573), batteryRemaining.ToString());
		Utility.IniFiles.WriteInstrumentIni(StringResources.ar(461510962), StringResources.ar(461511065), page);
	}
	
	/// <summary>
	/// This blinks the selected-altitude labels for an altitude alert.
	/// </summary>
	private void tmrAltitudeFlash_Tick(object sender, EventArgs e)
	{
		// The first tick hides the labels and later ticks alternate.
		selectedAltitudeLabel.Visible = !selectedAltitudeLabel.Visible;
		altitudeUnitLabel.Visible = !altitudeUnitLabel.Visible;
		// Each 500 ms tick toggles the labels. After 10 toggles (5000 ms) the flash stops with the
		// labels left visible.
		flashElapsed += 500;
		if (flashElapsed >= 5000) {
			tmrAltitudeFlash.Enabled = false;
			flashElapsed = 0;
			selectedAltitudeLabel.Visible = true;
			altitudeUnitLabel.Visible = true;
		}
	}
	
	/// <summary>
	/// This counts down the backup-battery shutdown and switches the instrument off when the count
	/// reaches 45.
	/// </summary>
	private void tmrShutdown_Tick(object sender, EventArgs e)
	{
		shutdownTicks++;
		// The timer ticks every 1000 ms, so the instrument switches off 45 s after backup power
		// begins unless a knob action cancels it. The slider shows the seconds left, for example
		// 30 after 15 ticks.
		if (shutdownTicks >= 45) {
			tmrShutdown.Enabled = false;
			shutdownTicks = 0;
			shutdownSlider.Value = 45d;
			shutdownGroup.Visible = false;
			// visible is false, so the stored page, the other page and both bar groups all end
			// hidden.
			bool visible = false;
			// With instrumentOn false, isPowered returns false until a knob press powers on again.
			instrumentOn = false;
			if (page == StringResources.ar(461510948)) {
				pfdPage.Visible = visible;
				apBarGroup.Visible = visible && apBarStyle == StringResources.ar(461512109);
				apBarGroupAlt.Visible = visible && apBarStyle == StringResources.ar(461510045);
				hsiPage.Visible = false;
				return;
			}
			hsiPage.Visible = visible;
			apBarGroup.Visible = false;
			apBarGroupAlt.Visible = false;
			pfdPage.Visible = false;
			return;
		}
		shutdownSlider.Value = 45 - shutdownTicks;
	}
	
	protected override void Dispose(bool disposing)
	{
		// components owns the designer timers and the context menu; disposing it releases them
		// before the base form disposes its controls.
		if (disposing && components != null) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}
	
	/// <summary>
	/// TransparencyKey matches BackColor, so the form background is invisible and only the
	/// instrument shows. The form is borderless, kept on top and hidden from the taskbar.
	/// </summary>
	private void InitializeComponent()
	{
		components = new Container();
		ComponentResourceManager resources = new ComponentResourceManager(typeof(InstrumentForm));
		tmrRefreshInstrument = new Timer(components);
		IndicatorWidget1 = new PerpetuumSoft.Instrumentation.Windows.Forms.IndicatorWidget();
		cms = new ContextMenuStrip(components);
		ModelConfigurationToolStripMenuItem = new ToolStripMenuItem();
		LockInstrumentToolStripMenuItem = new ToolStripMenuItem();
		BezelToolStripMenuItem = new ToolStripMenuItem();
		ToolStripSeparator1 = new ToolStripSeparator();
		ResetSizeToolStripMenuItem = new ToolStripMenuItem();
		ToolStripSeparator2 = new ToolStripSeparator();
		CloseToolStripMenuItem = new ToolStripMenuItem();
		tmrReadValues = new Timer(components);
		tmrBattery = new Timer(components);
		tmrKnobHold = new Timer(components);
		tmrStartupSplash = new Timer(components);
		tmrAltitudeFlash = new Timer(components);
		tmrShutdown = new Timer(components);
		cms.SuspendLayout();
		this.SuspendLayout();
		// 
		// tmrRefreshInstrument
		// 
		tmrRefreshInstrument.Interval = 50;
		tmrRefreshInstrument.Tick += new EventHandler(tmrRefreshInstrument_Tick);
		// 
		// IndicatorWidget1
		// 
		IndicatorWidget1.AutoValidate = AutoValidate.EnablePreventFocusChange;
		IndicatorWidget1.ContextMenuStrip = cms;
		IndicatorWidget1.Cursor = Cursors.Default;
		IndicatorWidget1.HideFocusRectangle = true;
		IndicatorWidget1.InstrumentationStream = resources.GetString(StringResources.ar(461519315));
		IndicatorWidget1.Location = new Point(0, 0);
		IndicatorWidget1.Maximum = 0d;
		IndicatorWidget1.Minimum = 0d;
		IndicatorWidget1.Name = StringResources.ar(461518897);
		IndicatorWidget1.Size = new Size(360, 340);
		IndicatorWidget1.TabIndex = 2;
		IndicatorWidget1.KeyDown += new KeyEventHandler(IndicatorWidget1_KeyDown);
		IndicatorWidget1.MouseDown += new MouseEventHandler(IndicatorWidget1_MouseDown);
		IndicatorWidget1.MouseUp += new MouseEventHandler(IndicatorWidget1_MouseUp);
		// 
		// cms
		// 
		cms.Font = new Font(StringResources.ar(461518861), 9f);
		cms.Items.AddRange(new ToolStripItem[] { ModelConfigurationToolStripMenuItem, LockInstrumentToolStripMenuItem, BezelToolStripMenuItem, ToolStripSeparator1, ResetSizeToolStripMenuItem, ToolStripSeparator2, CloseToolStripMenuItem });
		cms.Name = StringResources.ar(461518878);
		cms.Size = new Size(186, 126);
		// 
		// ModelConfigurationToolStripMenuItem
		// 
		ModelConfigurationToolStripMenuItem.Image = (Image)resources.GetObject(StringResources.ar(461518950));
		ModelConfigurationToolStripMenuItem.Name = StringResources.ar(461518913);
		ModelConfigurationToolStripMenuItem.Size = new Size(185, 22);
		ModelConfigurationToolStripMenuItem.Text = StringResources.ar(461519018);
		ModelConfigurationToolStripMenuItem.ToolTipText = StringResources.ar(461519024);
		ModelConfigurationToolStripMenuItem.Click += new EventHandler(ModelConfigurationToolStripMenuItem_Click);
		// 
		// LockInstrumentToolStripMenuItem
		// 
		LockInstrumentToolStripMenuItem.CheckOnClick = true;
		LockInstrumentToolStripMenuItem.Image = (Image)resources.GetObject(StringResources.ar(461518999));
		LockInstrumentToolStripMenuItem.ImageAlign = ContentAlignment.MiddleLeft;
		LockInstrumentToolStripMenuItem.Name = StringResources.ar(461519094);
		LockInstrumentToolStripMenuItem.Size = new Size(185, 22);
		LockInstrumentToolStripMenuItem.Text = StringResources.ar(461519059);
		LockInstrumentToolStripMenuItem.ToolTipText = StringResources.ar(461519679);
		LockInstrumentToolStripMenuItem.CheckedChanged += new EventHandler(LockInstrumentToolStripMenuItem_CheckedChanged);
		LockInstrumentToolStripMenuItem.Click += new EventHandler(LockInstrumentToolStripMenuItem_Click);
		// 
		// BezelToolStripMenuItem
		// 
		BezelToolStripMenuItem.CheckOnClick = true;
		BezelToolStripMenuItem.Image = (Image)resources.GetObject(StringResources.ar(461519637));
		BezelToolStripMenuItem.Name = StringResources.ar(461519694);
		BezelToolStripMenuItem.Size = new Size(185, 22);
		BezelToolStripMenuItem.Text = StringResources.ar(461519285);
		BezelToolStripMenuItem.Click += new EventHandler(BezelToolStripMenuItem_Click);
		// 
		// ToolStripSeparator1
		// 
		ToolStripSeparator1.Name = StringResources.ar(461519789);
		ToolStripSeparator1.Size = new Size(182, 6);
		// 
		// ResetSizeToolStripMenuItem
		// 
		ResetSizeToolStripMenuItem.Image = (Image)resources.GetObject(StringResources.ar(461519755));
		ResetSizeToolStripMenuItem.Name = StringResources.ar(461519761);
		ResetSizeToolStripMenuItem.Size = new Size(185, 22);
		ResetSizeToolStripMenuItem.Text = StringResources.ar(461519845);
		ResetSizeToolStripMenuItem.Click += new EventHandler(ResetSizeToolStripMenuItem_Click);
		// 
		// ToolStripSeparator2
		// 
		ToolStripSeparator2.Name = StringResources.ar(461519860);
		ToolStripSeparator2.Size = new Size(182, 6);
		// 
		// CloseToolStripMenuItem
		// 
		CloseToolStripMenuItem.Image = (Image)resources.GetObject(StringResources.ar(461519831));
		CloseToolStripMenuItem.Name = StringResources.ar(461519418);
		CloseToolStripMenuItem.Size = new Size(185, 22);
		CloseToolStripMenuItem.Text = StringResources.ar(461519371);
		CloseToolStripMenuItem.ToolTipText = StringResources.ar(461519360);
		CloseToolStripMenuItem.Click += new EventHandler(CloseToolStripMenuItem_Click);
		// 
		// tmrReadValues
		// 
		tmrReadValues.Tick += new EventHandler(tmrReadValues_Tick);
		// 
		// tmrBattery
		// 
		tmrBattery.Interval = 60000;
		tmrBattery.Tick += new EventHandler(tmrBattery_Tick);
		// 
		// tmrKnobHold
		// 
		tmrKnobHold.Interval = 1000;
		tmrKnobHold.Tick += new EventHandler(tmrKnobHold_Tick);
		// 
		// tmrStartupSplash
		// 
		tmrStartupSplash.Interval = 1000;
		tmrStartupSplash.Tick += new EventHandler(tmrStartupSplash_Tick);
		// 
		// tmrAltitudeFlash
		// 
		tmrAltitudeFlash.Interval = 500;
		tmrAltitudeFlash.Tick += new EventHandler(tmrAltitudeFlash_Tick);
		// 
		// tmrShutdown
		// 
		tmrShutdown.Interval = 1000;
		tmrShutdown.Tick += new EventHandler(tmrShutdown_Tick);
		// 
		// InstrumentForm
		// 
		this.AutoScaleDimensions = new SizeF(6f, 13f);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.BackColor = Color.DarkSlateGray;
		ClientSize = new Size(360, 340);
		ControlBox = false;
		this.Controls.Add(IndicatorWidget1);
		this.DoubleBuffered = true;
		this.Font = new Font(StringResources.ar(461508965), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		this.ForeColor = SystemColors.ControlText;
		FormBorderStyle = FormBorderStyle.None;
		MaximizeBox = false;
		MinimizeBox = false;
		this.Name = StringResources.ar(461519466);
		ShowIcon = false;
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.Manual;
		TopMost = true;
		TransparencyKey = Color.DarkSlateGray;
		Deactivate += new EventHandler(InstrumentForm_Deactivate);
		FormClosing += new FormClosingEventHandler(InstrumentForm_FormClosing);
		Load += new EventHandler(InstrumentForm_Load);
		this.MouseDown += new MouseEventHandler(IndicatorWidget1_MouseDown);
		cms.ResumeLayout(false);
		this.ResumeLayout(false);
	}
}
