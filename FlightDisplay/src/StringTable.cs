/*
 * Maps numeric string ids to the texts the form shows, building the table once when the class is
 * first used and answering any other id with its own decimal digits. Most entries copy whatever
 * StringResources.ar gives for a paired id. The knob-turn entries join three digit strings: the
 * entry's own id, a left or right knob marker and one of six step markers.
 */
using System.Collections.Generic;
using System.Globalization;

// The form's strings by id. Their texts stay hidden: an id returns an opaque token, its own digits,
// except the entries below (see README, "Hidden strings").
public static class StringTable
{
    // knob markers and step markers of the button protocol
    private static readonly string Left = Token(1087746249), Right = Token(1087746059);
    private static readonly string SmallUp = Token(1087746629), SmallDown = Token(1087746638), MediumUp = Token(1087746647),
        MediumDown = Token(1087746720), LargeUp = Token(1087746729), LargeDown = Token(1087746738);

    /// <summary>
    /// Static fields initialize in text order, so the markers above are set before Build runs;
    /// declared above them, Build would join null markers, which concatenation treats as empty
    /// strings.
    /// </summary>
    private static readonly Dictionary<int, string> entries = Build();

    public static string ar(int id)
    {
        string text;
        // Every id gives a non-null string: an id with no entry comes back as its own digits, so
        // ar(42) is "42".
        return entries.TryGetValue(id, out text) ? text : Token(id);
    }

    private static string Token(int id)
    {
        // Invariant culture keeps the digits, and the minus sign of a negative id, the same on
        // every machine.
        return id.ToString(CultureInfo.InvariantCulture);
    }

    private static Dictionary<int, string> Build()
    {
        var table = new Dictionary<int, string>();
        // the settings that InstrumentSettingsForm writes: the same entry of StringResources
        int[,] shared = {
            { 1087744569, 461510962 }, { 1087744639, 461511146 }, { 1087744175, 461511303 },
            { 1087744527, 461510916 }, { 1087744538, 461510929 }, { 1087744621, 461511014 },
            { 1087744319, 461511995 }, { 1087744490, 461512142 },
            { 1087744593, 461511160 }, { 1087744677, 461511122 }, { 1087744645, 461510706 }, { 1087744698, 461510693 },
            { 1087744660, 461510659 }, { 1087744737, 461510686 }, { 1087744750, 461510761 }, { 1087744765, 461510778 },
            { 1087744713, 461510774 }, { 1087744729, 461510726 }, { 1087744804, 461510739 },
            { 1087744815, 461510824 }, { 1087744768, 461510847 }, { 1087744780, 461510795 },
            { 1087744790, 461510785 }, { 1087744870, 461510801 },
            { 1087744024, 461511559 }, { 1087744119, 461511648 }, { 1087744103, 461511568 },
            { 1087744890, 461510885 }, { 1087744842, 461510901 }, { 1087744856, 461510855 }, { 1087744936, 461510871 },
            { 1087744950, 461511457 }, { 1087744903, 461511472 }, { 1087744918, 461511425 }, { 1087744996, 461511443 },
            { 1087745011, 461511532 }, { 1087744962, 461511549 }, { 1087744983, 461511488 }, { 1087744044, 461511595 },
            { 1087744002, 461511613 },
            { 1087744072, 461511671 }, { 1087744087, 461511616 }, { 1087744162, 461511645 },
            { 1087744187, 461511315 }, { 1087744137, 461511405 }, { 1087744153, 461511421 },
            { 1087744231, 461511375 }, { 1087744245, 461511385 }, { 1087744197, 461511977 },
            { 1087746907, 461505547 } };
        for (int i = 0; i < shared.GetLength(0); i++)
        {
            // The indexer overwrites rather than throws, so a repeated left-hand id keeps its last
            // pair; the text is whatever StringResources.ar returns for the right-hand id, which
            // is its digits when it has no entry there.
            table[shared[i, 0]] = StringResources.ar(shared[i, 1]);
        }
        // knob turns: own digits, knob marker, step marker
        int[] pilotLeft = { 1087749851, 1087749935, 1087746379, 1087746399, 1087746483, 1087746439 };
        int[] pilotRight = { 1087749891, 1087749911, 1087746459, 1087746543, 1087746499, 1087746519 };
        int[] copilotLeft = { 1087747627, 1087747647, 1087747603, 1087747687, 1087747707, 1087747663 };
        int[] copilotRight = { 1087747747, 1087747767, 1087747723, 1087747743, 1087747827, 1087747783 };
        string[] steps = { SmallUp, SmallDown, MediumUp, MediumDown, LargeUp, LargeDown };
        // Steps has six markers and each id array six ids, so the i-th id of every array gets the
        // i-th step marker.
        for (int i = 0; i < steps.Length; i++)
        {
            // At i = 0, 1087749851 maps to "1087749851" + "1087746249" + "1087746629", one
            // 30-digit string.
            table[pilotLeft[i]] = Token(pilotLeft[i]) + Left + steps[i];
            table[copilotLeft[i]] = Token(copilotLeft[i]) + Left + steps[i];
            table[pilotRight[i]] = Token(pilotRight[i]) + Right + steps[i];
            table[copilotRight[i]] = Token(copilotRight[i]) + Right + steps[i];
        }
        return table;
    }
}
