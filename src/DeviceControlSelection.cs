/*
 * Works out, for each known device control, which device types should offer it. The constructor
 * first creates one entry per control listed under KnownClasses that also has a definition from
 * the connector. It then walks the device sections named in the update ini and records each
 * section on every control its matrix-ini section lists. Get returns the finished entries, and
 * Selected answers per-device membership.
 */
using TalvoTro.DataStructures;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TalvoTro
{
    public class DeviceControlSelection
    {
        /// <summary>
        /// Keyed by control name, holding one entry per known control that has a definition.
        /// </summary>
        private readonly Dictionary<string, ControlSelectionEntry> controlSelectionEntries = new Dictionary<string, ControlSelectionEntry>();

        public DeviceControlSelection(DeviceConnector deviceConnector)
        {
            var deviceControlDictionary = deviceConnector.GetDeviceControlDictionary();
            var deviceControlMatrixIni = deviceConnector.DeviceControlMatrixIni;

            foreach (var controlName in deviceControlMatrixIni["KnownClasses"].AllKeys)
            {
                // Keys without a definition are dropped, and Item4 of the definition supplies the
                // control's type.
                if (deviceControlDictionary.TryGetValue(controlName, out var controlDefinition))
                {
                    controlSelectionEntries.Add(controlName, new ControlSelectionEntry(controlDefinition.Item4));
                }
            }

            // Device types come from the update ini's section names, each read from the matrix ini
            // under the same name.
            foreach (var sectionName in deviceConnector.McsUsbUpdateIni.SectionNames)
            {
                var section = deviceControlMatrixIni[sectionName];
                var deviceTypeEntry = new DeviceTypeEntry("name", sectionName);

                // A section lacking the FirmwareVersionAndUpdate key still gets the firmware
                // control, as long as that control is known.
                if (!section.HasKey("FirmwareVersionAndUpdate")  && controlSelectionEntries.TryGetValue("FirmwareVersionAndUpdate", out var cs))
                {
                    cs.DeviceSelection.Add(deviceTypeEntry);
                }

                foreach (var userControlName in section.AllKeys)
                {
                    // The Name key is skipped, and keys without an entry are ignored.
                    if (userControlName != "Name" && controlSelectionEntries.TryGetValue(userControlName, out var controlSelectionEntry))
                    {
                        controlSelectionEntry.DeviceSelection.Add(deviceTypeEntry);
                    }
                }
            }
        }

        /// <summary>
        /// Returns a new array, in the dictionary's enumeration order.
        /// </summary>
        public ControlSelectionEntry[] Get() => controlSelectionEntries.Values.ToArray();

        public class DeviceSelectionList
        {
            private readonly List<DeviceTypeEntry> deviceTypeEntries = new List<DeviceTypeEntry>();
            public DeviceSelectionList()
            {
            }

            public void Add(DeviceTypeEntry deviceTypeEntry) => deviceTypeEntries.Add(deviceTypeEntry);

            /// <summary>
            /// Matches on SectionName alone by linear scan, and an empty list returns false.
            /// </summary>
            public bool Selected(DeviceTypeEntry entry)
            {
                foreach (var dte in deviceTypeEntries)
                {
                    if (entry.SectionName == dte.SectionName)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        public class ControlSelectionEntry
        {
            public Type UserControlType { get; }

            public DeviceSelectionList DeviceSelection { get; } = new DeviceSelectionList();

            public ControlSelectionEntry(Type userControlType)
            {
                UserControlType = userControlType;
            }
        }
    }
}
