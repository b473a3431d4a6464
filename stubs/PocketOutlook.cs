// Stand-in for the Windows Mobile device: the Pocket Outlook object model's interop classes,
// reading and writing the device's contact store.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using DeviceStandIn;

namespace PocketOutlook
{
    public enum OlDefaultFolders
    {
        olFolderContacts = 10
    }

    public class ApplicationClass
    {
        /// <summary>
        /// The argument is ignored and every call gives a folder over all contacts, whereas Pocket
        /// Outlook returns the folder that was asked for.
        /// </summary>
        public Folder GetDefaultFolder(OlDefaultFolders folder) => new Folder();
    }

    public class Folder
    {
        public Items Items => new Items(new string[0]);
    }

    // A live view: every call reads the store again, so a contact saved out of a restriction leaves it.
    public class Items
    {
        private const string Clause = "\\[(\\w+)\\]\\s*(=|<>)\\s*\"([^\"]*)\"";
        private static readonly Regex Query = new Regex("^\\s*" + Clause + "(\\s+AND\\s+" + Clause + ")*\\s*$", RegexOptions.IgnoreCase);
        private readonly string[] restrictions;

        internal Items(string[] restrictions)
        {
            this.restrictions = restrictions;
        }

        public int Count => Current().Count;

        public object Item(int index) => Current()[index - 1];

        /// <summary>
        /// Only [Field] = "value" and &lt;&gt; clauses joined by AND pass here, and anything else
        /// throws ArgumentException, while Pocket Outlook's Restrict also takes other comparisons
        /// such as &lt; and &gt;.
        /// </summary>
        public Items Restrict(string restriction)
        {
            if (!Query.IsMatch(restriction))
                throw new ArgumentException("Bad restriction: " + restriction);
            return new Items(restrictions.Concat(new[] { restriction }).ToArray());
        }

        private List<ContactItem> Current() =>
            ContactStore.Sorted().Select(p => new ContactItem(p.Key, p.Value)).Where(c => restrictions.All(r => Holds(c, r))).ToList();

        private static bool Holds(ContactItem contact, string restriction)
        {
            foreach (Match m in Regex.Matches(restriction, Clause))
            {
                string field = m.Groups[1].Value, value = m.Groups[3].Value;
                string actual = contact.Get(field);
                bool equal = field.Equals("Categories", StringComparison.OrdinalIgnoreCase)
                    ? actual.Split(',').Any(c => c.Trim().Equals(value, StringComparison.OrdinalIgnoreCase))
                    : actual.Equals(value, StringComparison.OrdinalIgnoreCase);
                if (equal != (m.Groups[2].Value == "="))
                    return false;
            }
            return true;
        }
    }

    public class ContactItem : StoredContact
    {
        internal ContactItem(int line, Dictionary<string, string> fields) : base(line, fields) { }

        public string FileAs { get => Get("FileAs"); set => Set("FileAs", value); }
        public string CompanyName { get => Get("CompanyName"); set => Set("CompanyName", value); }
        public string Categories { get => Get("Categories"); set => Set("Categories", value); }
        public DateTime Birthday => GetDate("Birthday");
        public string Nickname => Get("Nickname");
        public string HomeTelephoneNumber => Get("HomeTelephoneNumber");
        public string MobileTelephoneNumber => Get("MobileTelephoneNumber");
        public string BusinessTelephoneNumber => Get("BusinessTelephoneNumber");
        public string Email1Address => Get("Email1Address");
        public string Email2Address => Get("Email2Address");
        public string Email3Address => Get("Email3Address");

        public void Save() => Write();
    }
}
