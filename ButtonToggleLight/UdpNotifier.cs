public sealed class UdpNotifier
{
    public UdpNotifier() { }
    private static readonly global::System.Net.Sockets.UdpClient UdpServer = new global::System.Net.Sockets.UdpClient();
    public static int port = 50201;
    public static global::System.Net.IPAddress address = global::System.Net.IPAddress.Parse("127.0.0.1");
    /// <summary>
    /// Built once from address and port, so later changes to those fields don't reach it.
    /// </summary>
    public static global::System.Net.IPEndPoint endPoint = new global::System.Net.IPEndPoint(address, port);
    public static int SendMessage(string str)
    {
        int sent = 0;
        byte[] sdata = global::System.Text.Encoding.ASCII.GetBytes(str);
        try
        {
            sent = UdpServer.Send(sdata, sdata.Length, endPoint);
        }
        catch { }
        return sent;
    }
}
