using System.Collections.Generic;
using System.Globalization;

// The forms' strings by id. Their texts stay hidden: an id returns an opaque token, its own digits,
// except the entries below (see README, "Hidden strings").
public static class StringResources
{
    // press prefixes of knob 1 and knob 2, the release marker and the step markers of the button protocol
    private static readonly string Press1 = Token(461505912).Substring(4), Press2 = Token(461505908), Release = Token(461505999);
    private static readonly string[] Steps = { Token(461505925), Token(461505948), Token(461506027), Token(461506018), Token(461506041), Token(461506032) };

    private static readonly Dictionary<int, string> entries = Build();

    public static string ar(int id)
    {
        string text;
        return entries.TryGetValue(id, out text) ? text : Token(id);
    }

    private static string Token(int id)
    {
        return id.ToString(CultureInfo.InvariantCulture);
    }

    private static Dictionary<int, string> Build()
    {
        var table = new Dictionary<int, string>();
        table[461505912] = Press1;
        // each list: knob-1 press and release, knob-2 press and release, then the six turns
        int[][] lists = {
            new[] { 461506352, 461506311, 461506326, 461506425, 461505507, 461505532, 461506380, 461506397, 461506478, 461506495 },
            new[] { 461506440, 461506463, 461506542, 461506545, 461506500, 461506517, 461506086, 461506103, 461506048, 461506065 },
            new[] { 461506146, 461506161, 461506112, 461506219, 461506238, 461506191, 461506200, 461506281, 461506298, 461506251 },
            new[] { 461506244, 461519147, 461519162, 461519117, 461519120, 461519201, 461519218, 461519171, 461519196, 461519277 } };
        foreach (int[] ids in lists)
        {
            table[ids[0]] = Press1 + Token(ids[0]);
            table[ids[1]] = Press1 + Token(ids[1]) + Release;
            table[ids[2]] = Press2 + Token(ids[2]);
            table[ids[3]] = Press2 + Token(ids[3]) + Release;
            for (int i = 0; i < Steps.Length; i++)
            {
                table[ids[4 + i]] = Token(ids[4 + i]) + Steps[i];
            }
        }
        return table;
    }
}
