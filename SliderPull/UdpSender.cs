/*
 * Sends ASCII text as UDP datagrams from one shared static client to a fixed local endpoint.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;

public sealed class UdpSender
{
    public UdpSender()
    {
        
    }

    private static UdpClient client = new UdpClient();
    public static int Port = 50201;
    public static IPAddress Address = IPAddress.Parse("127.0.0.1");
    public static IPEndPoint EndPoint = new IPEndPoint(Address, Port);
    /// <summary>
    /// Returns the number of bytes sent, or 0 when an exception is swallowed. EndPoint is built
    /// once, so later changes to Port do not redirect it.
    /// </summary>
    public static int Send(string s)
    {
        int sent = 0;
        byte[] bytes = Encoding.ASCII.GetBytes(s);
        try
        {
            sent = client.Send(bytes, bytes.Length, EndPoint);
        }
        catch (Exception)
        {
        }
        return sent;
    }
}
