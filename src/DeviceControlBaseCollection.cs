/*
 * Declares callback signatures and the interface that device controls implement, plus a holder for
 * the configuration connector, device connector and main form handed to each control.
 */
namespace TalvoTro
{
    public delegate void PreFromDelegate(Mcs.Usb.CMcsUsbNet device, object preFromDelegateInfo);
    public delegate string FormatDelegate(int value, int length);
    public delegate uint ParseDelegate(string text);
    public delegate uint RegisterBaseDelegate();

    /// <summary>
    /// FirmwareVersionAndUpdate implements this by returning the DeviceControlBase it builds in its
    /// constructor.
    /// </summary>
    public interface IDeviceControlBase
    {
        DeviceControlBase DeviceControl { get; }
    }
}

namespace TalvoTro.DataStructures
{
    /// <summary>
    /// Only stores references; nothing is created or checked, so null arguments pass straight
    /// through.
    /// </summary>
    public class DeviceControlBaseCollection
    {
        public ConfigurationConnector ConfigurationConnector { get; }
        public DeviceConnector DeviceConnector { get; }
        public MainForm MainForm { get; }
        public string Name { get; }

        public DeviceControlBaseCollection(
            ConfigurationConnector configurationConnector,
            DeviceConnector deviceConnector,
            MainForm mainForm
        )
        {
            this.ConfigurationConnector = configurationConnector;
            this.DeviceConnector = deviceConnector;
            this.MainForm = mainForm;
        }
    }
}
