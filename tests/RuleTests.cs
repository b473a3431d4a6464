/*
 * Checks the rules behind the group and profile jobs: refused names, commands with nothing marked
 * or highlighted, category matching by whole name, cancels that save nothing, failed saves, and
 * the talk key with nothing to dial. The group helpers come from JobTests, and comparing the store
 * file's text before and after proves that nothing was written.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using App.ContactGroups;
using ProfileEditor;
using Ringtones;
using Xunit;
using static Tests.JobTests;
using static Tests.Session;

namespace Tests
{
    // The rules, branches and error paths the jobs rest on.
    public class RuleTests
    {
        [Fact]
        public void New_group_refuses_an_empty_or_existing_name()
        {
            using var app = new Session();
            string before = File.ReadAllText(StorePath);
            // A blank name and golf, a duplicate of Golf that differs only in case, each get a
            // message; the third name box is cancelled.
            InGroups(app, true, f => { Click(f, "New Group"); Click(f, "New Group"); Click(f, "New Group"); },
                Name("  "), MessageBox(),
                Name("golf"), MessageBox(),
                f => Click(f, "Cancel"));
            Assert.Equal(before, File.ReadAllText(StorePath));
        }

        [Fact]
        public void Rename_refuses_an_existing_name()
        {
            using var app = new Session();
            string before = File.ReadAllText(StorePath);
            string[] groups = null;
            // fabrikam differs from Fabrikam only in case and is still refused, so the list and
            // the store stay as they were.
            InGroups(app, false, f => { Highlight(f, "Contoso"); Click(f, "mnuRename"); groups = Groups(f); }, Name("fabrikam"), MessageBox());
            Assert.Equal(new[] { "Contoso", "Fabrikam", "Northwind" }, groups);
            Assert.Equal(before, File.ReadAllText(StorePath));
        }

        [Fact]
        public void Group_commands_want_a_marked_or_highlighted_group()
        {
            using var app = new Session();
            string before = File.ReadAllText(StorePath);
            InGroups(app, false, f =>
                {
                    // Clearing the selection leaves no row highlighted, and no row is checked
                    // either.
                    Field<ListView>(f, "groupListView").SelectedItems.Clear();
                    foreach (string command in new[] { "mnuRemove", "mnuSetRingtone", "mnuSendSms", "mnuSendEmail", "mnuRename", "Select" })
                        Click(f, command);
                    Key(Field<ListView>(f, "groupListView"), Keys.Return);
                },
                MessageBox(), MessageBox(), MessageBox(), MessageBox(), MessageBox(), MessageBox(), MessageBox());
            Assert.Equal(before, File.ReadAllText(StorePath));
            Assert.Empty(Log);
            Assert.Equal(7, app.Names.Length);
        }

        [Fact]
        public void Category_groups_act_on_every_contact_whose_list_holds_the_name()
        {
            using var app = new Session();
            string[] groups = null;
            // Golf Club contains Golf as a substring but must stay a separate category through the
            // rename and the removal.
            File.WriteAllText(StorePath, Contacts.Replace("Business, Golf", "Golf Club, Golf"));
            InGroups(app, true, f => { Highlight(f, "Golf"); Click(f, "mnuRename"); }, Name("Tennis"), MessageBox());
            string[] members = { "Adams, Alice", "Brown, Bob", "Davis, Dan" };
            Assert.Equal(new[] { "Golf Club, Tennis", "Personal, Tennis", "Tennis" }, members.Select(n => Store()[n]["Categories"]));
            InGroups(app, true, f => { Mark(f, "Tennis"); Click(f, "mnuRemove"); groups = Groups(f); }, MessageBox(DialogResult.Yes));
            Assert.Equal(new[] { "Golf Club", "Personal", "Business" }, groups);
            // Removing Tennis drops only that name; Dan's list becomes empty, and Golf Club comes
            // back as a group of its own.
            Assert.Equal(new[] { "Golf Club", "Personal", "" }, members.Select(n => Store()[n]["Categories"]));
            Assert.Equal("Business", Store()["Clark, Carol"]["Categories"]);
        }

        [Fact]
        public void Group_edit_cancel_saves_nothing()
        {
            using var app = new Session();
            string before = File.ReadAllText(StorePath);
            InGroups(app, false, f => { Highlight(f, "Contoso"); Key(Field<ListView>(f, "groupListView"), Keys.Return); },
                Expect<GroupEditDialog>(d => { Key(Field<Controls.OwnedDrawListBox>(d, "contactList"), Keys.Return); Click(d, "mnuCancel"); }));
            Assert.Equal(before, File.ReadAllText(StorePath));
        }

        [Fact]
        public void Ringtone_needs_a_highlighted_tone_and_cancel_sets_nothing()
        {
            using var app = new Session();
            string before = File.ReadAllText(StorePath);
            InGroups(app, false, f => { Mark(f, "Contoso"); Click(f, "mnuSetRingtone"); },
                Expect<RingtoneForm>(r => { Click(r, "mnuSelect"); Assert.Null(r.selectedRingtone); Click(r, "mnuCancel"); }),
                MessageBox());
            Assert.Equal(before, File.ReadAllText(StorePath));
        }

        [Fact]
        public void Profiles_cancel_saves_nothing_a_missing_or_empty_name_opens_no_editor_and_a_failed_save_is_told()
        {
            using var app = new Session();
            NewProfile(app, "Quiet", p => Click(p, "menuItemCancel"));
            Assert.False(File.Exists(ProfilePath("Quiet")));
            // Editing a profile that was never saved shows a message and no editor.
            Answering(() => Click(app.Main, "mnuEditProfile"), Name("Quiet"), MessageBox());
            // An empty name opens neither an editor nor a message.
            Answering(() => Click(app.Main, "mnuEditProfile"), Name(""));
            Answering(() => Click(app.Main, "mnuNewProfile"), f => Click(f, "Cancel"));
            // A folder at the profile's file path makes the save fail, and the failure is reported
            // by a message.
            Directory.CreateDirectory(ProfilePath("Busy"));
            NewProfile(app, "Busy", p => Click(p, "menuItemDone"), MessageBox());
            // Afterwards no profile file exists anywhere under Profiles.
            Assert.False(Directory.Exists(Path.Combine(Home, "Profiles")) && Directory.GetFiles(Path.Combine(Home, "Profiles")).Any());
        }

        [Fact]
        public void Talk_key_dials_nothing_without_a_number_or_a_highlighted_contact()
        {
            using var app = new Session();
            // With nothing highlighted the key dials nothing; fit then highlights Fitch, Eve, who
            // is expected to have no number to dial.
            Key(app.List, (Keys)114);
            TypeText(app.List, "fit");
            Key(app.List, (Keys)114);
            Assert.Empty(Log);
        }
    }
}
