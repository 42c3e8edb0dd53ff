// The shared memory maps: the simulator interface (another process) writes the simulator's state, the instruments read it.
// Each map is a file named MemoryMap.<map> in the temp folder (a file-backed map is shared between processes under Mono too).
// Layout: the data class's public fields sorted by name; a double takes 8 bytes, a string a 64-byte UTF-8 slot padded with zeros.
using System;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Linq;
using System.Reflection;
using System.Text;

/// <summary>
/// Each map object is built when MemoryMap is first used, but its file is opened only by
/// openOrCreate; until then the view is null and read or write cannot work.
/// </summary>
public static class MemoryMap
{
    public static readonly SharedMap<Flight> FlightData = new SharedMap<Flight>("FlightData");
    public static readonly SharedMap<AutoPilot> AutoPilotData = new SharedMap<AutoPilot>("AutoPilotData");
    public static readonly SharedMap<HSI> HSIData = new SharedMap<HSI>("HSIData");
    public static readonly SharedMap<Misc> MiscData = new SharedMap<Misc>("MiscData");
    public static readonly SharedMap<Enviro> EnviroData = new SharedMap<Enviro>("EnviroData");
    public static readonly SharedMap<AcfSystems> AcfSystemsData = new SharedMap<AcfSystems>("AcfSystemsData");
    public static readonly SharedMap<GPS> GPSData = new SharedMap<GPS>("GPSData");
    public static readonly SharedMap<Navigation> NavigationData = new SharedMap<Navigation>("NavigationData");
    public static readonly Buttons ButtonData = new Buttons();

    public class Flight
    {
        /// <summary>
        /// Thirty-one doubles sorted by ordinal name take 248 bytes; renaming or adding a field
        /// moves the offset of every field sorted after it, and the other process must use the same
        /// layout.
        /// </summary>
        public double AHARSHeadingCopilot, AHARSHeadingPilot, AHARSPitchCopilot, AHARSPitchPilot, AHARSRollCopilot, AHARSRollPilot,
            AltitudeCopilot, AltitudePilot, BarometerCopilot, BarometerPilot,
            ElectricHeadingCopilot, ElectricHeadingPilot, ElectricPitchCopilot, ElectricPitchPilot, ElectricRollCopilot, ElectricRollPilot,
            GroundSpeed, IndicatedAirspeedCopilot, IndicatedAirspeedPilot, PitchCopilot, PitchPilot, RollCopilot, RollPilot,
            Slip, TrueAirspeed, TurnRateCopilot, TurnRatePilot, VacuumHeadingCopilot, VacuumHeadingPilot, VerticalSpeedCopilot, VerticalSpeedPilot;
    }

    public class AutoPilot
    {
        public double AirspeedSelected, AltitudeHold, AltitudeSelected, ApproachHold, BackCourseHold,
            FlightDirectorMode, FlightDirectorPitch, FlightDirectorRoll, GPSHold, GlideSlopeHold, HeadingHold,
            HeadingSelectedCopilot, HeadingSelectedPilot, NavHold, PitchMisTrim, VerticalSpeedHold, VerticalSpeedSelected;
    }

    public class HSI
    {
        public double CRSCopilot, CRSPilot, DISCopilot, DISPilot, DMECopilot, DMEPilot, GSCopilot, GSPilot,
            HDEFCopilot, HDEFPilot, SRCCopilot, SRCPilot, TFCopilot, TFPilot, VDEFCopilot, VDEFPilot;
    }

    public class Misc { public string Simulator = ""; }

    public class Enviro { public double IsDark, OutsideTempC, OutsideTempF, WindDirDeg, WindSpeedKts; }

    public class AcfSystems { public double AvionicsPowerOn, Battery1PowerOn, Battery2PowerOn; }

    /// <summary>
    /// Ordinal order is GPSBRG, NAVID, Track at offsets 0, 8 and 72, 80 bytes in all.
    /// </summary>
    public class GPS { public double GPSBRG, Track; public string NAVID = ""; }

    /// <summary>
    /// Ordinal order is N1BRG, N1ID, N2BRG, N2ID at offsets 0, 8, 72 and 80, 144 bytes in all.
    /// </summary>
    public class Navigation { public double N1BRG, N2BRG; public string N1ID = "", N2ID = ""; }

    public class ButtonPress { public string ButtonPressed = ""; }

    // button presses posted by other panels
    public class Buttons : SharedMap<ButtonPress>
    {
        public Buttons() : base("ButtonData") { }
        public void getButtonPress() { read(); }
        /// <summary>
        /// Writing an empty string fills the whole 64-byte slot with zeros, so the next read gets
        /// "".
        /// </summary>
        public void removeButtonPress() { write("ButtonPressed", ""); }
    }
}

public class SharedMap
{
    private const int SlotSize = 64;
    private readonly string name;
    private readonly object values;
    private readonly FieldInfo[] fields;
    private MemoryMappedViewAccessor view;

    protected SharedMap(string name, object values)
    {
        this.name = name;
        this.values = values;
        // GetFields returns fields in no guaranteed order; sorting by ordinal name gives both
        // processes the same offsets.
        fields = values.GetType().GetFields().OrderBy(f => f.Name, StringComparer.Ordinal).ToArray();
    }

    public static string Folder { get { return Path.GetTempPath(); } }

    public void openOrCreate()
    {
        int size = fields.Sum(f => Size(f));
        FileStream file = new FileStream(Path.Combine(Folder, "MemoryMap." + name), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
        // The file is only grown, never shrunk, so an existing longer file keeps its extra bytes.
        if (file.Length < size) file.SetLength(size);
        // With no map name the sharing runs through the file itself; leaveOpen false hands the
        // stream to the map, and the view covers only the first size bytes.
        view = MemoryMappedFile.CreateFromFile(file, null, 0, MemoryMappedFileAccess.ReadWrite, HandleInheritability.None, false).CreateViewAccessor(0, size);
    }

    // keeps what another process already wrote: takes the map's current values (zeros and empty strings in a new map)
    public void initialize() { read(); }

    public void read()
    {
        int offset = 0;
        foreach (FieldInfo field in fields)
        {
            if (field.FieldType == typeof(double)) field.SetValue(values, view.ReadDouble(offset));
            else
            {
                byte[] bytes = new byte[SlotSize];
                view.ReadArray(offset, bytes, 0, SlotSize);
                // A string ends at the first zero byte; a slot filled to all 64 bytes has none and
                // is read whole.
                int length = Array.IndexOf(bytes, (byte)0);
                field.SetValue(values, Encoding.UTF8.GetString(bytes, 0, length < 0 ? SlotSize : length));
            }
            offset += Size(field);
        }
    }

    // writes one field by name (a number in invariant culture for a double field)
    public void write(string fieldName, string text)
    {
        int offset = 0;
        // Names match exactly, case included; an unknown name throws before anything is written.
        FieldInfo field = fields.FirstOrDefault(f => f.Name == fieldName);
        if (field == null) throw new ArgumentException("no field " + fieldName);
        // The offset is the sum of the sizes of the fields sorted before it, so N2BRG in
        // Navigation sits at 8 + 64 = 72.
        foreach (FieldInfo before in fields.TakeWhile(f => f != field)) offset += Size(before);
        if (field.FieldType == typeof(double))
        {
            // Non-numeric text throws FormatException here, before the map changes.
            double value = double.Parse(text, System.Globalization.CultureInfo.InvariantCulture);
            view.Write(offset, value);
            field.SetValue(values, value);
        }
        else
        {
            // The whole slot is written, so trailing zeros wipe any longer earlier text; text past
            // 64 UTF-8 bytes is cut off.
            byte[] bytes = new byte[SlotSize];
            int length = Math.Min(Encoding.UTF8.GetByteCount(text), SlotSize);
            Array.Copy(Encoding.UTF8.GetBytes(text), bytes, length);
            view.WriteArray(offset, bytes, 0, SlotSize);
            field.SetValue(values, Encoding.UTF8.GetString(bytes, 0, length));
        }
    }

    private static int Size(FieldInfo field) { return field.FieldType == typeof(double) ? 8 : SlotSize; }
}

/// <summary>
/// The new() constraint lets the map create its own data object; data is that same object, which
/// read and write fill through reflection, so its fields change in place.
/// </summary>
public class SharedMap<T> : SharedMap where T : new()
{
    public readonly T data;

    public SharedMap(string name) : this(name, new T()) { }

    /// <summary>
    /// Chaining through this constructor hands one T instance both to the base, as values, and to
    /// data.
    /// </summary>
    private SharedMap(string name, T values) : base(name, values) { data = values; }
}
