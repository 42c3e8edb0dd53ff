// Sends the instrument's commands to the simulator interface on its command port.
using System.Net;
using System.Net.Sockets;
using System.Text;

public static class CommandSender
{
    // standalone defaults: loopback and the instruments' default port (the data port is the next one)
    public static IPAddress address = IPAddress.Loopback;
    public static int port = Utility.InstrumentSettings.interfacePortNumber;
    public static IPEndPoint endPoint;
    private static readonly UdpClient socket = new UdpClient();

    // one datagram; UDP, so nothing is thrown when nobody listens
    public static void Send(string text)
    {
        byte[] bytes = Encoding.UTF8.GetBytes(text);
        try { socket.Send(bytes, bytes.Length, endPoint); }
        catch (SocketException) { }
    }
}
