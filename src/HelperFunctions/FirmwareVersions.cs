/*
 * Chooses label colours by comparing an installed firmware version with a candidate one.
 * CompareFirmware works on numbers: yellow when the new one is higher, pale green when it is
 * lower, lime when equal. It then marks either value at or above 0x80000 red, and uses aqua in
 * some cases when normalcolors is false. CompareFPGAFirmware works on strings and also returns
 * whether programming is enabled. It checks special prefixes in a fixed order, then compares the
 * device id and image fields that the two private helpers take from space-separated parts.
 */
using System;
using System.Drawing;

namespace TalvoTro.HelperFunctions
{
    public class FirmwareVersions
    {
        /// <summary>
        /// Compare the old and new Firmware and give back the color to display
        /// </summary>
        /// <param name="currentfirmwareversion">Version of current Firmware</param>
        /// <param name="newfirmwareversion">Version of new Firmware</param>
        /// <returns>Tuple with both colors.</returns>
        public static (Color firstcolor, Color secondcolor) CompareFirmware(uint currentfirmwareversion,
            uint newfirmwareversion, bool normalcolors)
        {
            // Both colours stay at the control colour when either version is zero, because the
            // comparison block is skipped.
            Color firstcolor = SystemColors.Control;
            Color secondcolor = SystemColors.Control;
            if (newfirmwareversion != 0 && currentfirmwareversion != 0)
            {
                if (currentfirmwareversion < newfirmwareversion)
                {
                    // Example: current 0x10203 and new 0x10300 give yellow for both labels.
                    firstcolor = secondcolor = Color.Yellow;
                }
                else if (currentfirmwareversion != newfirmwareversion)
                {
                    firstcolor = secondcolor = Color.PaleGreen;
                }
                else
                {
                    firstcolor = secondcolor = Color.Lime;
                    // When normalcolors is false, equal versions show the second label aqua
                    // instead of lime.
                    if (!normalcolors)
                    {
                        secondcolor = Color.Aqua;
                    }
                }
            }

            // Runs after the comparison, so red overrides whatever colour the comparison chose for
            // that label.
            if (currentfirmwareversion >= 0x80000)
            {
                firstcolor = Color.Red;
            }

            if (newfirmwareversion >= 0x80000)
            {
                secondcolor = Color.Red;
                // With normalcolors false, the new-version label becomes aqua rather than red.
                if (!normalcolors)
                {
                    secondcolor = Color.Aqua;
                }
            }

            return (firstcolor, secondcolor);
        }

        //DriverVersion + " FirmwareVersion" + " DeviceID" + " FPGA Image";
        private static string ExtractCypressDeviceId(string firmwareVersion)
        {
            // Returns the third field only when there are exactly three fields and it starts with
            // "0x" and is longer than three characters. Otherwise it returns "". For example, "a b
            // 0x1234" gives "0x1234", and "a b 0x1" gives "".
            string[] array = firmwareVersion.Split(' ');
            if (array.Length == 3)
            {
                if (array[2].Length > 3 && array[2].Substring(0, 2) == "0x")
                {
                    return array[2];
                }
                else
                {
                    return "";
                }
            }
            else
            {
                return "";
            }
        }

        //DriverVersion + " FirmwareVersion" + " DeviceID" + " FPGA Image";
        private static string ExtracFPGAImage(string firmwareVersion)
        {
            // Returns the fourth field only when there are exactly four fields and it is longer
            // than three characters, starting with an upper-case letter from A to X. Otherwise it
            // returns "".
            string[] array = firmwareVersion.Split(' ');
            if (array.Length == 4)
            {
                if (array[3].Length > 3 && array[3][0] >= 'A' && array[3][0] <= 'X')
                {
                    return array[3];
                }
                else
                {
                    return "";
                }
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Compare the old and new FPGA Firmware and give back the color to display
        /// </summary>
        /// <param name="currentFirmwareVersion">Version of current Firmware</param>
        /// <param name="newFirmwareVersion">Version of new Firmware</param>
        /// <returns>Bool enablefirmwareprogramming and Color for Label.</returns>
        public static (bool enableprogram, Color secondcolor) CompareFPGAFirmware(string currentFirmwareVersion, string newFirmwareVersion)
        {
            // An empty new version turns programming off. An empty current version, checked next,
            // turns it on with no highlight.
            if (newFirmwareVersion == "")
            {
                return (false, SystemColors.Control);
            }

            if (currentFirmwareVersion == "")
            {
                return (true, SystemColors.Control);
            }

            // A current version starting "????" ends the check here. Identical strings give lime
            // with programming off; anything else gives yellow with programming on.
            if (currentFirmwareVersion.Length >= 4 && currentFirmwareVersion.Substring(0, 4) == "????")
            {
                if (newFirmwareVersion.Length >= 4 && currentFirmwareVersion == newFirmwareVersion)
                {
                    return (false, Color.Lime);
                }
                else
                {
                    return (true, Color.Yellow);
                }
            }

            // A current version starting "0.00" paired with a new one starting "VOID" counts as
            // matching: lime, programming off.
            if (currentFirmwareVersion.Length >= 4 && (currentFirmwareVersion.Substring(0, 4) == "????" || currentFirmwareVersion.Substring(0, 4) == "0.00") && newFirmwareVersion.Length >= 4 && newFirmwareVersion.Substring(0, 4) == "VOID")
            {
                return (false, Color.Lime);
            }

            // Any other current version starting "0.00" turns programming on without a highlight.
            if (currentFirmwareVersion.Length >= 4 && (currentFirmwareVersion.Substring(0, 4) == "????" || currentFirmwareVersion.Substring(0, 4) == "0.00"))
            {
                return (true, SystemColors.Control);
            }

            // A new version starting "VOID" against a regular current version turns programming on
            // and shows yellow.
            if (newFirmwareVersion.Length >= 4 && newFirmwareVersion.Substring(0, 4) == "VOID")
            {
                return (true, Color.Yellow);
            }

            // For differing strings, programming is always on. A changed device id or image field
            // shows cyan; otherwise yellow. Identical strings fall through to lime with
            // programming off.
            if (currentFirmwareVersion != newFirmwareVersion)
            {
                if (ExtractCypressDeviceId(currentFirmwareVersion) != ExtractCypressDeviceId(newFirmwareVersion))
                {
                    return (true, Color.Cyan);
                }
                else if (ExtracFPGAImage(currentFirmwareVersion) != ExtracFPGAImage(newFirmwareVersion))
                {
                    return (true, Color.Cyan);
                }
                else
                {
                    return (true, Color.Yellow);
                }
            }

            return (false, Color.Lime);
        }
    }
}
