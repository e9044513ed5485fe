/*
 * Stores, for one device name, an enabled flag per tab name plus a highlight flag; reading a tab
 * that was never assigned throws KeyNotFoundException.
 */
namespace TalvoTro.DataStructures
{
    using System.Collections.Generic;

    class DeviceControlMatrixDeviceToTabEntry
    {
        public string Device { get; set; }

        private Dictionary<string, bool> _Enabled = new Dictionary<string, bool>();

        public bool this[string tab]
        {
            get
            {
                return _Enabled[tab];
            }
            set
            {
                // Setting the FirmwareVersionAndUpdate tab always stores true, whatever value is
                // passed.
                _Enabled[tab] = tab == "FirmwareVersionAndUpdate" ? true : value;
            }
        }

        public bool Highlighted { get; set; }
    }
}
