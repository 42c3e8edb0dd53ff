/*
 * Shared helpers for both test classes. Prepare resets the data folder, a static setting, every
 * shared map and the command port before each test. The rest reach into forms by reflection, and
 * write and read the maps and sockets in the text forms the programs use.
 */
extern alias flight;
extern alias instrument;
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using PerpetuumSoft.Instrumentation.Model;
using PerpetuumSoft.Instrumentation.Windows.Forms;
using Utility;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Runs the forms as their programs do: standalone start in a fresh data folder, the maps written as the
// simulator interface writes them, the handlers that clicks and timers reach called by name.
public static class Host
{
    /// <summary>
    /// Look up texts in the two programs' string tables, reached through extern aliases because
    /// both assemblies are referenced.
    /// </summary>
    public static string T1(int id) { return flight::StringTable.ar(id); }
    public static string T2(int id) { return instrument::StringResources.ar(id); }

    // a fresh data folder, empty maps and the command port on a local socket
    public static UdpClient Prepare(out string folder)
    {
        // A new GUID per test keeps folders apart, and the trailing separator lets callers append
        // file names with +.
        folder = Path.Combine(Path.GetTempPath(), "instrument-tests", Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
        Directory.CreateDirectory(folder);
        ApplicationSettings.dataFilePath = folder;
        InstrumentSettings.enableNightMode = false;
        foreach (FieldInfo map in typeof(MemoryMap).GetFields())
        {
            SharedMap shared = (SharedMap)map.GetValue(null);
            shared.openOrCreate();
            // The map's data type is the one generic argument found on the field type or its base
            // type, and Single throws if there are none or several. Each field is then written "0"
            // if it is a double and "" otherwise, clearing values left by an earlier test.
            foreach (FieldInfo field in map.FieldType.BaseType.GetGenericArguments().Concat(map.FieldType.GetGenericArguments()).Single().GetFields())
            {
                shared.write(field.Name, field.FieldType == typeof(double) ? "0" : "");
            }
        }
        // Port 0 lets the system pick a free port, and storing it in CommandSender.port sends the
        // forms' commands here.
        UdpClient commands = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
        int port = ((IPEndPoint)commands.Client.LocalEndPoint).Port;
        CommandSender.port = port;
        commands.Client.ReceiveTimeout = 2000;
        return commands;
    }

    public static void Set(SharedMap map, string field, object value)
    {
        // The invariant culture keeps the decimal separator a dot.
        map.write(field, Convert.ToString(value, CultureInfo.InvariantCulture));
    }

    public static string Receive(UdpClient socket)
    {
        IPEndPoint from = null;
        // Blocks until a datagram arrives, or throws SocketException when the receive timeout
        // ends.
        return Encoding.UTF8.GetString(socket.Receive(ref from));
    }

    public static object Call(object target, string method, params object[] args)
    {
        try
        {
            // Finds the method by name among public and non-public instance methods. An overloaded
            // name throws AmbiguousMatchException, and an absent one leads to
            // NullReferenceException.
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }
        catch (TargetInvocationException e)
        {
            // Rethrows the handler's own exception, so its type and message reach the test
            // directly.
            throw e.InnerException;
        }
    }

    public static T Get<T>(object target, string field)
    {
        return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
    }

    public static void Put(object target, string field, object value)
    {
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(target, value);
    }

    public static Element Element(IndicatorWidget widget, string name)
    {
        Element element = widget.Instrument.GetObject(name);
        // A wrong name fails here as an assertion, not later as a NullReferenceException.
        Assert.NotNull(element);
        return element;
    }

    public static double Value(IndicatorWidget widget, string name)
    {
        return ((Slider)Element(widget, name)).Value;
    }
}
