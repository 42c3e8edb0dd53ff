/*
 * Exercises the instrument form in the same way. Host.Prepare gives each test a fresh folder,
 * zeroed maps and the command socket. Write puts entries into the standalone ini before Open shows
 * the form, and Read, Animate and Tick call the form's timer handlers by name. Knob presses go
 * through knobAction, turns through the knob slider's value, and presses from other panels through
 * the button map. One test runs Instrument.exe under mono and checks it only through the map, its
 * commands and its panel ini.
 */
extern alias instrument;
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using PerpetuumSoft.Instrumentation.Model;
using PerpetuumSoft.Instrumentation.Windows.Forms;
using Utility;
using Xunit;
using Form = instrument::InstrumentForm;
using Slider = PerpetuumSoft.Instrumentation.Model.Slider;
using Rectangle = PerpetuumSoft.Instrumentation.Model.Rectangle;

public class InstrumentTests : IDisposable
{
    /// <summary>
    /// Table ids for ini sections on the first line and knob tokens on the second; T gives their
    /// texts.
    /// </summary>
    const int General = 461510962, Pfd = 461511146, Bright = 461505233;
    const int P1 = 461506352, P1Up = 461506311, P2 = 461506326, P2Up = 461506425, Up = 461505507, Down = 461505532, MedUp = 461506380;
    readonly UdpClient commands;
    readonly string folder;
    Form form;
    IndicatorWidget w;

    public InstrumentTests() { commands = Host.Prepare(out folder); }

    public void Dispose()
    {
        // Disposes only the last form opened; I10 disposes its second form itself.
        form?.Dispose();
        commands.Close();
        InstrumentSettings.enableNightMode = false;
        InstrumentSettings.showBezel = true;
    }

    static string T(int id) { return Host.T2(id); }

    Form Open()
    {
        form = new Form();
        form.Show();
        w = Host.Get<IndicatorWidget>(form, "IndicatorWidget1");
        return form;
    }

    void Write(int section, int key, string value)
    {
        // Resets the path to the standalone ini on every call because the panel test switches it;
        // I1 shows this is the path a standalone form uses.
        ApplicationSettings.iniPathInstrument = folder + T(461506730);
        IniFiles.WriteInstrumentIni(T(section), T(key), value);
    }

    static string Ini(int section, int key) { return IniFiles.ReadInstrumentIni(T(section), T(key)); }
    void Act(int token) { Host.Call(form, "knobAction", T(token)); }
    void Tick(string handler, int times = 1) { for (int i = 0; i < times; i++) Host.Call(form, handler, form, EventArgs.Empty); }
    void Read() { Tick("tmrReadValues_Tick"); }
    /// <summary>
    /// One read and five refresh ticks, enough for a value to reach its target, as the
    /// north-crossing test shows.
    /// </summary>
    void Animate() { Read(); Tick("tmrRefreshInstrument_Tick", 5); }
    double V(int id) { return Host.Value(w, T(id)); }
    Element E(int id) { return Host.Element(w, T(id)); }
    bool Shown(int id) { return E(id).Visible; }
    bool Timer(string name) { return Host.Get<System.Windows.Forms.Timer>(form, name).Enabled; }
    string Command() { return Host.Receive(commands); }
    /// <summary>
    /// Setting the knob slider makes the form react as to a turn; in I7 one position adds 0.01 to
    /// the barometer.
    /// </summary>
    void Knob(double value) { ((Slider)E(461505346)).Value = value; }
    double KnobMax() { return ((Scale)E(461505361)).Maximum; }
    static void Map(SharedMap map, string field, object value) { Host.Set(map, field, value); }

    [Fact]
    public void I1_StandaloneStartUsesDataFolderIniAndCommandPort()
    {
        // Cleared so that the form has to set the path itself.
        ApplicationSettings.iniPathInstrument = null;
        Open();
        Assert.Equal(folder + T(461506730), ApplicationSettings.iniPathInstrument);
        Assert.Equal(((IPEndPoint)commands.Client.LocalEndPoint).Port, CommandSender.endPoint.Port);
        // The data port is the command port plus one.
        Assert.Equal(CommandSender.endPoint.Port + 1, DataSender.endPoint.Port);
    }

    [Fact]
    public void PanelStartFromInterfaceSendsCommandsAndWritesPanelIni()
    {
        int port = ((IPEndPoint)commands.Client.LocalEndPoint).Port;
        string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Instrument.exe");
        var start = new ProcessStartInfo("mono", "\"" + exe + "\" Panel 1 127.0.0.1 " + port + " true true false 100 5 x \"" + folder + "\"") { UseShellExecute = false };
        // Avionics power is mapped before the child starts.
        Map(MemoryMap.AcfSystemsData, "AvionicsPowerOn", 1);
        using (Process program = Process.Start(start))
        {
            try
            {
                Post(P1);
                Post(MedUp);
                // The MedUp post makes the child send this command.
                Assert.Equal(T(461505674), Command());
                Post(P1);
                Post(P1Up);
                Post(P2);
                ApplicationSettings.iniPathInstrument = folder + T(461506675) + "Panel" + T(461506637) + "1" + T(461506653);
                // The brightness is saved as "100" by the time the P2 post has been taken.
                Assert.Equal("100", Ini(Bright, 461505854));
            }
            finally
            {
                program.Kill();
                program.WaitForExit();
            }
        }
    }

    static void Post(int token)
    {
        // Waits up to 30 s, polling every 100 ms, for the child to empty ButtonPressed, and fails
        // otherwise, so a post never overwrites an unread one.
        Map(MemoryMap.ButtonData, "ButtonPressed", T(token));
        var clock = Stopwatch.StartNew();
        do { Thread.Sleep(100); MemoryMap.ButtonData.read(); }
        while (MemoryMap.ButtonData.data.ButtonPressed != "" && clock.Elapsed.TotalSeconds < 30);
        Assert.Equal("", MemoryMap.ButtonData.data.ButtonPressed);
    }

    [Fact]
    public void I2_PfdPageShowsSimulatorValues()
    {
        Open();
        Map(MemoryMap.FlightData, "AltitudePilot", 1500);
        Map(MemoryMap.FlightData, "IndicatedAirspeedPilot", 120);
        Map(MemoryMap.FlightData, "VacuumHeadingPilot", 90);
        Map(MemoryMap.FlightData, "VerticalSpeedPilot", 500);
        Map(MemoryMap.FlightData, "PitchPilot", 5);
        Map(MemoryMap.FlightData, "BarometerPilot", 29.92);
        Map(MemoryMap.AutoPilotData, "HeadingSelectedPilot", 45);
        Map(MemoryMap.AutoPilotData, "AltitudeSelected", 3000);
        Map(MemoryMap.HSIData, "SRCPilot", 1);
        Map(MemoryMap.HSIData, "HDEFPilot", 2);
        Animate();
        // the nav source, and the deviation scaled and reversed for the PFD
        Assert.Equal(1, V(461507799));
        // HDEF 2 comes back as −5, a scale of −2.5.
        Assert.Equal(-5, V(461507786), 6);
        Assert.Equal(1500, V(461507914), 6);
        Assert.Equal(120, V(461507469), 6);
        Assert.Equal(-90, V(461511174), 6);
        Assert.Equal(500, V(461508080), 6);
        Assert.Equal(-5, V(461507371), 6);
        Assert.Equal(29.92, V(461507931), 6);
        Assert.Equal(45, V(461507367));
        Assert.Equal(3000, V(461507920));
        // with the data boxes hidden, the ground speed follows the speed unit
        Write(461511146, 461510824, T(461510795));
        Host.Call(form, "loadSettings");
        Map(MemoryMap.FlightData, "GroundSpeed", 100);
        Read();
        // 100 × 3.6 = 360.
        Assert.Equal(360, V(461507498), 6);
    }

    [Fact]
    public void HeadingTakesShortWayThroughNorth()
    {
        Open();
        Map(MemoryMap.FlightData, "VacuumHeadingPilot", 350);
        Animate();
        Map(MemoryMap.FlightData, "VacuumHeadingPilot", 10);
        Read();
        // From 350 toward 10 the short way is +20, so one step of a fifth shows 354, negated.
        Tick("tmrRefreshInstrument_Tick");
        Assert.Equal(-354, V(461511174), 6);
        Tick("tmrRefreshInstrument_Tick", 4);
        // Four more steps reach 10, shown as −10.
        Assert.Equal(-10, V(461511174), 6);
    }

    [Fact]
    public void I3_HsiPageShowsCompassCourseBearingDmeAndWind()
    {
        Write(General, 461511002, T(461509772));
        Write(461511237, 461511333, T(461510522));
        Open();
        Map(MemoryMap.FlightData, "VacuumHeadingPilot", 90);
        Map(MemoryMap.AutoPilotData, "HeadingSelectedPilot", 45);
        Map(MemoryMap.HSIData, "CRSPilot", 30);
        Map(MemoryMap.HSIData, "DMEPilot", 1);
        Map(MemoryMap.HSIData, "DISPilot", 12.5);
        Map(MemoryMap.EnviroData, "WindDirDeg", 270);
        Map(MemoryMap.EnviroData, "WindSpeedKts", 15);
        Map(MemoryMap.NavigationData, "N1BRG", 60);
        Map(MemoryMap.NavigationData, "N1ID", "ABC");
        Animate();
        Assert.Equal(-90, V(461504894), 6);
        Assert.Equal(45, V(461504845));
        Assert.Equal(30, V(461504620), 6);
        Assert.Equal(1, V(461504547));
        Assert.Equal(12.5, V(461504572));
        Assert.Equal(270, V(461504944));
        Assert.Equal(15, V(461504849));
        Assert.Equal(60, V(461511333), 6);
        Assert.Equal(1, V(461504971));
    }

    [Fact]
    public void I4_SpeedBandsAndBarberPoleFollowSettingsAndAirspeed()
    {
        Write(Pfd, 461511648, T(461511568));
        Write(Pfd, 461510855, "50");
        Write(Pfd, 461510871, "130");
        Write(Pfd, 461511443, "100");
        Write(Pfd, 461511549, "180");
        Open();
        Map(MemoryMap.FlightData, "IndicatedAirspeedPilot", 100);
        Animate();
        var green = (Rectangle)E(461507643);
        var barber = (Rectangle)E(461507656);
        // 2 px per knot: the 80 kt between 50 and 130 give 160 px, and the 1820 kt barber pole
        // gives 3640 px.
        Assert.Equal(160, green.Size.Y, 6);
        Assert.Equal(187, green.Center.Y, 6);
        Assert.True(E(461507684).Visible);
        Assert.Equal(167, ((Rectangle)E(461507684)).Center.Y, 6);
        Assert.True(barber.Visible);
        Assert.Equal(3640, barber.Size.Y, 6);
        Assert.Equal(-1835, barber.Center.Y, 6);
    }

    [Fact]
    public void SpeedTapeDefaultsAndBandsHiddenBySetting()
    {
        Open();
        var white = (Rectangle)E(461508048);
        Assert.True(Shown(461505205));
        Assert.False(Shown(461507656));
        Assert.False(Shown(461507684));
        Assert.False(Shown(461507666));
        Assert.Equal(88, white.Size.Y, 6);
        Assert.Equal(41, white.Center.Y, 6);
        Assert.Equal(-153, ((Rectangle)E(461507600)).Center.Y, 6);
        Write(Pfd, 461511559, "0");
        Host.Call(form, "loadSettings");
        // The setting hides the element only after loadSettings re-reads the ini.
        Assert.False(Shown(461505205));
    }

    [Fact]
    public void I5_ApproachingSelectedAltitudeFlashesLabels()
    {
        Write(Pfd, 461511276, "True");
        Open();
        Map(MemoryMap.AutoPilotData, "AltitudeSelected", 5000);
        Map(MemoryMap.FlightData, "AltitudePilot", 4500);
        Animate();
        // 500 ft below the selection starts the flash timer.
        Assert.True(Timer("tmrAltitudeFlash"));
        Tick("tmrAltitudeFlash_Tick");
        Assert.False(Shown(461507998));
        // Ten flash ticks in all: the label hides on the first and shows again when the timer
        // stops.
        Tick("tmrAltitudeFlash_Tick", 9);
        Assert.False(Timer("tmrAltitudeFlash"));
        Assert.True(Shown(461507998));
    }

    [Fact]
    public void AltitudeAlertStagesCaptureDeviationAndReset()
    {
        Write(Pfd, 461511276, "True");
        Open();
        Func<double, double, Color> check = (selected, altitude) =>
        {
            Host.Call(form, "checkAltitudeAlert", selected, altitude);
            return E(461507998).Fill?.Color ?? Color.Empty;
        };
        // 3500 (1500 below) starts nothing; 4100 (900 below) turns the label cyan and flashes;
        // after ten ticks, 4850 (150 below) flashes cyan again.
        check(5000, 3500);
        Assert.False(Timer("tmrAltitudeFlash"));
        Assert.Equal(Color.Cyan, check(5000, 4100));
        Assert.True(Timer("tmrAltitudeFlash"));
        Tick("tmrAltitudeFlash_Tick", 10);
        Assert.Equal(Color.Cyan, check(5000, 4850));
        Assert.True(Timer("tmrAltitudeFlash"));
        // 4998 is within reach, but altitudeCaptured stays false while the flash still runs; after
        // it stops, the same reading starts no flash.
        check(5000, 4998);
        Assert.False(Host.Get<bool>(form, "altitudeCaptured"));
        Tick("tmrAltitudeFlash_Tick", 10);
        check(5000, 4998);
        Assert.False(Timer("tmrAltitudeFlash"));
        // 250 ft above the selection flashes yellow.
        Assert.Equal(Color.Yellow, check(5000, 5250));
        Assert.True(Timer("tmrAltitudeFlash"));
        Tick("tmrAltitudeFlash_Tick", 10);
        // A new selection taken by a read makes another element cyan and restarts the stages:
        // 7500, 500 below 8000, flashes again.
        Map(MemoryMap.AutoPilotData, "AltitudeSelected", 8000);
        Read();
        Assert.Equal(Color.Cyan, E(461508076).Fill.Color);
        Assert.Equal(Color.Cyan, check(8000, 7500));
        Assert.True(Timer("tmrAltitudeFlash"));
    }

    [Fact]
    public void I6_PowerAtStartHoldPowersOffPressPowersOnCloseSaves()
    {
        Write(General, 461511028, "True");
        Open();
        Assert.True(Shown(461508174));
        Act(P1);
        // Four hold ticks keep it on, and the fifth powers it off.
        Tick("tmrKnobHold_Tick", 4);
        Assert.True(Shown(461508174));
        Tick("tmrKnobHold_Tick");
        Assert.False(Shown(461508174));
        Assert.False(Host.Get<bool>(form, "instrumentOn"));
        // A P1 press while off powers on at once without starting the hold timer.
        Act(P1);
        Assert.True(Shown(461508174));
        Assert.False(Timer("tmrKnobHold"));
        Host.Put(form, "batteryRemaining", 12000);
        Host.Call(form, "setPage", T(461509772));
        // Closing saves the battery figure and the current page.
        form.Close();
        Assert.Equal("12000", Ini(General, 461507573));
        Assert.Equal(T(461509772), Ini(General, 461511065));
    }

    [Fact]
    public void PowerFromBatterySettingChargesAndBackupDrains()
    {
        Write(General, 461510929, "False");
        Write(General, 461511014, "True");
        Write(General, 461511080, T(461511102));
        Open();
        Host.Put(form, "instrumentOn", true);
        Map(MemoryMap.AcfSystemsData, "Battery1PowerOn", 1);
        Read();
        // the power change's battery refresh shows the external-power labels until the next read
        Read();
        Assert.True(Shown(461508174));
        Assert.True(Host.Get<bool>(form, "onMainPower"));
        Assert.Equal(1, V(461511080));
        Assert.True(Shown(461507214));
        Host.Put(form, "batteryRemaining", 9000);
        Tick("tmrBattery_Tick");
        // One battery tick charges 300, to 9300, and the readout shows 9300 / 180 ≈ 51.67.
        Assert.Equal(9300 / 180d, V(461507573), 6);
        Assert.True(Shown(461507080));
        Map(MemoryMap.AcfSystemsData, "Battery1PowerOn", 0);
        Map(MemoryMap.AcfSystemsData, "AvionicsPowerOn", 1);
        Read();
        Assert.True(Host.Get<bool>(form, "onBackupBattery"));
        Assert.True(Shown(461505307));
        Tick("tmrBattery_Tick");
        // On the backup battery one tick drains 60: 9300 − 60 = 9240.
        Assert.Equal(9240, Host.Get<int>(form, "batteryRemaining"));
    }

    [Fact]
    public void BackupShutdownCountdownCancelledByKnobThenExpires()
    {
        Open();
        Host.Put(form, "instrumentOn", true);
        Read();
        Assert.True(Shown(461508174));
        Assert.True(Shown(461505307));
        Assert.Equal(1, V(461511080));
        Assert.False(Shown(461507141));
        Tick("tmrShutdown_Tick", 15);
        // Fifteen ticks take the countdown from 45 to 30.
        Assert.Equal(30, V(461505390));
        Act(Up);
        Assert.False(Timer("tmrShutdown"));
        Assert.False(Shown(461505307));
        // A knob action cancels the countdown, hides its element and resets it to 45.
        Assert.Equal(45, V(461505390));
        Assert.Equal(0, V(461507931));
        Read();
        // A read with no power change does not restart it.
        Assert.False(Timer("tmrShutdown"));
        Map(MemoryMap.AcfSystemsData, "AvionicsPowerOn", 1);
        Read();
        Assert.Equal(0, V(461511080));
        Assert.True(Shown(461507141));
        Map(MemoryMap.AcfSystemsData, "AvionicsPowerOn", 0);
        Read();
        // Losing avionics again restarts the countdown, and 45 ticks later the instrument is off.
        Assert.True(Timer("tmrShutdown"));
        Tick("tmrShutdown_Tick", 45);
        Assert.False(Shown(461508174));
        Assert.False(Host.Get<bool>(form, "instrumentOn"));
    }

    [Fact]
    public void I7_KnobTurnAdjustsBarometerAndPressOpensPfdMenu()
    {
        Open();
        Map(MemoryMap.FlightData, "BarometerPilot", 29.92);
        Read();
        Knob(1);
        Assert.Equal(29.93, V(461507931), 6);
        Assert.Equal(T(461505674), Command());
        Act(P2);
        Assert.True(Shown(461504674));
        // After P2 the knob scale maximum is 6.
        Assert.Equal(6, KnobMax());
    }

    [Fact]
    public void KnobWrapDirectionAndBarometerWrap()
    {
        Open();
        Map(MemoryMap.FlightData, "BarometerPilot", 25);
        Read();
        // 0 to 18 counts as one step in the decreasing direction: 25 wraps to 35, and the command
        // differs from the one an increase sends.
        Knob(18);
        Assert.Equal(35, V(461507931), 6);
        Assert.Equal(T(461505577), Command());
        // 18 back to 0 counts as one step up, so 35 wraps to 25.
        Knob(0);
        Assert.Equal(25, V(461507931), 6);
        Assert.Equal(T(461505674), Command());
        Knob(1);
        Knob(0);
        // A step up and back returns to 25 within four decimals.
        Assert.Equal(25, V(461507931), 4);
    }

    [Fact]
    public void PfdMenuNavigatesToAltitudeHeadingAndHsiPage()
    {
        Open();
        Map(MemoryMap.AutoPilotData, "AltitudeSelected", 5000);
        Read();
        Act(P2);
        // Four Ups move the menu index to 4; one Down and P2 then open the item at 3.
        for (int i = 0; i < 4; i++) Act(Up);
        Assert.Equal(4, V(461504750));
        Act(Down);
        Act(P2);
        Assert.True(Shown(461508369));
        Assert.False(Shown(461504674));
        Assert.Equal(12, KnobMax());
        // On that page the knob maximum is 12, and MedUp adds 500 to 5000 and sends the new value.
        Act(MedUp);
        Assert.Equal(5500, V(461508541));
        Assert.Equal(T(461505610) + "5500", Command());
        Act(P2);
        Assert.False(Shown(461508369));
        Assert.Equal(18, KnobMax());
        Act(P2);
        Act(Up);
        Act(P2);
        Assert.True(Shown(461508391));
        Act(Down);
        // Down from 0 wraps the value to 359.
        Assert.Equal(359, V(461507367));
        Assert.Equal(T(461505555), Command());
        // P2 starts the hold timer, and releasing with P2Up before it fires closes the menu.
        Act(P2);
        Assert.True(Timer("tmrKnobHold"));
        Act(P2Up);
        Assert.False(Shown(461508391));
        Assert.False(Host.Get<bool>(form, "pfdMenuOpen"));
        // Three Ups and P2 switch to the other page.
        Act(P2);
        for (int i = 0; i < 3; i++) Act(Up);
        Act(P2);
        Assert.True(Shown(461508191));
        Assert.False(Shown(461508174));
    }

    [Fact]
    public void HsiKnobTurnsBugAndMenuReachesCourseAndPfdPage()
    {
        Write(General, 461511002, T(461509772));
        Open();
        Map(MemoryMap.AutoPilotData, "HeadingSelectedPilot", 358);
        Read();
        Act(461506478);
        // 358 + 10 wraps to 8.
        Assert.Equal(8, V(461504845));
        Assert.Equal(T(461505684), Command());
        Act(P2);
        Assert.True(Timer("tmrKnobHold"));
        Assert.False(Shown(461504695));
        // Releasing before the hold timer fires opens the menu at index 1.
        Act(P2Up);
        Assert.True(Shown(461504695));
        Assert.Equal(1, V(461504760));
        Act(Up);
        Act(Up);
        Act(P2);
        Assert.True(Shown(461508472));
        Act(MedUp);
        // MedUp moves the course from 0 to 5.
        Assert.Equal(5, V(461504620));
        Assert.Equal(T(461505776), Command());
        Act(P2);
        Assert.False(Shown(461508472));
        Act(P2);
        Act(P2Up);
        for (int i = 0; i < 3; i++) Act(Up);
        Act(P2);
        Assert.True(Shown(461508174));
        Assert.False(Shown(461508191));
    }

    [Fact]
    public void HoldingKnobThreeSecondsSynchronisesHeadingBug()
    {
        Write(General, 461511002, T(461509772));
        Open();
        Map(MemoryMap.FlightData, "VacuumHeadingPilot", 120);
        Animate();
        Act(P2);
        // Three hold ticks sync the bug to heading 120, send it and stop the timer.
        Tick("tmrKnobHold_Tick", 3);
        Assert.Equal(120, V(461504845), 6);
        Assert.Equal(120, V(461507367), 6);
        Assert.Equal(T(461505542) + "120", Command());
        Assert.False(Timer("tmrKnobHold"));
    }

    [Fact]
    public void BrightnessMenuManualAndAutomaticSaved()
    {
        Open();
        Host.Put(form, "instrumentOn", true);
        // A powered click at (26, 314) through the form's mouse handlers opens the brightness
        // menu.
        Host.Call(form, "IndicatorWidget1_MouseDown", w, new MouseEventArgs(MouseButtons.Left, 1, 26, 314, 0));
        Host.Call(form, "IndicatorWidget1_MouseUp", w, new MouseEventArgs(MouseButtons.Left, 1, 26, 314, 0));
        Assert.True(Shown(461504644));
        Act(Down);
        // Down lowers 100 to 99, and the fill alpha becomes 2.
        Assert.Equal(99, V(461505314));
        Assert.Equal(2, E(461505333).Fill.Color.A);
        Act(P2);
        Assert.False(Shown(461504644));
        // P2 closes the menu and saves "0" and "99".
        Assert.Equal("0", Ini(Bright, 461505825));
        Assert.Equal("99", Ini(Bright, 461505854));
        Act(P1);
        Act(P1Up);
        Act(P1);
        Act(P1Up);
        // Two P1 press-and-release pairs move the menu index to 1.
        Assert.Equal(1, V(461504734));
        Act(Down);
        Assert.Equal(100, V(461505314));
        Act(P2);
        // Down then gives 100, and P2 saves "1" and "100".
        Assert.Equal("1", Ini(Bright, 461505825));
        Assert.Equal("100", Ini(Bright, 461505854));
    }

    [Fact]
    public void AutomaticBrightnessDimsWhenDarkWithNightMode()
    {
        InstrumentSettings.enableNightMode = true;
        Write(Bright, 461505825, "1");
        Open();
        Map(MemoryMap.EnviroData, "IsDark", 1);
        Read();
        // The fill alpha is 100 in the dark and 0 otherwise.
        Assert.Equal(100, E(461505333).Fill.Color.A);
        Map(MemoryMap.EnviroData, "IsDark", 0);
        Read();
        Assert.Equal(0, E(461505333).Fill.Color.A);
        // Resets the static here as well, not only in Dispose.
        InstrumentSettings.enableNightMode = false;
    }

    [Theory]
    [InlineData(461511995, 461506380, 461506200, 461505674)]
    [InlineData(461512182, 461506086, 461506380, 461505674)]
    [InlineData(461512142, 461506200, 461519218, 461505668)]
    [InlineData(461512134, 461519218, 461506086, 461505668)]
    public void I8_ButtonPressesActOnlyForTheirSeat(int seat, int own, int other, int command)
    {
        Write(General, 461510916, T(seat));
        Open();
        Map(MemoryMap.ButtonData, "ButtonPressed", T(other));
        Read();
        // A token for another seat stays in the map after a read.
        Assert.Equal(T(other), MemoryMap.ButtonData.data.ButtonPressed);
        Map(MemoryMap.ButtonData, "ButtonPressed", T(own));
        Read();
        // The own token is consumed and its command sent.
        Assert.Equal("", MemoryMap.ButtonData.data.ButtonPressed);
        Assert.Equal(T(command), Command());
    }

    [Fact]
    public void I9_SettingsMenuOpensDialogOnPageTabAndRereadsSettings()
    {
        Open();
        Assert.False(Shown(461507856));
        // The element appears only after the dialog closes, so the form re-reads its settings
        // then.
        Assert.Equal(0, Settings(() => Write(Pfd, 461511116, "True")));
        Assert.True(Shown(461507856));
        Host.Call(form, "setPage", T(461509772));
        // On the other page the dialog opens on tab 1.
        Assert.Equal(1, Settings(null));
    }

    int Settings(Action whileOpen)
    {
        // Stays −1 if the dialog is never found.
        int tab = -1;
        var timer = new System.Windows.Forms.Timer { Interval = 50 };
        // The menu handler returns only after the dialog closes, so this timer, running in the
        // dialog's message loop, reads the tab, runs the action and closes the dialog.
        timer.Tick += (s, e) =>
        {
            var dialog = Application.OpenForms.OfType<instrument::InstrumentSettingsForm>().FirstOrDefault();
            if (dialog == null) return;
            timer.Stop();
            tab = Host.Get<TabControl>(dialog, "settingsTabControl").SelectedIndex;
            whileOpen?.Invoke();
            dialog.Close();
        };
        timer.Start();
        Host.Call(form, "ModelConfigurationToolStripMenuItem_Click", form, EventArgs.Empty);
        timer.Dispose();
        return tab;
    }

    [Fact]
    public void LockBlocksWheelZoomAndResetSizeRestoresScale()
    {
        Open();
        var wheel = new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120);
        var locker = Host.Get<ToolStripMenuItem>(form, "LockInstrumentToolStripMenuItem");
        locker.PerformClick();
        Assert.Equal("True", Ini(461506750, 461506705));
        Assert.False(Host.Get<ToolStripMenuItem>(form, "ResetSizeToolStripMenuItem").Enabled);
        Host.Call(form, "IndicatorWidget1_MouseWheel", w, wheel);
        // While locked, a wheel notch leaves the zoom at 1.
        Assert.Equal(1, w.ZoomScale);
        locker.PerformClick();
        Assert.Equal("False", Ini(461506750, 461506705));
        Host.Call(form, "IndicatorWidget1_MouseWheel", w, wheel);
        // Unlocked, one notch adds 0.0075.
        Assert.Equal(1.0075, w.ZoomScale, 6);
        Host.Call(form, "ResetSizeToolStripMenuItem_Click", form, EventArgs.Empty);
        Assert.Equal(1, w.ZoomScale);
        // The reset returns to 360 × 340.
        Assert.Equal(new Size(360, 340), form.Size);
    }

    [Fact]
    public void BezelMenuForcesHiddenOrShownAndClearsToLaunchSetting()
    {
        Open();
        var bezel = Host.Get<ToolStripMenuItem>(form, "BezelToolStripMenuItem");
        Assert.True(Shown(461506767));
        bezel.PerformClick();
        Assert.False(Shown(461506767));
        Assert.Equal("False", Ini(461519249, 461519333));
        bezel.PerformClick();
        Assert.True(Shown(461506767));
        // Showing the bezel after hiding it removes the key. With the launch setting false,
        // loadBezel hides it, and the menu then saves "True" explicitly.
        Assert.Null(Ini(461519249, 461519333));
        InstrumentSettings.showBezel = false;
        Host.Call(form, "loadBezel");
        Assert.False(Shown(461506767));
        bezel.PerformClick();
        Assert.True(Shown(461506767));
        Assert.Equal("True", Ini(461519249, 461519333));
    }

    [Fact]
    public void I10_WheelAndKeyZoomSavedAndRestoredWithPosition()
    {
        Open();
        form.Location = new Point(40, 30);
        Host.Call(form, "IndicatorWidget1_MouseWheel", w, new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120));
        // 360 × 1.0075 ≈ 363 and 340 × 1.0075 ≈ 343.
        Assert.Equal(new Size(363, 343), form.Size);
        Host.Call(form, "IndicatorWidget1_KeyDown", w, new KeyEventArgs(Keys.Add));
        // The + key adds another 0.0075, and the scale is saved at once.
        Assert.Equal(1.015, double.Parse(Ini(461506786, 461506815)), 6);
        using (var second = new Form())
        {
            second.Show();
            // A second form reads the zoom and location when it starts.
            Assert.Equal(1.015, Host.Get<IndicatorWidget>(second, "IndicatorWidget1").ZoomScale, 6);
            Assert.Equal(new Point(40, 30), second.Location);
        }
    }

    [Fact]
    public void I12_UnlicensedDisplayHidesAtDemoLimit()
    {
        Open();
        Assert.False(InstrumentSettings.instrumentLicensed);
        Assert.True(w.Visible);
        // One terminate tick hides an unlicensed widget.
        Tick("tmrTerminateInstrument_Tick");
        Assert.False(w.Visible);
    }
}
