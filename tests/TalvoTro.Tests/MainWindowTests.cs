/*
 * Tests the main window. This covers device fields and type names, a device list that follows
 * devices.txt while the program runs, the device and type histories, the ini folder dialog,
 * re-reading changed ini files, nested tab notifications and the saved window bounds. Most tests
 * run the form in process through TestApp, replace devices.txt with WriteDevices and poll with
 * WaitFor, since the list updates later. One test starts TalvoTro.exe under mono on an Xvfb
 * display and reads window titles and texts with xwininfo, pressing a message box button with
 * xdotool.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Mcs.Usb;
using TalvoTro.DeviceControls;
using Xunit;

namespace TalvoTro.Tests
{
    public class MainWindowTests
    {
        /// <summary>
        /// This section has no trailing blank line, so tests that join another section after it add
        /// the newline themselves.
        /// </summary>
        const string Lih = "[LIH-0605]\nProduct=0xC800\nBcd=0x0200\n";

        static string[] Serials(TestApp app) =>
            app.Field<ComboBox>("cbSelectedDevice").Items.Cast<CMcsUsbListEntryNet>().Select(e => e.SerialNumber).ToArray();

        /// <summary>
        /// The ?. gives null once no type is selected, as after the last device leaves.
        /// </summary>
        static string SelectedType(TestApp app) => app.Field<ComboBox>("cbSelectedDeviceType").SelectedItem?.ToString();

        /// <summary>The per-user settings file the program writes.</summary>
        static string SettingsFile(TestApp app) =>
            Directory.GetFiles(Path.Combine(app.Dir, "config"), "*.ini", SearchOption.AllDirectories).Single();

        /// <summary>Replaces the devices file in one step, as the stand-in may read it at any time.</summary>
        static void WriteDevices(TestApp app, string text)
        {
            // The list is written to a side file and swapped in with File.Replace, so a reader
            // sees either the old or the new list. File.Replace needs devices.txt to exist
            // already, and the null argument keeps no backup.
            string devices = Path.Combine(app.Dir, "devices.txt");
            File.WriteAllText(devices + ".new", text);
            File.Replace(devices + ".new", devices, null);
        }

        /// <summary>The tab page titles from the outer tab to the tab of this control.</summary>
        static string[] TabPath(Control control)
        {
            var titles = new System.Collections.Generic.List<string>();
            // Walks up the parents; inserting at 0 puts the outermost tab page first.
            for (var c = control; c != null; c = c.Parent)
                if (c is TabPage page)
                    titles.Insert(0, page.Text);
            return titles.ToArray();
        }

        static Process Run(string file, string arguments, string dir, string display, string trace = "")
        {
            // Shell execution must be off to redirect output and to set environment variables.
            // Only standard output is captured.
            var info = new ProcessStartInfo(file, arguments) { WorkingDirectory = dir, UseShellExecute = false, RedirectStandardOutput = true };
            info.EnvironmentVariables["DISPLAY"] = display;
            // Settings the program writes land under dir/config. USERNAME matches the per-user
            // Firmware.private/tester folder of the start test, and MONO_ENV_OPTIONS carries extra
            // runtime options such as a trace.
            info.EnvironmentVariables["XDG_CONFIG_HOME"] = Path.Combine(dir, "config");
            info.EnvironmentVariables["USERNAME"] = "tester";
            info.EnvironmentVariables["MONO_ENV_OPTIONS"] = trace;
            return Process.Start(info);
        }

        /// <summary>Waits until the window tree of the display (window titles and texts) meets the condition.</summary>
        static string Windows(string dir, string display, Func<string, bool> condition)
        {
            string tree = "";
            // Runs xwininfo again until the condition holds or 30000 passes. The WaitFor result is
            // ignored, so the last tree read is returned either way, and the caller's asserts
            // report it.
            TestApp.WaitFor(() =>
            {
                using var xwininfo = Run("xwininfo", "-root -tree", dir, display);
                tree = xwininfo.StandardOutput.ReadToEnd();
                return condition(tree);
            }, 30000);
            return tree;
        }

        [Fact]
        public void StartTakesTheFirmwareFolderTypeFromTheCommandLine()
        {
            string dir = Path.Combine(Path.GetTempPath(), "talvotro-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "Firmware.private", "tester"));
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TalvoTro.exe");
            string title = "\"TalvoTro - Version " + typeof(MainForm).Assembly.GetName().Version.ToString(3) + " / -FirmwareFolderType ";
            // -displayfd 1 makes Xvfb print the display number it chose on standard output. That
            // number becomes DISPLAY for the other processes.
            using var xvfb = Run("Xvfb", "-displayfd 1 -screen 0 1280x1024x24", dir, "");
            string display = ":" + xvfb.StandardOutput.ReadLine();
            try
            {
                using (var program = Run("mono", exe + " -FirmwareFolderType Private", dir, display))
                {
                    string tree = Windows(dir, display, t => t.Contains(title + "Private\"") && t.Contains("\"Firmware.private/tester\""));
                    program.Kill();
                    Assert.Contains(title + "Private\"", tree);
                    Assert.Contains("\"Firmware.private/tester\"", tree);
                }
                // The trace option makes mono print each MessageBox.Show call to standard output,
                // which is read after the kill.
                using (var program = Run("mono", exe + " -FirmwareFolderType Bogus", dir, display, "--trace=M:System.Windows.Forms.MessageBox:Show"))
                {
                    // Takes the window id that xwininfo prints before "OK" and presses Return on
                    // it to close the error box. The program then keeps Bogus in its title but
                    // uses Firmware.release.
                    string ok = Regex.Match(Windows(dir, display, t => t.Contains("\"OK\"")), "(0x[0-9a-f]+) \"OK\"").Groups[1].Value;
                    Run("xdotool", "key --window " + ok + " Return", dir, display).WaitForExit();
                    string tree = Windows(dir, display, t => t.Contains(title + "Bogus\"") && t.Contains("Firmware.release\""));
                    program.Kill();
                    Assert.Contains(title + "Bogus\"", tree);
                    Assert.Contains("Firmware.release\"", tree);
                    Assert.Contains("Error parsing commandline:\nCannot parse \"Bogus\"", program.StandardOutput.ReadToEnd());
                }
            }
            finally
            {
                xvfb.Kill();
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void ConnectedDeviceShowsItsFieldsAndTypeAndTheListFollowsTheDevicesFile()
        {
            const string Ifb1 = "[IFB-0601]\nVendor=0x0403\nProduct=0xC700\nBcd=0x1000\nSpeed=FullSpeed\nCapableSpeed=HighSpeed\nHardwareRevision=C\n\n";
            const string Ifb2 = "[IFB-0602]\nProduct=0xC700\nBcd=0x0200\n\n";
            const string Scu = "[SCU-0603]\nProduct=0xC900\n";
            using var app = TestApp.Start(Ifb1 + Ifb2);
            app.SelectDevice("IFB-0601");

            // Vendor and product show the hex id, a dash and the enum name. With Speed FullSpeed
            // and CapableSpeed HighSpeed, the speed box names both, and a device without a Speed
            // line shows HighSpeed.
            Assert.Equal("0x0403 - " + (VendorIdEnumNet)0x0403, app.Field<TextBox>("tbVendorID").Text);
            Assert.Equal("0xC700 - " + (ProductIdEnumNet)0xC700, app.Field<TextBox>("tbProductID").Text);
            Assert.Equal("0x1000", app.Field<TextBox>("tbDeviceBCD").Text);
            Assert.Equal("FullSpeed (HighSpeed available)", app.Field<TextBox>("tbUSBSpeed").Text);
            Assert.Equal("C", app.Field<TextBox>("tbHWRevision").Text);
            // The same product 0xC700 gives different type names by Bcd: 0x1000 names Interface
            // Board 2 with the Bcd in its key, and 0x0200 names Interface Board 1.
            Assert.Equal("Interface Board 2 (0xC700#0x1000)", SelectedType(app));

            app.SelectDevice("IFB-0602");
            Assert.Equal("HighSpeed", app.Field<TextBox>("tbUSBSpeed").Text);
            Assert.Equal("Interface Board 1 (0xC700)", SelectedType(app));

            WriteDevices(app, Ifb1 + Ifb2 + Scu);
            // The list reads devices.txt again without any click, so each change is awaited. When
            // the shown IFB-0602 goes away, the type switches to that of IFB-0601.
            Assert.True(TestApp.WaitFor(() => Serials(app).Contains("SCU-0603")));
            WriteDevices(app, Ifb1 + Scu);
            Assert.True(TestApp.WaitFor(() => !Serials(app).Contains("IFB-0602")));
            Assert.Equal("Interface Board 2 (0xC700#0x1000)", SelectedType(app));
        }

        [Fact]
        public void ATypeLackingADestinationOfTheDeviceShowsItsFileMissing()
        {
            using var app = TestApp.Start("[BU-0607]\nProduct=0xC248\nDestination=USB,0x01,0x00010002\nDestination=FPGA,0x40,0x00020003\n");
            app.SelectType("0xC700");
            // The device is a 0xC248 with a USB and an FPGA destination, but type 0xC700 is
            // chosen, and only visible update lines count.
            var lines = TestApp.Find<UserControls.FirmwareVersionAndUpdateLine>(app.ShowTab<FirmwareVersionAndUpdate>()).Where(l => l.Visible);

            Assert.Equal("Interface Board 1 (0xC700)", SelectedType(app));
            // The type has a file for the USB destination. The second line has no file, so its
            // name is empty and its version reads missing.
            Assert.Equal(new[] { "IFB1-USB.fw 1.01", " missing" }, lines.Select(l => TestApp.Field<TextBox>(l, "tbFileName").Text + " " + TestApp.Field<TextBox>(l, "tbFileVersion").Text));
        }

        [Fact]
        public void RemovedDevicesLeaveTheProgramConnectedToTheDeviceItShows()
        {
            const string Scu = "[SCU-0608]\nProduct=0xC900\n\n", Fpga = "[FPGA-0609]\nProduct=0xCA00\n\n";
            string Shown(TestApp a) => ((CMcsUsbListEntryNet)a.Field<ComboBox>("cbSelectedDevice").SelectedItem)?.SerialNumber;
            using var app = TestApp.Start(Lih + "\n" + Scu + Fpga);
            app.SelectDevice("FPGA-0609");
            app.SelectDevice("SCU-0608");

            WriteDevices(app, Scu + Fpga);
            Assert.True(TestApp.WaitFor(() => Serials(app).Length == 2));
            // Removing the LIH device leaves the list, the connector and the type on the shown
            // SCU, and the SCU tabs stay.
            Assert.Equal(new[] { "SCU-0608", "SCU-0608", "Signal Collector Unit (0xC900)" }, new[] { Shown(app), app.Field<DeviceConnector>("DeviceConnector").DeviceEntry.SerialNumber, SelectedType(app) });
            Assert.NotEmpty(TestApp.Find<SCU_HeadstageConfiguration>(app.Form));

            WriteDevices(app, Fpga);
            Assert.True(TestApp.WaitFor(() => Serials(app).Length == 1));
            // Removing the shown SCU moves all three to FPGA, the only device left.
            Assert.Equal(new[] { "FPGA-0609", "FPGA-0609", "FPGA Board (0xCA00)" }, new[] { Shown(app), app.Field<DeviceConnector>("DeviceConnector").DeviceEntry.SerialNumber, SelectedType(app) });

            WriteDevices(app, "");
            Assert.True(TestApp.WaitFor(() => Serials(app).Length == 0));
            // With no devices the connector holds no entry, no type is selected and no message was
            // shown.
            Assert.Null(app.Field<DeviceConnector>("DeviceConnector").DeviceEntry);
            Assert.Null(SelectedType(app));
            Assert.Empty(app.Messages);
        }

        [Fact]
        public void DeviceHistoryKeepsTheTenNewestChoicesAndTheNewestConnectedOneIsChosenAtStart()
        {
            string Devices(params int[] numbers) => string.Concat(numbers.Select(i => $"[D-{i:00}]\nProduct=0xC800\n\n"));
            // Reads DeviceHistory0 to DeviceHistory9 from the settings file, taking the serial as
            // the text in the last parentheses of each value.
            string[] History(TestApp a) => Enumerable.Range(0, 10)
                .Select(i => File.ReadAllLines(SettingsFile(a)).Single(l => l.StartsWith($"DeviceHistory{i}=")))
                .Select(l => Regex.Match(l, @"\((.*)\)$").Groups[1].Value).ToArray();
            using var app = TestApp.Start(Devices(Enumerable.Range(0, 11).ToArray()));

            for (int i = 1; i <= 10; i++)
                app.SelectDevice($"D-{i:00}");
            app.SelectDevice("D-00");
            // There were eleven choices with D-01 first; only the ten newest are kept, newest
            // first, so D-01 is dropped.
            Assert.Equal(new[] { "D-00", "D-10", "D-09", "D-08", "D-07", "D-06", "D-05", "D-04", "D-03", "D-02" }, History(app));

            app.SelectDevice("D-05");
            // Choosing D-05 again moves it to the front instead of adding a second entry.
            Assert.Equal(new[] { "D-05", "D-00", "D-10", "D-09", "D-08", "D-07", "D-06", "D-04", "D-03", "D-02" }, History(app));

            WriteDevices(app, Devices(1, 2, 3, 4, 6, 7, 8, 9, 10, 0));
            app.Restart();
            // D-05, the newest entry, is missing from the new file. At restart the next newest
            // connected device, D-00, is chosen even though it is listed last.
            Assert.Equal("D-00", ((CMcsUsbListEntryNet)app.Field<ComboBox>("cbSelectedDevice").SelectedItem).SerialNumber);
        }

        [Fact]
        public void TypeChoiceRebuildsTheTabsAndItsHistoryMenuChoosesAnEarlierType()
        {
            using var app = TestApp.Start(Lih);
            var menu = app.Field<ComboBox>("cbSelectedDeviceType").ContextMenuStrip;
            // The type history menu starts empty: the LIH type the program starts with is not in
            // it, and later choices are listed newest first.
            Assert.Empty(menu.Items);

            app.SelectType("0xC900");
            Assert.NotEmpty(TestApp.Find<SCU_HeadstageConfiguration>(app.Form));
            Assert.Empty(TestApp.Find<HEKALIH30DigitalIO>(app.Form));
            app.SelectType("0xCA00");
            Assert.Equal(new[] { "FPGA Board (0xCA00)", "Signal Collector Unit (0xC900)" }, menu.Items.Cast<ToolStripItem>().Select(i => i.Text));

            menu.Items[1].PerformClick();
            TestApp.Pump();
            Assert.Equal("Signal Collector Unit (0xC900)", SelectedType(app));
            Assert.NotEmpty(TestApp.Find<SCU_HeadstageConfiguration>(app.Form));
            // Choosing from the menu selects that type, rebuilds its tabs and moves it to the
            // front.
            Assert.Equal(new[] { "Signal Collector Unit (0xC900)", "FPGA Board (0xCA00)" }, menu.Items.Cast<ToolStripItem>().Select(i => i.Text));
        }

        [Fact]
        public void NestedTabsTellTheirControlsFirstShownSelectedAndDeselected()
        {
            using var app = TestApp.Start("[SCU-0604]\nProduct=0xC900\nR0xA000=0x1234\n");
            var beta = app.ShowTab<BetaScreen>();
            // BetaScreen sits in a tab page inside the SCU page.
            Assert.Equal(new[] { "SCU", "BetaScreen" }, TabPath(beta));
            Assert.Equal(5, TestApp.Field<System.Collections.Generic.List<CheckBox>>(beta, "cbMList").Count);
            Assert.Equal("00001234", TestApp.Field<TextBox>(beta, "tbId").Text);
            // When the tab is first shown, its five checkboxes exist, 0xA000 is read as eight hex
            // digits and its timer runs. Switching to another tab stops the timer.
            Assert.True(TestApp.Field<Timer>(beta, "timer1").Enabled);

            app.ShowTab<SCU_HeadstageConfiguration>();
            Assert.False(TestApp.Field<Timer>(beta, "timer1").Enabled);

            TestApp.WriteRegister("SCU-0604", 0xA000, 0x5678);
            app.ShowTab<BetaScreen>();
            Assert.Equal("00005678", TestApp.Field<TextBox>(beta, "tbId").Text);
            // Showing it again reads 0xA000 again but still has five checkboxes, so the
            // first-shown setup does not run twice.
            Assert.Equal(5, TestApp.Field<System.Collections.Generic.List<CheckBox>>(beta, "cbMList").Count);
        }

        [Fact]
        public void RefreshRereadsChangedIniFiles()
        {
            using var app = TestApp.Start(Lih);
            string update = Path.Combine(app.Dir, "McsUsbUpdate.ini"), matrix = Path.Combine(app.Dir, "DeviceControlMatrix.ini");
            File.WriteAllText(update, File.ReadAllText(update).Replace("Name=LIH30 Amplifier", "Name=LIH30 Mk2"));
            // The replaced text assumes LF line ends in these files. Before Refresh, no BetaScreen
            // tab appears.
            File.WriteAllText(matrix, File.ReadAllText(matrix).Replace("[0xC800]\nName=LIH30 Amplifier\n", "[0xC800]\nName=LIH30 Amplifier\nBetaScreen=1\n"));
            Assert.Empty(TestApp.Find<BetaScreen>(app.Form));

            TestApp.Click(app.Field<Button>("btRefresh"));

            Assert.Equal("LIH30 Mk2 (0xC800)", SelectedType(app));
            Assert.NotEmpty(TestApp.Find<BetaScreen>(app.Form));
        }

        [Fact]
        public void IniFolderAndNamesDialogOkStoresAndReloadsTheChoiceAndCancelChangesNothing()
        {
            using var app = TestApp.Start(Lih);
            string custom = Path.Combine(app.Dir, "custom");
            Directory.CreateDirectory(custom);
            File.WriteAllText(Path.Combine(custom, "Types.ini"), "[0xC800]\nName=Custom LIH\n");
            File.Copy(Path.Combine(app.Dir, "DeviceControlMatrix.ini"), Path.Combine(custom, "DeviceControlMatrix.ini"));

            // OnNextDialog registers the actions for the dialog that the next click opens: a
            // custom folder and a custom name for the types file.
            app.OnNextDialog(dialog =>
            {
                TestApp.Field<RadioButton>(dialog, "rbFolderCustom").Checked = true;
                TestApp.Field<TextBox>(dialog, "tbCustomFolder").Text = custom;
                TestApp.Field<RadioButton>(dialog, "rbMcsUsbUpdateNameCustom").Checked = true;
                TestApp.Field<TextBox>(dialog, "tbMcsUsbUpdateNameCustom").Text = "Types.ini";
                TestApp.Click(TestApp.Field<Button>(dialog, "btOk"));
            });
            TestApp.Click(app.Field<Button>("btSelectIniFileFolderAndName"));
            // The new type name is awaited, as it may arrive after the click returns.
            Assert.True(TestApp.WaitFor(() => SelectedType(app) == "Custom LIH (0xC800)"));
            Assert.Equal(custom, app.Field<TextBox>("tbIniFileFolder").Text);
            Assert.Equal("Types.ini", app.Field<TextBox>("tbIniFileName").Text);

            string settings = File.ReadAllText(SettingsFile(app));
            app.OnNextDialog(dialog =>
            {
                TestApp.Field<RadioButton>(dialog, "rbFolderDefault").Checked = true;
                TestApp.Click(TestApp.Field<Button>(dialog, "btCancel"));
            });
            TestApp.Click(app.Field<Button>("btSelectIniFileFolderAndName"));
            // Cancel leaves the settings file byte for byte the same and the folder box unchanged,
            // even though the default folder was picked in the dialog.
            Assert.Equal(settings, File.ReadAllText(SettingsFile(app)));
            Assert.Equal(custom, app.Field<TextBox>("tbIniFileFolder").Text);

            app.Restart();
            Assert.Equal("Custom LIH (0xC800)", SelectedType(app));
        }

        [Fact]
        public void ClosingSavesSizeAndPlaceAndIsRefusedWhileAnActionRuns()
        {
            using var app = TestApp.Start(Lih);
            var bounds = new Rectangle(40, 50, 1200, 800);
            app.Form.Bounds = bounds;
            app.Restart();
            // Bounds set on the form are saved and restored across the restart.
            Assert.Equal(bounds, app.Form.Bounds);

            var tab = app.ShowTab<HEKALIH30DigitalIO>();
            // Disabling the main form marks an action as running, so Close is refused with a
            // message and the form stays visible.
            tab.DeviceControl.FireEnableMainForm(false);
            app.Form.Close();
            TestApp.Pump();
            Assert.True(TestApp.WaitFor(() => app.Messages.Contains("Cannot close form, action in progress.")));
            Assert.True(app.Form.Visible);
            // Re-enables the form so that closing it later is no longer refused.
            tab.DeviceControl.FireEnableMainForm(true);
        }
    }
}
