/*
 * Sends ASCII command strings as UDP datagrams to one shared endpoint.
 */
using System.Text;
using System.Net;
using System.Net.Sockets;


/// <summary>
/// UDP sending routines.
/// </summary>
public sealed class UdpCommandSender
{
	public UdpCommandSender()
	{}	

	static UdpClient client = new UdpClient();

	public static int port = 50201;
	public static IPAddress address = IPAddress.Parse( "127.0.0.1" );
	/// <summary>
	/// Built from the defaults; rebuild it after changing the address or port.
	/// </summary>
	public static IPEndPoint endPoint = new IPEndPoint( address, port );

	/// <summary>
	/// Returns the number of bytes sent, or 0 if sending throws.
	/// </summary>
	public static int SendCommand( string writeString )
	{
		int count = 0;

		byte[] data = Encoding.ASCII.GetBytes( writeString );

		try
		{
			count = client.Send( data, data.Length, endPoint );
		}
		catch
		{}

		return count;
	}
}
