/*
 * Exercises the flight display form inside the test process. The constructor takes a fresh data
 * folder, zeroed shared maps and a loopback command socket from Host.Prepare. Open writes ini
 * entries and shows a new form, Map writes simulator values, and Tick calls the form's read
 * handler and then its animation handler by reflection, so time passes only when a test ticks.
 * Assertions read slider values and visibility from the widget's elements by string-table name,
 * and read datagrams from the socket in the order they were sent. F1 instead starts the built
 * FlightDisplay.exe under mono and reaches it only through the button map, its command datagrams
 * and its panel ini file.
 */
extern alias flight;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using PerpetuumSoft.Instrumentation.Model;
using PerpetuumSoft.Instrumentation.Windows.Forms;
using Utility;
using Xunit;
using static Host;
using Rect = PerpetuumSoft.Instrumentation.Model.Rectangle;

/// <summary>
/// Holds the state the helpers share: form and w point at the most recently opened form and its
/// widget, and forms keeps every form opened so Dispose can release them all. xUnit builds a new
/// instance for each test, so the folder and the socket never carry over, but static
/// InstrumentSettings values do unless something resets them.
/// </summary>
public class FlightDisplayTests : IDisposable
{
    // ini sections: general, primary, knob steps, display state
    const int G = 1087744569, P = 1087744639, K = 1087744175, S = 1087750133;
    /// <summary>
    /// Bound to a loopback port chosen by the system. Prepare stores that port in
    /// CommandSender.port, so commands the form sends arrive here, and its 2 s receive timeout
    /// makes a missing datagram fail in Sent instead of blocking.
    /// </summary>
    readonly UdpClient cmd;
    readonly string folder;
    readonly List<Form> forms = new List<Form>();
    flight::FlightDisplayForm form;
    IndicatorWidget w;

    public FlightDisplayTests() { cmd = Prepare(out folder); }

    public void Dispose()
    {
        // Includes forms that a later Open in the same test replaced, not only the current one.
        forms.ForEach(f => f.Dispose());
        cmd.Close();
        // F9 sets this static to false, and statics survive into the next test in the same
        // process.
        InstrumentSettings.showBezel = true;
    }

    // ini entries as (section id, key id, value: token id or text) triples, written before Load runs
    flight::FlightDisplayForm Open(params object[] ini)
    {
        form = new flight::FlightDisplayForm();
        forms.Add(form);
        // Consumes the arguments three at a time. A value given as a string is written as it
        // stands ("True", "50"), while an int value is looked up with T1 first, so Open(P,
        // 1087744119, 1087744103) writes two table texts. A count not divisible by three throws
        // IndexOutOfRangeException.
        for (int i = 0; i < ini.Length; i += 3)
            IniFiles.WriteInstrumentIni(T1((int)ini[i]), T1((int)ini[i + 1]), ini[i + 2] as string ?? T1((int)ini[i + 2]));
        // Show raises Load, so entries written after this point take effect only through
        // ReadIniSettings, as F3 and F9 call it.
        form.Show();
        // Read from the form's field by name, so a renamed field makes Get throw a
        // NullReferenceException.
        w = Get<IndicatorWidget>(form, "indicatorWidget");
        return form;
    }

    static void Map(SharedMap map, params object[] pairs)
    {
        // Arguments alternate field name and value. Set formats with the invariant culture, so
        // 30.1 is written as "30.1" on any locale.
        for (int i = 0; i < pairs.Length; i += 2) Set(map, (string)pairs[i], pairs[i + 1]);
    }

    void Tick(int steps = 5)
    {
        // The read handler takes the map values as targets, and each animation step moves a fifth
        // of the distance seen at the read. In F2 one step takes altitude from 0 to 300 of 1500,
        // and the default five steps reach the targets. Tick(0) only reads.
        Call(form, "sbReadAerodata", form, EventArgs.Empty);
        for (int i = 0; i < steps; i++) Call(form, "AnimateValues", form, EventArgs.Empty);
    }

    /// <summary>
    /// Calls sbActionButtons directly with the token text, bypassing the mouse path that Click
    /// uses.
    /// </summary>
    void Press(int id) { Call(form, "sbActionButtons", T1(id)); }
    /// <summary>
    /// Each side uses two tokens. Long shares the first with Short but fires the tmrALTPress_Tick
    /// handler in place of the second, so a held press is simulated without waiting for the timer.
    /// </summary>
    void Short(bool right) { Press(right ? 1087746615 : 1087749597); Press(right ? 1087746667 : 1087746577); }
    void Long(bool right) { Press(right ? 1087746615 : 1087749597); Call(form, "tmrALTPress_Tick", form, EventArgs.Empty); }
    Element E(int id) { return Element(w, T1(id)); }
    /// <summary>
    /// Casts to Slider, so it works only for slider elements; any other element throws
    /// InvalidCastException.
    /// </summary>
    double V(int id) { return Value(w, T1(id)); }
    /// <summary>
    /// Reads whichever file ApplicationSettings.iniPathInstrument names at call time, and F1
    /// switches it to the panel ini. A missing key yields null, which F9 asserts.
    /// </summary>
    static string Ini(int section, int key) { return IniFiles.ReadInstrumentIni(T1(section), T1(key)); }
    /// <summary>
    /// getButtonPress refreshes the map's data before the field is read. An empty string means the
    /// press was taken.
    /// </summary>
    static string Pressed()
    {
        MemoryMap.ButtonData.getButtonPress();
        return MemoryMap.ButtonData.data.ButtonPressed;
    }

    /// <summary>
    /// Current-culture formatting: Text(false) is "False" and Text(1d) is "1".
    /// </summary>
    static string Text(object value) { return Convert.ToString(value); }

    /// <summary>
    /// Arguments alternate element id and expected value and are compared within 1e-3. Ids near
    /// 1.09e9 pass through double unchanged, since a double holds every integer up to 2^53.
    /// </summary>
    void Check(params double[] idValue)
    {
        for (int i = 0; i < idValue.Length; i += 2)
            Assert.True(Math.Abs(V((int)idValue[i]) - idValue[i + 1]) < 1e-3, idValue[i] + ": " + V((int)idValue[i]) + " <> " + idValue[i + 1]);
    }

    /// <summary>
    /// Each text must be the next datagram on the command socket, in that order. A datagram left
    /// unread shows up as the first one received by the next Sent in the same test.
    /// </summary>
    void Sent(params string[] texts)
    {
        foreach (string text in texts) Assert.Equal(text, Receive(cmd));
    }

    // the mouse on an element (4 px inside its left edge), through the widget's own mouse handling
    MouseEventArgs At(int id, int dx = 0)
    {
        Element e = E(id);
        // With X 100, Y 50 and H 20 the point is (104, 60); both coordinates are truncated to int.
        return new MouseEventArgs(MouseButtons.Left, 1, (int)Get<double>(e, "X") + 4 + dx, (int)(Get<double>(e, "Y") + Get<double>(e, "H") / 2), 0);
    }

    void Click(int id, int dx = 0)
    {
        // Sends down, an optional move, then up, all through the widget's own handlers. A nonzero
        // dx drags horizontally, and the F7 tests use ±8 px where their names speak of turns.
        Call(w, "OnMouseDown", At(id));
        if (dx != 0) Call(w, "OnMouseMove", At(id, dx));
        Call(w, "OnMouseUp", At(id, dx));
    }

    [Fact]
    public void F1_StartsAloneOrFromTheSimulatorInterface()
    {
        // With no entries, the standalone start puts the instrument ini in the data folder.
        Open();
        Assert.Equal(folder + T1(1087743698), ApplicationSettings.iniPathInstrument);

        // The child gets this socket's port on its command line, so its commands reach cmd in the
        // same way the in-process form's commands do.
        int port = ((IPEndPoint)cmd.Client.LocalEndPoint).Port;
        var start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FlightDisplay.exe")
            + "\" Panel 1 127.0.0.1 " + port + " true true false 100 5 x \"" + folder + "\"") { UseShellExecute = false };
        // Path.GetTempPath under mono reads TMPDIR, so the child resolves the same temporary
        // folder as the test.
        start.EnvironmentVariables["TMPDIR"] = Path.GetTempPath();
        using (Process program = Process.Start(start))
        {
            try
            {
                // Posts a press through the shared map, as another panel would, and the child
                // answers with the datagram that Sent checks.
                Map(MemoryMap.ButtonData, "ButtonPressed", T1(1087749467));
                // 20 s leaves room for the child to start under mono.
                cmd.Client.ReceiveTimeout = 20000;
                Sent(T1(1087746843));
                // Waits up to 100 × 100 ms = 10 s for the child to empty ButtonPressed, so the
                // next press does not overwrite one the child has not read.
                for (int i = 0; i < 100 && Pressed() != ""; i++) Thread.Sleep(100);
                Map(MemoryMap.ButtonData, "ButtonPressed", T1(1087749266));
                // From here Ini reads the panel ini the child writes, whose name is built from the
                // "Panel" and "1" passed on its command line.
                ApplicationSettings.iniPathInstrument = folder + T1(1087743715) + "Panel" + T1(1087743729) + "1" + T1(1087743687);
                // Polls for up to 10 s until the child has written the key.
                for (int i = 0; i < 100 && Ini(S, 1087750094) == null; i++) Thread.Sleep(100);
                Assert.Equal(Text(false), Ini(S, 1087750094));
            }
            finally
            {
                // Kills the child only if it is still running, then waits until it is gone before
                // the next test writes the same maps.
                if (!program.HasExited) program.Kill();
                program.WaitForExit();
            }
        }
    }

    [Fact]
    public void F2_ShowsTheSimulatorDataSmoothedByTheAnimation()
    {
        Open(P, 1087744593, "True");
        Map(MemoryMap.FlightData, "AltitudePilot", 1500, "IndicatedAirspeedPilot", 120, "VacuumHeadingPilot", 90, "VerticalSpeedPilot", 500,
            "PitchPilot", 5, "RollPilot", -10, "BarometerPilot", 30.1, "GroundSpeed", 100, "TrueAirspeed", 50, "Slip", 0.3, "TurnRatePilot", 2);
        Map(MemoryMap.AutoPilotData, "HeadingSelectedPilot", 270, "AltitudeSelected", 5000, "AirspeedSelected", 150, "FlightDirectorMode", 1);
        Map(MemoryMap.HSIData, "HDEFPilot", 1.5, "VDEFPilot", 0.5, "TFPilot", 1, "GSPilot", 1, "CRSPilot", 45, "SRCPilot", 2);
        Map(MemoryMap.GPSData, "Track", 100);
        Map(MemoryMap.EnviroData, "OutsideTempF", 59, "WindDirDeg", 270, "WindSpeedKts", 15);
        Tick(1);
        Check(1087742977, 300, 1087743946, 24);
        Tick();
        // Headings and attitude come back negated (heading 90 → −90, pitch 5 → −5, roll −10 → 10,
        // VDEF 0.5 → −0.5). Ground speed 100 and true airspeed 50 become 100 × 3600 / 1852 ≈ 194.4
        // and ≈ 97.2, the metres-per-second to knots conversion. Turn rate 2 is scaled by 1.1f to
        // 2.2.
        Check(1087742977, 1500, 1087743946, 120, 1087748163, -90, 1087748378, -90, 1087748177, 100, 1087748192, 500,
            1087743831, -5, 1087743820, 10, 1087742992, 30.1, 1087743992, 100 * 3600 / 1852d, 1087743961, 50 * 3600 / 1852d,
            1087743974, 0.3, 1087748212, 2 * 1.1f, 1087748189, 270, 1087743003, 5000, 1087743061, 150, 1087743327, 1.5,
            1087748270, 1.5, 1087743401, -0.5, 1087748283, 1, 1087748251, 45, 1087743418, 2, 1087743011, 59, 1087743386, 270, 1087743370, 15);
        Assert.True(E(1087743349).Visible && E(1087743307).Visible && E(1087743464).Visible);
        Assert.False(E(1087748681).Visible);
    }

    [Fact]
    public void F3_AirspeedTapeBandsLaidOutFromTheSettings()
    {
        Open(P, 1087744890, "50", P, 1087744842, "100", P, 1087744996, "100", P, 1087744119, 1087744103, P, 1087744962, "180");
        Rect flap = (Rect)E(1087743119), mark = (Rect)E(1087743267), over = (Rect)E(1087743287);
        // 4 px per knot (guide 400 px for 100 kt), tape centre 200 + 45, limits shifted down by 22
        Assert.Equal(200, flap.Size.Y, 3);
        // The band centre is (28 + 25) kt above the tape centre, so 245 − 53 × 4 = 33.
        Assert.Equal(245 - (28 + 25) * 4, flap.Center.Y, 3);
        // 245 − 78 × 4 = −67.
        Assert.Equal(245 - 78 * 4, mark.Center.Y, 3);
        Assert.True(mark.Visible && over.Visible);
        // An 1820 kt band at 4 px per knot is 7280 px tall.
        Assert.Equal(1820 * 4, over.Size.Y, 3);
        Map(MemoryMap.FlightData, "IndicatedAirspeedPilot", 100);
        Tick();
        // At 100 kt the band moves down 100 × 4 = 400 px: 245 − (53 − 100) × 4 = 433.
        Assert.Equal(245 - (28 + 25 - 100) * 4, flap.Center.Y, 3);
        // 245 − 990 × 4 = −3715.
        Assert.Equal(245 - (180 + 910 - 100) * 4, over.Center.Y, 3);
    }

    [Fact]
    public void F3_BandsOverspeedAndMarksFollowTheirSwitches()
    {
        Open();
        Assert.True(E(1087750112).Visible);
        Assert.False(E(1087743287).Visible || E(1087743267).Visible || E(1087743245).Visible);
        IniFiles.WriteInstrumentIni(T1(P), T1(1087744024), "0");
        // Re-reads the ini without reopening the form, after the key was set to "0".
        Call(form, "ReadIniSettings");
        Assert.False(E(1087750112).Visible);
    }

    [Fact]
    public void F4_PowerButtonCoverAndBootSequence()
    {
        Open();
        Element cover = E(1087749730);
        // Tick(0) runs only the read handler, so power state comes from the maps with no
        // animation.
        Tick(0);
        Assert.True(cover.Visible);
        // Without avionics power, the click still saves False for the switch and leaves the cover
        // up.
        Click(1087750110);
        Assert.Equal(Text(false), Ini(S, 1087750094));
        Map(MemoryMap.AcfSystemsData, "AvionicsPowerOn", 1);
        Tick(0);
        // Power is now present, but the saved switch is False, so the cover stays until the second
        // click.
        Assert.True(cover.Visible);
        Click(1087750110);
        Tick(0);
        Assert.False(cover.Visible || E(1087749692).Visible);
        Assert.Equal(8, V(1087749647));
    }

    [Fact]
    public void F4_PowerNeedsTheRequiredBusAndTheSavedSwitch()
    {
        Open();
        // Writes the three bus flags, then asks checkCockpitPower with the two requirement flags
        // and the saved switch.
        Func<bool, bool, bool, int, int, int, bool> powered = (avionics, battery, on, a, b1, b2) =>
        {
            Map(MemoryMap.AcfSystemsData, "AvionicsPowerOn", a, "Battery1PowerOn", b1, "Battery2PowerOn", b2);
            return (bool)Call(form, "checkCockpitPower", avionics, battery, on);
        };
        // The six cases trace the rule. With avionics required, AvionicsPowerOn decides and
        // batteries do not substitute (third case). With only battery required, either battery
        // counts (fourth) but avionics alone does not (fifth). A false switch gives no power
        // whatever the buses (sixth).
        Assert.True(powered(true, true, true, 1, 1, 0));
        Assert.True(powered(true, false, true, 1, 0, 0));
        Assert.False(powered(true, false, true, 0, 1, 1));
        Assert.True(powered(false, true, true, 0, 0, 1));
        Assert.False(powered(false, true, true, 1, 0, 0));
        Assert.False(powered(true, true, false, 1, 1, 1));

        // This press saves False for the switch even without power.
        Press(1087746747);
        Assert.Equal(Text(false), Ini(S, 1087750094));
        Map(MemoryMap.AcfSystemsData, "AvionicsPowerOn", 1);
        // The new form reads that saved False at Load, so the cover stays although AvionicsPowerOn
        // is 1.
        Open();
        Tick(0);
        Assert.True(E(1087749730).Visible);
    }

    [Fact]
    public void F5_DimsAtNightWithNightMode()
    {
        // This class never resets the static; the next test's Prepare sets it back to false.
        InstrumentSettings.enableNightMode = true;
        Map(MemoryMap.EnviroData, "IsDark", 1);
        Open();
        Element dim = E(1087749674);
        Assert.True(dim.Visible);
        // The element's fill alpha is 100 of 255.
        Assert.Equal(100, dim.Fill.Color.A);
        Map(MemoryMap.EnviroData, "IsDark", 0);
        Tick(0);
        // IsDark is taken on every read, so clearing it hides the element without reopening the
        // form.
        Assert.False(dim.Visible);
    }

    [Fact]
    public void F5_NoDimmingWithoutNightModeOrDarkness()
    {
        Map(MemoryMap.EnviroData, "IsDark", 1);
        Open();
        Tick(0);
        Assert.False(E(1087749674).Visible);
        InstrumentSettings.enableNightMode = true;
        Map(MemoryMap.EnviroData, "IsDark", 0);
        Tick(0);
        // Darkness alone, and then night mode alone: neither shows the element.
        Assert.False(E(1087749674).Visible);
    }

    [Fact]
    public void F6_BezelButtonsHsiViewGpsHoldBaroAndNavSource()
    {
        Open();
        Click(1087749167);
        Assert.True(E(1087748097).Visible && !E(1087748146).Visible);
        // The choice is saved at once, as "1".
        Assert.Equal(Text(1d), Ini(S, 1087750080));
        Click(1087749122);
        Click(1087749224);
        // The two clicks send one datagram each, in click order.
        Sent(T1(1087746843), T1(1087746946));
        Click(1087749141);
        Check(1087748618, 2, 1087748638, 1, 1087748728, 1);
    }

    [Fact]
    public void F6_HsiViewToggleIsSavedAndBaroSelectToggles()
    {
        Open();
        Press(1087749450);
        Assert.True(E(1087748097).Visible && !E(1087748146).Visible);
        Assert.Equal(Text(1d), Ini(S, 1087750080));
        // A second token sets the saved value back to "0".
        Press(1087746861);
        Assert.Equal(Text(0d), Ini(S, 1087750080));
        Short(true);
        Press(1087749548);
        Check(1087748618, 2, 1087748638, 1, 1087748728, 1);
        // After the selection the label fill is cyan.
        Assert.Equal(Color.Cyan, ((PerpetuumSoft.Instrumentation.Model.Label)E(1087748879)).Fill.Color);
        Press(1087746920);
        Check(1087748618, 0, 1087748638, 0, 1087748728, 0);
    }

    [Fact]
    public void F7_ShortPressSelectsHeadingAndATurnMovesTheBugAndSends()
    {
        Open();
        Click(1087749203);
        // A click selects the first mode, and an 8 px drag to the right moves two sliders by one
        // and sends one datagram.
        Check(1087748618, 0, 1087748638, 1);
        Click(1087749308, 8);
        Check(1087748189, 1, 1087748470, 1);
        Sent(T1(1087746177));
    }

    [Fact]
    public void F7_KnobWrapKeepsTheTurnDirection()
    {
        Open();
        Click(1087749184);
        // Dragging left from 0 wraps the knob slider to its maximum 18 and the value to 359.
        // Dragging right wraps the knob back to 0 and the value on to 360, so the direction comes
        // from the drag, not from the jump in the knob value.
        Click(1087749287, -8);
        Check(1087749703, 18, 1087748251, 359);
        Click(1087749287, 8);
        Check(1087749703, 0, 1087748251, 360);
        Click(1087749184);
        // In the next mode the knob scale maximum is 12, and a left drag wraps the knob to 12.
        Assert.Equal(12, ((Scale)E(1087749724)).Maximum);
        Click(1087749287, -8);
        Check(1087749703, 12, 1087743061, 40);
        Click(1087749203);
        Click(1087749308, -8);
        Check(1087749765, 18, 1087748189, 359);
        // One datagram per drag, in drag order.
        Sent(T1(1087746270), T1(1087746401), T1(1087746323), T1(1087746144));
    }

    [Fact]
    public void F7_TurnsWrapClampAndJumpByTheStepSizes()
    {
        // Step sizes 10 and 2000 from the knob-step section.
        Open(K, 1087744137, "10", K, 1087744197, "2000");
        Short(true);
        Slider bug = (Slider)E(1087748189), altitude = (Slider)E(1087743003), baro = (Slider)E(1087742992), speed = (Slider)E(1087743061);
        bug.Value = 355;
        Press(1087746459);
        // 355 + 10 = 365 wraps to 5, and one step the other way returns to 355.
        Assert.Equal(5, bug.Value);
        Press(1087746543);
        Assert.Equal(355, bug.Value);
        Short(true);
        altitude.Value = 50;
        Press(1087746519);
        // 50 − 2000 stops at 0.
        Assert.Equal(0, altitude.Value);
        Check(1087743080, 15, 1087743103, -15);
        altitude.Value = 48000;
        Press(1087746499);
        // 48000 + 2000 stops at 50000, and a further press the same way yields 35000.
        Assert.Equal(50000, altitude.Value);
        Press(1087746499);
        Assert.Equal(35000, altitude.Value);
        Short(true);
        baro.Value = 25;
        Press(1087749911);
        // 25 wraps to 35 one way, and 35 wraps to 25 the other way.
        Assert.Equal(35, baro.Value);
        Press(1087749891);
        Assert.Equal(25, baro.Value);
        Short(false);
        Short(false);
        speed.Value = 398;
        Press(1087746379);
        // 398 goes to 400, and 42 goes to 40.
        Assert.Equal(400, speed.Value);
        speed.Value = 42;
        Press(1087746399);
        Assert.Equal(40, speed.Value);
        // One datagram per press, nine in all; the two altitude presses at 50000 and above send
        // the same text.
        Sent(T1(1087746177), T1(1087746144), T1(1087746133), T1(1087746205), T1(1087746205), T1(1087746211), T1(1087746283),
            T1(1087746429), T1(1087746323));
    }

    [Fact]
    public void F7_ShortPressCyclesAndTenIdleSecondsDeselect()
    {
        Open();
        Scale scale = (Scale)E(1087749787);
        // Short presses on the right cycle 0, 1, 2 and back to 0, with knob scale maximum 18 in
        // mode 0 and 12 otherwise. The left side has only two modes.
        foreach (int mode in new[] { 0, 1, 2, 0 })
        {
            Short(true);
            Check(1087748618, mode, 1087748638, 1);
            Assert.Equal(mode == 0 ? 18 : 12, scale.Maximum);
        }
        foreach (int mode in new[] { 0, 1, 0 })
        {
            Short(false);
            Check(1087743454, mode, 1087748657, 1);
        }
        Assert.True(E(1087748331).Visible);
        // Nine idle ticks, then a press restarts the count, so nine more ticks still keep both
        // selections.
        for (int i = 0; i < 9; i++) Call(form, "tmrClearPress_Tick", form, EventArgs.Empty);
        Press(1087749891);
        for (int i = 0; i < 9; i++) Call(form, "tmrClearPress_Tick", form, EventArgs.Empty);
        Check(1087748638, 1, 1087748657, 1);
        // The tenth tick after the press clears both sides and hides the element.
        Call(form, "tmrClearPress_Tick", form, EventArgs.Empty);
        Check(1087748618, 0, 1087748638, 0, 1087743454, 0, 1087748657, 0);
        Assert.False(E(1087748331).Visible);
    }

    [Fact]
    public void F7_LongPressSynchronises()
    {
        Open();
        Map(MemoryMap.NavigationData, "N1BRG", 300);
        Map(MemoryMap.GPSData, "GPSBRG", 100);
        Map(MemoryMap.FlightData, "VacuumHeadingPilot", 90);
        Tick();
        // Short and then Long on the left, with SRCPilot 0, so the sync takes N1BRG.
        Short(false);
        Long(false);
        Press(1087746577);
        Check(1087743454, 0, 1087748657, 1);
        // Source 2 makes the next left sync take GPSBRG.
        Map(MemoryMap.HSIData, "SRCPilot", 2);
        Tick(0);
        Long(false);
        Short(true);
        Long(true);
        Short(true);
        Short(true);
        Long(true);
        // 300 and 100 turned by 180° give 120 and 280, heading 90 gives 90, and the last right
        // Long sends a bare token.
        Sent(T1(1087746259) + Text(120d), T1(1087746259) + Text(280d), T1(1087746069) + Text(90d), T1(1087747966));
    }

    [Fact]
    public void F7_HeadingTrackAndCourseTakeTheShortWayRound()
    {
        Open();
        foreach (int target in new[] { 350, 10 })
        {
            Map(MemoryMap.FlightData, "VacuumHeadingPilot", target);
            Map(MemoryMap.GPSData, "Track", target);
            Map(MemoryMap.HSIData, "CRSPilot", target);
            Tick(1);
            // From 0 toward 350 the short way is −10, so one step of a fifth gives −2, which is
            // 358; from 350 toward 10 it is +20, giving 354. Heading is shown negated.
            double step = target == 350 ? 358 : 354;
            Check(1087748163, -step, 1087748177, step, 1087748251, step);
            Tick();
            Check(1087748163, -target, 1087748177, target, 1087748251, target);
        }
    }

    [Fact]
    public void F2_SimulatorT1SendsValuesToTheDataPortAndReadsItsOwnWay()
    {
        int port = ((IPEndPoint)cmd.Client.LocalEndPoint).Port;
        // Binds the data port, one above the command port, before Open so the form's datagrams to
        // it are received.
        using (var data = new UdpClient(new IPEndPoint(IPAddress.Loopback, port + 1)))
        {
            data.Client.ReceiveTimeout = 2000;
            Open(P, 1087744593, "True", P, 1087744072, 1087744162);
            Tick(0);
            // The Simulator field in MiscData switches how the form reads the other maps.
            Map(MemoryMap.MiscData, "Simulator", T1(1087746907));
            Map(MemoryMap.FlightData, "Slip", 0.2);
            Map(MemoryMap.AutoPilotData, "GPSHold", 1, "FlightDirectorMode", 2);
            Map(MemoryMap.HSIData, "GSPilot", 1);
            Tick();
            Check(1087743974, -3.175, 1087748681, 1, 1087748698, 1);
            Assert.True(E(1087748681).Visible && !E(1087743307).Visible && E(1087743464).Visible);
            Short(true);
            Press(1087749891);
            // This value arrives on the data port, not the command port.
            Assert.Equal(T1(1087746069) + Text(1d), Receive(data));
            Short(true);
            Press(1087749891);
            // 100 converted with Conv.MtoFT.
            Assert.Equal(T1(1087746121) + Text(Conv.MtoFT(100)), Receive(data));
            Press(1087749467);
            Press(1087749604);
            Sent(T1(1087746831), T1(1087746984) + T1(1087744319));
        }
    }

    [Fact]
    public void F2_CopilotSideReadsTheCopilotFieldsOfItsAttitudeSource()
    {
        // The G and P entries move the form to the copilot side with another attitude source.
        Open(G, 1087744527, 1087744490, P, 1087744660, 1087744765, P, 1087744593, "True", P, 1087744677, 1087744698);
        // Pilot and other-source fields hold different values (AltitudePilot 1 against
        // AltitudeCopilot 900, vacuum heading 30 against AHARS 20), so reading the wrong field
        // shows up in Check.
        Map(MemoryMap.FlightData, "AHARSHeadingPilot", 10, "VacuumHeadingCopilot", 30, "AHARSHeadingCopilot", 20, "AHARSPitchCopilot", 4,
            "AHARSRollCopilot", 6, "AltitudePilot", 1, "AltitudeCopilot", 900, "IndicatedAirspeedCopilot", 80, "VerticalSpeedCopilot", -300,
            "BarometerCopilot", 29.5, "TurnRateCopilot", 1);
        Map(MemoryMap.AutoPilotData, "HeadingSelectedCopilot", 200, "FlightDirectorMode", 1);
        Map(MemoryMap.HSIData, "CRSCopilot", 30, "HDEFCopilot", -1, "VDEFCopilot", 1, "TFPilot", 1, "GSPilot", 1, "SRCCopilot", 1);
        Tick();
        // Heading 20, pitch 4 and roll 6 come back negated, turn rate 1 is scaled to 1.1, and VDEF
        // 1 becomes −1.
        Check(1087748163, -20, 1087743831, -4, 1087743820, -6, 1087742977, 900, 1087743946, 80, 1087748192, -300, 1087742992, 29.5,
            1087748212, 1.1, 1087748189, 200, 1087748251, 30, 1087743327, -1, 1087743401, -1, 1087743418, 1, 1087743021, 1);
        Assert.False(E(1087743349).Visible || E(1087743307).Visible || E(1087743464).Visible);
        Assert.True(E(1087743429).Visible);
        Short(true);
        Press(1087749891);
        Sent(T1(1087746190));
    }

    [Fact]
    public void F2_UnitsConvertTheReadoutsAndTheSyncedValues()
    {
        Open(P, 1087744815, 1087744780, P, 1087744072, 1087744162, P, 1087744713, 1087744804);
        Map(MemoryMap.FlightData, "IndicatedAirspeedPilot", 100, "AltitudePilot", 1000, "GroundSpeed", 10);
        Map(MemoryMap.AutoPilotData, "AltitudeSelected", 2000, "AirspeedSelected", 150);
        Map(MemoryMap.EnviroData, "OutsideTempC", 15, "OutsideTempF", 59);
        Tick();
        // Airspeeds are ×1.852 (100 → 185.2, 150 → 277.8), altitudes ×0.3048 (1000 → 304.8, 2000 →
        // 609.6) and ground speed ×3.6 (10 → 36). The temperature comes from the Celsius field
        // rather than the 59 in Fahrenheit.
        Check(1087743946, 185.2, 1087742977, 304.8, 1087743003, 609.6, 1087743061, 277.8, 1087743992, 10 * 3.6, 1087743011, 15);
        Assert.Equal(T1(1087750022), ((PerpetuumSoft.Instrumentation.Model.Label)E(1087749967)).Text);
        Short(true);
        Short(true);
        Long(true);
        Short(false);
        Short(false);
        Long(false);
        // The sync texts convert the displayed values back with Conv into feet and knots.
        Sent(T1(1087746121) + Text(Conv.MtoFT(V(1087742977))), T1(1087746311) + Text(Conv.KPHtoKNOTS(V(1087743946))));
    }

    [Fact]
    public void F8_PressFromAnotherPanelActsOnceForThisSide()
    {
        Open();
        // The form's own-side press acts on the next read, and the map field is emptied.
        Map(MemoryMap.ButtonData, "ButtonPressed", T1(1087749450));
        Tick(0);
        Assert.True(E(1087748097).Visible);
        Assert.Equal("", Pressed());
    }

    [Fact]
    public void F8_PressesForTheOtherSideAreIgnoredAndStay()
    {
        Open();
        Map(MemoryMap.ButtonData, "ButtonPressed", T1(1087746861));
        Tick(0);
        Assert.True(E(1087748146).Visible);
        // A token for the other side stays in the map.
        Assert.Equal(T1(1087746861), Pressed());
        // a turn from another panel is complete at once: the next read takes the simulator's bug again
        Short(true);
        Map(MemoryMap.AutoPilotData, "HeadingSelectedPilot", 40);
        Map(MemoryMap.ButtonData, "ButtonPressed", T1(1087749891));
        Tick(0);
        Sent(T1(1087746177));
        Check(1087748189, 40);

        // Reopening with a G entry swaps sides: the token acted on before now stays, and the one
        // ignored before is taken.
        Open(G, 1087744527, 1087744490);
        Map(MemoryMap.ButtonData, "ButtonPressed", T1(1087749450));
        Tick(0);
        Assert.Equal(T1(1087749450), Pressed());
        Map(MemoryMap.ButtonData, "ButtonPressed", T1(1087746861));
        Tick(0);
        Assert.True(E(1087748097).Visible);
        Assert.Equal("", Pressed());
    }

    [Fact]
    public void F9_WhatTheSettingsDialogSavesIsWhatTheDisplayReads()
    {
        Open();
        using (var dialog = new flight::InstrumentSettingsForm())
        {
            dialog.Show();
            Get<RadioButton>(dialog, "rangesChoiceSecondRadioButton").Checked = true;
            Get<TextBox>(dialog, "rangeRow1StartTextBox").Text = "50";
            Get<TextBox>(dialog, "rangeRow1EndTextBox").Text = "100";
            // okButton_Click saves the dialog fields to the ini, and ReadIniSettings then applies
            // them to the open form.
            Call(dialog, "okButton_Click", dialog, EventArgs.Empty);
        }
        Call(form, "ReadIniSettings");
        Map(MemoryMap.FlightData, "IndicatedAirspeedPilot", 100);
        Tick();
        // The same readings as the units and band tests: 100 → 185.2 and a 200 px band.
        Check(1087743946, 185.2);
        Assert.Equal(T1(1087750022), ((PerpetuumSoft.Instrumentation.Model.Label)E(1087749967)).Text);
        Assert.Equal(200, ((Rect)E(1087743119)).Size.Y, 3);
    }

    [Fact]
    public void F9_MenuLockBezelResetZoomAndClose()
    {
        Open();
        // item looks up form when it is called, so after the later Open it finds the new form's
        // menu.
        Func<string, ToolStripMenuItem> item = name => Get<ToolStripMenuItem>(form, name);
        Call(w, "OnKeyDown", new KeyEventArgs(Keys.Add));
        item("toolLockInstrument").PerformClick();
        // The lock is saved as "True" in its own section.
        Assert.Equal(Text(true), Ini(1087743788, 1087743761));
        item("toolResetZoom").PerformClick();
        Call(w, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120));
        // 383 ≈ 380 × 1.0075, one wheel notch above the reset width.
        Assert.Equal(383, form.Width);
        Click(1087749730);
        item("toolLockInstrument").PerformClick();
        item("toolResetZoom").PerformClick();
        // Unlocked, the reset returns to 380 × 740.
        Assert.Equal(new Size(380, 740), form.Size);

        Element bezel = E(1087743867);
        item("toolShowBezel").PerformClick();
        Assert.False(bezel.Visible);
        // Hiding the bezel saves False; showing it again removes the key, leaving the launch
        // setting in charge.
        Assert.Equal(Text(false), Ini(1087747840, 1087747860));
        item("toolShowBezel").PerformClick();
        Assert.True(bezel.Visible);
        Assert.Null(Ini(1087747840, 1087747860));
        InstrumentSettings.showBezel = false;
        // With the launch setting false, a new form starts without the bezel, and showing it then
        // saves True explicitly.
        Open();
        Assert.False(E(1087743867).Visible);
        item("toolShowBezel").PerformClick();
        Assert.True(E(1087743867).Visible);
        Assert.Equal(Text(true), Ini(1087747840, 1087747860));

        item("toolCloseInstrument").PerformClick();
        Assert.True(form.IsDisposed);
    }

    [Fact]
    public void F10_ZoomByWheelAndKeysIsSavedAndRestored()
    {
        Open();
        form.Location = new Point(40, 30);
        Call(w, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, 1200));
        Call(w, "OnKeyDown", new KeyEventArgs(Keys.Add));
        Call(w, "OnKeyDown", new KeyEventArgs(Keys.Subtract));
        Call(w, "OnKeyDown", new KeyEventArgs(Keys.Subtract));
        // Delta 1200 is ten notches of 0.0075; one step up and two down leave 1.0675, so 380 ×
        // 1.0675 ≈ 406 and 740 × 1.0675 ≈ 790.
        Assert.Equal(new Size(406, 790), form.Size);
        // A new form restores size, zoom and location from what the first one saved.
        Open();
        Assert.Equal(new Size(406, 790), form.Size);
        Assert.Equal(1.0675, w.ZoomScale, 6);
        Assert.Equal(new Point(40, 30), form.Location);
    }

    [Fact]
    public void F11_UnlicensedDisplayHidesWhenTheDemoTimeEnds()
    {
        Open();
        Assert.False(InstrumentSettings.instrumentLicensed);
        // One demo tick hides the widget of an unlicensed display.
        Call(form, "tmrDemo_Tick", form, EventArgs.Empty);
        Assert.False(w.Visible);
    }
}
