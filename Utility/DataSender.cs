// Sends the panel-to-panel data to the simulator interface (the command port + 1).
using System.Net;
using System.Net.Sockets;
using System.Text;

public static class DataSender
{
    public static IPAddress address;
    public static int port;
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
