/*
 * Tests the instrument settings dialog against a temporary ini file. WithIni points
 * ApplicationSettings.iniPathInstrument at a file in a prepared folder and restores the old path
 * even if the test throws. Each test seeds keys, shows the dialog, and edits controls it finds by
 * name. It then calls the OK or Cancel handler and reads the ini back or compares its raw bytes.
 */
extern alias instrument;
using System;
using System.IO;
using System.Windows.Forms;
using Utility;
using Xunit;

public class SettingsDialogTests
{
    /// <summary>
    /// Shorthand for the Host.T2 token of an id, used for ini section, key and value strings.
    /// </summary>
    static string S(int id) { return Host.T2(id); }

    /// <summary>
    /// Fetches a named member of the dialog, such as a control, by the type given.
    /// </summary>
    static T C<T>(object dialog, string name) { return Host.Get<T>(dialog, name); }

    // a fresh ini in a fresh folder, restored afterwards
    static void WithIni(Action<string> test)
    {
        string folder, old = ApplicationSettings.iniPathInstrument;
        using (Host.Prepare(out folder))
        {
            // The folder is joined with no separator added, so the ini lands in the path exactly
            // as Host.Prepare returns it.
            ApplicationSettings.iniPathInstrument = folder + "instrument.ini";
            try { test(ApplicationSettings.iniPathInstrument); }
            finally { ApplicationSettings.iniPathInstrument = old; }
        }
    }

    [Fact]
    public void I11_DialogLoadsIniAndOkSavesEverySetting()
    {
        WithIni(path =>
        {
            IniFiles.WriteInstrumentIni(S(461511303), S(461511315), "7");
            IniFiles.WriteInstrumentIni(S(461511146), S(461510659), S(461510761));
            IniFiles.WriteInstrumentIni(S(461510962), S(461511014), "True");
            using (var dialog = new instrument::InstrumentSettingsForm())
            {
                dialog.Show();
                // These assertions show that the seeded text, radio choice and checkbox were
                // loaded when the dialog was shown.
                Assert.Equal("7", C<TextBox>(dialog, "valuesRow1Column2TextBox").Text);
                Assert.True(C<RadioButton>(dialog, "interfaceRadioButton2").Checked);
                Assert.True(C<CheckBox>(dialog, "generalCheckBox2").Checked);
                C<RadioButton>(dialog, "interfaceRadioButton3").Checked = true;
                C<CheckBox>(dialog, "generalCheckBox2").Checked = false;
                C<TextBox>(dialog, "rangeRow2TextBox").Text = "123";
                C<CheckBox>(dialog, "limitsCheckBox").Checked = true;
                Host.Call(dialog, "okButton_Click", dialog, EventArgs.Empty);
            }
            // Each edited control must reach its own key once OK runs.
            Assert.Equal(S(461510778), IniFiles.ReadInstrumentIni(S(461511146), S(461510659)));
            Assert.Equal("False", IniFiles.ReadInstrumentIni(S(461510962), S(461511014)));
            Assert.Equal("123", IniFiles.ReadInstrumentIni(S(461511146), S(461511443)));
            Assert.Equal(S(461511568), IniFiles.ReadInstrumentIni(S(461511146), S(461511648)));
            // The seeded value, which was never edited, is written back unchanged.
            Assert.Equal("7", IniFiles.ReadInstrumentIni(S(461511303), S(461511315)));
            // keys absent before OK are written too
            Assert.Equal(S(461511616), IniFiles.ReadInstrumentIni(S(461511146), S(461511671)));
        });
    }

    [Fact]
    public void CancelLeavesIniFileUnchanged()
    {
        WithIni(path =>
        {
            IniFiles.WriteInstrumentIni(S(461511146), S(461511443), "80");
            // The snapshot is taken after seeding, so the comparison covers only what the dialog
            // does.
            byte[] before = File.ReadAllBytes(path);
            using (var dialog = new instrument::InstrumentSettingsForm())
            {
                dialog.Show();
                C<TextBox>(dialog, "rangeRow2TextBox").Text = "90";
                C<RadioButton>(dialog, "interfaceRadioButton3").Checked = true;
                Host.Call(dialog, "cancelButton_Click", dialog, EventArgs.Empty);
            }
            // Bytes are compared, so any rewrite of the file, even with the same values, fails the
            // test.
            Assert.Equal(before, File.ReadAllBytes(path));
        });
    }

    [Fact]
    public void RangeRowsMirrorAndCheckBoxesEnableTheirGroups()
    {
        WithIni(path =>
        {
            IniFiles.WriteInstrumentIni(S(461511146), S(461510871), "111");
            IniFiles.WriteInstrumentIni(S(461511146), S(461511457), "140");
            using (var dialog = new instrument::InstrumentSettingsForm())
            {
                dialog.Show();
                // row 3's end follows row 5's start even when the file holds another value
                Assert.Equal("140", C<TextBox>(dialog, "rangeRow3EndTextBox").Text);
                // Editing row 5's start updates row 3's end, and row 6 updates row 5's end,
                // without any save.
                C<TextBox>(dialog, "rangeRow5StartTextBox").Text = "150";
                C<TextBox>(dialog, "rangeRow6TextBox").Text = "200";
                Assert.Equal("150", C<TextBox>(dialog, "rangeRow3EndTextBox").Text);
                Assert.Equal("200", C<TextBox>(dialog, "rangeRow5EndTextBox").Text);
                // loaded defaults: range rows checked, limits unchecked
                Assert.True(C<GroupBox>(dialog, "rangeRowsGroupBox").Enabled);
                Assert.False(C<GroupBox>(dialog, "limitsGroupBox").Enabled);
                // Each checkbox sets the enabled state of its own group box at once.
                C<CheckBox>(dialog, "rangeRowsCheckBox").Checked = false;
                C<CheckBox>(dialog, "limitsCheckBox").Checked = true;
                Assert.False(C<GroupBox>(dialog, "rangeRowsGroupBox").Enabled);
                Assert.True(C<GroupBox>(dialog, "limitsGroupBox").Enabled);
            }
        });
    }
}
