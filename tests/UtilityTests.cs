using System;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Linq;
using System.Text;
using Utility;
using Xunit;

public class UtilityTests
{
    [Fact]
    public void IniValueAbsentPresentReplacedAndSectionRemoved()
    {
        string folder, old = ApplicationSettings.iniPathInstrument;
        using (Host.Prepare(out folder))
        try
        {
            // The "sub" folder is not created here. The first read must return null, and the first
            // write must succeed into it.
            ApplicationSettings.iniPathInstrument = folder + "sub" + Path.DirectorySeparatorChar + "a.ini";
            Assert.Null(IniFiles.ReadInstrumentIni("s", "k"));
            IniFiles.WriteInstrumentIni("s", "k", "1");
            IniFiles.WriteInstrumentIni("t", "k", "2");
            Assert.Null(IniFiles.ReadInstrumentIni("u", "k"));
            Assert.Null(IniFiles.ReadInstrumentIni("s", "j"));
            IniFiles.WriteInstrumentIni("s", "j", "3");
            IniFiles.WriteInstrumentIni("s", "k", "4");
            Assert.Equal("4", IniFiles.ReadInstrumentIni("s", "k"));
            Assert.Equal("3", IniFiles.ReadInstrumentIni("s", "j"));
            Assert.Equal("2", IniFiles.ReadInstrumentIni("t", "k"));
            // A null key and value remove the whole section "s" and leave section "t" intact.
            IniFiles.WriteInstrumentIni("s", null, null);
            Assert.Null(IniFiles.ReadInstrumentIni("s", "k"));
            Assert.Null(IniFiles.ReadInstrumentIni("s", "j"));
            Assert.Equal("2", IniFiles.ReadInstrumentIni("t", "k"));
        }
        finally { ApplicationSettings.iniPathInstrument = old; }
    }

    [Fact]
    public void LaunchArgumentsSetSettingsInReadmeOrder()
    {
        // These settings are static and process-wide, so every one is saved and restored in
        // finally.
        string path = ApplicationSettings.dataFilePath, name = InstrumentSettings.panelName, number = InstrumentSettings.instrumentNumber,
            address = InstrumentSettings.interfaceIPAddress;
        int port = InstrumentSettings.interfacePortNumber, interval = InstrumentSettings.valueReadInterval, stepping = InstrumentSettings.defaultStepping;
        bool locked = InstrumentSettings.lockInstrument, bezel = InstrumentSettings.showBezel, night = InstrumentSettings.enableNightMode;
        try
        {
            // Arguments in order: panel, number, address, port, lock, bezel, night mode ("1" reads
            // as true), interval, stepping, an unused slot, data path.
            string[] args = { "x.exe", "P1", "2", "10.0.0.9", "49300", "true", "false", "1", "250", "7", "x", "/tmp/panels" };
            // Eleven arguments, one short, must change nothing. Only the full set of twelve is
            // applied.
            StartUp.parseCommandLine(args.Take(11).ToArray());
            Assert.Equal(name, InstrumentSettings.panelName);
            Assert.Equal(path, ApplicationSettings.dataFilePath);
            StartUp.parseCommandLine(args);
            Assert.Equal("P1", InstrumentSettings.panelName);
            Assert.Equal("2", InstrumentSettings.instrumentNumber);
            Assert.Equal("10.0.0.9", InstrumentSettings.interfaceIPAddress);
            Assert.Equal(49300, InstrumentSettings.interfacePortNumber);
            Assert.True(InstrumentSettings.lockInstrument);
            Assert.False(InstrumentSettings.showBezel);
            Assert.True(InstrumentSettings.enableNightMode);
            Assert.Equal(250, InstrumentSettings.valueReadInterval);
            Assert.Equal(7, InstrumentSettings.defaultStepping);
            // The data path gains a trailing separator.
            Assert.Equal("/tmp/panels" + Path.DirectorySeparatorChar, ApplicationSettings.dataFilePath);
        }
        finally
        {
            ApplicationSettings.dataFilePath = path;
            InstrumentSettings.panelName = name;
            InstrumentSettings.instrumentNumber = number;
            InstrumentSettings.interfaceIPAddress = address;
            InstrumentSettings.interfacePortNumber = port;
            InstrumentSettings.valueReadInterval = interval;
            InstrumentSettings.defaultStepping = stepping;
            InstrumentSettings.lockInstrument = locked;
            InstrumentSettings.showBezel = bezel;
            InstrumentSettings.enableNightMode = night;
        }
    }

    [Fact]
    public void MapWrittenByAnotherOpenerIsRead()
    {
        string folder;
        using (Host.Prepare(out folder)) { }
        // the layout: fields sorted by name, 8 bytes a double, 64 a string
        long offset = 8 * typeof(MemoryMap.Flight).GetFields().Select(f => f.Name).OrderBy(n => n, StringComparer.Ordinal).ToList().IndexOf("AltitudePilot");
        byte[] token = Encoding.UTF8.GetBytes(Host.T2(461506352));
        Write("FlightData", view => view.Write(offset, 1500d));
        Write("ButtonData", view => view.WriteArray(0, token, 0, token.Length));
        // Each write goes through a separate mapping of the same file, so these reads prove that
        // data from another opener is seen.
        MemoryMap.FlightData.read();
        MemoryMap.ButtonData.getButtonPress();
        Assert.Equal(1500d, MemoryMap.FlightData.data.AltitudePilot);
        Assert.Equal(Host.T2(461506352), MemoryMap.ButtonData.data.ButtonPressed);
        MemoryMap.ButtonData.removeButtonPress();
    }

    static void Write(string map, Action<MemoryMappedViewAccessor> write)
    {
        // FileMode.Open requires both map files to already exist in the temp folder.
        var file = new FileStream(Path.Combine(Path.GetTempPath(), "MemoryMap." + map), FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite);
        // Capacity 0 maps the file's current length. With leaveOpen false, disposing the mapping
        // also closes the stream.
        using (var mapped = MemoryMappedFile.CreateFromFile(file, null, 0, MemoryMappedFileAccess.ReadWrite, HandleInheritability.None, false))
        using (var view = mapped.CreateViewAccessor()) write(view);
    }
}
