namespace SDKLibrary
{
    /// <summary>
    /// Ethernet details of a device; DeviceInfo holds one, and nothing reads or writes it yet.
    /// </summary>
    public class EthernetInfo
    {
    }
}
