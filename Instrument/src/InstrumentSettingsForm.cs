/*
 * Shows a settings window whose check boxes, radio groups, combo boxes and text boxes mirror
 * entries in the instrument ini file, which is accessed through IniFiles under four section names.
 * On Load, LoadSettings copies the stored values into the controls, using built-in defaults
 * wherever a read returns null. The tab chosen through SetStartPage is then selected. Only the OK
 * button writes back: SaveSettings pushes every control's state to the ini before the form closes,
 * while Cancel closes without writing. Two check boxes enable or disable their group boxes, and
 * two text boxes copy their text into read-only end boxes of other range rows.
 */
using PerpetuumSoft.Instrumentation;
using System;
using System.Drawing;
using System.Windows.Forms;
using Utility;

/// <summary>
/// The form keeps no copy of the settings apart from its controls and startPage, so the ini file is
/// the only place values persist once the form closes.
/// </summary>
public sealed class InstrumentSettingsForm : Form
{
    /// <summary>
    /// Defaults to the same resource string that InstrumentSettingsForm_Load compares against, so a
    /// form on which SetStartPage is never called opens on tab index 0. The same resource id is
    /// primaryTabPage's caption and the modeComboBox fallback.
    /// </summary>
    private string startPage = StringResources.ar(461510948);

    /// <summary>
    /// Only builds and wires the controls. Their designer values stay in place until the Load event
    /// runs LoadSettings and overwrites them from the ini or from its fallbacks.
    /// </summary>
    public InstrumentSettingsForm()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Has effect only when called before the form's Load event, because startPage is read once
    /// there. Any string other than the default, including null, makes Load select tab index 1; tab
    /// index 2 is never chosen this way.
    /// </summary>
    public void SetStartPage(string page)
    {
        startPage = page;
    }

    /// <summary>
    /// Writes the state of every persisted control to the ini under four section names. Check boxes
    /// are stored as bool.ToString() text, combo and text boxes as their raw Text, and radio groups
    /// as one of a fixed set of resource strings that LoadSettings compares against. The interface
    /// and sensor radios sit on generalPanel but are written to the same section as the primary-tab
    /// controls. Nothing is validated before writing.
    /// </summary>
    private void SaveSettings()
    {
        // A DropDownList combo's Text is the text of its selected item, so what is stored comes
        // from the item list filled in InitializeComponent.
        IniFiles.WriteInstrumentIni(StringResources.ar(461510962), StringResources.ar(461510916), generalComboBox.Text);
        // bool.ToString() gives "True" or "False", and LoadSettings reads these back with
        // Convert.ToBoolean, which accepts them regardless of case.
        IniFiles.WriteInstrumentIni(StringResources.ar(461510962), StringResources.ar(461510929), generalCheckBox1.Checked.ToString());
        IniFiles.WriteInstrumentIni(StringResources.ar(461510962), StringResources.ar(461511014), generalCheckBox2.Checked.ToString());
        IniFiles.WriteInstrumentIni(StringResources.ar(461510962), StringResources.ar(461511028), generalCheckBox3.Checked.ToString());
        // modeComboBox.Text is stored under this key every time, and under a second key just below
        // only when that key already exists.
        IniFiles.WriteInstrumentIni(StringResources.ar(461510962), StringResources.ar(461511002), modeComboBox.Text);
        // Only a checked button writes a value. If neither button in the pair were checked, the
        // previously stored value would stay in the ini untouched.
        if (generalRadioButton1.Checked)
        {
            IniFiles.WriteInstrumentIni(StringResources.ar(461510962), StringResources.ar(461511080), StringResources.ar(461511102));
        }
        else if (generalRadioButton2.Checked)
        {
            IniFiles.WriteInstrumentIni(StringResources.ar(461510962), StringResources.ar(461511080), StringResources.ar(461511049));
        }
        // The read is only an existence test. The second mode key is refreshed when the ini
        // already has it but is never created here.
        if (IniFiles.ReadInstrumentIni(StringResources.ar(461510962), StringResources.ar(461511065)) != null)
        {
            IniFiles.WriteInstrumentIni(StringResources.ar(461510962), StringResources.ar(461511065), modeComboBox.Text);
        }
        // From here the section switches to the one shared by the primary-tab controls and the
        // interface and sensor radios.
        IniFiles.WriteInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511160), primaryCheckBox1.Checked.ToString());
        IniFiles.WriteInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511116), primaryCheckBox2.Checked.ToString());
        // Unlike the three-way groups below, this pair uses a plain else, so the alternative value
        // is written whenever primaryChoice1SecondRadioButton is not checked.
        if (primaryChoice1SecondRadioButton.Checked)
        {
            IniFiles.WriteInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511122), StringResources.ar(461510693));
        }
        else
        {
            IniFiles.WriteInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511122), StringResources.ar(461510706));
        }
        // Each button maps to its own resource string. LoadSettings maps the same three strings
        // back and falls back to interfaceRadioButton1 for any other stored text. The value stored
        // for interfaceRadioButton3 is the same resource as its caption.
        if (interfaceRadioButton1.Checked)
        {
            IniFiles.WriteInstrumentIni(StringResources.ar(461511146), StringResources.ar(461510659), StringResources.ar(461510686));
        }
        else if (interfaceRadioButton2.Checked)
        {
            IniFiles.WriteInstrumentIni(StringResources.ar(461511146), StringResources.ar(461510659), StringResources.ar(461510761));
        }
        else if (interfaceRadioButton3.Checked)
        {
            IniFiles.WriteInstrumentIni(StringResources.ar(461511146), StringResources.ar(461510659), StringResources.ar(461510778));
        }
        if (primaryChoice2FirstRadioButton.Checked)
        {
            IniFiles.WriteInstrumentIni(StringResources.ar(461511146), StringResources.ar(461510774), StringResources.ar(461510726));
        }
        else if (primaryChoice2SecondRadioButton.Checked)
        {
            IniFiles.WriteInstrumentIni(StringResources.ar(461511146), StringResources.ar(461510774), StringResources.ar(461510739));
        }
        if (rangesChoiceFirstRadioButton.Checked)
        {
            IniFiles.WriteInstrumentIni(StringResources.ar(461511146), StringResources.ar(461510824), StringResources.ar(461510847));
        }
        else if (rangesChoiceSecondRadioButton.Checked)
        {
            IniFiles.WriteInstrumentIni(StringResources.ar(461511146), StringResources.ar(461510824), StringResources.ar(461510795));
        }
        if (primaryChoice3FirstRadioButton.Checked)
        {
            IniFiles.WriteInstrumentIni(StringResources.ar(461511146), StringResources.ar(461510785), StringResources.ar(461510801));
        }
        else if (primaryChoice3SecondRadioButton.Checked)
        {
            IniFiles.WriteInstrumentIni(StringResources.ar(461511146), StringResources.ar(461510785), StringResources.ar(461510888));
        }
        // Range and limit text boxes are written as they stand, with no numeric check, so whatever
        // the user typed becomes the stored value.
        IniFiles.WriteInstrumentIni(StringResources.ar(461511146), StringResources.ar(461510885), rangeRow1StartTextBox.Text);
        IniFiles.WriteInstrumentIni(StringResources.ar(461511146), StringResources.ar(461510901), rangeRow1EndTextBox.Text);
        // rangeRow3EndTextBox and rangeRow5EndTextBox are read-only copies filled by the
        // TextChanged handlers of rangeRow5StartTextBox and rangeRow6TextBox. After any edit to
        // those source boxes, the saved end values therefore match them.
        IniFiles.WriteInstrumentIni(StringResources.ar(461511146), StringResources.ar(461510855), rangeRow3StartTextBox.Text);
        IniFiles.WriteInstrumentIni(StringResources.ar(461511146), StringResources.ar(461510871), rangeRow3EndTextBox.Text);
        IniFiles.WriteInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511457), rangeRow5StartTextBox.Text);
        IniFiles.WriteInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511472), rangeRow5EndTextBox.Text);
        IniFiles.WriteInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511425), rangeRow6TextBox.Text);
        IniFiles.WriteInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511443), rangeRow2TextBox.Text);
        IniFiles.WriteInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511532), rangeRow4TextBox.Text);
        IniFiles.WriteInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511549), limit1ExtraTextBox.Text);
        IniFiles.WriteInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511488), limit2ExtraTextBox.Text);
        IniFiles.WriteInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511595), limit1ValueTextBox.Text);
        IniFiles.WriteInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511613), limit2ValueTextBox.Text);
        // This flag and the limits flag below use the same pair of resource strings for on and
        // off. LoadSettings treats only the exact "on" string as checked.
        if (rangeRowsCheckBox.Checked)
        {
            IniFiles.WriteInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511559), StringResources.ar(461511568));
        }
        else
        {
            IniFiles.WriteInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511559), StringResources.ar(461511656));
        }
        if (limitsCheckBox.Checked)
        {
            IniFiles.WriteInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511648), StringResources.ar(461511568));
        }
        else
        {
            IniFiles.WriteInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511648), StringResources.ar(461511656));
        }
        // Plain else again: the second value is stored whenever the first button is unchecked. The
        // stored strings are the same resources used as these two buttons' captions.
        if (primaryChoice4FirstRadioButton.Checked)
        {
            IniFiles.WriteInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511671), StringResources.ar(461511616));
        }
        else
        {
            IniFiles.WriteInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511671), StringResources.ar(461511645));
        }
        // extraComboGroupBox is created hidden, yet extraComboBox's text is still saved and
        // restored like the visible combos.
        IniFiles.WriteInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511208), primaryComboBox.Text);
        IniFiles.WriteInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511204), extraComboBox.Text);
        // The value stored for sensorRadioButton1 is the same resource as its caption. Whenever
        // the first button is not checked, the second value is stored.
        if (sensorRadioButton1.Checked)
        {
            IniFiles.WriteInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511220), StringResources.ar(461511174));
        }
        else
        {
            IniFiles.WriteInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511220), StringResources.ar(461511184));
        }
        // The second key here is reused for secondaryCheckBox2 under the secondary section, and
        // the two entries stay separate only because their sections differ.
        IniFiles.WriteInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511276), primaryCheckBox3.Checked.ToString());
        IniFiles.WriteInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511280), primaryCheckBox4.Checked.ToString());
        // The secondary section holds only the secondary tab's two check boxes and two combo
        // boxes.
        IniFiles.WriteInstrumentIni(StringResources.ar(461511237), StringResources.ar(461511339), secondaryCheckBox1.Checked.ToString());
        IniFiles.WriteInstrumentIni(StringResources.ar(461511237), StringResources.ar(461511280), secondaryCheckBox2.Checked.ToString());
        IniFiles.WriteInstrumentIni(StringResources.ar(461511237), StringResources.ar(461511333), secondaryComboBox1.Text);
        IniFiles.WriteInstrumentIni(StringResources.ar(461511237), StringResources.ar(461511350), secondaryComboBox2.Text);
        // Each of the six values-tab text boxes gets its own key in the fourth section and is
        // written as it stands.
        IniFiles.WriteInstrumentIni(StringResources.ar(461511303), StringResources.ar(461511315), valuesRow1Column2TextBox.Text);
        IniFiles.WriteInstrumentIni(StringResources.ar(461511303), StringResources.ar(461511405), valuesRow2Column2TextBox.Text);
        IniFiles.WriteInstrumentIni(StringResources.ar(461511303), StringResources.ar(461511421), valuesRow3Column2TextBox.Text);
        IniFiles.WriteInstrumentIni(StringResources.ar(461511303), StringResources.ar(461511375), valuesRow1Column1TextBox.Text);
        IniFiles.WriteInstrumentIni(StringResources.ar(461511303), StringResources.ar(461511385), valuesRow2Column1TextBox.Text);
        IniFiles.WriteInstrumentIni(StringResources.ar(461511303), StringResources.ar(461511977), valuesRow3Column1TextBox.Text);
    }

    /// <summary>
    /// Restores the controls that SaveSettings writes, one key at a time: read the key, treat null
    /// as no stored value, and otherwise convert. Most missing keys fall back to a fixed default
    /// that can differ from the designer state. For example, primaryCheckBox1 starts checked in
    /// InitializeComponent but ends up unchecked when its key is absent. Each key is read once for
    /// the null test and again for the value. Non-boolean text makes Convert.ToBoolean or
    /// bool.Parse throw FormatException, which propagates out of the Load handler.
    /// </summary>
    private void LoadSettings()
    {
        // The values-tab boxes have no else branch, so a missing key leaves the text set in
        // InitializeComponent.
        if (IniFiles.ReadInstrumentIni(StringResources.ar(461511303), StringResources.ar(461511315)) != null)
        {
            valuesRow1Column2TextBox.Text = IniFiles.ReadInstrumentIni(StringResources.ar(461511303), StringResources.ar(461511315));
        }
        if (IniFiles.ReadInstrumentIni(StringResources.ar(461511303), StringResources.ar(461511405)) != null)
        {
            valuesRow2Column2TextBox.Text = IniFiles.ReadInstrumentIni(StringResources.ar(461511303), StringResources.ar(461511405));
        }
        if (IniFiles.ReadInstrumentIni(StringResources.ar(461511303), StringResources.ar(461511421)) != null)
        {
            valuesRow3Column2TextBox.Text = IniFiles.ReadInstrumentIni(StringResources.ar(461511303), StringResources.ar(461511421));
        }
        if (IniFiles.ReadInstrumentIni(StringResources.ar(461511303), StringResources.ar(461511375)) != null)
        {
            valuesRow1Column1TextBox.Text = IniFiles.ReadInstrumentIni(StringResources.ar(461511303), StringResources.ar(461511375));
        }
        if (IniFiles.ReadInstrumentIni(StringResources.ar(461511303), StringResources.ar(461511385)) != null)
        {
            valuesRow2Column1TextBox.Text = IniFiles.ReadInstrumentIni(StringResources.ar(461511303), StringResources.ar(461511385));
        }
        if (IniFiles.ReadInstrumentIni(StringResources.ar(461511303), StringResources.ar(461511977)) != null)
        {
            valuesRow3Column1TextBox.Text = IniFiles.ReadInstrumentIni(StringResources.ar(461511303), StringResources.ar(461511977));
        }
        // From here on, each key has an explicit fallback. generalComboBox falls back to the first
        // item of its list.
        if (IniFiles.ReadInstrumentIni(StringResources.ar(461510962), StringResources.ar(461510916)) != null)
        {
            generalComboBox.Text = IniFiles.ReadInstrumentIni(StringResources.ar(461510962), StringResources.ar(461510916));
        }
        else
        {
            generalComboBox.Text = StringResources.ar(461511995);
        }
        if (IniFiles.ReadInstrumentIni(StringResources.ar(461510962), StringResources.ar(461510929)) != null)
        {
            // Worked example: a stored "True" or "true" checks the box, while a stored "yes"
            // throws FormatException. A missing key checks it, matching the designer default.
            generalCheckBox1.Checked = Convert.ToBoolean(IniFiles.ReadInstrumentIni(StringResources.ar(461510962), StringResources.ar(461510929)));
        }
        else
        {
            generalCheckBox1.Checked = true;
        }
        if (IniFiles.ReadInstrumentIni(StringResources.ar(461510962), StringResources.ar(461511014)) != null)
        {
            generalCheckBox2.Checked = Convert.ToBoolean(IniFiles.ReadInstrumentIni(StringResources.ar(461510962), StringResources.ar(461511014)));
        }
        else
        {
            generalCheckBox2.Checked = false;
        }
        if (IniFiles.ReadInstrumentIni(StringResources.ar(461510962), StringResources.ar(461511028)) != null)
        {
            generalCheckBox3.Checked = Convert.ToBoolean(IniFiles.ReadInstrumentIni(StringResources.ar(461510962), StringResources.ar(461511028)));
        }
        else
        {
            generalCheckBox3.Checked = false;
        }
        // Any stored text other than generalRadioButton1's value selects generalRadioButton2,
        // which is also the fallback and the designer default. Setting one button's Checked clears
        // the other because both share generalRadioGroupBox.
        if (IniFiles.ReadInstrumentIni(StringResources.ar(461510962), StringResources.ar(461511080)) != null)
        {
            if (IniFiles.ReadInstrumentIni(StringResources.ar(461510962), StringResources.ar(461511080)) == StringResources.ar(461511102))
            {
                generalRadioButton1.Checked = true;
            }
            else
            {
                generalRadioButton2.Checked = true;
            }
        }
        else
        {
            generalRadioButton2.Checked = true;
        }
        // The fallback is the same resource as the first modeComboBox item and as startPage's
        // default.
        if (IniFiles.ReadInstrumentIni(StringResources.ar(461510962), StringResources.ar(461511002)) != null)
        {
            modeComboBox.Text = IniFiles.ReadInstrumentIni(StringResources.ar(461510962), StringResources.ar(461511002));
        }
        else
        {
            modeComboBox.Text = StringResources.ar(461510948);
        }
        if (IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511160)) != null)
        {
            // bool.Parse accepts the same "True"/"False" text as Convert.ToBoolean and also throws
            // FormatException on anything else. When the key is absent the box is unchecked,
            // although the designer starts it checked.
            primaryCheckBox1.Checked = bool.Parse(IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511160)));
        }
        else
        {
            primaryCheckBox1.Checked = false;
        }
        if (IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511116)) != null)
        {
            primaryCheckBox2.Checked = bool.Parse(IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511116)));
        }
        else
        {
            primaryCheckBox2.Checked = false;
        }
        // Example: the value written for primaryChoice1SecondRadioButton selects that button. Any
        // other text, including the alternative value, selects the first button, and so does a
        // missing key.
        if (IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511122)) != null)
        {
            if (IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511122)) == StringResources.ar(461510693))
            {
                primaryChoice1SecondRadioButton.Checked = true;
            }
            else
            {
                primaryChoice1FirstRadioButton.Checked = true;
            }
        }
        else
        {
            primaryChoice1FirstRadioButton.Checked = true;
        }
        // Three-way match against the strings SaveSettings writes. Unrecognised text and a missing
        // key both select interfaceRadioButton1.
        if (IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461510659)) != null)
        {
            if (IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461510659)) == StringResources.ar(461510686))
            {
                interfaceRadioButton1.Checked = true;
            }
            else if (IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461510659)) == StringResources.ar(461510761))
            {
                interfaceRadioButton2.Checked = true;
            }
            else if (IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461510659)) == StringResources.ar(461510778))
            {
                interfaceRadioButton3.Checked = true;
            }
            else
            {
                interfaceRadioButton1.Checked = true;
            }
        }
        else
        {
            interfaceRadioButton1.Checked = true;
        }
        // This group and the two that follow use the same rule: match either stored string,
        // otherwise fall back to the first button.
        if (IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461510774)) != null)
        {
            if (IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461510774)) == StringResources.ar(461510726))
            {
                primaryChoice2FirstRadioButton.Checked = true;
            }
            else if (IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461510774)) == StringResources.ar(461510739))
            {
                primaryChoice2SecondRadioButton.Checked = true;
            }
            else
            {
                primaryChoice2FirstRadioButton.Checked = true;
            }
        }
        else
        {
            primaryChoice2FirstRadioButton.Checked = true;
        }
        if (IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461510824)) != null)
        {
            if (IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461510824)) == StringResources.ar(461510847))
            {
                rangesChoiceFirstRadioButton.Checked = true;
            }
            else if (IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461510824)) == StringResources.ar(461510795))
            {
                rangesChoiceSecondRadioButton.Checked = true;
            }
            else
            {
                rangesChoiceFirstRadioButton.Checked = true;
            }
        }
        else
        {
            rangesChoiceFirstRadioButton.Checked = true;
        }
        if (IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461510785)) != null)
        {
            if (IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461510785)) == StringResources.ar(461510801))
            {
                primaryChoice3FirstRadioButton.Checked = true;
            }
            else if (IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461510785)) == StringResources.ar(461510888))
            {
                primaryChoice3SecondRadioButton.Checked = true;
            }
            else
            {
                primaryChoice3FirstRadioButton.Checked = true;
            }
        }
        else
        {
            primaryChoice3FirstRadioButton.Checked = true;
        }
        // Checked only when the stored text equals the "on" string exactly, since string == is an
        // ordinal, case-sensitive comparison; any other text unchecks it. Setting Checked raises
        // CheckedChanged only when the value actually changes.
        if (IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511559)) != null)
        {
            rangeRowsCheckBox.Checked = (IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511559)) == StringResources.ar(461511568));
        }
        else
        {
            rangeRowsCheckBox.Checked = true;
        }
        if (IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511648)) != null)
        {
            limitsCheckBox.Checked = (IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511648)) == StringResources.ar(461511568));
        }
        else
        {
            limitsCheckBox.Checked = false;
        }
        // Range and limit boxes take stored text as it stands, and a missing key gets a fixed
        // resource default.
        if (IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461510885)) != null)
        {
            rangeRow1StartTextBox.Text = IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461510885));
        }
        else
        {
            rangeRow1StartTextBox.Text = StringResources.ar(461511987);
        }
        if (IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461510901)) != null)
        {
            rangeRow1EndTextBox.Text = IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461510901));
        }
        else
        {
            rangeRow1EndTextBox.Text = StringResources.ar(461511946);
        }
        if (IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461510855)) != null)
        {
            rangeRow3StartTextBox.Text = IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461510855));
        }
        else
        {
            rangeRow3StartTextBox.Text = StringResources.ar(461511937);
        }
        // rangeRow3EndTextBox is loaded before rangeRow5StartTextBox. When the next block changes
        // rangeRow5StartTextBox's text, its TextChanged handler copies that text here and replaces
        // what was just loaded.
        if (IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461510871)) != null)
        {
            rangeRow3EndTextBox.Text = IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461510871));
        }
        else
        {
            rangeRow3EndTextBox.Text = StringResources.ar(461511960);
        }
        // Assigning a different Text fires rangeRow5StartTextBox_TextChanged, so
        // rangeRow3EndTextBox ends up showing this value. If the text is unchanged, no event fires
        // and the loaded end value stays.
        if (IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511457)) != null)
        {
            rangeRow5StartTextBox.Text = IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511457));
        }
        else
        {
            rangeRow5StartTextBox.Text = StringResources.ar(461511960);
        }
        // Same ordering as above: rangeRow5EndTextBox is loaded first and is then overwritten by
        // rangeRow6TextBox's handler if rangeRow6TextBox's text changes in the next block.
        if (IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511472)) != null)
        {
            rangeRow5EndTextBox.Text = IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511472));
        }
        else
        {
            rangeRow5EndTextBox.Text = StringResources.ar(461511958);
        }
        // Changing this text copies it into rangeRow5EndTextBox through
        // rangeRow6TextBox_TextChanged.
        if (IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511425)) != null)
        {
            rangeRow6TextBox.Text = IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511425));
        }
        else
        {
            rangeRow6TextBox.Text = StringResources.ar(461511958);
        }
        if (IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511443)) != null)
        {
            rangeRow2TextBox.Text = IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511443));
        }
        else
        {
            rangeRow2TextBox.Text = StringResources.ar(461512044);
        }
        if (IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511532)) != null)
        {
            rangeRow4TextBox.Text = IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511532));
        }
        else
        {
            rangeRow4TextBox.Text = StringResources.ar(461512044);
        }
        if (IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511549)) != null)
        {
            limit1ExtraTextBox.Text = IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511549));
        }
        else
        {
            limit1ExtraTextBox.Text = StringResources.ar(461512036);
        }
        if (IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511488)) != null)
        {
            limit2ExtraTextBox.Text = IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511488));
        }
        else
        {
            limit2ExtraTextBox.Text = StringResources.ar(461512050);
        }
        if (IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511595)) != null)
        {
            limit1ValueTextBox.Text = IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511595));
        }
        else
        {
            limit1ValueTextBox.Text = StringResources.ar(461512008);
        }
        if (IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511613)) != null)
        {
            limit2ValueTextBox.Text = IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511613));
        }
        else
        {
            limit2ValueTextBox.Text = StringResources.ar(461512004);
        }
        // Needed because CheckedChanged fires only on a change. If the loaded value equals the
        // designer's unchecked state, the handlers never run and the group boxes would stay
        // enabled even though their check box is clear.
        limitsGroupBox.Enabled = limitsCheckBox.Checked;
        rangeRowsGroupBox.Enabled = rangeRowsCheckBox.Checked;
        // Stored text other than the first button's value selects primaryChoice4SecondRadioButton,
        // and a missing key selects the first button.
        if (IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511671)) != null)
        {
            if (IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511671)) == StringResources.ar(461511616))
            {
                primaryChoice4FirstRadioButton.Checked = true;
            }
            else
            {
                primaryChoice4SecondRadioButton.Checked = true;
            }
        }
        else
        {
            primaryChoice4FirstRadioButton.Checked = true;
        }
        if (IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511208)) != null)
        {
            primaryComboBox.Text = IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511208));
        }
        else
        {
            primaryComboBox.Text = StringResources.ar(461512016);
        }
        if (IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511204)) != null)
        {
            extraComboBox.Text = IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511204));
        }
        else
        {
            extraComboBox.Text = StringResources.ar(461512109);
        }
        // Mirrors the save rule: only the exact value written for sensorRadioButton1 selects it,
        // and any other stored text selects sensorRadioButton2.
        if (IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511220)) != null)
        {
            if (IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511220)) == StringResources.ar(461511174))
            {
                sensorRadioButton1.Checked = true;
            }
            else
            {
                sensorRadioButton2.Checked = true;
            }
        }
        else
        {
            sensorRadioButton1.Checked = true;
        }
        // These two default to unchecked when their keys are absent, although the designer starts
        // both checked.
        if (IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511276)) != null)
        {
            primaryCheckBox3.Checked = Convert.ToBoolean(IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511276)));
        }
        else
        {
            primaryCheckBox3.Checked = false;
        }
        if (IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511280)) != null)
        {
            primaryCheckBox4.Checked = Convert.ToBoolean(IniFiles.ReadInstrumentIni(StringResources.ar(461511146), StringResources.ar(461511280)));
        }
        else
        {
            primaryCheckBox4.Checked = false;
        }
        // Like generalCheckBox1 and rangeRowsCheckBox, this box defaults to checked when its key
        // is absent; every other check box defaults to unchecked.
        if (IniFiles.ReadInstrumentIni(StringResources.ar(461511237), StringResources.ar(461511339)) != null)
        {
            secondaryCheckBox1.Checked = Convert.ToBoolean(IniFiles.ReadInstrumentIni(StringResources.ar(461511237), StringResources.ar(461511339)));
        }
        else
        {
            secondaryCheckBox1.Checked = true;
        }
        if (IniFiles.ReadInstrumentIni(StringResources.ar(461511237), StringResources.ar(461511280)) != null)
        {
            secondaryCheckBox2.Checked = Convert.ToBoolean(IniFiles.ReadInstrumentIni(StringResources.ar(461511237), StringResources.ar(461511280)));
        }
        else
        {
            secondaryCheckBox2.Checked = false;
        }
        // Both secondary combos fall back to the first item of their identical lists.
        if (IniFiles.ReadInstrumentIni(StringResources.ar(461511237), StringResources.ar(461511333)) != null)
        {
            secondaryComboBox1.Text = IniFiles.ReadInstrumentIni(StringResources.ar(461511237), StringResources.ar(461511333));
        }
        else
        {
            secondaryComboBox1.Text = StringResources.ar(461512121);
        }
        if (IniFiles.ReadInstrumentIni(StringResources.ar(461511237), StringResources.ar(461511350)) != null)
        {
            secondaryComboBox2.Text = IniFiles.ReadInstrumentIni(StringResources.ar(461511237), StringResources.ar(461511350));
        }
        else
        {
            secondaryComboBox2.Text = StringResources.ar(461512121);
        }
    }

    /// <summary>
    /// Also reached by pressing Enter, because the form's AcceptButton is okButton. Saving happens
    /// before Close, so an exception from SaveSettings would skip the Close call.
    /// </summary>
    private void okButton_Click(object sender, EventArgs e)
    {
        SaveSettings();
        Close();
    }

    /// <summary>
    /// Closes without calling SaveSettings, so edits are discarded. Pressing Esc reaches here too,
    /// because the form's CancelButton is cancelButton, whose DialogResult is Cancel.
    /// </summary>
    private void cancelButton_Click(object sender, EventArgs e)
    {
        Close();
    }

    private void InstrumentSettingsForm_Activated(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Keeps the range rows usable only while their check box is ticked. LoadSettings sets the same
    /// state directly because this handler runs only on a change.
    /// </summary>
    private void rangeRowsCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        rangeRowsGroupBox.Enabled = rangeRowsCheckBox.Checked;
    }

    /// <summary>
    /// Same rule for the limit fields. Disabling the group box also disables every text box inside
    /// it.
    /// </summary>
    private void limitsCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        limitsGroupBox.Enabled = limitsCheckBox.Checked;
    }

    /// <summary>
    /// rangeRow3EndTextBox is read-only, so this copy is its only source of new text after loading.
    /// For example, typing 5 here makes the end box read 5 at once. The end box has no TextChanged
    /// handler of its own, so the chain stops there.
    /// </summary>
    private void rangeRow5StartTextBox_TextChanged(object sender, EventArgs e)
    {
        rangeRow3EndTextBox.Text = rangeRow5StartTextBox.Text;
    }

    /// <summary>
    /// Same copy for the next pair: the read-only rangeRow5EndTextBox takes rangeRow6TextBox's text
    /// on each change.
    /// </summary>
    private void rangeRow6TextBox_TextChanged(object sender, EventArgs e)
    {
        rangeRow5EndTextBox.Text = rangeRow6TextBox.Text;
    }

    /// <summary>
    /// Settings are loaded before the tab is chosen, and both happen on Load, after the constructor
    /// and any SetStartPage call.
    /// </summary>
    private void InstrumentSettingsForm_Load(object sender, EventArgs e)
    {
        LoadSettings();
        // Exact, case-sensitive comparison with the default string. Tab index 0 is primaryTabPage,
        // whose caption uses the same resource, and index 1 is secondaryTabPage.
        if (startPage == StringResources.ar(461510948))
        {
            settingsTabControl.SelectedIndex = 0;
        }
        else
        {
            settingsTabControl.SelectedIndex = 1;
        }
    }

    /// <summary>
    /// Releases the components container only when disposing is true and the container exists. The
    /// base Form then disposes its child controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Form Stuff

    private System.ComponentModel.IContainer components;

    private System.Windows.Forms.Button okButton;
    private System.Windows.Forms.Button cancelButton;
    private System.Windows.Forms.GroupBox generalComboGroupBox;
    private System.Windows.Forms.ComboBox generalComboBox;
    private System.Windows.Forms.GroupBox generalCheckGroupBox;
    private System.Windows.Forms.CheckBox generalCheckBox2;
    private System.Windows.Forms.CheckBox generalCheckBox1;
    private System.Windows.Forms.GroupBox primaryChoice1GroupBox;
    private System.Windows.Forms.RadioButton primaryChoice1SecondRadioButton;
    private System.Windows.Forms.RadioButton primaryChoice1FirstRadioButton;
    private System.Windows.Forms.GroupBox primaryCheckGroupBox;
    private System.Windows.Forms.CheckBox primaryCheckBox1;
    private System.Windows.Forms.CheckBox primaryCheckBox2;
    private System.Windows.Forms.GroupBox primaryChoice2GroupBox;
    private System.Windows.Forms.RadioButton primaryChoice2SecondRadioButton;
    private System.Windows.Forms.RadioButton primaryChoice2FirstRadioButton;
    private System.Windows.Forms.GroupBox rangesChoiceGroupBox;
    private System.Windows.Forms.RadioButton rangesChoiceSecondRadioButton;
    private System.Windows.Forms.RadioButton rangesChoiceFirstRadioButton;
    private System.Windows.Forms.GroupBox primaryChoicesGroupBox;
    private System.Windows.Forms.RadioButton primaryChoice3SecondRadioButton;
    private System.Windows.Forms.RadioButton primaryChoice3FirstRadioButton;
    private System.Windows.Forms.GroupBox limitsGroupBox;
    private System.Windows.Forms.Label limit2ValueUnitLabel;
    private System.Windows.Forms.TextBox limit2ValueTextBox;
    private System.Windows.Forms.Label limit1ValueUnitLabel;
    private System.Windows.Forms.TextBox limit1ValueTextBox;
    private System.Windows.Forms.Label limit2Label;
    private System.Windows.Forms.Label limit1Label;
    private System.Windows.Forms.Label limit2ExtraUnitLabel;
    private System.Windows.Forms.TextBox limit2ExtraTextBox;
    private System.Windows.Forms.Label limit1ExtraUnitLabel;
    private System.Windows.Forms.TextBox limit1ExtraTextBox;
    private System.Windows.Forms.CheckBox limitsCheckBox;
    private System.Windows.Forms.GroupBox rangeRowsGroupBox;
    private System.Windows.Forms.Label rangeRow4UnitLabel;
    private System.Windows.Forms.TextBox rangeRow4TextBox;
    private System.Windows.Forms.Label rangeRow4Label;
    private System.Windows.Forms.Label rangeRow2UnitLabel;
    private System.Windows.Forms.TextBox rangeRow2TextBox;
    private System.Windows.Forms.Label rangeRow2Label;
    private System.Windows.Forms.Label rangeRow1EndUnitLabel;
    private System.Windows.Forms.Label rangeRow5StartUnitLabel;
    private System.Windows.Forms.Label rangeRow6UnitLabel;
    private System.Windows.Forms.Label rangeRow3StartUnitLabel;
    private System.Windows.Forms.Label rangeRow1StartUnitLabel;
    private System.Windows.Forms.Label rangeRow5ToLabel;
    private System.Windows.Forms.Label rangeRow3ToLabel;
    private System.Windows.Forms.Label rangeRow1ToLabel;
    private System.Windows.Forms.TextBox rangeRow6TextBox;
    private System.Windows.Forms.TextBox rangeRow5StartTextBox;
    private System.Windows.Forms.TextBox rangeRow3StartTextBox;
    private System.Windows.Forms.TextBox rangeRow1StartTextBox;
    private System.Windows.Forms.TextBox rangeRow5EndTextBox;
    private System.Windows.Forms.TextBox rangeRow3EndTextBox;
    private System.Windows.Forms.TextBox rangeRow1EndTextBox;
    private System.Windows.Forms.Label rangeRow6Label;
    private System.Windows.Forms.Label rangeRow5Label;
    private System.Windows.Forms.Label rangeRow3Label;
    private System.Windows.Forms.Label rangeRow1Label;
    private System.Windows.Forms.CheckBox rangeRowsCheckBox;
    private System.Windows.Forms.GroupBox rangesGroupBox;
    private System.Windows.Forms.RadioButton primaryChoice4SecondRadioButton;
    private System.Windows.Forms.RadioButton primaryChoice4FirstRadioButton;
    private System.Windows.Forms.GroupBox primaryChoice3GroupBox;
    private System.Windows.Forms.GroupBox primaryChoice4GroupBox;
    private System.Windows.Forms.GroupBox primaryComboGroupBox;
    private System.Windows.Forms.Label primaryComboLabel;
    private System.Windows.Forms.Label primaryComboUnitLabel;
    private System.Windows.Forms.ComboBox primaryComboBox;
    private System.Windows.Forms.GroupBox extraComboGroupBox;
    private System.Windows.Forms.ComboBox extraComboBox;
    private System.Windows.Forms.Label extraComboLabel;
    private System.Windows.Forms.GroupBox generalRadioGroupBox;
    private System.Windows.Forms.RadioButton generalRadioButton2;
    private System.Windows.Forms.RadioButton generalRadioButton1;
    private System.Windows.Forms.TabControl settingsTabControl;
    private System.Windows.Forms.TabPage primaryTabPage;
    private System.Windows.Forms.TabPage secondaryTabPage;
    private System.Windows.Forms.GroupBox modeGroupBox;
    private System.Windows.Forms.ComboBox modeComboBox;
    private System.Windows.Forms.CheckBox primaryCheckBox3;
    private System.Windows.Forms.GroupBox secondaryComboGroupBox;
    private System.Windows.Forms.ComboBox secondaryComboBox2;
    private System.Windows.Forms.ComboBox secondaryComboBox1;
    private System.Windows.Forms.GroupBox secondaryCheckGroupBox;
    private System.Windows.Forms.CheckBox secondaryCheckBox1;
    private System.Windows.Forms.Label secondaryCombo2Label;
    private System.Windows.Forms.Label secondaryCombo1Label;
    private System.Windows.Forms.Panel generalPanel;
    private System.Windows.Forms.GroupBox interfaceGroupBox;
    private System.Windows.Forms.RadioButton interfaceRadioButton3;
    private System.Windows.Forms.RadioButton interfaceRadioButton2;
    private System.Windows.Forms.RadioButton interfaceRadioButton1;
    private System.Windows.Forms.GroupBox sensorGroupBox;
    private System.Windows.Forms.RadioButton sensorRadioButton2;
    private System.Windows.Forms.RadioButton sensorRadioButton1;
    private System.Windows.Forms.CheckBox primaryCheckBox4;
    private System.Windows.Forms.CheckBox secondaryCheckBox2;
    private System.Windows.Forms.TabPage valuesTabPage;
    private System.Windows.Forms.TextBox valuesRow3Column2TextBox;
    private System.Windows.Forms.TextBox valuesRow2Column2TextBox;
    private System.Windows.Forms.TextBox valuesRow1Column2TextBox;
    private System.Windows.Forms.TextBox valuesRow3Column1TextBox;
    private System.Windows.Forms.TextBox valuesRow2Column1TextBox;
    private System.Windows.Forms.TextBox valuesRow1Column1TextBox;
    private System.Windows.Forms.Label valuesColumn2Label;
    private System.Windows.Forms.Label valuesColumn1Label;
    private System.Windows.Forms.Label valuesRow3Label;
    private System.Windows.Forms.Label valuesRow2Label;
    private System.Windows.Forms.Label valuesRow1Label;
    private System.Windows.Forms.CheckBox generalCheckBox3;

    /// <summary>
    /// Creates every control and suspends layout on each container while properties are set. It
    /// nests the group boxes into generalPanel and the three tab pages, places generalPanel beside
    /// settingsTabControl on the form, wires the event handlers, then resumes layout. The
    /// TextChanged handlers of rangeRow5StartTextBox and rangeRow6TextBox are attached after their
    /// initial Text is assigned, so the designer values do not trigger the copying. generalPanel
    /// sits outside settingsTabControl, so its settings stay visible whichever tab is selected.
    /// </summary>
    private void InitializeComponent()
    {
        okButton = new Button();
        cancelButton = new Button();
        generalComboGroupBox = new GroupBox();
        generalComboBox = new ComboBox();
        generalCheckGroupBox = new GroupBox();
        generalCheckBox3 = new CheckBox();
        generalCheckBox2 = new CheckBox();
        generalCheckBox1 = new CheckBox();
        primaryChoice1GroupBox = new GroupBox();
        primaryChoice1SecondRadioButton = new RadioButton();
        primaryChoice1FirstRadioButton = new RadioButton();
        primaryCheckGroupBox = new GroupBox();
        primaryCheckBox4 = new CheckBox();
        primaryCheckBox3 = new CheckBox();
        primaryCheckBox2 = new CheckBox();
        primaryCheckBox1 = new CheckBox();
        primaryChoicesGroupBox = new GroupBox();
        primaryChoice3GroupBox = new GroupBox();
        primaryChoice3SecondRadioButton = new RadioButton();
        primaryChoice3FirstRadioButton = new RadioButton();
        primaryChoice4GroupBox = new GroupBox();
        primaryChoice4SecondRadioButton = new RadioButton();
        primaryChoice4FirstRadioButton = new RadioButton();
        primaryChoice2GroupBox = new GroupBox();
        primaryChoice2SecondRadioButton = new RadioButton();
        primaryChoice2FirstRadioButton = new RadioButton();
        rangesChoiceGroupBox = new GroupBox();
        rangesChoiceSecondRadioButton = new RadioButton();
        rangesChoiceFirstRadioButton = new RadioButton();
        limitsGroupBox = new GroupBox();
        limit2ValueUnitLabel = new Label();
        limit2ValueTextBox = new TextBox();
        limit1ValueUnitLabel = new Label();
        limit1ValueTextBox = new TextBox();
        limit2Label = new Label();
        limit1Label = new Label();
        limit2ExtraUnitLabel = new Label();
        limit2ExtraTextBox = new TextBox();
        limit1ExtraUnitLabel = new Label();
        limit1ExtraTextBox = new TextBox();
        limitsCheckBox = new CheckBox();
        rangeRowsGroupBox = new GroupBox();
        rangeRow4UnitLabel = new Label();
        rangeRow4TextBox = new TextBox();
        rangeRow4Label = new Label();
        rangeRow2UnitLabel = new Label();
        rangeRow2TextBox = new TextBox();
        rangeRow2Label = new Label();
        rangeRow1EndUnitLabel = new Label();
        rangeRow5StartUnitLabel = new Label();
        rangeRow6UnitLabel = new Label();
        rangeRow3StartUnitLabel = new Label();
        rangeRow1StartUnitLabel = new Label();
        rangeRow5ToLabel = new Label();
        rangeRow3ToLabel = new Label();
        rangeRow1ToLabel = new Label();
        rangeRow6TextBox = new TextBox();
        rangeRow5StartTextBox = new TextBox();
        rangeRow3StartTextBox = new TextBox();
        rangeRow1StartTextBox = new TextBox();
        rangeRow5EndTextBox = new TextBox();
        rangeRow3EndTextBox = new TextBox();
        rangeRow1EndTextBox = new TextBox();
        rangeRow6Label = new Label();
        rangeRow5Label = new Label();
        rangeRow3Label = new Label();
        rangeRow1Label = new Label();
        rangeRowsCheckBox = new CheckBox();
        rangesGroupBox = new GroupBox();
        primaryComboGroupBox = new GroupBox();
        primaryComboBox = new ComboBox();
        primaryComboUnitLabel = new Label();
        primaryComboLabel = new Label();
        extraComboGroupBox = new GroupBox();
        extraComboBox = new ComboBox();
        extraComboLabel = new Label();
        generalRadioGroupBox = new GroupBox();
        generalRadioButton2 = new RadioButton();
        generalRadioButton1 = new RadioButton();
        settingsTabControl = new TabControl();
        primaryTabPage = new TabPage();
        secondaryTabPage = new TabPage();
        secondaryCheckGroupBox = new GroupBox();
        secondaryCheckBox2 = new CheckBox();
        secondaryCheckBox1 = new CheckBox();
        secondaryComboGroupBox = new GroupBox();
        secondaryCombo2Label = new Label();
        secondaryCombo1Label = new Label();
        secondaryComboBox2 = new ComboBox();
        secondaryComboBox1 = new ComboBox();
        valuesTabPage = new TabPage();
        valuesRow3Column2TextBox = new TextBox();
        valuesRow2Column2TextBox = new TextBox();
        valuesRow1Column2TextBox = new TextBox();
        valuesRow3Column1TextBox = new TextBox();
        valuesRow2Column1TextBox = new TextBox();
        valuesRow1Column1TextBox = new TextBox();
        valuesColumn2Label = new Label();
        valuesColumn1Label = new Label();
        valuesRow3Label = new Label();
        valuesRow2Label = new Label();
        valuesRow1Label = new Label();
        modeGroupBox = new GroupBox();
        modeComboBox = new ComboBox();
        generalPanel = new Panel();
        interfaceGroupBox = new GroupBox();
        interfaceRadioButton3 = new RadioButton();
        interfaceRadioButton2 = new RadioButton();
        interfaceRadioButton1 = new RadioButton();
        sensorGroupBox = new GroupBox();
        sensorRadioButton2 = new RadioButton();
        sensorRadioButton1 = new RadioButton();
        generalComboGroupBox.SuspendLayout();
        generalCheckGroupBox.SuspendLayout();
        primaryChoice1GroupBox.SuspendLayout();
        primaryCheckGroupBox.SuspendLayout();
        primaryChoicesGroupBox.SuspendLayout();
        primaryChoice3GroupBox.SuspendLayout();
        primaryChoice4GroupBox.SuspendLayout();
        primaryChoice2GroupBox.SuspendLayout();
        rangesChoiceGroupBox.SuspendLayout();
        limitsGroupBox.SuspendLayout();
        rangeRowsGroupBox.SuspendLayout();
        rangesGroupBox.SuspendLayout();
        primaryComboGroupBox.SuspendLayout();
        extraComboGroupBox.SuspendLayout();
        generalRadioGroupBox.SuspendLayout();
        settingsTabControl.SuspendLayout();
        primaryTabPage.SuspendLayout();
        secondaryTabPage.SuspendLayout();
        secondaryCheckGroupBox.SuspendLayout();
        secondaryComboGroupBox.SuspendLayout();
        valuesTabPage.SuspendLayout();
        modeGroupBox.SuspendLayout();
        generalPanel.SuspendLayout();
        interfaceGroupBox.SuspendLayout();
        sensorGroupBox.SuspendLayout();
        SuspendLayout();
        //
        // okButton
        //
        okButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
        okButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        okButton.Location = new System.Drawing.Point(10, 524);
        okButton.Name = StringResources.ar(461512118);
        okButton.Size = new System.Drawing.Size(79, 27);
        okButton.TabIndex = 0;
        okButton.Text = StringResources.ar(461512076);
        okButton.UseVisualStyleBackColor = true;
        okButton.Click += okButton_Click;
        //
        // cancelButton
        //
        cancelButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
        cancelButton.DialogResult = DialogResult.Cancel;
        cancelButton.Location = new System.Drawing.Point(961, 524);
        cancelButton.Name = StringResources.ar(461512089);
        cancelButton.Size = new System.Drawing.Size(81, 29);
        cancelButton.TabIndex = 1;
        cancelButton.Text = StringResources.ar(461512171);
        cancelButton.UseVisualStyleBackColor = true;
        cancelButton.Click += cancelButton_Click;
        //
        // generalComboGroupBox
        //
        generalComboGroupBox.Controls.Add(generalComboBox);
        generalComboGroupBox.Location = new System.Drawing.Point(12, 12);
        generalComboGroupBox.Name = StringResources.ar(461512166);
        generalComboGroupBox.Size = new System.Drawing.Size(214, 56);
        generalComboGroupBox.TabIndex = 10;
        generalComboGroupBox.TabStop = false;
        generalComboGroupBox.Text = StringResources.ar(461510916);
        //
        // generalComboBox
        //
        generalComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        generalComboBox.FormattingEnabled = true;
        generalComboBox.Items.AddRange(new object[] {
        StringResources.ar(461511995),
        StringResources.ar(461512182),
        StringResources.ar(461512142),
        StringResources.ar(461512134)});
        generalComboBox.Location = new System.Drawing.Point(18, 23);
        generalComboBox.MaxDropDownItems = 2;
        generalComboBox.Name = StringResources.ar(461512158);
        generalComboBox.Size = new System.Drawing.Size(71, 21);
        generalComboBox.TabIndex = 8;
        //
        // generalCheckGroupBox
        //
        generalCheckGroupBox.Controls.Add(generalCheckBox3);
        generalCheckGroupBox.Controls.Add(generalCheckBox2);
        generalCheckGroupBox.Controls.Add(generalCheckBox1);
        generalCheckGroupBox.Location = new System.Drawing.Point(12, 142);
        generalCheckGroupBox.Name = StringResources.ar(461511721);
        generalCheckGroupBox.Size = new System.Drawing.Size(214, 78);
        generalCheckGroupBox.TabIndex = 19;
        generalCheckGroupBox.TabStop = false;
        generalCheckGroupBox.Text = StringResources.ar(461511737);
        //
        // generalCheckBox2
        //
        generalCheckBox2.AutoSize = true;
        generalCheckBox2.Location = new System.Drawing.Point(116, 23);
        generalCheckBox2.Name = StringResources.ar(461511703);
        generalCheckBox2.Size = new System.Drawing.Size(92, 17);
        generalCheckBox2.TabIndex = 1;
        generalCheckBox2.Text = StringResources.ar(461511783);
        generalCheckBox2.UseVisualStyleBackColor = true;
        //
        // generalCheckBox1
        //
        generalCheckBox1.AutoSize = true;
        generalCheckBox1.Checked = true;
        generalCheckBox1.CheckState = CheckState.Checked;
        generalCheckBox1.Location = new System.Drawing.Point(11, 23);
        generalCheckBox1.Name = StringResources.ar(461511755);
        generalCheckBox1.Size = new System.Drawing.Size(101, 17);
        generalCheckBox1.TabIndex = 0;
        generalCheckBox1.Text = StringResources.ar(461511770);
        generalCheckBox1.UseVisualStyleBackColor = true;
        //
        // primaryChoice1GroupBox
        //
        primaryChoice1GroupBox.Controls.Add(primaryChoice1SecondRadioButton);
        primaryChoice1GroupBox.Controls.Add(primaryChoice1FirstRadioButton);
        primaryChoice1GroupBox.Location = new System.Drawing.Point(16, 128);
        primaryChoice1GroupBox.Name = StringResources.ar(461511852);
        primaryChoice1GroupBox.Size = new System.Drawing.Size(205, 53);
        primaryChoice1GroupBox.TabIndex = 18;
        primaryChoice1GroupBox.TabStop = false;
        primaryChoice1GroupBox.Text = StringResources.ar(461511868);
        //
        // primaryChoice1SecondRadioButton
        //
        primaryChoice1SecondRadioButton.AutoSize = true;
        primaryChoice1SecondRadioButton.Location = new System.Drawing.Point(100, 26);
        primaryChoice1SecondRadioButton.Name = StringResources.ar(461511837);
        primaryChoice1SecondRadioButton.Size = new System.Drawing.Size(69, 17);
        primaryChoice1SecondRadioButton.TabIndex = 1;
        primaryChoice1SecondRadioButton.Text = StringResources.ar(461511912);
        primaryChoice1SecondRadioButton.UseVisualStyleBackColor = true;
        //
        // primaryChoice1FirstRadioButton
        //
        primaryChoice1FirstRadioButton.AutoSize = true;
        primaryChoice1FirstRadioButton.Checked = true;
        primaryChoice1FirstRadioButton.Location = new System.Drawing.Point(18, 26);
        primaryChoice1FirstRadioButton.Name = StringResources.ar(461511929);
        primaryChoice1FirstRadioButton.Size = new System.Drawing.Size(76, 17);
        primaryChoice1FirstRadioButton.TabIndex = 0;
        primaryChoice1FirstRadioButton.TabStop = true;
        primaryChoice1FirstRadioButton.Text = StringResources.ar(461511880);
        primaryChoice1FirstRadioButton.UseVisualStyleBackColor = true;
        //
        // primaryCheckGroupBox
        //
        primaryCheckGroupBox.Controls.Add(primaryCheckBox4);
        primaryCheckGroupBox.Controls.Add(primaryCheckBox3);
        primaryCheckGroupBox.Controls.Add(primaryCheckBox2);
        primaryCheckGroupBox.Controls.Add(primaryCheckBox1);
        primaryCheckGroupBox.Location = new System.Drawing.Point(16, 14);
        primaryCheckGroupBox.Name = StringResources.ar(461511903);
        primaryCheckGroupBox.Size = new System.Drawing.Size(205, 107);
        primaryCheckGroupBox.TabIndex = 17;
        primaryCheckGroupBox.TabStop = false;
        primaryCheckGroupBox.Text = StringResources.ar(461512495);
        //
        // primaryCheckBox4
        //
        primaryCheckBox4.AutoSize = true;
        primaryCheckBox4.Checked = true;
        primaryCheckBox4.CheckState = CheckState.Checked;
        primaryCheckBox4.Location = new System.Drawing.Point(17, 81);
        primaryCheckBox4.Name = StringResources.ar(461512497);
        primaryCheckBox4.Size = new System.Drawing.Size(150, 17);
        primaryCheckBox4.TabIndex = 3;
        primaryCheckBox4.Text = StringResources.ar(461512452);
        primaryCheckBox4.UseVisualStyleBackColor = true;
        //
        // primaryCheckBox3
        //
        primaryCheckBox3.AutoSize = true;
        primaryCheckBox3.Checked = true;
        primaryCheckBox3.CheckState = CheckState.Checked;
        primaryCheckBox3.Location = new System.Drawing.Point(17, 61);
        primaryCheckBox3.Name = StringResources.ar(461512550);
        primaryCheckBox3.Size = new System.Drawing.Size(121, 17);
        primaryCheckBox3.TabIndex = 2;
        primaryCheckBox3.Text = StringResources.ar(461512520);
        primaryCheckBox3.UseVisualStyleBackColor = true;
        //
        // primaryCheckBox2
        //
        primaryCheckBox2.AutoSize = true;
        primaryCheckBox2.Checked = true;
        primaryCheckBox2.CheckState = CheckState.Checked;
        primaryCheckBox2.Location = new System.Drawing.Point(17, 41);
        primaryCheckBox2.Name = StringResources.ar(461512532);
        primaryCheckBox2.Size = new System.Drawing.Size(120, 17);
        primaryCheckBox2.TabIndex = 1;
        primaryCheckBox2.Text = StringResources.ar(461512608);
        primaryCheckBox2.UseVisualStyleBackColor = true;
        //
        // primaryCheckBox1
        //
        primaryCheckBox1.AutoSize = true;
        primaryCheckBox1.Checked = true;
        primaryCheckBox1.CheckState = CheckState.Checked;
        primaryCheckBox1.Location = new System.Drawing.Point(17, 21);
        primaryCheckBox1.Name = StringResources.ar(461512585);
        primaryCheckBox1.Size = new System.Drawing.Size(121, 17);
        primaryCheckBox1.TabIndex = 0;
        primaryCheckBox1.Text = StringResources.ar(461512594);
        primaryCheckBox1.UseVisualStyleBackColor = true;
        //
        // primaryChoicesGroupBox
        //
        primaryChoicesGroupBox.Controls.Add(primaryChoice3GroupBox);
        primaryChoicesGroupBox.Controls.Add(primaryChoice4GroupBox);
        primaryChoicesGroupBox.Location = new System.Drawing.Point(544, 12);
        primaryChoicesGroupBox.Name = StringResources.ar(461512703);
        primaryChoicesGroupBox.Size = new System.Drawing.Size(209, 178);
        primaryChoicesGroupBox.TabIndex = 28;
        primaryChoicesGroupBox.TabStop = false;
        primaryChoicesGroupBox.Text = StringResources.ar(461512655);
        //
        // primaryChoice3GroupBox
        //
        primaryChoice3GroupBox.Controls.Add(primaryChoice3SecondRadioButton);
        primaryChoice3GroupBox.Controls.Add(primaryChoice3FirstRadioButton);
        primaryChoice3GroupBox.Location = new System.Drawing.Point(13, 25);
        primaryChoice3GroupBox.Name = StringResources.ar(461512663);
        primaryChoice3GroupBox.Size = new System.Drawing.Size(175, 53);
        primaryChoice3GroupBox.TabIndex = 9;
        primaryChoice3GroupBox.TabStop = false;
        primaryChoice3GroupBox.Text = StringResources.ar(461512230);
        //
        // primaryChoice3SecondRadioButton
        //
        primaryChoice3SecondRadioButton.AutoSize = true;
        primaryChoice3SecondRadioButton.Location = new System.Drawing.Point(100, 19);
        primaryChoice3SecondRadioButton.Name = StringResources.ar(461512200);
        primaryChoice3SecondRadioButton.Size = new System.Drawing.Size(63, 17);
        primaryChoice3SecondRadioButton.TabIndex = 1;
        primaryChoice3SecondRadioButton.Text = StringResources.ar(461512197);
        primaryChoice3SecondRadioButton.UseVisualStyleBackColor = true;
        //
        // primaryChoice3FirstRadioButton
        //
        primaryChoice3FirstRadioButton.AutoSize = true;
        primaryChoice3FirstRadioButton.Checked = true;
        primaryChoice3FirstRadioButton.Location = new System.Drawing.Point(8, 19);
        primaryChoice3FirstRadioButton.Name = StringResources.ar(461512208);
        primaryChoice3FirstRadioButton.Size = new System.Drawing.Size(47, 17);
        primaryChoice3FirstRadioButton.TabIndex = 0;
        primaryChoice3FirstRadioButton.TabStop = true;
        primaryChoice3FirstRadioButton.Text = StringResources.ar(461512301);
        primaryChoice3FirstRadioButton.UseVisualStyleBackColor = true;
        //
        // primaryChoice4GroupBox
        //
        primaryChoice4GroupBox.Controls.Add(primaryChoice4SecondRadioButton);
        primaryChoice4GroupBox.Controls.Add(primaryChoice4FirstRadioButton);
        primaryChoice4GroupBox.Location = new System.Drawing.Point(13, 97);
        primaryChoice4GroupBox.Name = StringResources.ar(461512314);
        primaryChoice4GroupBox.Size = new System.Drawing.Size(175, 54);
        primaryChoice4GroupBox.TabIndex = 8;
        primaryChoice4GroupBox.TabStop = false;
        primaryChoice4GroupBox.Text = StringResources.ar(461512265);
        //
        // primaryChoice4SecondRadioButton
        //
        primaryChoice4SecondRadioButton.AutoSize = true;
        primaryChoice4SecondRadioButton.Location = new System.Drawing.Point(100, 23);
        primaryChoice4SecondRadioButton.Name = StringResources.ar(461512284);
        primaryChoice4SecondRadioButton.Size = new System.Drawing.Size(56, 17);
        primaryChoice4SecondRadioButton.TabIndex = 6;
        primaryChoice4SecondRadioButton.Text = StringResources.ar(461511645);
        primaryChoice4SecondRadioButton.UseVisualStyleBackColor = true;
        //
        // primaryChoice4FirstRadioButton
        //
        primaryChoice4FirstRadioButton.AutoSize = true;
        primaryChoice4FirstRadioButton.Checked = true;
        primaryChoice4FirstRadioButton.Location = new System.Drawing.Point(12, 23);
        primaryChoice4FirstRadioButton.Name = StringResources.ar(461512365);
        primaryChoice4FirstRadioButton.Size = new System.Drawing.Size(43, 17);
        primaryChoice4FirstRadioButton.TabIndex = 5;
        primaryChoice4FirstRadioButton.TabStop = true;
        primaryChoice4FirstRadioButton.Text = StringResources.ar(461511616);
        primaryChoice4FirstRadioButton.UseVisualStyleBackColor = true;
        //
        // primaryChoice2GroupBox
        //
        primaryChoice2GroupBox.Controls.Add(primaryChoice2SecondRadioButton);
        primaryChoice2GroupBox.Controls.Add(primaryChoice2FirstRadioButton);
        primaryChoice2GroupBox.Location = new System.Drawing.Point(16, 261);
        primaryChoice2GroupBox.Name = StringResources.ar(461512376);
        primaryChoice2GroupBox.Size = new System.Drawing.Size(205, 53);
        primaryChoice2GroupBox.TabIndex = 26;
        primaryChoice2GroupBox.TabStop = false;
        primaryChoice2GroupBox.Text = StringResources.ar(461512328);
        //
        // primaryChoice2SecondRadioButton
        //
        primaryChoice2SecondRadioButton.AutoSize = true;
        primaryChoice2SecondRadioButton.Location = new System.Drawing.Point(100, 22);
        primaryChoice2SecondRadioButton.Name = StringResources.ar(461512351);
        primaryChoice2SecondRadioButton.Size = new System.Drawing.Size(55, 17);
        primaryChoice2SecondRadioButton.TabIndex = 1;
        primaryChoice2SecondRadioButton.Text = StringResources.ar(461512426);
        primaryChoice2SecondRadioButton.UseVisualStyleBackColor = true;
        //
        // primaryChoice2FirstRadioButton
        //
        primaryChoice2FirstRadioButton.AutoSize = true;
        primaryChoice2FirstRadioButton.Checked = true;
        primaryChoice2FirstRadioButton.Location = new System.Drawing.Point(13, 22);
        primaryChoice2FirstRadioButton.Name = StringResources.ar(461512422);
        primaryChoice2FirstRadioButton.Size = new System.Drawing.Size(54, 17);
        primaryChoice2FirstRadioButton.TabIndex = 0;
        primaryChoice2FirstRadioButton.TabStop = true;
        primaryChoice2FirstRadioButton.Text = StringResources.ar(461512433);
        primaryChoice2FirstRadioButton.UseVisualStyleBackColor = true;
        //
        // rangesChoiceGroupBox
        //
        rangesChoiceGroupBox.Controls.Add(rangesChoiceSecondRadioButton);
        rangesChoiceGroupBox.Controls.Add(rangesChoiceFirstRadioButton);
        rangesChoiceGroupBox.Location = new System.Drawing.Point(13, 360);
        rangesChoiceGroupBox.Name = StringResources.ar(461512397);
        rangesChoiceGroupBox.Size = new System.Drawing.Size(255, 53);
        rangesChoiceGroupBox.TabIndex = 27;
        rangesChoiceGroupBox.TabStop = false;
        rangesChoiceGroupBox.Text = StringResources.ar(461512413);
        //
        // rangesChoiceSecondRadioButton
        //
        rangesChoiceSecondRadioButton.AutoSize = true;
        rangesChoiceSecondRadioButton.Location = new System.Drawing.Point(122, 22);
        rangesChoiceSecondRadioButton.Name = StringResources.ar(461508899);
        rangesChoiceSecondRadioButton.Size = new System.Drawing.Size(51, 17);
        rangesChoiceSecondRadioButton.TabIndex = 1;
        rangesChoiceSecondRadioButton.Text = StringResources.ar(461508927);
        rangesChoiceSecondRadioButton.UseVisualStyleBackColor = true;
        //
        // rangesChoiceFirstRadioButton
        //
        rangesChoiceFirstRadioButton.AutoSize = true;
        rangesChoiceFirstRadioButton.Checked = true;
        rangesChoiceFirstRadioButton.Location = new System.Drawing.Point(13, 22);
        rangesChoiceFirstRadioButton.Name = StringResources.ar(461508916);
        rangesChoiceFirstRadioButton.Size = new System.Drawing.Size(52, 17);
        rangesChoiceFirstRadioButton.TabIndex = 0;
        rangesChoiceFirstRadioButton.TabStop = true;
        rangesChoiceFirstRadioButton.Text = StringResources.ar(461508870);
        rangesChoiceFirstRadioButton.UseVisualStyleBackColor = true;
        //
        // limitsGroupBox
        //
        limitsGroupBox.Controls.Add(limit2ValueUnitLabel);
        limitsGroupBox.Controls.Add(limit2ValueTextBox);
        limitsGroupBox.Controls.Add(limit1ValueUnitLabel);
        limitsGroupBox.Controls.Add(limit1ValueTextBox);
        limitsGroupBox.Controls.Add(limit2Label);
        limitsGroupBox.Controls.Add(limit1Label);
        limitsGroupBox.Controls.Add(limit2ExtraUnitLabel);
        limitsGroupBox.Controls.Add(limit2ExtraTextBox);
        limitsGroupBox.Controls.Add(limit1ExtraUnitLabel);
        limitsGroupBox.Controls.Add(limit1ExtraTextBox);
        limitsGroupBox.Location = new System.Drawing.Point(12, 242);
        limitsGroupBox.Name = StringResources.ar(461508882);
        limitsGroupBox.Size = new System.Drawing.Size(256, 100);
        limitsGroupBox.TabIndex = 36;
        limitsGroupBox.TabStop = false;
        //
        // limit2ValueUnitLabel
        //
        limit2ValueUnitLabel.AutoSize = true;
        limit2ValueUnitLabel.Font = new System.Drawing.Font(StringResources.ar(461508965), 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
        limit2ValueUnitLabel.ForeColor = System.Drawing.Color.Red;
        limit2ValueUnitLabel.Location = new System.Drawing.Point(128, 66);
        limit2ValueUnitLabel.Name = StringResources.ar(461508930);
        limit2ValueUnitLabel.Size = new System.Drawing.Size(21, 12);
        limit2ValueUnitLabel.TabIndex = 39;
        limit2ValueUnitLabel.Text = StringResources.ar(461511616);
        //
        // limit2ValueTextBox
        //
        limit2ValueTextBox.Location = new System.Drawing.Point(72, 62);
        limit2ValueTextBox.Name = StringResources.ar(461508956);
        limit2ValueTextBox.Size = new System.Drawing.Size(52, 20);
        limit2ValueTextBox.TabIndex = 38;
        limit2ValueTextBox.Text = StringResources.ar(461509027);
        limit2ValueTextBox.TextAlign = HorizontalAlignment.Right;
        //
        // limit1ValueUnitLabel
        //
        limit1ValueUnitLabel.AutoSize = true;
        limit1ValueUnitLabel.Font = new System.Drawing.Font(StringResources.ar(461508965), 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
        limit1ValueUnitLabel.ForeColor = System.Drawing.Color.Red;
        limit1ValueUnitLabel.Location = new System.Drawing.Point(128, 31);
        limit1ValueUnitLabel.Name = StringResources.ar(461509055);
        limit1ValueUnitLabel.Size = new System.Drawing.Size(21, 12);
        limit1ValueUnitLabel.TabIndex = 37;
        limit1ValueUnitLabel.Text = StringResources.ar(461511616);
        //
        // limit1ValueTextBox
        //
        limit1ValueTextBox.Location = new System.Drawing.Point(72, 27);
        limit1ValueTextBox.Name = StringResources.ar(461509001);
        limit1ValueTextBox.Size = new System.Drawing.Size(52, 20);
        limit1ValueTextBox.TabIndex = 36;
        limit1ValueTextBox.Text = StringResources.ar(461509016);
        limit1ValueTextBox.TextAlign = HorizontalAlignment.Right;
        //
        // limit2Label
        //
        limit2Label.AutoSize = true;
        limit2Label.Location = new System.Drawing.Point(14, 65);
        limit2Label.Name = StringResources.ar(461509012);
        limit2Label.Size = new System.Drawing.Size(38, 13);
        limit2Label.TabIndex = 35;
        limit2Label.Text = StringResources.ar(461509094);
        //
        // limit1Label
        //
        limit1Label.AutoSize = true;
        limit1Label.Location = new System.Drawing.Point(14, 30);
        limit1Label.Name = StringResources.ar(461509106);
        limit1Label.Size = new System.Drawing.Size(36, 13);
        limit1Label.TabIndex = 34;
        limit1Label.Text = StringResources.ar(461509069);
        //
        // limit2ExtraUnitLabel
        //
        limit2ExtraUnitLabel.AutoSize = true;
        limit2ExtraUnitLabel.Font = new System.Drawing.Font(StringResources.ar(461508965), 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
        limit2ExtraUnitLabel.ForeColor = System.Drawing.Color.Red;
        limit2ExtraUnitLabel.Location = new System.Drawing.Point(207, 66);
        limit2ExtraUnitLabel.Name = StringResources.ar(461509081);
        limit2ExtraUnitLabel.Size = new System.Drawing.Size(28, 12);
        limit2ExtraUnitLabel.TabIndex = 33;
        limit2ExtraUnitLabel.Text = StringResources.ar(461509076);
        //
        // limit2ExtraTextBox
        //
        limit2ExtraTextBox.Location = new System.Drawing.Point(175, 62);
        limit2ExtraTextBox.Name = StringResources.ar(461508642);
        limit2ExtraTextBox.Size = new System.Drawing.Size(29, 20);
        limit2ExtraTextBox.TabIndex = 32;
        limit2ExtraTextBox.Text = StringResources.ar(461508658);
        limit2ExtraTextBox.TextAlign = HorizontalAlignment.Right;
        //
        // limit1ExtraUnitLabel
        //
        limit1ExtraUnitLabel.AutoSize = true;
        limit1ExtraUnitLabel.Font = new System.Drawing.Font(StringResources.ar(461508965), 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
        limit1ExtraUnitLabel.ForeColor = System.Drawing.Color.Red;
        limit1ExtraUnitLabel.Location = new System.Drawing.Point(207, 31);
        limit1ExtraUnitLabel.Name = StringResources.ar(461508616);
        limit1ExtraUnitLabel.Size = new System.Drawing.Size(28, 12);
        limit1ExtraUnitLabel.TabIndex = 31;
        limit1ExtraUnitLabel.Text = StringResources.ar(461509076);
        //
        // limit1ExtraTextBox
        //
        limit1ExtraTextBox.Location = new System.Drawing.Point(175, 27);
        limit1ExtraTextBox.Name = StringResources.ar(461508634);
        limit1ExtraTextBox.Size = new System.Drawing.Size(29, 20);
        limit1ExtraTextBox.TabIndex = 30;
        limit1ExtraTextBox.Text = StringResources.ar(461508714);
        limit1ExtraTextBox.TextAlign = HorizontalAlignment.Right;
        //
        // limitsCheckBox
        //
        limitsCheckBox.AutoSize = true;
        limitsCheckBox.Location = new System.Drawing.Point(13, 228);
        limitsCheckBox.Name = StringResources.ar(461508704);
        limitsCheckBox.Size = new System.Drawing.Size(115, 17);
        limitsCheckBox.TabIndex = 38;
        limitsCheckBox.Text = StringResources.ar(461508721);
        limitsCheckBox.UseVisualStyleBackColor = true;
        limitsCheckBox.CheckedChanged += limitsCheckBox_CheckedChanged;

        //
        // rangeRowsGroupBox
        //
        rangeRowsGroupBox.Controls.Add(rangeRow4UnitLabel);
        rangeRowsGroupBox.Controls.Add(rangeRow4TextBox);
        rangeRowsGroupBox.Controls.Add(rangeRow4Label);
        rangeRowsGroupBox.Controls.Add(rangeRow2UnitLabel);
        rangeRowsGroupBox.Controls.Add(rangeRow2TextBox);
        rangeRowsGroupBox.Controls.Add(rangeRow2Label);
        rangeRowsGroupBox.Controls.Add(rangeRow1EndUnitLabel);
        rangeRowsGroupBox.Controls.Add(rangeRow5StartUnitLabel);
        rangeRowsGroupBox.Controls.Add(rangeRow6UnitLabel);
        rangeRowsGroupBox.Controls.Add(rangeRow3StartUnitLabel);
        rangeRowsGroupBox.Controls.Add(rangeRow1StartUnitLabel);
        rangeRowsGroupBox.Controls.Add(rangeRow5ToLabel);
        rangeRowsGroupBox.Controls.Add(rangeRow3ToLabel);
        rangeRowsGroupBox.Controls.Add(rangeRow1ToLabel);
        rangeRowsGroupBox.Controls.Add(rangeRow6TextBox);
        rangeRowsGroupBox.Controls.Add(rangeRow5StartTextBox);
        rangeRowsGroupBox.Controls.Add(rangeRow3StartTextBox);
        rangeRowsGroupBox.Controls.Add(rangeRow1StartTextBox);
        rangeRowsGroupBox.Controls.Add(rangeRow5EndTextBox);
        rangeRowsGroupBox.Controls.Add(rangeRow3EndTextBox);
        rangeRowsGroupBox.Controls.Add(rangeRow1EndTextBox);
        rangeRowsGroupBox.Controls.Add(rangeRow6Label);
        rangeRowsGroupBox.Controls.Add(rangeRow5Label);
        rangeRowsGroupBox.Controls.Add(rangeRow3Label);
        rangeRowsGroupBox.Controls.Add(rangeRow1Label);
        rangeRowsGroupBox.Location = new System.Drawing.Point(10, 39);
        rangeRowsGroupBox.Name = StringResources.ar(461508696);
        rangeRowsGroupBox.Size = new System.Drawing.Size(256, 181);
        rangeRowsGroupBox.TabIndex = 35;
        rangeRowsGroupBox.TabStop = false;
        //
        // rangeRow4UnitLabel
        //
        rangeRow4UnitLabel.AutoSize = true;
        rangeRow4UnitLabel.Font = new System.Drawing.Font(StringResources.ar(461508965), 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
        rangeRow4UnitLabel.ForeColor = System.Drawing.Color.Red;
        rangeRow4UnitLabel.Location = new System.Drawing.Point(97, 102);
        rangeRow4UnitLabel.Name = StringResources.ar(461508781);
        rangeRow4UnitLabel.Size = new System.Drawing.Size(29, 12);
        rangeRow4UnitLabel.TabIndex = 27;
        rangeRow4UnitLabel.Text = StringResources.ar(461508792);
        //
        // rangeRow4TextBox
        //
        rangeRow4TextBox.Location = new System.Drawing.Point(65, 98);
        rangeRow4TextBox.Name = StringResources.ar(461508789);
        rangeRow4TextBox.Size = new System.Drawing.Size(29, 20);
        rangeRow4TextBox.TabIndex = 26;
        rangeRow4TextBox.Text = StringResources.ar(461508741);
        rangeRow4TextBox.TextAlign = HorizontalAlignment.Right;
        //
        // rangeRow4Label
        //
        rangeRow4Label.AutoSize = true;
        rangeRow4Label.Location = new System.Drawing.Point(15, 101);
        rangeRow4Label.Name = StringResources.ar(461508755);
        rangeRow4Label.Size = new System.Drawing.Size(28, 13);
        rangeRow4Label.TabIndex = 25;
        rangeRow4Label.Text = StringResources.ar(461508845);
        //
        // rangeRow2UnitLabel
        //
        rangeRow2UnitLabel.AutoSize = true;
        rangeRow2UnitLabel.Font = new System.Drawing.Font(StringResources.ar(461508965), 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
        rangeRow2UnitLabel.ForeColor = System.Drawing.Color.Red;
        rangeRow2UnitLabel.Location = new System.Drawing.Point(97, 52);
        rangeRow2UnitLabel.Name = StringResources.ar(461508858);
        rangeRow2UnitLabel.Size = new System.Drawing.Size(28, 12);
        rangeRow2UnitLabel.TabIndex = 24;
        rangeRow2UnitLabel.Text = StringResources.ar(461508853);
        //
        // rangeRow2TextBox
        //
        rangeRow2TextBox.Location = new System.Drawing.Point(65, 48);
        rangeRow2TextBox.Name = StringResources.ar(461508803);
        rangeRow2TextBox.Size = new System.Drawing.Size(29, 20);
        rangeRow2TextBox.TabIndex = 23;
        rangeRow2TextBox.Text = StringResources.ar(461508819);
        rangeRow2TextBox.TextAlign = HorizontalAlignment.Right;
        //
        // rangeRow2Label
        //
        rangeRow2Label.AutoSize = true;
        rangeRow2Label.Location = new System.Drawing.Point(15, 51);
        rangeRow2Label.Name = StringResources.ar(461509418);
        rangeRow2Label.Size = new System.Drawing.Size(27, 13);
        rangeRow2Label.TabIndex = 22;
        rangeRow2Label.Text = StringResources.ar(461509413);
        //
        // rangeRow1EndUnitLabel
        //
        rangeRow1EndUnitLabel.AutoSize = true;
        rangeRow1EndUnitLabel.Font = new System.Drawing.Font(StringResources.ar(461508965), 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
        rangeRow1EndUnitLabel.ForeColor = System.Drawing.Color.Red;
        rangeRow1EndUnitLabel.Location = new System.Drawing.Point(211, 27);
        rangeRow1EndUnitLabel.Name = StringResources.ar(461509427);
        rangeRow1EndUnitLabel.Size = new System.Drawing.Size(24, 12);
        rangeRow1EndUnitLabel.TabIndex = 21;
        rangeRow1EndUnitLabel.Text = StringResources.ar(461509389);
        //
        // rangeRow5StartUnitLabel
        //
        rangeRow5StartUnitLabel.AutoSize = true;
        rangeRow5StartUnitLabel.Font = new System.Drawing.Font(StringResources.ar(461508965), 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
        rangeRow5StartUnitLabel.ForeColor = System.Drawing.Color.Red;
        rangeRow5StartUnitLabel.Location = new System.Drawing.Point(97, 127);
        rangeRow5StartUnitLabel.Name = StringResources.ar(461509403);
        rangeRow5StartUnitLabel.Size = new System.Drawing.Size(26, 12);
        rangeRow5StartUnitLabel.TabIndex = 20;
        rangeRow5StartUnitLabel.Text = StringResources.ar(461509397);
        //
        // rangeRow6UnitLabel
        //
        rangeRow6UnitLabel.AutoSize = true;
        rangeRow6UnitLabel.Font = new System.Drawing.Font(StringResources.ar(461508965), 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
        rangeRow6UnitLabel.ForeColor = System.Drawing.Color.Red;
        rangeRow6UnitLabel.Location = new System.Drawing.Point(97, 152);
        rangeRow6UnitLabel.Name = StringResources.ar(461509475);
        rangeRow6UnitLabel.Size = new System.Drawing.Size(25, 12);
        rangeRow6UnitLabel.TabIndex = 19;
        rangeRow6UnitLabel.Text = StringResources.ar(461509501);
        //
        // rangeRow3StartUnitLabel
        //
        rangeRow3StartUnitLabel.AutoSize = true;
        rangeRow3StartUnitLabel.Font = new System.Drawing.Font(StringResources.ar(461508965), 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
        rangeRow3StartUnitLabel.ForeColor = System.Drawing.Color.Red;
        rangeRow3StartUnitLabel.Location = new System.Drawing.Point(97, 77);
        rangeRow3StartUnitLabel.Name = StringResources.ar(461509451);
        rangeRow3StartUnitLabel.Size = new System.Drawing.Size(23, 12);
        rangeRow3StartUnitLabel.TabIndex = 18;
        rangeRow3StartUnitLabel.Text = StringResources.ar(461509445);
        //
        // rangeRow1StartUnitLabel
        //
        rangeRow1StartUnitLabel.AutoSize = true;
        rangeRow1StartUnitLabel.Font = new System.Drawing.Font(StringResources.ar(461508965), 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
        rangeRow1StartUnitLabel.ForeColor = System.Drawing.Color.Red;
        rangeRow1StartUnitLabel.Location = new System.Drawing.Point(97, 27);
        rangeRow1StartUnitLabel.Name = StringResources.ar(461509459);
        rangeRow1StartUnitLabel.Size = new System.Drawing.Size(23, 12);
        rangeRow1StartUnitLabel.TabIndex = 17;
        rangeRow1StartUnitLabel.Text = StringResources.ar(461509549);
        //
        // rangeRow5ToLabel
        //
        rangeRow5ToLabel.AutoSize = true;
        rangeRow5ToLabel.Location = new System.Drawing.Point(145, 126);
        rangeRow5ToLabel.Name = StringResources.ar(461509563);
        rangeRow5ToLabel.Size = new System.Drawing.Size(16, 13);
        rangeRow5ToLabel.TabIndex = 12;
        rangeRow5ToLabel.Text = StringResources.ar(461509557);
        rangeRow5ToLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //
        // rangeRow3ToLabel
        //
        rangeRow3ToLabel.AutoSize = true;
        rangeRow3ToLabel.Location = new System.Drawing.Point(145, 76);
        rangeRow3ToLabel.Name = StringResources.ar(461509516);
        rangeRow3ToLabel.Size = new System.Drawing.Size(16, 13);
        rangeRow3ToLabel.TabIndex = 7;
        rangeRow3ToLabel.Text = StringResources.ar(461509557);
        rangeRow3ToLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //
        // rangeRow1ToLabel
        //
        rangeRow1ToLabel.AutoSize = true;
        rangeRow1ToLabel.Location = new System.Drawing.Point(145, 26);
        rangeRow1ToLabel.Name = StringResources.ar(461509534);
        rangeRow1ToLabel.Size = new System.Drawing.Size(16, 13);
        rangeRow1ToLabel.TabIndex = 2;
        rangeRow1ToLabel.Text = StringResources.ar(461509557);
        rangeRow1ToLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //
        // rangeRow6TextBox
        //
        rangeRow6TextBox.Location = new System.Drawing.Point(65, 148);
        rangeRow6TextBox.Name = StringResources.ar(461509608);
        rangeRow6TextBox.Size = new System.Drawing.Size(29, 20);
        rangeRow6TextBox.TabIndex = 16;
        rangeRow6TextBox.Text = StringResources.ar(461508714);
        rangeRow6TextBox.TextAlign = HorizontalAlignment.Right;
        rangeRow6TextBox.TextChanged += rangeRow6TextBox_TextChanged;
        //
        // rangeRow5StartTextBox
        //
        rangeRow5StartTextBox.Location = new System.Drawing.Point(65, 123);
        rangeRow5StartTextBox.Name = StringResources.ar(461509625);
        rangeRow5StartTextBox.Size = new System.Drawing.Size(29, 20);
        rangeRow5StartTextBox.TabIndex = 11;
        rangeRow5StartTextBox.Text = StringResources.ar(461509583);
        rangeRow5StartTextBox.TextAlign = HorizontalAlignment.Right;
        rangeRow5StartTextBox.TextChanged += rangeRow5StartTextBox_TextChanged;
        //
        // rangeRow3StartTextBox
        //
        rangeRow3StartTextBox.Location = new System.Drawing.Point(65, 73);
        rangeRow3StartTextBox.Name = StringResources.ar(461509573);
        rangeRow3StartTextBox.Size = new System.Drawing.Size(29, 20);
        rangeRow3StartTextBox.TabIndex = 6;
        rangeRow3StartTextBox.Text = StringResources.ar(461508819);
        rangeRow3StartTextBox.TextAlign = HorizontalAlignment.Right;
        //
        // rangeRow1StartTextBox
        //
        rangeRow1StartTextBox.Location = new System.Drawing.Point(65, 23);
        rangeRow1StartTextBox.Name = StringResources.ar(461509588);
        rangeRow1StartTextBox.Size = new System.Drawing.Size(29, 20);
        rangeRow1StartTextBox.TabIndex = 1;
        rangeRow1StartTextBox.Text = StringResources.ar(461509179);
        rangeRow1StartTextBox.TextAlign = HorizontalAlignment.Right;
        //
        // rangeRow5EndTextBox
        //
        rangeRow5EndTextBox.Location = new System.Drawing.Point(180, 123);
        rangeRow5EndTextBox.Name = StringResources.ar(461509170);
        rangeRow5EndTextBox.ReadOnly = true;
        rangeRow5EndTextBox.Size = new System.Drawing.Size(30, 20);
        rangeRow5EndTextBox.TabIndex = 13;
        rangeRow5EndTextBox.Text = StringResources.ar(461508714);
        rangeRow5EndTextBox.TextAlign = HorizontalAlignment.Right;
        //
        // rangeRow3EndTextBox
        //
        rangeRow3EndTextBox.Location = new System.Drawing.Point(180, 73);
        rangeRow3EndTextBox.Name = StringResources.ar(461509122);
        rangeRow3EndTextBox.ReadOnly = true;
        rangeRow3EndTextBox.Size = new System.Drawing.Size(30, 20);
        rangeRow3EndTextBox.TabIndex = 8;
        rangeRow3EndTextBox.Text = StringResources.ar(461509583);
        rangeRow3EndTextBox.TextAlign = HorizontalAlignment.Right;
        //
        // rangeRow1EndTextBox
        //
        rangeRow1EndTextBox.Location = new System.Drawing.Point(180, 23);
        rangeRow1EndTextBox.Name = StringResources.ar(461509139);
        rangeRow1EndTextBox.Size = new System.Drawing.Size(30, 20);
        rangeRow1EndTextBox.TabIndex = 3;
        rangeRow1EndTextBox.Text = StringResources.ar(461509228);
        rangeRow1EndTextBox.TextAlign = HorizontalAlignment.Right;
        //
        // rangeRow6Label
        //
        rangeRow6Label.AutoSize = true;
        rangeRow6Label.Location = new System.Drawing.Point(15, 151);
        rangeRow6Label.Name = StringResources.ar(461509242);
        rangeRow6Label.Size = new System.Drawing.Size(27, 13);
        rangeRow6Label.TabIndex = 15;
        rangeRow6Label.Text = StringResources.ar(461509413);
        //
        // rangeRow5Label
        //
        rangeRow5Label.AutoSize = true;
        rangeRow5Label.Location = new System.Drawing.Point(15, 126);
        rangeRow5Label.Name = StringResources.ar(461509237);
        rangeRow5Label.Size = new System.Drawing.Size(38, 13);
        rangeRow5Label.TabIndex = 10;
        rangeRow5Label.Text = StringResources.ar(461509184);
        //
        // rangeRow3Label
        //
        rangeRow3Label.AutoSize = true;
        rangeRow3Label.Location = new System.Drawing.Point(15, 76);
        rangeRow3Label.Name = StringResources.ar(461509203);
        rangeRow3Label.Size = new System.Drawing.Size(36, 13);
        rangeRow3Label.TabIndex = 5;
        rangeRow3Label.Text = StringResources.ar(461509294);
        //
        // rangeRow1Label
        //
        rangeRow1Label.AutoSize = true;
        rangeRow1Label.Location = new System.Drawing.Point(15, 26);
        rangeRow1Label.Name = StringResources.ar(461509306);
        rangeRow1Label.Size = new System.Drawing.Size(35, 13);
        rangeRow1Label.TabIndex = 0;
        rangeRow1Label.Text = StringResources.ar(461509301);
        //
        // rangeRowsCheckBox
        //
        rangeRowsCheckBox.AutoSize = true;
        rangeRowsCheckBox.Location = new System.Drawing.Point(12, 25);
        rangeRowsCheckBox.Name = StringResources.ar(461509249);
        rangeRowsCheckBox.Size = new System.Drawing.Size(104, 17);
        rangeRowsCheckBox.TabIndex = 37;
        rangeRowsCheckBox.Text = StringResources.ar(461509264);
        rangeRowsCheckBox.UseVisualStyleBackColor = true;
        rangeRowsCheckBox.CheckedChanged += rangeRowsCheckBox_CheckedChanged;
        //
        // rangesGroupBox
        //
        rangesGroupBox.Controls.Add(rangeRowsGroupBox);
        rangesGroupBox.Controls.Add(limitsGroupBox);
        rangesGroupBox.Controls.Add(rangesChoiceGroupBox);
        rangesGroupBox.Controls.Add(limitsCheckBox);
        rangesGroupBox.Controls.Add(rangeRowsCheckBox);
        rangesGroupBox.Location = new System.Drawing.Point(248, 12);
        rangesGroupBox.Name = StringResources.ar(461509370);
        rangesGroupBox.Size = new System.Drawing.Size(281, 441);
        rangesGroupBox.TabIndex = 39;
        rangesGroupBox.TabStop = false;
        rangesGroupBox.Text = StringResources.ar(461509322);
        //
        // primaryComboGroupBox
        //
        primaryComboGroupBox.Controls.Add(primaryComboBox);
        primaryComboGroupBox.Controls.Add(primaryComboUnitLabel);
        primaryComboGroupBox.Controls.Add(primaryComboLabel);
        primaryComboGroupBox.Location = new System.Drawing.Point(16, 195);
        primaryComboGroupBox.Name = StringResources.ar(461509331);
        primaryComboGroupBox.Size = new System.Drawing.Size(205, 53);
        primaryComboGroupBox.TabIndex = 40;
        primaryComboGroupBox.TabStop = false;
        primaryComboGroupBox.Text = StringResources.ar(461509922);
        //
        // primaryComboBox
        //
        primaryComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        primaryComboBox.FormattingEnabled = true;
        primaryComboBox.Items.AddRange(new object[] {
        StringResources.ar(461512016),
        StringResources.ar(461509901),
        StringResources.ar(461509914),
        StringResources.ar(461509911)});
        primaryComboBox.Location = new System.Drawing.Point(72, 23);
        primaryComboBox.MaxDropDownItems = 2;
        primaryComboBox.Name = StringResources.ar(461509996);
        primaryComboBox.Size = new System.Drawing.Size(76, 21);
        primaryComboBox.TabIndex = 9;
        //
        // primaryComboUnitLabel
        //
        primaryComboUnitLabel.AutoSize = true;
        primaryComboUnitLabel.Location = new System.Drawing.Point(154, 26);
        primaryComboUnitLabel.Name = StringResources.ar(461510014);
        primaryComboUnitLabel.Size = new System.Drawing.Size(34, 13);
        primaryComboUnitLabel.TabIndex = 4;
        primaryComboUnitLabel.Text = StringResources.ar(461509960);
        //
        // primaryComboLabel
        //
        primaryComboLabel.AutoSize = true;
        primaryComboLabel.Location = new System.Drawing.Point(10, 26);
        primaryComboLabel.Name = StringResources.ar(461509979);
        primaryComboLabel.Size = new System.Drawing.Size(56, 13);
        primaryComboLabel.TabIndex = 2;
        primaryComboLabel.Text = StringResources.ar(461509973);
        //
        // extraComboGroupBox
        //
        extraComboGroupBox.Controls.Add(extraComboBox);
        extraComboGroupBox.Controls.Add(extraComboLabel);
        extraComboGroupBox.Location = new System.Drawing.Point(16, 327);
        extraComboGroupBox.Name = StringResources.ar(461510053);
        extraComboGroupBox.Size = new System.Drawing.Size(205, 58);
        extraComboGroupBox.TabIndex = 41;
        extraComboGroupBox.TabStop = false;
        extraComboGroupBox.Text = StringResources.ar(461510068);
        extraComboGroupBox.Visible = false;
        //
        // extraComboBox
        //
        extraComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        extraComboBox.FormattingEnabled = true;
        extraComboBox.Items.AddRange(new object[] {
        StringResources.ar(461510045),
        StringResources.ar(461512109),
        StringResources.ar(461510120)});
        extraComboBox.Location = new System.Drawing.Point(57, 25);
        extraComboBox.MaxDropDownItems = 2;
        extraComboBox.Name = StringResources.ar(461510117);
        extraComboBox.Size = new System.Drawing.Size(131, 21);
        extraComboBox.TabIndex = 9;
        //
        // extraComboLabel
        //
        extraComboLabel.AutoSize = true;
        extraComboLabel.Location = new System.Drawing.Point(10, 28);
        extraComboLabel.Name = StringResources.ar(461510091);
        extraComboLabel.Size = new System.Drawing.Size(31, 13);
        extraComboLabel.TabIndex = 2;
        extraComboLabel.Text = StringResources.ar(461510085);
        //
        // generalRadioGroupBox
        //
        generalRadioGroupBox.Controls.Add(generalRadioButton2);
        generalRadioGroupBox.Controls.Add(generalRadioButton1);
        generalRadioGroupBox.Location = new System.Drawing.Point(12, 227);
        generalRadioGroupBox.Name = StringResources.ar(461510098);
        generalRadioGroupBox.Size = new System.Drawing.Size(214, 57);
        generalRadioGroupBox.TabIndex = 42;
        generalRadioGroupBox.TabStop = false;
        generalRadioGroupBox.Text = StringResources.ar(461509665);
        //
        // generalRadioButton2
        //
        generalRadioButton2.AutoSize = true;
        generalRadioButton2.Checked = true;
        generalRadioButton2.Location = new System.Drawing.Point(100, 22);
        generalRadioButton2.Name = StringResources.ar(461509644);
        generalRadioButton2.Size = new System.Drawing.Size(99, 17);
        generalRadioButton2.TabIndex = 3;
        generalRadioButton2.TabStop = true;
        generalRadioButton2.Text = StringResources.ar(461509649);
        generalRadioButton2.UseVisualStyleBackColor = true;
        //
        // generalRadioButton1
        //
        generalRadioButton1.AutoSize = true;
        generalRadioButton1.Location = new System.Drawing.Point(17, 22);
        generalRadioButton1.Name = StringResources.ar(461509755);
        generalRadioButton1.Size = new System.Drawing.Size(58, 17);
        generalRadioButton1.TabIndex = 2;
        generalRadioButton1.Text = StringResources.ar(461509704);
        generalRadioButton1.UseVisualStyleBackColor = true;
        //
        // settingsTabControl
        //
        settingsTabControl.Controls.Add(primaryTabPage);
        settingsTabControl.Controls.Add(secondaryTabPage);
        settingsTabControl.Controls.Add(valuesTabPage);
        settingsTabControl.Location = new System.Drawing.Point(264, 12);
        settingsTabControl.Name = StringResources.ar(461509723);
        settingsTabControl.SelectedIndex = 0;
        settingsTabControl.Size = new System.Drawing.Size(781, 500);
        settingsTabControl.TabIndex = 43;
        //
        // primaryTabPage
        //
        primaryTabPage.Controls.Add(rangesGroupBox);
        primaryTabPage.Controls.Add(extraComboGroupBox);
        primaryTabPage.Controls.Add(primaryCheckGroupBox);
        primaryTabPage.Controls.Add(primaryChoicesGroupBox);
        primaryTabPage.Controls.Add(primaryComboGroupBox);
        primaryTabPage.Controls.Add(primaryChoice1GroupBox);
        primaryTabPage.Controls.Add(primaryChoice2GroupBox);
        primaryTabPage.Location = new System.Drawing.Point(4, 22);
        primaryTabPage.Name = StringResources.ar(461509806);
        primaryTabPage.Padding = new Padding(3);
        primaryTabPage.Size = new System.Drawing.Size(773, 474);
        primaryTabPage.TabIndex = 0;
        primaryTabPage.Text = StringResources.ar(461510948);
        primaryTabPage.UseVisualStyleBackColor = true;
        //
        // secondaryTabPage
        //
        secondaryTabPage.Controls.Add(secondaryCheckGroupBox);
        secondaryTabPage.Controls.Add(secondaryComboGroupBox);
        secondaryTabPage.Location = new System.Drawing.Point(4, 22);
        secondaryTabPage.Name = StringResources.ar(461509821);
        secondaryTabPage.Padding = new Padding(3);
        secondaryTabPage.Size = new System.Drawing.Size(773, 474);
        secondaryTabPage.TabIndex = 1;
        secondaryTabPage.Text = StringResources.ar(461509772);
        secondaryTabPage.UseVisualStyleBackColor = true;
        //
        // secondaryCheckGroupBox
        //
        secondaryCheckGroupBox.Controls.Add(secondaryCheckBox2);
        secondaryCheckGroupBox.Controls.Add(secondaryCheckBox1);
        secondaryCheckGroupBox.Location = new System.Drawing.Point(14, 20);
        secondaryCheckGroupBox.Name = StringResources.ar(461509786);
        secondaryCheckGroupBox.Size = new System.Drawing.Size(205, 75);
        secondaryCheckGroupBox.TabIndex = 43;
        secondaryCheckGroupBox.TabStop = false;
        secondaryCheckGroupBox.Text = StringResources.ar(461512495);
        //
        // secondaryCheckBox2
        //
        secondaryCheckBox2.AutoSize = true;
        secondaryCheckBox2.Checked = true;
        secondaryCheckBox2.CheckState = CheckState.Checked;
        secondaryCheckBox2.Location = new System.Drawing.Point(11, 47);
        secondaryCheckBox2.Name = StringResources.ar(461509865);
        secondaryCheckBox2.Size = new System.Drawing.Size(150, 17);
        secondaryCheckBox2.TabIndex = 4;
        secondaryCheckBox2.Text = StringResources.ar(461512452);
        secondaryCheckBox2.UseVisualStyleBackColor = true;
        //
        // secondaryCheckBox1
        //
        secondaryCheckBox1.AutoSize = true;
        secondaryCheckBox1.Checked = true;
        secondaryCheckBox1.CheckState = CheckState.Checked;
        secondaryCheckBox1.Location = new System.Drawing.Point(11, 21);
        secondaryCheckBox1.Name = StringResources.ar(461509873);
        secondaryCheckBox1.Size = new System.Drawing.Size(120, 17);
        secondaryCheckBox1.TabIndex = 1;
        secondaryCheckBox1.Text = StringResources.ar(461512608);
        secondaryCheckBox1.UseVisualStyleBackColor = true;
        //
        // secondaryComboGroupBox
        //
        secondaryComboGroupBox.Controls.Add(secondaryCombo2Label);
        secondaryComboGroupBox.Controls.Add(secondaryCombo1Label);
        secondaryComboGroupBox.Controls.Add(secondaryComboBox2);
        secondaryComboGroupBox.Controls.Add(secondaryComboBox1);
        secondaryComboGroupBox.Location = new System.Drawing.Point(14, 104);
        secondaryComboGroupBox.Name = StringResources.ar(461509830);
        secondaryComboGroupBox.Size = new System.Drawing.Size(205, 97);
        secondaryComboGroupBox.TabIndex = 42;
        secondaryComboGroupBox.TabStop = false;
        secondaryComboGroupBox.Text = StringResources.ar(461509845);
        //
        // secondaryCombo2Label
        //
        secondaryCombo2Label.AutoSize = true;
        secondaryCombo2Label.Location = new System.Drawing.Point(10, 62);
        secondaryCombo2Label.Name = StringResources.ar(461510462);
        secondaryCombo2Label.Size = new System.Drawing.Size(49, 13);
        secondaryCombo2Label.TabIndex = 12;
        secondaryCombo2Label.Text = StringResources.ar(461510408);
        //
        // secondaryCombo1Label
        //
        secondaryCombo1Label.AutoSize = true;
        secondaryCombo1Label.Location = new System.Drawing.Point(9, 30);
        secondaryCombo1Label.Name = StringResources.ar(461510424);
        secondaryCombo1Label.Size = new System.Drawing.Size(49, 13);
        secondaryCombo1Label.TabIndex = 11;
        secondaryCombo1Label.Text = StringResources.ar(461510506);
        //
        // secondaryComboBox2
        //
        secondaryComboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
        secondaryComboBox2.FormattingEnabled = true;
        secondaryComboBox2.Items.AddRange(new object[] {
        StringResources.ar(461512121),
        StringResources.ar(461510522),
        StringResources.ar(461510519),
        StringResources.ar(461510476)});
        secondaryComboBox2.Location = new System.Drawing.Point(72, 59);
        secondaryComboBox2.MaxDropDownItems = 2;
        secondaryComboBox2.Name = StringResources.ar(461510490);
        secondaryComboBox2.Size = new System.Drawing.Size(85, 21);
        secondaryComboBox2.TabIndex = 10;
        //
        // secondaryComboBox1
        //
        secondaryComboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
        secondaryComboBox1.FormattingEnabled = true;
        secondaryComboBox1.Items.AddRange(new object[] {
        StringResources.ar(461512121),
        StringResources.ar(461510522),
        StringResources.ar(461510519),
        StringResources.ar(461510476)});
        secondaryComboBox1.Location = new System.Drawing.Point(72, 27);
        secondaryComboBox1.MaxDropDownItems = 2;
        secondaryComboBox1.Name = StringResources.ar(461510569);
        secondaryComboBox1.Size = new System.Drawing.Size(85, 21);
        secondaryComboBox1.TabIndex = 9;
        //
        // valuesTabPage
        //
        valuesTabPage.Controls.Add(valuesRow3Column2TextBox);
        valuesTabPage.Controls.Add(valuesRow2Column2TextBox);
        valuesTabPage.Controls.Add(valuesRow1Column2TextBox);
        valuesTabPage.Controls.Add(valuesRow3Column1TextBox);
        valuesTabPage.Controls.Add(valuesRow2Column1TextBox);
        valuesTabPage.Controls.Add(valuesRow1Column1TextBox);
        valuesTabPage.Controls.Add(valuesColumn2Label);
        valuesTabPage.Controls.Add(valuesColumn1Label);
        valuesTabPage.Controls.Add(valuesRow3Label);
        valuesTabPage.Controls.Add(valuesRow2Label);
        valuesTabPage.Controls.Add(valuesRow1Label);
        valuesTabPage.Location = new System.Drawing.Point(4, 22);
        valuesTabPage.Name = StringResources.ar(461510584);
        valuesTabPage.Padding = new Padding(3);
        valuesTabPage.Size = new System.Drawing.Size(773, 474);
        valuesTabPage.TabIndex = 2;
        valuesTabPage.Text = StringResources.ar(461510530);
        valuesTabPage.UseVisualStyleBackColor = true;
        //
        // valuesRow3Column2TextBox
        //
        valuesRow3Column2TextBox.Location = new System.Drawing.Point(245, 123);
        valuesRow3Column2TextBox.Name = StringResources.ar(461510549);
        valuesRow3Column2TextBox.Size = new System.Drawing.Size(47, 20);
        valuesRow3Column2TextBox.TabIndex = 10;
        valuesRow3Column2TextBox.Text = StringResources.ar(461510628);
        valuesRow3Column2TextBox.TextAlign = HorizontalAlignment.Right;
        //
        // valuesRow2Column2TextBox
        //
        valuesRow2Column2TextBox.Location = new System.Drawing.Point(245, 83);
        valuesRow2Column2TextBox.Name = StringResources.ar(461510643);
        valuesRow2Column2TextBox.Size = new System.Drawing.Size(47, 20);
        valuesRow2Column2TextBox.TabIndex = 9;
        valuesRow2Column2TextBox.Text = StringResources.ar(461510595);
        valuesRow2Column2TextBox.TextAlign = HorizontalAlignment.Right;
        //
        // valuesRow1Column2TextBox
        //
        valuesRow1Column2TextBox.Location = new System.Drawing.Point(245, 43);
        valuesRow1Column2TextBox.Name = StringResources.ar(461510619);
        valuesRow1Column2TextBox.Size = new System.Drawing.Size(47, 20);
        valuesRow1Column2TextBox.TabIndex = 8;
        valuesRow1Column2TextBox.Text = StringResources.ar(461511995);
        valuesRow1Column2TextBox.TextAlign = HorizontalAlignment.Right;
        //
        // valuesRow3Column1TextBox
        //
        valuesRow3Column1TextBox.Location = new System.Drawing.Point(118, 123);
        valuesRow3Column1TextBox.Name = StringResources.ar(461510186);
        valuesRow3Column1TextBox.Size = new System.Drawing.Size(47, 20);
        valuesRow3Column1TextBox.TabIndex = 7;
        valuesRow3Column1TextBox.Text = StringResources.ar(461510201);
        valuesRow3Column1TextBox.TextAlign = HorizontalAlignment.Right;
        //
        // valuesRow2Column1TextBox
        //
        valuesRow2Column1TextBox.Location = new System.Drawing.Point(118, 83);
        valuesRow2Column1TextBox.Name = StringResources.ar(461510198);
        valuesRow2Column1TextBox.Size = new System.Drawing.Size(47, 20);
        valuesRow2Column1TextBox.TabIndex = 6;
        valuesRow2Column1TextBox.Text = StringResources.ar(461510150);
        valuesRow2Column1TextBox.TextAlign = HorizontalAlignment.Right;
        //
        // valuesRow1Column1TextBox
        //
        valuesRow1Column1TextBox.Location = new System.Drawing.Point(118, 43);
        valuesRow1Column1TextBox.Name = StringResources.ar(461510172);
        valuesRow1Column1TextBox.Size = new System.Drawing.Size(47, 20);
        valuesRow1Column1TextBox.TabIndex = 5;
        valuesRow1Column1TextBox.Text = StringResources.ar(461510243);
        valuesRow1Column1TextBox.TextAlign = HorizontalAlignment.Right;
        //
        // valuesColumn2Label
        //
        valuesColumn2Label.AutoSize = true;
        valuesColumn2Label.Location = new System.Drawing.Point(245, 18);
        valuesColumn2Label.Name = StringResources.ar(461510265);
        valuesColumn2Label.Size = new System.Drawing.Size(47, 13);
        valuesColumn2Label.TabIndex = 4;
        valuesColumn2Label.Text = StringResources.ar(461510219);
        //
        // valuesColumn1Label
        //
        valuesColumn1Label.AutoSize = true;
        valuesColumn1Label.Location = new System.Drawing.Point(120, 18);
        valuesColumn1Label.Name = StringResources.ar(461510213);
        valuesColumn1Label.Size = new System.Drawing.Size(45, 13);
        valuesColumn1Label.TabIndex = 3;
        valuesColumn1Label.Text = StringResources.ar(461510231);
        //
        // valuesRow3Label
        //
        valuesRow3Label.AutoSize = true;
        valuesRow3Label.Location = new System.Drawing.Point(26, 126);
        valuesRow3Label.Name = StringResources.ar(461510305);
        valuesRow3Label.Size = new System.Drawing.Size(27, 13);
        valuesRow3Label.TabIndex = 2;
        valuesRow3Label.Text = StringResources.ar(461510323);
        //
        // valuesRow2Label
        //
        valuesRow2Label.AutoSize = true;
        valuesRow2Label.Location = new System.Drawing.Point(26, 86);
        valuesRow2Label.Name = StringResources.ar(461510280);
        valuesRow2Label.Size = new System.Drawing.Size(44, 13);
        valuesRow2Label.TabIndex = 1;
        valuesRow2Label.Text = StringResources.ar(461510298);
        //
        // valuesRow1Label
        //
        valuesRow1Label.AutoSize = true;
        valuesRow1Label.Location = new System.Drawing.Point(26, 46);
        valuesRow1Label.Name = StringResources.ar(461510293);
        valuesRow1Label.Size = new System.Drawing.Size(30, 13);
        valuesRow1Label.TabIndex = 0;
        valuesRow1Label.Text = StringResources.ar(461510375);
        //
        // modeGroupBox
        //
        modeGroupBox.Controls.Add(modeComboBox);
        modeGroupBox.Location = new System.Drawing.Point(12, 74);
        modeGroupBox.Name = StringResources.ar(461510396);
        modeGroupBox.Size = new System.Drawing.Size(214, 56);
        modeGroupBox.TabIndex = 44;
        modeGroupBox.TabStop = false;
        modeGroupBox.Text = StringResources.ar(461510339);
        //
        // modeComboBox
        //
        modeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        modeComboBox.FormattingEnabled = true;
        modeComboBox.Items.AddRange(new object[] {
        StringResources.ar(461510948),
        StringResources.ar(461509772)});
        modeComboBox.Location = new System.Drawing.Point(18, 23);
        modeComboBox.MaxDropDownItems = 2;
        modeComboBox.Name = StringResources.ar(461510352);
        modeComboBox.Size = new System.Drawing.Size(71, 21);
        modeComboBox.TabIndex = 8;
        //
        // generalPanel
        //
        generalPanel.BackColor = System.Drawing.Color.White;
        generalPanel.Controls.Add(generalRadioGroupBox);
        generalPanel.Controls.Add(interfaceGroupBox);
        generalPanel.Controls.Add(modeGroupBox);
        generalPanel.Controls.Add(sensorGroupBox);
        generalPanel.Controls.Add(generalCheckGroupBox);
        generalPanel.Controls.Add(generalComboGroupBox);
        generalPanel.Location = new System.Drawing.Point(10, 34);
        generalPanel.Name = StringResources.ar(461506852);
        generalPanel.Size = new System.Drawing.Size(238, 474);
        generalPanel.TabIndex = 46;
        //
        // interfaceGroupBox
        //
        interfaceGroupBox.Controls.Add(interfaceRadioButton3);
        interfaceGroupBox.Controls.Add(interfaceRadioButton2);
        interfaceGroupBox.Controls.Add(interfaceRadioButton1);
        interfaceGroupBox.Location = new System.Drawing.Point(12, 297);
        interfaceGroupBox.Name = StringResources.ar(461506871);
        interfaceGroupBox.Size = new System.Drawing.Size(214, 105);
        interfaceGroupBox.TabIndex = 47;
        interfaceGroupBox.TabStop = false;
        interfaceGroupBox.Text = StringResources.ar(461506823);
        //
        // interfaceRadioButton3
        //
        interfaceRadioButton3.AutoSize = true;
        interfaceRadioButton3.Location = new System.Drawing.Point(18, 70);
        interfaceRadioButton3.Name = StringResources.ar(461506916);
        interfaceRadioButton3.Size = new System.Drawing.Size(62, 17);
        interfaceRadioButton3.TabIndex = 2;
        interfaceRadioButton3.TabStop = true;
        interfaceRadioButton3.Text = StringResources.ar(461510778);
        interfaceRadioButton3.UseVisualStyleBackColor = true;
        //
        // interfaceRadioButton2
        //
        interfaceRadioButton2.AutoSize = true;
        interfaceRadioButton2.Location = new System.Drawing.Point(18, 47);
        interfaceRadioButton2.Name = StringResources.ar(461506934);
        interfaceRadioButton2.Size = new System.Drawing.Size(91, 17);
        interfaceRadioButton2.TabIndex = 1;
        interfaceRadioButton2.TabStop = true;
        interfaceRadioButton2.Text = StringResources.ar(461506885);
        interfaceRadioButton2.UseVisualStyleBackColor = true;
        //
        // interfaceRadioButton1
        //
        interfaceRadioButton1.AutoSize = true;
        interfaceRadioButton1.Checked = true;
        interfaceRadioButton1.Location = new System.Drawing.Point(18, 24);
        interfaceRadioButton1.Name = StringResources.ar(461506991);
        interfaceRadioButton1.Size = new System.Drawing.Size(95, 17);
        interfaceRadioButton1.TabIndex = 0;
        interfaceRadioButton1.TabStop = true;
        interfaceRadioButton1.Text = StringResources.ar(461507000);
        interfaceRadioButton1.UseVisualStyleBackColor = true;
        //
        // sensorGroupBox
        //
        sensorGroupBox.Controls.Add(sensorRadioButton2);
        sensorGroupBox.Controls.Add(sensorRadioButton1);
        sensorGroupBox.Location = new System.Drawing.Point(10, 409);
        sensorGroupBox.Name = StringResources.ar(461506956);
        sensorGroupBox.Size = new System.Drawing.Size(216, 53);
        sensorGroupBox.TabIndex = 46;
        sensorGroupBox.TabStop = false;
        sensorGroupBox.Text = StringResources.ar(461511220);
        //
        // sensorRadioButton2
        //
        sensorRadioButton2.AutoSize = true;
        sensorRadioButton2.Location = new System.Drawing.Point(99, 22);
        sensorRadioButton2.Name = StringResources.ar(461506963);
        sensorRadioButton2.Size = new System.Drawing.Size(84, 17);
        sensorRadioButton2.TabIndex = 1;
        sensorRadioButton2.Text = StringResources.ar(461507053);
        sensorRadioButton2.UseVisualStyleBackColor = true;
        //
        // sensorRadioButton1
        //
        sensorRadioButton1.AutoSize = true;
        sensorRadioButton1.Checked = true;
        sensorRadioButton1.Location = new System.Drawing.Point(13, 22);
        sensorRadioButton1.Name = StringResources.ar(461507059);
        sensorRadioButton1.Size = new System.Drawing.Size(65, 17);
        sensorRadioButton1.TabIndex = 0;
        sensorRadioButton1.TabStop = true;
        sensorRadioButton1.Text = StringResources.ar(461511174);
        sensorRadioButton1.UseVisualStyleBackColor = true;
        //
        // generalCheckBox3
        //
        generalCheckBox3.AutoSize = true;
        generalCheckBox3.Location = new System.Drawing.Point(31, 50);
        generalCheckBox3.Name = StringResources.ar(461507011);
        generalCheckBox3.Size = new System.Drawing.Size(149, 17);
        generalCheckBox3.TabIndex = 2;
        generalCheckBox3.Text = StringResources.ar(461507031);
        generalCheckBox3.UseVisualStyleBackColor = true;
        //
        // InstrumentSettingsForm
        //
        AcceptButton = okButton;
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        CancelButton = cancelButton;
        ClientSize = new System.Drawing.Size(1050, 564);
        ControlBox = false;
        Controls.Add(generalPanel);
        Controls.Add(settingsTabControl);
        Controls.Add(cancelButton);
        Controls.Add(okButton);
        FormBorderStyle = FormBorderStyle.FixedToolWindow;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = StringResources.ar(461506615);
        ShowIcon = false;
        ShowInTaskbar = false;
        SizeGripStyle = SizeGripStyle.Hide;
        StartPosition = FormStartPosition.CenterParent;
        Text = StringResources.ar(461506560);
        TopMost = true;
        Activated += InstrumentSettingsForm_Activated;
        Load += InstrumentSettingsForm_Load;
        generalComboGroupBox.ResumeLayout(false);
        generalCheckGroupBox.ResumeLayout(false);
        generalCheckGroupBox.PerformLayout();
        primaryChoice1GroupBox.ResumeLayout(false);
        primaryChoice1GroupBox.PerformLayout();
        primaryCheckGroupBox.ResumeLayout(false);
        primaryCheckGroupBox.PerformLayout();
        primaryChoicesGroupBox.ResumeLayout(false);
        primaryChoice3GroupBox.ResumeLayout(false);
        primaryChoice3GroupBox.PerformLayout();
        primaryChoice4GroupBox.ResumeLayout(false);
        primaryChoice4GroupBox.PerformLayout();
        primaryChoice2GroupBox.ResumeLayout(false);
        primaryChoice2GroupBox.PerformLayout();
        rangesChoiceGroupBox.ResumeLayout(false);
        rangesChoiceGroupBox.PerformLayout();
        limitsGroupBox.ResumeLayout(false);
        limitsGroupBox.PerformLayout();
        rangeRowsGroupBox.ResumeLayout(false);
        rangeRowsGroupBox.PerformLayout();
        rangesGroupBox.ResumeLayout(false);
        rangesGroupBox.PerformLayout();
        primaryComboGroupBox.ResumeLayout(false);
        primaryComboGroupBox.PerformLayout();
        extraComboGroupBox.ResumeLayout(false);
        extraComboGroupBox.PerformLayout();
        generalRadioGroupBox.ResumeLayout(false);
        generalRadioGroupBox.PerformLayout();
        settingsTabControl.ResumeLayout(false);
        primaryTabPage.ResumeLayout(false);
        secondaryTabPage.ResumeLayout(false);
        secondaryCheckGroupBox.ResumeLayout(false);
        secondaryCheckGroupBox.PerformLayout();
        secondaryComboGroupBox.ResumeLayout(false);
        secondaryComboGroupBox.PerformLayout();
        valuesTabPage.ResumeLayout(false);
        valuesTabPage.PerformLayout();
        modeGroupBox.ResumeLayout(false);
        generalPanel.ResumeLayout(false);
        interfaceGroupBox.ResumeLayout(false);
        interfaceGroupBox.PerformLayout();
        sensorGroupBox.ResumeLayout(false);
        sensorGroupBox.PerformLayout();
        ResumeLayout(false);
    }

    #endregion
}
