using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Mcs.Usb;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace TalvoTro.Tests
{
    /// <summary>
    /// Starts the program as Program.Main does, in a fresh working directory holding copies of the
    /// shipped data files and the given devices file for the driver stand-in, with its own per-user
    /// settings folder. Modal forms (message boxes, dialogs) are answered by queued handlers, or closed.
    /// </summary>
    public sealed class TestApp : IDisposable
    {
        public MainForm Form { get; private set; }
        public string Dir { get; }
        public List<string> Messages { get; } = new List<string>();

        readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();
        readonly HashSet<Form> handled = new HashSet<Form>();
        readonly Timer timer = new Timer { Interval = 50 };
        readonly string oldDirectory = Environment.CurrentDirectory;
        readonly System.Threading.SynchronizationContext oldContext = System.Threading.SynchronizationContext.Current;

        TestApp(string devices, Action<string> prepare)
        {
            Dir = Path.Combine(Path.GetTempPath(), "talvotro-" + Guid.NewGuid().ToString("N"));
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            Directory.CreateDirectory(Dir);
            foreach (var file in Directory.GetFiles(bin, "*.ini").Concat(Directory.GetFiles(bin, "*.json")))
                File.Copy(file, Path.Combine(Dir, Path.GetFileName(file)));
            Directory.CreateDirectory(Path.Combine(Dir, "Firmware.release"));
            foreach (var file in Directory.GetFiles(Path.Combine(bin, "Firmware.release")))
                File.Copy(file, Path.Combine(Dir, "Firmware.release", Path.GetFileName(file)));
            File.WriteAllText(Path.Combine(Dir, "devices.txt"), devices);
            Environment.SetEnvironmentVariable("MCSUSB_DEVICES", Path.Combine(Dir, "devices.txt"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Dir, "config"));
            Environment.SetEnvironmentVariable("USERNAME", "tester");
            Environment.CurrentDirectory = Dir;
            prepare?.Invoke(Dir);
            // As the program's message loop does: the device list's events come on this thread.
            System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            timer.Tick += (s, e) => AnswerModalForms();
            timer.Start();
        }

        /// <summary>Writes the data files, then creates and shows the main form.</summary>
        public static TestApp Start(string devices, Action<string> prepare = null)
        {
            var app = new TestApp(devices, prepare);
            app.Restart();
            return app;
        }

        /// <summary>Closes the main form (saving its settings) and starts a new one in the same folder.</summary>
        public void Restart()
        {
            CloseForm();
            Form = new MainForm();
            Form.Show();
            Pump();
        }

        /// <summary>The next modal form (message box or dialog) is given to this handler.</summary>
        public void OnNextDialog(Action<Form> answer) => answers.Enqueue(answer);

        void AnswerModalForms()
        {
            foreach (var form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (form == Form || !form.Modal || handled.Contains(form) || !form.Visible)
                    continue;
                handled.Add(form);
                var text = MessageText(form);
                if (text != null)
                    Messages.Add(text);
                if (answers.Count > 0)
                    answers.Dequeue()(form);
                else
                    form.Close();
            }
        }

        /// <summary>The text of a message box, or null for other forms.</summary>
        public static string MessageText(Form form)
        {
            var field = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return field?.GetValue(form) as string;
        }

        public static void Pump()
        {
            for (int i = 0; i < 5; i++)
                Application.DoEvents();
        }

        /// <summary>Waits, pumping messages, until the condition holds or the time is up.</summary>
        public static bool WaitFor(Func<bool> condition, int milliseconds = 5000)
        {
            var end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return condition();
        }

        public static T Field<T>(object owner, string name)
        {
            for (var type = owner.GetType(); type != null; type = type.BaseType)
            {
                var field = type.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (field != null)
                    return (T)field.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        public T Field<T>(string name) => Field<T>(Form, name);

        public static void Click(Control control)
        {
            if (control is Button button)
                button.PerformClick();
            else
                typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
            Pump();
        }

        /// <summary>Chooses the connected device with this serial number, as a user does.</summary>
        public void SelectDevice(string serial)
        {
            var combo = Field<ComboBox>("cbSelectedDevice");
            combo.SelectedItem = combo.Items.Cast<CMcsUsbListEntryNet>().Single(e => e.SerialNumber == serial);
            Pump();
        }

        /// <summary>Chooses the device type of this McsUsbUpdate.ini section, as a user does.</summary>
        public void SelectType(string section)
        {
            var combo = Field<ComboBox>("cbSelectedDeviceType");
            combo.SelectedItem = combo.Items.Cast<DataStructures.DeviceTypeEntry>().Single(e => e.SectionName == section);
            Pump();
        }

        /// <summary>All controls of type T below the given control.</summary>
        public static IEnumerable<T> Find<T>(Control parent) where T : Control
        {
            foreach (Control child in parent.Controls)
            {
                if (child is T found)
                    yield return found;
                foreach (var inner in Find<T>(child))
                    yield return inner;
            }
        }

        /// <summary>Selects the (nested) tab pages that hold the tab of type T, as a user clicks them.</summary>
        public T ShowTab<T>() where T : Control
        {
            var tab = Find<T>(Form).First();
            var pages = new List<TabPage>();
            for (Control c = tab; c != null; c = c.Parent)
                if (c is TabPage page)
                    pages.Insert(0, page);
            foreach (var page in pages)
                ((TabControl)page.Parent).SelectedTab = page;
            Pump();
            return tab;
        }

        /// <summary>The tab page title of the tab of type T.</summary>
        public string TabTitle<T>() where T : Control
        {
            Control c = Find<T>(Form).First();
            while (!(c is TabPage))
                c = c.Parent;
            return c.Text;
        }

        /// <summary>Connects to a device of the devices file through the driver library, as the program does.</summary>
        public static void OnDevice<T>(string serial, Action<T> action) where T : CMcsUsbNet, new()
        {
            var entry = new CMcsUsbListNet(DeviceEnumNet.DEV_CUSTOM_ID_MCS_BOOTLOADER).GetUsbListEntries().Single(e => e.SerialNumber == serial);
            var device = new T();
            if (device.Connect(entry, 0) != 0)
                throw new InvalidOperationException("cannot connect to " + serial);
            try { action(device); }
            finally { device.Disconnect(); }
        }

        public static uint ReadRegister(string serial, uint address)
        {
            uint value = 0;
            OnDevice<CMcsUsbNet>(serial, d => value = d.ReadRegister(address));
            return value;
        }

        public static void WriteRegister(string serial, uint address, uint value)
        {
            OnDevice<CMcsUsbNet>(serial, d => d.WriteRegister(address, value));
        }

        /// <summary>A value the stand-in keeps for a device under this key (its per-device store), or null.</summary>
        public static object Kept(string serial, string key)
        {
            var state = typeof(CMcsUsbNet).Assembly.GetType("Mcs.Usb.DeviceState").GetMethod("For").Invoke(null, new object[] { serial });
            return state.GetType().GetMethod("Get").MakeGenericMethod(typeof(object)).Invoke(state, new object[] { key, null });
        }

        void CloseForm()
        {
            if (Form == null)
                return;
            Field<Panel>("panel1").Enabled = true;
            // The closed form no longer hears of devices coming or going (its device list keeps polling).
            var handler = (OnDeviceArrivalRemoval)Delegate.CreateDelegate(typeof(OnDeviceArrivalRemoval), Form, "DeviceArrivalRemoval");
            Field<CMcsUsbListNet>("mcsUsbListNet").DeviceArrival -= handler;
            Field<CMcsUsbListNet>("mcsUsbListNet").DeviceRemoval -= handler;
            Form.Close();
            Form.Dispose();
            Pump();
            Form = null;
        }

        public void Dispose()
        {
            CloseForm();
            timer.Stop();
            timer.Dispose();
            Environment.CurrentDirectory = oldDirectory;
            System.Threading.SynchronizationContext.SetSynchronizationContext(oldContext);
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }
    }
}
