/*
 * Tests that action tokens sent to the flight display form's sbActionButtons and the instrument
 * form's knobAction drive the intended timers, menu flags and sliders. The numeric ids in the
 * tables become tokens through Host.T1 for the flight form and Host.T2 for the instrument form.
 * Two tests only search those token strings for marker substrings. The others build a form inside
 * a Host.Prepare scope, write step sizes to the ini before Show, and then use Host.Get, Put and
 * Call to invoke private handlers and read fields by name.
 */
extern alias flight;
extern alias instrument;
using System;
using System.Collections.Generic;
using System.Linq;
using PerpetuumSoft.Instrumentation.Model;
using Utility;
using Xunit;
using Timer = System.Windows.Forms.Timer;

public class ProtocolTests
{
    // each: small up, small down, medium up, medium down, large up, large down
    static readonly int[][] FlightTurns = {
        new[] { 1087749851, 1087749935, 1087746379, 1087746399, 1087746483, 1087746439 },
        new[] { 1087749891, 1087749911, 1087746459, 1087746543, 1087746499, 1087746519 },
        new[] { 1087747627, 1087747647, 1087747603, 1087747687, 1087747707, 1087747663 },
        new[] { 1087747747, 1087747767, 1087747723, 1087747743, 1087747827, 1087747783 } };
    /// <summary>
    /// Index k is the marker expected in the token for turn k of every FlightTurns list, as the
    /// test at 72 checks.
    /// </summary>
    static readonly int[] FlightSteps = { 1087746629, 1087746638, 1087746647, 1087746720, 1087746729, 1087746738 };

    // each: knob-1 press, release, knob-2 press, release, then the six turns
    static readonly int[][] InstrumentButtons = {
        new[] { 461506352, 461506311, 461506326, 461506425, 461505507, 461505532, 461506380, 461506397, 461506478, 461506495 },
        new[] { 461506440, 461506463, 461506542, 461506545, 461506500, 461506517, 461506086, 461506103, 461506048, 461506065 },
        new[] { 461506146, 461506161, 461506112, 461506219, 461506238, 461506191, 461506200, 461506281, 461506298, 461506251 },
        new[] { 461506244, 461519147, 461519162, 461519117, 461519120, 461519201, 461519218, 461519171, 461519196, 461519277 } };
    /// <summary>
    /// Index k is the step marker expected in the token at position 4 + k of every
    /// InstrumentButtons list.
    /// </summary>
    static readonly int[] InstrumentSteps = { 461505925, 461505948, 461506027, 461506018, 461506041, 461506032 };
    /// <summary>
    /// The small, medium and large step sizes, chosen by turn / 2: turns 0 and 1 use 2, turns 2 and
    /// 3 use 7, and turns 4 and 5 use 20.
    /// </summary>
    static readonly double[] Steps = { 2, 7, 20 };

    /// <summary>
    /// Even turns in the tables go up and odd turns go down, so turn 3 (medium down) gives -1,
    /// which is multiplied by 7.
    /// </summary>
    static double Sign(int turn) { return turn % 2 == 0 ? 1 : -1; }

    [Fact]
    public void FlightDisplayKnobTokensReachTheirBranchWithTheNamedStep()
    {
        string folder;
        // The form is disposed inside the Host.Prepare scope, so it is closed before that scope
        // ends.
        using (Host.Prepare(out folder))
        using (var form = new flight::FlightDisplayForm())
        {
            int[] keys = { 1087744187, 1087744137, 1087744153 };
            for (int i = 0; i < 3; i++) IniFiles.WriteInstrumentIni(Host.T1(1087744175), Host.T1(keys[i]), Steps[i].ToString());
            form.Show();
            var timer = Host.Get<Timer>(form, "tmrALTPress");
            // Each pair holds one knob's press id and release id. The press starts tmrALTPress and
            // the release stops it.
            foreach (var knob in new[] { new[] { 1087749597, 1087746577 }, new[] { 1087746615, 1087746667 } })
            {
                Host.Call(form, "sbActionButtons", Host.T1(knob[0]));
                Assert.True(timer.Enabled);
                Host.Call(form, "sbActionButtons", Host.T1(knob[1]));
                Assert.False(timer.Enabled);
                // a release after the long press changes nothing
                Host.Call(form, "sbActionButtons", Host.T1(knob[1]));
            }
            // After one press-release cycle on each knob, both mode sliders read 0 and both active
            // sliders read 1.
            foreach (string name in new[] { "sliLeftKnobMode", "sliRightKnobMode", "sliLeftKnobActive", "sliRightKnobActive" })
            {
                Assert.Equal(name.Contains("Active") ? 1d : 0d, Host.Get<Slider>(form, name).Value);
            }
            Slider[] moved = { Host.Get<Slider>(form, "sliCourse"), Host.Get<Slider>(form, "sliHeadingBug") };
            // Each list goes up and down by every size, for example 2 - 2 + 7 - 7 + 20 - 20, so
            // each slider ends back at 180.
            moved[0].Value = moved[1].Value = 180d;
            for (int list = 0; list < 4; list++)
            {
                for (int turn = 0; turn < 6; turn++)
                {
                    double[] before = moved.Select(s => s.Value).ToArray();
                    Host.Call(form, "sbActionButtons", Host.T1(FlightTurns[list][turn]));
                    // An even list moves sliCourse and an odd list moves sliHeadingBug. For
                    // example, list 2, turn 4 adds +20 to sliCourse. The comparison uses 6 decimal
                    // places.
                    Assert.Equal(before[list % 2] + Sign(turn) * Steps[turn / 2], moved[list % 2].Value, 6);
                    // The slider that is not addressed must stay exactly equal.
                    Assert.Equal(before[1 - list % 2], moved[1 - list % 2].Value);
                }
            }
        }
    }

    [Fact]
    public void FlightDisplayTurnTokensHoldOnlyTheirOwnMarkers()
    {
        // Positions 0 and 1 are the two list markers, and positions 2 to 7 are the FlightSteps
        // markers.
        string[] markers = new[] { 1087746249, 1087746059 }.Concat(FlightSteps).Select(Host.T1).ToArray();
        for (int list = 0; list < 4; list++)
        {
            for (int turn = 0; turn < 6; turn++)
            {
                string token = Host.T1(FlightTurns[list][turn]);
                var found = Enumerable.Range(0, markers.Length).Where(m => token.Contains(markers[m]));
                // Where keeps the range order, so list 3, turn 5 must match exactly {1, 7} and
                // nothing else.
                Assert.Equal(new[] { list % 2, 2 + turn }, found);
            }
        }
    }

    [Fact]
    public void InstrumentKnobPressTokensStartHoldAndReleasesActAsShortPress()
    {
        string folder;
        using (Host.Prepare(out folder))
        using (var form = new instrument::InstrumentForm())
        {
            form.Show();
            // powered on without the 5 s start-up splash
            Host.Put(form, "instrumentOn", true);
            // This is the page token that the barometer test treats as the non-PFD page, where
            // knob turns move the heading bug.
            Host.Call(form, "setPage", Host.T2(461509772));
            var hold = Host.Get<Timer>(form, "tmrKnobHold");
            Func<string, bool> open = menu => Host.Get<bool>(form, menu);
            // Every list runs the same sequence. Knob 1 press then release opens the brightness
            // menu. The second knob 2 press starts the hold and its release opens the HSI menu. A
            // further release and press closes that menu again.
            foreach (int[] ids in InstrumentButtons)
            {
                Action<int> act = i => Host.Call(form, "knobAction", Host.T2(ids[i]));
                act(0);
                Assert.True(hold.Enabled);
                act(1);
                Assert.False(hold.Enabled);
                Assert.True(open("brightnessMenuOpen"));
                // knob 2 pressed with the brightness menu open closes it
                act(2);
                Assert.False(open("brightnessMenuOpen"));
                // The press that closes the brightness menu does not start the hold timer.
                Assert.False(hold.Enabled);
                act(2);
                Assert.True(hold.Enabled);
                act(3);
                Assert.False(hold.Enabled);
                Assert.True(open("hsiMenuOpen"));
                // A release while no hold is running must leave the HSI menu open, so that the
                // following press is the one that closes it.
                act(3);
                act(2);
                Assert.False(open("hsiMenuOpen"));
            }
        }
    }

    [Fact]
    public void InstrumentTurnTokensChangeBarometerOnPfdAndHeadingBugByNamedStepOnHsi()
    {
        string folder;
        using (Host.Prepare(out folder))
        using (var form = new instrument::InstrumentForm())
        {
            int[] keys = { 461511315, 461511405, 461511421 };
            for (int i = 0; i < 3; i++) IniFiles.WriteInstrumentIni(Host.T2(461511303), Host.T2(keys[i]), Steps[i].ToString());
            form.Show();
            Slider baro = Host.Get<Slider>(form, "barometerSlider"), bug = Host.Get<Slider>(form, "hsiHeadingBugSlider");
            // Start values are set after Show, so they replace whatever the form loaded.
            baro.Value = 30d;
            bug.Value = 180d;
            foreach (string page in new[] { Host.T2(461510948), Host.T2(461509772) })
            {
                Host.Call(form, "setPage", page);
                // The first page in the loop is the PFD page. There turns must change only the
                // barometer.
                bool pfd = page == Host.T2(461510948);
                foreach (int[] ids in InstrumentButtons)
                {
                    for (int turn = 0; turn < 6; turn++)
                    {
                        double baroBefore = baro.Value, bugBefore = bug.Value;
                        Host.Call(form, "knobAction", Host.T2(ids[4 + turn]));
                        // On the PFD page every turn moves the barometer by 0.01, whatever its
                        // size, so turn 4 gives +0.01 and turn 5 gives -0.01. On the other page
                        // only the bug moves, by Steps[turn / 2].
                        Assert.Equal(baroBefore + (pfd ? Sign(turn) * 0.01 : 0), baro.Value, 6);
                        Assert.Equal(bugBefore + (pfd ? 0 : Sign(turn) * Steps[turn / 2]), bug.Value, 6);
                    }
                }
            }
        }
    }

    [Fact]
    public void InstrumentButtonTokensMatchOnlyTheirOwnTests()
    {
        string[] steps = InstrumentSteps.Select(Host.T2).ToArray();
        foreach (int[] ids in InstrumentButtons)
        {
            for (int i = 0; i < ids.Length; i++)
            {
                string action = Host.T2(ids[i]);
                var found = new List<string>();
                // P1 compares a 5-character prefix and P2 a 9-character prefix. A P2 token whose
                // first 5 characters match the P1 token would therefore show both, and the
                // assertion would fail.
                if (action.Length >= 5 && action.Substring(0, 5) == Host.T2(461505912)) found.Add("P1");
                if (action.Length >= 9 && action.Substring(0, 9) == Host.T2(461505908)) found.Add("P2");
                if (action.Contains(Host.T2(461505999))) found.Add("RL");
                found.AddRange(Enumerable.Range(0, 6).Where(s => action.Contains(steps[s])).Select(s => "S" + s));
                // Positions 0 to 3 expect P1, P1 plus RL, P2, and P2 plus RL. Position i from 4 up
                // expects only S(i - 4), so position 7 expects S3.
                string[] expected = i < 4 ? new[] { i < 2 ? "P1" : "P2" }.Concat(i % 2 == 1 ? new[] { "RL" } : new string[0]).ToArray()
                    : new[] { "S" + (i - 4) };
                Assert.Equal(expected, found);
            }
        }
    }
}
