// Stand-in for the simulator interface that runs the instruments (not the real program): see README.
// Writes the shared memory maps from standard input ("Map.Field=value", e.g. FlightData.AltitudePilot=1500;
// ButtonData.ButtonPressed=<token> posts a button press from another panel) and prints every datagram the
// instruments send to the command port (first argument, default 49200) and the data port (the next one).
using System;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;

public static class Program
{
    public static void Main(string[] args)
    {
        int port = args.Length > 0 ? int.Parse(args[0]) : Utility.InstrumentSettings.interfacePortNumber;
        foreach (FieldInfo map in typeof(MemoryMap).GetFields())
        {
            SharedMap shared = (SharedMap)map.GetValue(null);
            shared.openOrCreate();
            shared.initialize();
        }
        Listen("command", port);
        Listen("data", port + 1);
        Console.WriteLine("listening on 127.0.0.1 ports " + port + " (command) and " + (port + 1) + " (data); maps in " + SharedMap.Folder);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            line = line.Trim();
            int dot = line.IndexOf('.'), equals = line.IndexOf('=');
            try
            {
                if (dot < 0 || equals < dot) throw new FormatException("expected Map.Field=value");
                FieldInfo map = typeof(MemoryMap).GetField(line.Substring(0, dot));
                if (map == null) throw new FormatException("no map " + line.Substring(0, dot));
                ((SharedMap)map.GetValue(null)).write(line.Substring(dot + 1, equals - dot - 1).Trim(), line.Substring(equals + 1).Trim());
                Console.WriteLine("set " + line);
            }
            catch (Exception e)
            {
                if (line.Length > 0) Console.WriteLine("error: " + line + ": " + e.Message);
            }
        }
        // standard input closed: keep listening until stopped
        Thread.Sleep(Timeout.Infinite);
    }

    private static void Listen(string kind, int port)
    {
        UdpClient socket = new UdpClient(new IPEndPoint(IPAddress.Loopback, port));
        Thread thread = new Thread(() =>
        {
            IPEndPoint from = null;
            while (true) Console.WriteLine(kind + ": " + Encoding.UTF8.GetString(socket.Receive(ref from)));
        });
        thread.IsBackground = true;
        thread.Start();
    }
}
