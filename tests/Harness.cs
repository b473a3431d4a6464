// Drives the program as a user would: a scratch device in HOME, keys and taps sent as window messages,
// and every dialog the program opens answered in turn by a timer.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AppContext;
using Controls;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Prepares a fresh device folder with seven contacts, tone files and registry sounds, then
    /// shows the main form; Dispose closes it. Tests run one at a time because the folder and
    /// DisplayProfile's statics are shared.
    /// </summary>
    public sealed class Session : IDisposable
    {
        public static readonly string Home = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        public static string StorePath => Path.Combine(Home, "Contacts.tsv");
        public static string LogPath => Path.Combine(Home, "device.log");

        /// <summary>
        /// Golf is shared by Adams, Brown and Davis, and Contoso by Adams and Clark. FileAs is the
        /// first column, so Store can key rows by it.
        /// </summary>
        public const string Contacts =
            "FileAs\tCompanyName\tCategories\tBirthday\tNickname\tHomeTelephoneNumber\tMobileTelephoneNumber\tBusinessTelephoneNumber\tEmail1Address\tEmail2Address\tEmail3Address\tRingTone\n" +
            "Adams, Alice\tContoso\tBusiness, Golf\t1980-03-14\t\t555-0101\t555-0111\t\talice@contoso.example\t\t\t\n" +
            "Brown, Bob\tFabrikam\tPersonal, Golf\t\t\t555-0102\t\t\tbob@fabrikam.example\t\t\t\n" +
            "Clark, Carol\tContoso\tBusiness\t\t\t\t\t555-0123\tcarol@contoso.example\t\tcarol@home.example\t\n" +
            "Davis, Dan\tNorthwind\tGolf\t\t\t\t555-0114\t\t\t\t\t\n" +
            "Fisher, Frank\tNorthwind\tPersonal\t\t\t\t555-0116\t\t\t\t\t\n" +
            "Fitch, Eve\t\t\t\tEvie\t\t\t\t\t\t\t\n" +
            "Green, Grace\tFabrikam\t\t\t\t\t555-0117\t\t\t\t\t\n";

        public readonly DisplayProfile Main;

        public Session()
        {
            // Refuses to overwrite any folder whose path lacks "tmp", since the next lines replace
            // the store and delete profiles.
            if (!Home.Contains("tmp"))
                throw new InvalidOperationException("HOME must be a scratch device folder, not " + Home);
            File.WriteAllText(StorePath, Contacts);
            File.Delete(LogPath);
            if (Directory.Exists(Path.Combine(Home, "Profiles")))
                Directory.Delete(Path.Combine(Home, "Profiles"), true);
            string tones = Path.Combine(Home, "My Ringtones");
            Directory.CreateDirectory(tones);
            File.WriteAllText(Path.Combine(tones, "Beep.wav"), "RIFF");
            File.WriteAllText(Path.Combine(tones, "Chimes.mid"), "MThd");
            File.WriteAllText(Path.Combine(tones, "notes.txt"), "not a tone");
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"ControlPanel\Sounds\RingTone0"))
                key.SetValue("SavedSound", @"\Windows\Ring.wma");
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"ControlPanel\Notifications\sms"))
                key.SetValue("Wave", @"\Windows\Notify.wav");
            // DisplayProfile's statics outlive a form, so each session resets them before
            // constructing the main form.
            DisplayProfile.ShowAllContacts = true;
            DisplayProfile.Filter = "";
            DisplayProfile.GroupsChanged = false;
            Main = new DisplayProfile();
            Main.Show();
            // DoEvents lets the shown form handle its pending messages before the test acts.
            Application.DoEvents();
        }

        /// <summary>
        /// Reaches the private list by reflection; Names gives the SortNames in displayed order.
        /// </summary>
        public OwnedDrawListBox List => Field<OwnedDrawListBox>(Main, "contactList");
        public string[] Names => List.GetItems().Select(r => r.SortName).ToArray();
        public static string[] Log => File.Exists(LogPath) ? File.ReadAllLines(LogPath) : new string[0];

        // The store's rows as FileAs -> field -> value.
        public static Dictionary<string, Dictionary<string, string>> Store()
        {
            string[] lines = File.ReadAllLines(StorePath);
            string[] header = lines[0].Split('\t');
            // Duplicate FileAs values make ToDictionary throw, and short lines fill their missing
            // fields with empty strings.
            return lines.Skip(1).Select(l => l.Split('\t')).ToDictionary(c => c[0], c => header.Select((h, i) => new { h, v = i < c.Length ? c[i] : "" }).ToDictionary(p => p.h, p => p.v));
        }

        public void Dispose()
        {
            Main.Close();
            Main.Dispose();
        }

        public static T Field<T>(object target, string name)
        {
            // GetField with NonPublic skips private fields declared in base types, so each type up
            // the chain is tried in turn; a wrong T throws InvalidCastException.
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (f != null)
                    return (T)f.GetValue(target);
            }
            throw new MissingFieldException(target.GetType().Name, name);
        }

        public static T Call<T>(object target, string name)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                // Only parameterless methods are matched.
                MethodInfo m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
                if (m != null)
                    return (T)m.Invoke(target, null);
            }
            throw new MissingMethodException(target.GetType().Name, name);
        }

        // A menu item or a button of the form, by its field name or else by its label.
        public static void Click(Form form, string name)
        {
            object item;
            try
            {
                item = Field<object>(form, name);
            }
            catch (MissingFieldException)
            {
                // Falls back to the first menu item, at any depth, with this text, then to the
                // single button with it; Single throws when no button, or several, carry the text.
                item = Flatten(form.Menu.MenuItems).FirstOrDefault(m => m.Text == name) ?? (object)form.Controls.OfType<Button>().Single(b => b.Text == name);
            }
            if (item is MenuItem menuItem)
                menuItem.PerformClick();
            else
                ((Button)item).PerformClick();
        }

        private static IEnumerable<MenuItem> Flatten(Menu.MenuItemCollection items) =>
            items.Cast<MenuItem>().SelectMany(m => new[] { m }.Concat(Flatten(m.MenuItems)));

        private static void Send(Control control, int message, IntPtr wParam, IntPtr lParam)
        {
            Message m = Message.Create(control.Handle, message, wParam, lParam);
            // A key-down message (0x0100) that PreProcessMessage handles never reaches WndProc.
            // Every other message goes straight to the protected WndProc through reflection.
            if (message == 0x0100 && control.PreProcessMessage(ref m))
                return;
            typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { m });
        }

        public static void Key(Control control, Keys key)
        {
            Send(control, 0x0100, (IntPtr)key, IntPtr.Zero);
            // Back and Return also get a character message, which is what the KeyPress handlers
            // see.
            if (key == Keys.Back || key == Keys.Return)
                Send(control, 0x0102, (IntPtr)(int)key, IntPtr.Zero);
        }

        public static void TypeText(Control control, string text)
        {
            foreach (char c in text)
            {
                // Each character is sent as a key-down with its upper-case key code, then as a
                // character message carrying the character itself.
                Send(control, 0x0100, (IntPtr)(int)char.ToUpper(c), IntPtr.Zero);
                Send(control, 0x0102, (IntPtr)c, IntPtr.Zero);
            }
        }

        public static void Tap(Control control, int x, int y)
        {
            // The point is packed with y in the high 16 bits: x 10 and y 20 give 20 * 65536 + 10 =
            // 1310730. The first message carries wParam 1, the second zero.
            Send(control, 0x0201, (IntPtr)1, (IntPtr)((y << 16) | x));
            Send(control, 0x0202, IntPtr.Zero, (IntPtr)((y << 16) | x));
        }

        // Runs act, answering each form it opens, in order, with the next handler. Fails on a form no handler was left for.
        // Each answer gets a fresh timer, since a timer does not tick again while its own handler runs a dialog.
        public static void Answering(Action act, params Action<Form>[] handlers)
        {
            var queue = new Queue<Action<Form>>(handlers);
            // Forms already open before act runs are never answered.
            var seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            var unexpected = new List<string>();
            var timers = new List<Timer>();
            void Arm()
            {
                var timer = new Timer { Interval = 30 };
                timers.Add(timer);
                timer.Tick += (s, e) =>
                {
                    // The last visible form not yet seen is taken to be the newest dialog.
                    Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && !seen.Contains(f));
                    if (top == null)
                        return;
                    seen.Add(top);
                    timer.Stop();
                    Arm();
                    // Once the handlers run out, each further form is recorded and closed, so act
                    // can return before the assertions fail.
                    if (queue.Count > 0)
                        queue.Dequeue()(top);
                    else
                    {
                        unexpected.Add(top.GetType().Name);
                        top.Close();
                    }
                };
                timer.Start();
            }
            Arm();
            try
            {
                act();
            }
            finally
            {
                // Timers are disposed even when act throws, so none outlives the call.
                timers.ForEach(t => t.Dispose());
            }
            // Fails if a form arrived with no handler left, or if a handler was never used.
            Assert.Empty(unexpected);
            Assert.Empty(queue);
        }

        public static Action<Form> MessageBox(DialogResult answer = DialogResult.OK) => f =>
        {
            Assert.Equal("MessageBoxForm", f.GetType().Name);
            // Clicks the button that carries the wanted result, or sets the result directly when
            // the box has no such button.
            Button button = f.Controls.OfType<Button>().FirstOrDefault(b => b.DialogResult == answer);
            if (button != null)
                button.PerformClick();
            else
                f.DialogResult = answer;
        };

        public static Action<Form> Name(string name) => f =>
        {
            Field<TextBox>(f, "NameTextBox").Text = name;
            // Click finds OK by field name, then menu text, then button text.
            Click(f, "OK");
        };

        /// <summary>
        /// Assert.IsType demands the exact type, so a form of a subclass of T fails.
        /// </summary>
        public static Action<Form> Expect<T>(Action<T> handle) where T : Form => f => handle(Assert.IsType<T>(f));
    }
}
