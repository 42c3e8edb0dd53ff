using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Xunit;

public class SimulatorInterfaceTests
{
    static readonly string Program = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SimulatorInterface.exe");

    [Fact]
    public void H1_WritesGivenValuesAndPressesToMapsAndPrintsCommands()
    {
        string folder;
        using (Host.Prepare(out folder)) { }
        Assert.True(File.Exists(Program), Program);
        int port = FreePortPair();
        var lines = new BlockingCollection<string>();
        var start = new ProcessStartInfo("mono", "\"" + Program + "\" " + port)
        {
            UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true
        };
        start.EnvironmentVariables["TMPDIR"] = Path.GetTempPath();
        using (var process = Process.Start(start))
        try
        {
            process.OutputDataReceived += (s, e) => { if (e.Data != null) lines.Add(e.Data); };
            process.BeginOutputReadLine();
            Next(lines, "listening");
            string token = Host.T2(461506352);
            process.StandardInput.WriteLine("FlightData.AltitudePilot=1500");
            process.StandardInput.WriteLine("ButtonData.ButtonPressed=" + token);
            process.StandardInput.Flush();
            Next(lines, "set ButtonData");
            MemoryMap.FlightData.read();
            MemoryMap.ButtonData.getButtonPress();
            Assert.Equal(1500d, MemoryMap.FlightData.data.AltitudePilot);
            Assert.Equal(token, MemoryMap.ButtonData.data.ButtonPressed);
            using (var sender = new UdpClient())
            {
                foreach (int to in new[] { port, port + 1 })
                {
                    byte[] bytes = Encoding.UTF8.GetBytes(Host.T2(461505577));
                    sender.Send(bytes, bytes.Length, new IPEndPoint(IPAddress.Loopback, to));
                    Assert.Equal((to == port ? "command: " : "data: ") + Host.T2(461505577), Next(lines, to == port ? "command" : "data"));
                }
            }
        }
        finally
        {
            if (!process.HasExited) process.Kill();
            MemoryMap.ButtonData.removeButtonPress();
        }
    }

    // the next line starting with the prefix, within 10 s
    static string Next(BlockingCollection<string> lines, string prefix)
    {
        string line;
        while (lines.TryTake(out line, 10000))
        {
            if (line.StartsWith(prefix)) return line;
        }
        throw new TimeoutException("no line " + prefix);
    }

    static int FreePortPair()
    {
        while (true)
        {
            using (var first = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                int port = ((IPEndPoint)first.Client.LocalEndPoint).Port;
                try { using (new UdpClient(new IPEndPoint(IPAddress.Loopback, port + 1))) return port; }
                catch (SocketException) { }
            }
        }
    }
}
