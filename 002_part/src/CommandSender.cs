// Sends the instrument's commands to the simulator interface on its command port.
using System.Net;
using System.Net.Sockets;
using System.Text;

public static class CommandSender
{
    // standalone defaults: loopback and the instruments' default port (the data port is the next one)
    public static IPAddress rm = IPAddress.Loopback;
    public static int rl = Utility.InstrumentSettings.interfacePortNumber;
    public static IPEndPoint rn;
    private static readonly UdpClient socket = new UdpClient();

    // one datagram; UDP, so nothing is thrown when nobody listens
    public static void ro(string text)
    {
        byte[] bytes = Encoding.UTF8.GetBytes(text);
        try { socket.Send(bytes, bytes.Length, rn); }
        catch (SocketException) { }
    }
}
