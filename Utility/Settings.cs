// Launch settings of the instruments and unit conversions.
using System;
using System.IO;

namespace Utility
{
    public static class StartUp
    {
        // args[0] is the program; the simulator interface passes 11 launch settings after it.
        public static void parseCommandLine(string[] args)
        {
            if (args.Length < 12) return;
            InstrumentSettings.panelName = args[1];
            InstrumentSettings.instrumentNumber = args[2];
            InstrumentSettings.interfaceIPAddress = args[3];
            InstrumentSettings.interfacePortNumber = Number(args[4], InstrumentSettings.interfacePortNumber);
            InstrumentSettings.lockInstrument = Flag(args[5]);
            InstrumentSettings.showBezel = Flag(args[6]);
            InstrumentSettings.enableNightMode = Flag(args[7]);
            InstrumentSettings.valueReadInterval = Number(args[8], InstrumentSettings.valueReadInterval);
            InstrumentSettings.defaultStepping = Number(args[9], InstrumentSettings.defaultStepping);
            // args[10] feeds nothing the instruments read
            string folder = args[11].Trim();
            if (folder.Length == 0) return;
            char last = folder[folder.Length - 1];
            if (last != Path.DirectorySeparatorChar && last != Path.AltDirectorySeparatorChar) folder += Path.DirectorySeparatorChar;
            ApplicationSettings.dataFilePath = folder;
        }

        private static bool Flag(string text)
        {
            text = text.Trim();
            return text == "1" || text.Equals("true", StringComparison.OrdinalIgnoreCase);
        }

        // a whole number above 0, else the default
        private static int Number(string text, int fallback)
        {
            int value;
            return int.TryParse(text.Trim(), out value) && value > 0 ? value : fallback;
        }
    }

    public static class ApplicationSettings
    {
        // folder of the ini files, ending with a separator
        public static string dataFilePath = AppDomain.CurrentDomain.BaseDirectory;
        public static string iniPathInstrument;
    }

    public static class InstrumentSettings
    {
        public static string panelName;
        public static string instrumentNumber;
        public static string interfaceIPAddress;
        // the command port (the data port is the next one); 49200 is the default of the instruments and the interface
        public static int interfacePortNumber = 49200;
        public static bool lockInstrument;
        public static bool showBezel = true;
        public static bool enableNightMode;
        public static int valueReadInterval = 100;
        public static int defaultStepping = 5;
        // nothing sets it: the demo limit holds
        public static bool instrumentLicensed;
    }

    public static class Conv
    {
        public static double FTtoM(double feet) { return feet * 0.3048; }
        public static double MtoFT(double metres) { return metres / 0.3048; }
        public static double KNOTStoKPH(double knots) { return knots * 1.852; }
        public static double KPHtoKNOTS(double kph) { return kph / 1.852; }
        public static double MPStoKNOTS(double mps) { return mps * 3600d / 1852d; }
    }
}
