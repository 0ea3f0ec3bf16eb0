using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace Jallavia.Hardware.Device.Diagnostic;

/// <summary>
/// Looks at the local network adapter that reaches a GigE camera and tells what may cost frames,
/// as "Title=Text" items (a camera joins them with ';' into its Warnings).
/// </summary>
public static class EthernetCameraUtils
{
    private const long MinSpeedBitsPerSecond = 1_000_000_000;
    private const int JumboFrameMtu = 9000;

    /// <summary>The camera SDK whose interface id is given.</summary>
    public enum Driver
    {
        /// <summary>The interface id names the adapter: its id, its name or its MAC address.</summary>
        Vimba
    }

    public static IEnumerable<string> GetEthernetWarnings(string interfaceId, Driver driver)
    {
        var adapter = NetworkInterface.GetAllNetworkInterfaces().FirstOrDefault(n => NamesAdapter(n, interfaceId));
        return adapter == null
            ? [$"Network adapter=No local network adapter matches the camera interface {interfaceId}"]
            : GetAdapterWarnings(adapter);
    }

    /// <summary>The camera's IPv4 address as a GenICam integer: 192.168.1.10 is 0xC0A8010A.</summary>
    public static IEnumerable<string> GetEthernetWarnings(long ip)
    {
        var cameraAddress = new IPAddress([(byte)(ip >> 24), (byte)(ip >> 16), (byte)(ip >> 8), (byte)ip]);
        var adapter = NetworkInterface.GetAllNetworkInterfaces().FirstOrDefault(n => ReachesOnLink(n, cameraAddress));
        return adapter == null
            ? [$"Network adapter=No local network adapter is on the subnet of the camera at {cameraAddress}"]
            : GetAdapterWarnings(adapter);
    }

    private static bool NamesAdapter(NetworkInterface adapter, string interfaceId)
    {
        var mac = adapter.GetPhysicalAddress().ToString();
        return interfaceId.Equals(adapter.Id, StringComparison.OrdinalIgnoreCase)
               || interfaceId.Equals(adapter.Name, StringComparison.OrdinalIgnoreCase)
               || (mac.Length > 0 && interfaceId.Replace(":", "").Replace("-", "").Equals(mac, StringComparison.OrdinalIgnoreCase));
    }

    private static bool ReachesOnLink(NetworkInterface adapter, IPAddress cameraAddress)
    {
        var camera = cameraAddress.GetAddressBytes();
        return adapter.GetIPProperties().UnicastAddresses
            .Where(a => a.Address.AddressFamily == AddressFamily.InterNetwork)
            .Any(a =>
            {
                var local = a.Address.GetAddressBytes();
                var mask = a.IPv4Mask.GetAddressBytes();
                return Enumerable.Range(0, 4).All(i => (local[i] & mask[i]) == (camera[i] & mask[i]));
            });
    }

    private static IEnumerable<string> GetAdapterWarnings(NetworkInterface adapter)
    {
        var warnings = new List<string>();
        if (adapter.OperationalStatus == OperationalStatus.Down)
        {
            warnings.Add($"Network adapter down=The network adapter {adapter.Name} is down");
        }

        // Adapters that do not know their speed (virtual ones, loopback) report a negative speed.
        if (adapter.Speed > 0 && adapter.Speed < MinSpeedBitsPerSecond)
        {
            warnings.Add($"Slow network=The network adapter {adapter.Name} runs at {adapter.Speed / 1_000_000} Mbit/s; a camera needs 1000 Mbit/s");
        }

        var mtu = adapter.GetIPProperties().GetIPv4Properties()?.Mtu ?? 0;
        if (mtu > 0 && mtu < JumboFrameMtu)
        {
            warnings.Add($"No jumbo frames=The network adapter {adapter.Name} has an MTU of {mtu}; {JumboFrameMtu} (jumbo frames) carries images with fewer packets");
        }

        return warnings;
    }
}
