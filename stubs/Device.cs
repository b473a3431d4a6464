// Stand-in for the Windows Mobile device: its contact store and the log of what it sent or dialled.
// The device folder is HOME (My Documents under Mono).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace DeviceStandIn
{
    internal static class Device
    {
        public static string Folder => Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        public static string StorePath => Path.Combine(Folder, "Contacts.tsv");
        public static string LogPath => Path.Combine(Folder, "device.log");

        public static void Log(params string[] fields) =>
            File.AppendAllText(LogPath, string.Join("\t", fields.Select(f => (f ?? "").Replace('\t', ' ').Replace('\n', ' ').Replace("\r", ""))) + "\n");

        public static string Recipients(IEnumerable<Microsoft.WindowsMobile.PocketOutlook.Recipient> to) => string.Join(";", to.Select(r => r.Address));
    }

    // One contact a line, tab-separated, under a header line naming the fields. A contact is known by its line.
    internal static class ContactStore
    {
        public static List<Dictionary<string, string>> Load()
        {
            var rows = new List<Dictionary<string, string>>();
            if (!File.Exists(Device.StorePath))
                return rows;
            string[] lines = File.ReadAllLines(Device.StorePath);
            string[] header = lines.Length > 0 ? lines[0].Split('\t') : new string[0];
            foreach (string line in lines.Skip(1).Where(l => l.Length > 0))
            {
                string[] cells = line.Split('\t');
                var row = new Dictionary<string, string>();
                for (int i = 0; i < header.Length; i++)
                    row[header[i]] = i < cells.Length ? cells[i] : "";
                rows.Add(row);
            }
            return rows;
        }

        // The contacts in FileAs order, as Pocket Outlook lists its contacts folder, each with its line number.
        public static List<KeyValuePair<int, Dictionary<string, string>>> Sorted() =>
            Load().Select((row, i) => new KeyValuePair<int, Dictionary<string, string>>(i, row))
                  .OrderBy(p => p.Value.TryGetValue("FileAs", out string f) ? f : "", StringComparer.CurrentCultureIgnoreCase).ToList();

        public static void Save(int line, Dictionary<string, string> fields)
        {
            var rows = Load();
            rows[line] = fields;
            var names = rows.SelectMany(r => r.Keys).Distinct().ToList();
            var text = new List<string> { string.Join("\t", names) };
            text.AddRange(rows.Select(r => string.Join("\t", names.Select(n => r.TryGetValue(n, out string v) ? v : ""))));
            File.WriteAllLines(Device.StorePath, text);
        }
    }

    // A contact as both Outlook APIs see it: the fields of its line, written back on save.
    public abstract class StoredContact
    {
        private readonly int line;
        private readonly Dictionary<string, string> fields;

        internal StoredContact(int line, Dictionary<string, string> fields)
        {
            this.line = line;
            this.fields = fields;
        }

        internal string Get(string name) => fields.TryGetValue(name, out string value) ? value : "";
        internal void Set(string name, string value) => fields[name] = (value ?? "").Replace('\t', ' ');
        internal void Write() => ContactStore.Save(line, fields);

        // Pocket Outlook's value for no date is 1/1/4501.
        internal DateTime GetDate(string name) =>
            DateTime.TryParseExact(Get(name), "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime d) ? d : new DateTime(4501, 1, 1);
    }
}
