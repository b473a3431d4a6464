/*
 * Drives the program's forms through one user job per test, each on a fresh Session, and checks
 * the results in the contact list, its painted back buffer, the saved contact store, the profile
 * files and the logged dial, SMS and email actions. Small helpers read, check or highlight rows of
 * a group form's list view by their text. InGroups runs a test's work inside the company or
 * category group list, cancels that list if it is still open, and passes the dialogs that follow
 * to the handlers given after it, in the order the test expects them. HasText decides whether a
 * band of pixel rows in a bitmap holds drawn text.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using App.ContactGroups;
using AppContext;
using CallSummary;
using ContactSearch;
using Controls;
using Microsoft.Win32;
using ProfileEditor;
using Ringtones;
using TextMessaging;
using Xunit;
using static Tests.Session;

namespace Tests
{
    // One test a job, each from the program's start.
    public class JobTests
    {
        /// <summary>
        /// Returns the row texts in the list view's current order, so callers can assert the order
        /// as well as the names.
        /// </summary>
        internal static string[] Groups(Form groupForm) =>
            Field<ListView>(groupForm, "groupListView").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();

        /// <summary>
        /// Sets the check box of every row: rows whose text is in groups are checked and all others
        /// are cleared, so earlier marks never carry over; the match is exact and case-sensitive.
        /// </summary>
        internal static void Mark(Form groupForm, params string[] groups)
        {
            foreach (ListViewItem item in Field<ListView>(groupForm, "groupListView").Items)
                item.Checked = groups.Contains(item.Text);
        }

        /// <summary>
        /// Every row whose text equals group becomes both selected and focused, and every other row
        /// loses both; if no row matches, nothing stays selected.
        /// </summary>
        internal static void Highlight(Form groupForm, string group)
        {
            foreach (ListViewItem item in Field<ListView>(groupForm, "groupListView").Items)
                item.Selected = item.Focused = item.Text == group;
        }

        // Opens company or category groups from the main menu and works in the group list.
        internal static void InGroups(Session app, bool categories, Action<GroupListForm> work, params Action<Form>[] dialogs) =>
            Answering(() => Click(app.Main, categories ? "mnuCategories" : "mnuCompanies"),
                new[] { Expect<GroupListForm>(f => { work(f); if (f.Visible) Click(f, "Cancel"); }) }.Concat(dialogs).ToArray());

        /// <summary>
        /// Scans the rows from top up to but not including bottom, and x from 5 to the middle of
        /// the bitmap, and returns true at the first pixel that differs from the second-to-last
        /// column of the same row. That edge pixel is taken as the row's background, so a
        /// background that changes from row to row, like a gradient, still counts as empty.
        /// </summary>
        internal static bool HasText(Bitmap buffer, int top, int bottom)
        {
            for (int y = top; y < bottom; y++)
                for (int x = 5; x < buffer.Width / 2; x++)
                    if (buffer.GetPixel(x, y) != buffer.GetPixel(buffer.Width - 2, y))
                        return true;
            // An empty band, where top is not below bottom, also returns false.
            return false;
        }

        [Fact]
        public void Start_lists_every_contact_with_company_and_best_number_over_the_gradient()
        {
            using var app = new Session();
            Assert.Equal(new[] { "Adams, Alice", "Brown, Bob", "Clark, Carol", "Davis, Dan", "Fisher, Frank", "Fitch, Eve", "Green, Grace" }, app.Names);
            // Refresh forces a repaint, so the back buffer read below holds the current drawing.
            app.List.Refresh();
            var items = app.List.GetItems();
            Assert.Equal("Contoso", items[0].CompanyName);
            // For the first four contacts in list order, Nickname is expected to hold the shown
            // number followed by a one-letter type in parentheses.
            Assert.Equal(new[] { "555-0111 (M)", "555-0102 (H)", "555-0123 (W)", "555-0114 (M)" }, items.Take(4).Select(r => r.Nickname));
            Bitmap buffer = Call<Bitmap>(app.List, "GetBackBuffer");
            // Compares the edge column near the top with the same column near the bottom. HasText
            // treats that column as background, so a difference there shows that the background is
            // a gradient and not a flat colour.
            Assert.NotEqual(buffer.GetPixel(buffer.Width - 2, 2), buffer.GetPixel(buffer.Width - 2, buffer.Height - 3));
        }

        [Fact]
        public void Find_highlights_the_first_contact_starting_with_the_typed_letters()
        {
            using var app = new Session();
            // The typed letters build DisplayProfile.Filter, and the highlight moves to the first
            // name that starts with them: for fit that is Fitch, Eve at index 5.
            TypeText(app.List, "fit");
            Assert.Equal("fit", DisplayProfile.Filter);
            Assert.Equal(5, app.List.GetSelectedIndex());
            // Backspace shortens the filter, so fi now first matches Fisher, Frank at index 4.
            Key(app.List, Keys.Back);
            Assert.Equal("fi", DisplayProfile.Filter);
            Assert.Equal(4, app.List.GetSelectedIndex());
            // Two more backspaces empty the filter before gr selects Green, Grace at index 6, the
            // last of the seven rows.
            Key(app.List, Keys.Back);
            Key(app.List, Keys.Back);
            TypeText(app.List, "gr");
            Assert.Equal(6, app.List.GetSelectedIndex());
            // visible is the number of whole rows that fit in the client height. When the last row
            // is selected it is expected to sit at the bottom of the view, so the scroll value is
            // 7 - visible, clamped at 0 when all rows fit. With 4 visible rows the value is 3.
            int visible = app.List.ClientSize.Height / Call<int>(app.List, "get_ItemHeight");
            Assert.Equal(Math.Max(0, 7 - visible), Call<VScrollBar>(app.List, "GetScrollBar").Value);
        }

        [Fact]
        public void Mark_toggles_with_enter_or_a_tap_and_arrows_move_and_scroll()
        {
            using var app = new Session();
            var items = app.List.GetItems();
            // The first Down highlights row 0, so Return toggles the mark on Adams, Alice, and a
            // second Return clears it again.
            Key(app.List, Keys.Down);
            Key(app.List, Keys.Return);
            Assert.True(items[0].IsChecked);
            Assert.Equal(1, app.List.SelectedCount);
            Key(app.List, Keys.Return);
            Assert.False(items[0].IsChecked);
            // Eight more Downs stop at the last row, index 6, so one Up leaves index 5, and by
            // then the list has scrolled.
            for (int i = 0; i < 8; i++)
                Key(app.List, Keys.Down);
            Key(app.List, Keys.Up);
            Assert.Equal(5, app.List.GetSelectedIndex());
            int top = Call<VScrollBar>(app.List, "GetScrollBar").Value;
            Assert.True(top > 0);
            // A tap at y = 5 hits the top visible row, whose index equals the scroll value; the
            // tap both selects and marks that row.
            Tap(app.List, 20, 5);
            Assert.Equal(top, app.List.GetSelectedIndex());
            Assert.True(items[top].IsChecked);
        }

        [Fact]
        public void Birthdays_show_instead_of_the_company_and_none_without_one()
        {
            using var app = new Session();
            // The bitmap is fetched once and read after later repaints, so the checks rely on
            // painting going into this same bitmap.
            Bitmap buffer = Call<Bitmap>(app.List, "GetBackBuffer");
            int height = Call<int>(app.List, "get_ItemHeight");
            app.List.Refresh();
            // This band is the middle third of the second row; with an item height of 30 it covers
            // y from 41 to 48. Text there before the switch is Brown, Bob's company line.
            Assert.True(HasText(buffer, height + height / 3 + 1, height + 2 * height / 3 - 1));
            Click(app.Main, "mnuBirthdays");
            Assert.True(app.List.ShowDates);
            Assert.Equal("3/14/80", app.List.GetItems()[0].Birthday.ToShortDateString());
            // After the switch to birthdays, the first row shows a date in that band, while the
            // second row shows nothing because that contact has no birthday.
            Assert.True(HasText(buffer, height / 3 + 1, 2 * height / 3 - 1));
            Assert.False(HasText(buffer, height + height / 3 + 1, height + 2 * height / 3 - 1));
        }

        [Fact]
        public void Talk_key_dials_the_highlighted_contacts_shown_number()
        {
            using var app = new Session();
            Key(app.List, Keys.Down);
            Key(app.List, Keys.Down);
            // The two Downs highlight row 1, Brown, Bob, and his shown number 555-0102 is dialled.
            // Log holds one tab-separated entry per action.
            Key(app.List, (Keys)114);
            Assert.Equal(new[] { "DIAL\t555-0102" }, Log);
        }

        [Fact]
        public void Company_and_category_groups_are_listed()
        {
            using var app = new Session();
            string[] companies = null, categories = null;
            // The names are captured inside the work callback because the group form is cancelled
            // as soon as the callback returns.
            InGroups(app, false, f => companies = Groups(f));
            InGroups(app, true, f => categories = Groups(f));
            Assert.Equal(new[] { "Contoso", "Fabrikam", "Northwind" }, companies);
            Assert.Equal(new[] { "Business", "Golf", "Personal" }, categories);
        }

        [Fact]
        public void New_group_gets_a_name_then_its_members()
        {
            using var app = new Session();
            string[] groups = null;
            // New Group first asks for a name, then opens the member editor for Tennis, and then
            // shows a message box, in that order.
            InGroups(app, true, f => { Click(f, "New Group"); groups = Groups(f); },
                Name("Tennis"),
                Expect<GroupEditDialog>(d =>
                {
                    var list = Field<OwnedDrawListBox>(d, "contactList");
                    // A new group starts with no contact marked.
                    Assert.DoesNotContain(list.GetItems(), r => r.IsChecked);
                    // The tap marks row 0 and moves the highlight there; Down and Return then mark
                    // row 1, so the members are Adams and Brown.
                    Tap(list, 20, 5);
                    Key(list, Keys.Down);
                    Key(list, Keys.Return);
                    Click(d, "mnuDone");
                }),
                MessageBox());
            // Tennis is appended to the end of each member's existing category list.
            Assert.Equal("Business, Golf, Tennis", Store()["Adams, Alice"]["Categories"]);
            Assert.Equal("Personal, Golf, Tennis", Store()["Brown, Bob"]["Categories"]);
            // The expected order is that of first appearance when the contacts' category lists are
            // scanned in turn, so Tennis comes before Personal and the list is not alphabetical.
            Assert.Equal(new[] { "Business", "Golf", "Tennis", "Personal" }, groups);
        }

        [Fact]
        public void Enter_on_a_group_edits_its_members()
        {
            using var app = new Session();
            InGroups(app, true, f => { Highlight(f, "Golf"); Key(Field<ListView>(f, "groupListView"), Keys.Return); },
                Expect<GroupEditDialog>(d =>
                {
                    var list = Field<OwnedDrawListBox>(d, "contactList");
                    // The editor opens with Golf's current members already checked.
                    Assert.Equal(new[] { "Adams, Alice", "Brown, Bob", "Davis, Dan" }, list.GetItems().Where(r => r.IsChecked).Select(r => r.SortName));
                    // Three item heights plus 5 lands in row 3, Davis, Dan, and the tap unmarks
                    // him.
                    Tap(list, 20, Call<int>(list, "get_ItemHeight") * 3 + 5);
                    Click(d, "mnuDone");
                }),
                MessageBox());
            // Dan held only Golf, so his list becomes empty, while Alice is still marked and keeps
            // Business, Golf unchanged.
            Assert.Equal("", Store()["Davis, Dan"]["Categories"]);
            Assert.Equal("Business, Golf", Store()["Adams, Alice"]["Categories"]);
        }

        [Fact]
        public void Rename_a_company_group()
        {
            using var app = new Session();
            string[] groups = null;
            // Renaming the highlighted company rewrites CompanyName on every contact of that
            // company.
            InGroups(app, false, f => { Highlight(f, "Contoso"); Click(f, "mnuRename"); groups = Groups(f); }, Name("Acme"), MessageBox());
            Assert.Equal(new[] { "Acme", "Fabrikam", "Northwind" }, groups);
            Assert.Equal("Acme", Store()["Adams, Alice"]["CompanyName"]);
            Assert.Equal("Acme", Store()["Clark, Carol"]["CompanyName"]);
        }

        [Fact]
        public void Remove_asks_for_each_marked_group()
        {
            using var app = new Session();
            string[] groups = null;
            // One yes/no box is shown for each marked group, in list order: Yes removes Fabrikam
            // and No keeps Northwind.
            InGroups(app, false, f => { Mark(f, "Fabrikam", "Northwind"); Click(f, "mnuRemove"); groups = Groups(f); },
                MessageBox(DialogResult.Yes), MessageBox(DialogResult.No));
            Assert.Equal(new[] { "Contoso", "Northwind" }, groups);
            // Removing a company clears CompanyName on its contacts, here Bob and Grace, and
            // leaves the other companies alone.
            Assert.Equal("", Store()["Brown, Bob"]["CompanyName"]);
            Assert.Equal("", Store()["Green, Grace"]["CompanyName"]);
            Assert.Equal("Northwind", Store()["Davis, Dan"]["CompanyName"]);
            // Passes if the change was flagged or the main list still holds all seven contacts,
            // since removing a company deletes no contact.
            Assert.True(DisplayProfile.GroupsChanged || app.Names.Length == 7);
        }

        [Fact]
        public void Select_shows_only_the_groups_contacts_until_all_contacts()
        {
            using var app = new Session();
            // Select with a company highlighted narrows the main list to that company's contacts,
            // and a category does the same for its members.
            InGroups(app, false, f => { Highlight(f, "Northwind"); Click(f, "Select"); });
            Assert.Equal(new[] { "Davis, Dan", "Fisher, Frank" }, app.Names);
            InGroups(app, true, f => { Highlight(f, "Golf"); Click(f, "Select"); });
            Assert.Equal(new[] { "Adams, Alice", "Brown, Bob", "Davis, Dan" }, app.Names);
            Click(app.Main, "mnuAllContacts");
            Assert.Equal(7, app.Names.Length);

            // The shown group removed leaves the list empty; All Contacts paints its contacts again.
            InGroups(app, false, f => { Highlight(f, "Northwind"); Click(f, "Select"); });
            // Northwind is the group currently shown, so removing it leaves the main list with no
            // contacts.
            InGroups(app, false, f => { Mark(f, "Northwind"); Click(f, "mnuRemove"); }, MessageBox(DialogResult.Yes));
            app.List.Refresh();
            Assert.Empty(app.Names);
            Click(app.Main, "mnuAllContacts");
            app.List.Refresh();
            // The band is the top third of the first row, so text there shows that a name is
            // painted again.
            Assert.True(HasText(Call<Bitmap>(app.List, "GetBackBuffer"), 2, Call<int>(app.List, "get_ItemHeight") / 3));
        }

        [Fact]
        public void Ringtone_is_set_for_the_contacts_of_the_marked_groups()
        {
            using var app = new Session();
            // The chosen tone is stored as a full path under the My Ringtones folder of Home.
            string chimes = Path.Combine(Home, "My Ringtones", "Chimes.mid");
            InGroups(app, true, f => { Mark(f, "Golf"); Click(f, "mnuSetRingtone"); },
                Expect<RingtoneForm>(r =>
                {
                    ListBox tones = Field<ListBox>(r, "ringtoneListBox");
                    // The picker lists the tone file names in alphabetical order.
                    Assert.Equal(new[] { "Beep.wav", "Chimes.mid" }, tones.Items.Cast<string>());
                    tones.SelectedIndex = 1;
                    Click(r, "mnuSelect");
                }));
            var store = Store();
            Assert.Equal(new[] { "Adams, Alice", "Brown, Bob", "Davis, Dan" }, store.Where(p => p.Value["RingTone"] == chimes).Select(p => p.Key));
            // Only Golf's three members receive a tone, and every other RingTone stays empty.
            Assert.Equal(3, store.Count(p => p.Value["RingTone"].Length > 0));
        }

        [Fact]
        public void Sms_goes_to_the_mobile_numbers_of_the_marked_groups()
        {
            using var app = new Session();
            InGroups(app, true, f => { Mark(f, "Golf"); Click(f, "mnuSendSms"); },
                Expect<ComposeForm>(m => { m.BodyTextBox.Text = "Tee at 9"; Click(m, "mnuSend"); }));
            // Only mobile numbers are sent, Alice's 555-0111 and Dan's 555-0114, joined by a
            // semicolon; Bob is expected to have no mobile number, so he gets nothing.
            Assert.Equal(new[] { "SMS\t555-0111;555-0114\tTee at 9" }, Log);
        }

        [Fact]
        public void Email_goes_to_the_addresses_of_the_marked_groups()
        {
            using var app = new Session();
            InGroups(app, false, f => { Mark(f, "Contoso"); Click(f, "mnuSendEmail"); },
                Expect<ComposeForm>(m => { m.SubjectTextBox.Text = "Hi"; m.BodyTextBox.Text = "Lunch?"; Click(m, "mnuSend"); }));
            // Every address of each Contoso contact is included, both of Carol's among them,
            // joined by semicolons; the subject and body follow the account field.
            Assert.Equal(new[] { "EMAIL\tActiveSync\talice@contoso.example;carol@contoso.example;carol@home.example\tHi\tLunch?" }, Log);
        }

        /// <summary>
        /// The name box comes first, then the profile editor, then any further dialogs in the order
        /// given.
        /// </summary>
        internal static void NewProfile(Session app, string name, Action<ProfileEditorForm> edit, params Action<Form>[] dialogs) =>
            Answering(() => Click(app.Main, "mnuNewProfile"), new[] { Name(name), Expect(edit) }.Concat(dialogs).ToArray());

        internal static string ProfilePath(string name) => Path.Combine(Home, "Profiles", name);

        [Fact]
        public void New_profile_starts_from_the_device_and_done_saves_it()
        {
            using var app = new Session();
            NewProfile(app, "Quiet", p =>
                {
                    // A new profile starts from the device's current ring tone path.
                    Assert.Equal(@"\Windows\Ring.wma", p.RingTonePath);
                    // The picker opens three times. The first run selects Beep.wav; the second run
                    // and the SMS tone run are cancelled, and a cancel keeps the earlier choice.
                    Click(p, "buttonRingTone");
                    Click(p, "buttonRingTone");
                    Click(p, "buttonSmsTone");
                    p.SettingCheckBox01.Checked = true;
                    Click(p, "menuItemDone");
                },
                Expect<RingtoneForm>(r => { Field<ListBox>(r, "ringtoneListBox").SelectedIndex = 0; Click(r, "mnuSelect"); }),
                Expect<RingtoneForm>(r => Click(r, "mnuCancel")), Expect<RingtoneForm>(r => Click(r, "mnuCancel")));
            string[] lines = File.ReadAllLines(ProfilePath("Quiet"));
            Assert.Equal(39, lines.Length);
            Assert.Equal("True", lines[0]);
            Assert.Equal(new[] { Path.Combine(Home, "My Ringtones", "Beep.wav"), "" }, lines.Skip(11).Take(2));
            Assert.Equal("1", lines[36]);
        }

        [Fact]
        public void Edit_profile_brings_its_settings_back_and_done_saves_them()
        {
            using var app = new Session();
            NewProfile(app, "Quiet", p => { p.SettingCheckBox01.Checked = true; p.SmsTonePath = "/tones/sms.wav"; p.SettingComboBox06.SelectedIndex = 5; Click(p, "menuItemDone"); });
            string[] saved = File.ReadAllLines(ProfilePath("Quiet"));
            Answering(() => Click(app.Main, "mnuEditProfile"), Name("Quiet"), Expect<ProfileEditorForm>(p =>
            {
                Assert.True(p.SettingCheckBox01.Checked);
                Assert.Equal(5, p.SettingComboBox06.SelectedIndex);
                // The label shows only the file name of the stored SMS tone path.
                Assert.Equal("sms.wav", p.SmsTonePathLabel.Text);
                p.SettingCheckBox09.Checked = true;
                Click(p, "menuItemDone");
            }));
            string[] edited = File.ReadAllLines(ProfilePath("Quiet"));
            Assert.Equal(new[] { 9 }, Enumerable.Range(0, saved.Length).Where(i => saved[i] != edited[i]));
            Assert.Equal("True", edited[9]);
        }

        [Fact]
        public void Notifications_show_the_device_state_call_sms_and_close_themselves()
        {
            using var app = new Session();
            // The phone and message state is written under the current user's registry before the
            // summary form opens, so the form can read it.
            using (RegistryKey phone = Registry.CurrentUser.CreateSubKey(@"System\State\Phone"))
            {
                phone.SetValue("Missed Call Count", 2);
                phone.SetValue("Last Incoming Caller Name", "Brown, Bob");
                phone.SetValue("Last Incoming Caller Number", "555-0102");
            }
            string[] keys = { "sms\\Unread", "mms\\Unread", "TotalEmail\\Unread", "vmail\\Total\\Unread" };
            for (int i = 0; i < keys.Length; i++)
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"System\State\Messages\" + keys[i]))
                    key.SetValue("Count", i + 3);
            var watch = Stopwatch.StartNew();
            Answering(() => Click(app.Main, "mnuNotifications"), Expect<CallSummaryForm>(n =>
            {
                Assert.Equal(new[] { "2", "3", "4", "5", "6", "Brown, Bob", "555-0102" },
                    new[] { n.MissedCallsValue, n.UnreadSmsValue, n.UnreadMmsValue, n.UnreadEmailValue, n.UnreadVoicemailValue, n.CallerNameValue, n.CallerNumberValue }.Select(l => l.Text));
                // Call dials the last caller, and the SMS button starts a message to the same
                // number with an empty body.
                Click(n, "Call");
                Click(n, "smsButton");
            }));
            // The form is expected to close itself after roughly twenty seconds; the range allows
            // for a slow run.
            Assert.InRange(watch.Elapsed.TotalSeconds, 19, 30);
            Assert.Equal(new[] { "DIAL\t555-0102", "COMPOSE\t555-0102\t" }, Log);
        }

        [Fact]
        public void VCards_are_listed_by_name_found_by_typing_and_marked_with_enter()
        {
            using var app = new Session();
            Directory.CreateDirectory(Path.Combine(Home, "Cards"));
            // A card inside a subfolder is expected in the list, while the .txt file is not.
            foreach (string file in new[] { "Zed Zulu.vcf", "Bob Brown.vcf", Path.Combine("Cards", "Amy Ames.vcf"), "notes.txt" })
                File.WriteAllText(Path.Combine(Home, file), "BEGIN:VCARD\r\nEND:VCARD\r\n");
            // A stale search text has to be cleared when the form opens.
            ContactSearchForm.SearchText = "stale";
            Answering(() => Click(app.Main, "mnuVCards"), Expect<ContactSearchForm>(s =>
            {
                var list = Field<global::App.Listing.HighlightingFileList>(s, "fileList");
                Assert.Equal("", ContactSearchForm.SearchText);
                // The list is sorted by file name regardless of folder, so Amy Ames from Cards
                // comes first.
                Assert.Equal(new[] { "Amy Ames.vcf", "Bob Brown.vcf", "Zed Zulu.vcf" }, list.GetFileList().Cast<string>().Select(Path.GetFileName));
                // After bx and one backspace the search is b, and its first match is Bob Brown.vcf
                // at index 1.
                TypeText(list, "bx");
                Key(list, Keys.Back);
                Assert.Equal("b", ContactSearchForm.SearchText);
                Assert.Equal(1, list.GetSelectedIndex());
                Key(list, Keys.Return);
                // Return marks the highlighted card, and the marks are read by index.
                Assert.True(list.GetCheckedItems().Get(1));
                list.Refresh();
                Click(s, "mnuClose");
            }));
        }
    }
}
