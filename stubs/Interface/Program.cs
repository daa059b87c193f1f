// A STAND-IN for the simulator's interface program, which is not part of this suite. It makes the
// shared memory the instruments read (Native_Enviro, Native_Custom, Native_DataPoints in the temp
// folder), listens on 127.0.0.1 at the base UDP port (default 50201, or the first argument) and the
// next two, where the instruments send, prints each message and applies it. The same messages can
// be typed at its console:
//   Native_GaugeSensingN=V   sets custom value N (1 to 60) to V
//   SENDID V [W]             sets the data point with that send id (DataPoints.txt) to V, and its
//                            second reading to W (V where W is not given)
//   IsDark=V                 sets IsDark (typed only)
//   NameN=TEXT               sets the name of custom value N (typed only)
using System;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using MemoryMap;
using Utility;

static class Program
{
    static readonly object gate = new object();

    static void Main(string[] args)
    {
        int port = args.Length > 0 ? int.Parse(args[0]) : 50201;
        EnviroData.openOrCreate();
        EnviroData.initialize();
        CustomData.openOrCreate();
        CustomData.initialize();
        Switches.initializeData();
        for (int p = port; p <= port + 2; p++)
        {
            UdpClient client = new UdpClient(new IPEndPoint(IPAddress.Loopback, p));
            new Thread(() => listen(client)) { IsBackground = true }.Start();
        }
        Console.WriteLine("Interface stand-in listening on UDP ports {0} to {1}", port, port + 2);
        string line;
        while ((line = Console.ReadLine()) != null)
            Console.WriteLine(apply(line, true));
    }

    static void listen(UdpClient client)
    {
        IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
        int port = ((IPEndPoint)client.Client.LocalEndPoint).Port;
        while (true)
        {
            string message = Encoding.ASCII.GetString(client.Receive(ref from));
            Console.WriteLine("UDP {0}: {1} -> {2}", port, message, apply(message, false));
        }
    }

    /// <summary>Applies one message to the shared memory and says what it did.</summary>
    static string apply(string message, bool typed)
    {
        lock (gate)
        {
            string[] parts = message.Trim().Split(new[] { '=', ' ' }, StringSplitOptions.RemoveEmptyEntries);
            double value;
            if (parts.Length < 2)
                return "ignored";
            if (parts[0].StartsWith("Native_GaugeSensing") && parseNumber(parts[1], out value))
                return setCustom("Custom" + parts[0].Substring("Native_GaugeSensing".Length), value);
            if (typed && parts[0] == "IsDark" && parseNumber(parts[1], out value))
            {
                EnviroData.data.IsDark = value;
                EnviroData.write();
                return "IsDark = " + value;
            }
            if (typed && parts[0].StartsWith("Name"))
                return setCustom(parts[0], message.Substring(message.IndexOf('=') + 1).Trim());
            double value2;
            if (parseNumber(parts[1], out value) && Switches.setCurrentValues(parts[0], value,
                    parts.Length > 2 && parseNumber(parts[2], out value2) ? value2 : value))
                return parts[0] + " = " + value;
            return "ignored";
        }
    }

    static string setCustom(string field, object value)
    {
        var member = typeof(CustomData.Data).GetField(field);
        if (member == null || member.FieldType != value.GetType())
            return "ignored";
        CustomData.read();
        member.SetValue(CustomData.data, value);
        CustomData.write();
        return field + " = " + value;
    }

    static bool parseNumber(string text, out double value)
    {
        return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ||
               double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out value);
    }
}
