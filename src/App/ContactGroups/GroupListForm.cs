/*
 * Shows a checkbox list of contact groups and lets the user create, rename, remove, filter by, set
 * ringtones for, or message those groups. A group is either a distinct company name or a distinct
 * category, depending on useCategories. LoadGroups runs on Load, and again on Activated when the
 * static refreshPending flag is set. It caches the contacts folder in contactsFolder, and the
 * rename, remove and messaging handlers query that folder with a Restrict filter built around a
 * group name. Single-group commands act on the highlighted item (SelectedIndices), while bulk
 * commands act on checked items. Every change is reported through AppContext.DisplayProfile,
 * chiefly its GroupsChanged flag.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.WindowsMobile.PocketOutlook;

namespace App.ContactGroups
{
	public class GroupListForm : Form
	{
		/// <summary>
		/// Set on every LoadGroups call and cleared on close; every Restrict lookup in the handlers
		/// depends on LoadGroups having set it first.
		/// </summary>
		private PocketOutlook.Folder contactsFolder;
		/// <summary>
		/// Static, so it is shared by every instance; when true, the next Activated event reloads
		/// the list and then resets the flag.
		/// </summary>
		public static bool refreshPending;
		/// <summary>
		/// True makes a group a comma-separated category on the contact, false makes it the
		/// contact's company name; loading and every command branch on it, so it must be set before
		/// the form loads.
		/// </summary>
		public bool useCategories;
		/// <summary>
		/// Passed unchanged to GroupEditDialog.AllowEditing for both new and edited groups.
		/// </summary>
		public bool allowEditing;
		private System.ComponentModel.IContainer components;
		private MainMenu mainMenu;
		private MenuItem mnuNewGroup;
		private MenuItem mnuMenu;
		private MenuItem mnuRename;
		private MenuItem mnuCancel;
		private ListView groupListView;
		private MenuItem mnuRemove;
		private MenuItem mnuSelect;
		private MenuItem mnuSetRingtone;
		private MenuItem mnuSendSms;
		private MenuItem mnuSendEmail;

		public GroupListForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Besides the Activated event, the new-group and edit paths call this directly after their
		/// dialog closes, so the list is rebuilt only if refreshPending is true at that moment.
		/// </summary>
		private void GroupListForm_Activated(object sender, EventArgs e)
		{
			if (refreshPending)
			{
				LoadGroups(sender, e);
				refreshPending = false;
			}
		}

		private void GroupListForm_Closed(object sender, EventArgs e)
		{
			contactsFolder = null;
		}

		/// <summary>
		/// Wired to Load. It rebuilds the list from scratch with the wait cursor shown; on any
		/// failure it reports an error and closes the form.
		/// </summary>
		private void LoadGroups(object sender, EventArgs e)
		{
			ListViewItem item;
			ArrayList groups = null;
			try
			{
				try
				{
					Cursor.Current = Cursors.WaitCursor;
					Cursor.Show();
					// Fetched again on each load rather than reused, so a reload always works
					// against the current default contacts folder.
					contactsFolder = AppContext.DisplayProfile.OutlookApp.GetDefaultFolder(PocketOutlook.OlDefaultFolders.olFolderContacts);
					// Clearing first keeps a reload from appending duplicate rows after the ones
					// already shown.
					if (groupListView.Items.Count > 0)
						groupListView.Items.Clear();
					groupListView.BeginUpdate();
					if (useCategories)
						groups = GetCategoryGroups();
					else
						groups = GetCompanyGroups();
					// Both helpers return null on failure; foreach over null then throws, which
					// the catch below turns into a message and Close.
					foreach (string name in groups)
					{
						item = new ListViewItem(name.Trim());
						groupListView.Items.Add(item);
					}
					groupListView.EndUpdate();
					if (groupListView.Items.Count > 0)
					{
						// Highlighting the first row gives Select, Rename and Enter a target
						// without the user having to pick one.
						groupListView.Items[0].Selected = true;
						groupListView.Items[0].Focused = true;
					}
				}
				catch (Exception)
				{
					MessageBox.Show(StringHelper.DecodeBase64Unicode("VABoAGUAcgBlACAAdwBhAHMAIABhACAAcAByAG8AYgBsAGUAbQAgAGcAZQB0AHQAaQBuAGcAIAB0AGgAZQAgAGwAaQBzAHQAIABvAGYAIABnAHIAbwB1AHAAcwA="));
					Close();
				}
			}
			finally
			{
				// Runs on success and failure alike, so the wait cursor is always restored.
				if (groups != null && groups.Count > 0)
					groups.Clear();
				groups = null;
				Cursor.Current = Cursors.Default;
				Cursor.Hide();
			}
		}

		/// <summary>
		/// Collects distinct non-empty company names in the order the contacts are first met. On
		/// any exception it returns null without a message of its own, unlike the category variant.
		/// </summary>
		private ArrayList GetCompanyGroups()
		{
			PocketOutlook.ContactItem contact = null;
			string company;
			ArrayList groups = new ArrayList();
			try
			{
				PocketOutlook.Items contacts = contactsFolder.Items.Restrict(StringHelper.DecodeBase64Unicode("WwBDAG8AbQBwAGEAbgB5AE4AYQBtAGUAXQAgADwAPgAgACIAIgA="));
				int count = contacts.Count;
				for (int i = 0; i < count; i++)
				{
					// The Items collection is 1-based, so loop index i maps to item i + 1.
					contact = (PocketOutlook.ContactItem)contacts.Item(i + 1);
					company = contact.CompanyName;
					// ArrayList.Contains compares case-sensitively, so "Acme" and "ACME" become
					// two groups, even though GroupExists would treat them as equal.
					if (company.Length > 0 && !groups.Contains(company))
						groups.Add(company);
				}
			}
			catch (Exception)
			{
				return null;
			}
			return groups;
		}

		/// <summary>
		/// Reads every contact through a separate OutlookSession, not through contactsFolder, and
		/// gathers distinct category names, with the session disposed at the end of the using
		/// block.
		/// </summary>
		private ArrayList GetCategoryGroups()
		{
			string[] categories = null;
			char[] separators = new char[] { ',' };
			Contact contact = null;
			ArrayList groups = new ArrayList();
			try
			{
				using (OutlookSession session = new OutlookSession())
				{
					int count = session.Contacts.Items.Count;
					for (int i = 0; i < count; i++)
					{
						contact = session.Contacts.Items[i];
						// For example, a Categories value of "Work, Family,,Work" splits into
						// "Work", " Family", "" and "Work". After trimming and skipping blanks and
						// repeats, this adds Work and then Family.
						categories = contact.Properties[ContactProperty.Categories].ToString().Split(separators);
						foreach (string category in categories)
						{
							string name = category.Trim();
							if (name.Length > 0 && !groups.Contains(name))
								groups.Add(name);
						}
						contact.Dispose();
					}
				}
			}
			catch (Exception)
			{
				// Returning null here also makes LoadGroups fail, so the user sees this message,
				// then the load error, and then the form closes.
				MessageBox.Show(StringHelper.DecodeBase64Unicode("VABoAGUAIABnAHIAbwB1AHAAcwAgAGMAbwB1AGwAZAAgAG4AbwB0ACAAYgBlACAAcgBlAGEAZAAuACAAUABsAGUAYQBzAGUAIAB0AHIAeQAgAGEAZwBhAGkAbgA="));
				return null;
			}
			return groups;
		}

		/// <summary>
		/// Asks for a name, rejects blank or already-listed names, and then hands the name to
		/// GroupEditDialog in create mode. No contacts are changed here.
		/// </summary>
		private void mnuNewGroup_Click(object sender, EventArgs e)
		{
			string groupName;
			GroupEditDialog editDialog;
			try
			{
				NameEntry.NameEntryForm nameForm = new NameEntry.NameEntryForm();
				if (nameForm.ShowDialog() == DialogResult.OK)
				{
					// The text is read before Dispose, because the form's controls are unusable
					// afterwards.
					groupName = nameForm.NameTextBox.Text.Trim();
					nameForm.Dispose();
					if (groupName.Length == 0)
					{
						MessageBox.Show(StringHelper.DecodeBase64Unicode("UABsAGUAYQBzAGUAIABlAG4AdABlAHIAIABhACAAbgBhAG0AZQAgAGYAbwByACAAdABoAGUAIABnAHIAbwB1AHAAIQA="));
						return;
					}
					// The check runs only against the names currently listed, ignoring case.
					if (GroupExists(groupName))
					{
						MessageBox.Show(StringHelper.DecodeBase64Unicode("VABoAGkAcwAgAGcAcgBvAHUAcAAgAGEAbAByAGUAYQBkAHkAIABlAHgAaQBzAHQAcwAuACAAUABsAGUAYQBzAGUAIAB0AHIAeQAgAGEAIABkAGkAZgBmAGUAcgBlAG4AdAAgAG4AYQBtAGUAIQA="));
						return;
					}
					editDialog = new GroupEditDialog();
					editDialog.GroupName = groupName;
					if (useCategories)
						editDialog.IsNewCategoryGroup = true;
					else
						editDialog.IsNewCompanyGroup = true;
					editDialog.AllowEditing = allowEditing;
					if (editDialog.ShowDialog() == DialogResult.OK)
					{
						MessageBox.Show(StringHelper.DecodeBase64Unicode("QwByAGUAYQB0AGUAZAAgAE4AZQB3ACAARwByAG8AdQBwADoAIAA=") + editDialog.GroupName);
						AppContext.DisplayProfile.GroupsChanged = true;
					}
					editDialog.Dispose();
					// Re-activating and calling the Activated handler reloads the list only if
					// refreshPending was set while the dialog was open; otherwise the old rows
					// stay.
					Activate();
					GroupListForm_Activated(this, EventArgs.Empty);
					groupListView.Refresh();
				}
				else
				{
					nameForm.Dispose();
				}
			}
			catch (Exception)
			{
				MessageBox.Show(StringHelper.DecodeBase64Unicode("VABoAGUAIABnAHIAbwB1AHAAIABjAG8AdQBsAGQAIABuAG8AdAAgAGIAZQAgAGMAcgBlAGEAdABlAGQALgAgAFAAbABlAGEAcwBlACAAdAByAHkAIABhAGcAYQBpAG4A"));
			}
		}

		/// <summary>
		/// Linear scan over the listed names with ordinal, case-insensitive comparison. For
		/// example, "work" matches an item "Work" and returns true.
		/// </summary>
		private bool GroupExists(string groupName)
		{
			bool exists = false;
			foreach (ListViewItem item in groupListView.Items)
			{
				if (item.Text.Equals(groupName, StringComparison.OrdinalIgnoreCase))
				{
					exists = true;
					break;
				}
			}
			return exists;
		}

		/// <summary>
		/// Reached only from the Enter key in the list. It opens GroupEditDialog in edit mode for
		/// the first highlighted group.
		/// </summary>
		private void EditSelectedGroup(object sender, EventArgs e)
		{
			int index = 0;
			if (groupListView.SelectedIndices.Count <= 0)
			{
				MessageBox.Show(StringHelper.DecodeBase64Unicode("UABsAGUAYQBzAGUAIABIAEkARwBIAEwASQBHAEgAVAAgAHQAaABlACAAZwByAG8AdQBwACAAeQBvAHUAIAB3AGkAcwBoACAAdABvACAAZQBkAGkAdAAhAC4AIABZAG8AdQAgAGQAbwAgAG4AbwB0ACAAaABhAHYAZQAgAHQAbwAgAG0AYQByAGsAIABpAHQALgA="));
				return;
			}
			index = groupListView.SelectedIndices[0];
			string groupName = groupListView.Items[index].Text;
			GroupEditDialog editDialog = new GroupEditDialog();
			editDialog.GroupName = groupName;
			editDialog.AllowEditing = allowEditing;
			if (useCategories)
				editDialog.IsEditCategoryGroup = true;
			else
				editDialog.IsEditCompanyGroup = true;
			if (editDialog.ShowDialog() == DialogResult.OK)
			{
				MessageBox.Show(StringHelper.DecodeBase64Unicode("UwBhAHYAZQBkACAARwByAG8AdQBwADoAIAA=") + groupName);
				AppContext.DisplayProfile.GroupsChanged = true;
			}
			editDialog.Dispose();
			Activate();
			GroupListForm_Activated(this, EventArgs.Empty);
		}

		/// <summary>
		/// Renames the highlighted group by rewriting the matching field on each member contact,
		/// then updates that one row in place instead of reloading.
		/// </summary>
		private void mnuRename_Click(object sender, EventArgs e)
		{
			int index = 0;
			PocketOutlook.Items contacts = null;
			string newName = string.Empty;
			if (groupListView.SelectedIndices.Count <= 0)
			{
				MessageBox.Show(StringHelper.DecodeBase64Unicode("UABsAGUAYQBzAGUAIABIAEkARwBIAEwASQBHAEgAVAAgAHQAaABlACAAZwByAG8AdQBwACAAeQBvAHUAIAB3AGkAcwBoACAAdABvACAAcgBlAG4AYQBtAGUAIQAuACAAWQBvAHUAIABkAG8AIABuAG8AdAAgAGgAYQB2AGUAIAB0AG8AIABtAGEAcgBrACAAaQB0AA=="));
				return;
			}
			index = groupListView.SelectedIndices[0];
			string oldName = groupListView.Items[index].Text;
			NameEntry.NameEntryForm nameForm = new NameEntry.NameEntryForm();
			if (nameForm.ShowDialog() != DialogResult.OK)
			{
				nameForm.Dispose();
				return;
			}
			newName = nameForm.NameTextBox.Text.Trim();
			nameForm.Dispose();
			if (newName.Length <= 0)
			{
				MessageBox.Show(StringHelper.DecodeBase64Unicode("UABsAGUAYQBzAGUAIABlAG4AdABlAHIAIABhACAAbgBlAHcAIABuAGEAbQBlACAAZgBvAHIAIAB0AGgAZQAgAGcAcgBvAHUAcAAhAA=="));
				return;
			}
			// The old name is still in the list, so a new name equal to it in any case, such as
			// "WORK" for "Work", is rejected as already existing.
			if (GroupExists(newName))
			{
				MessageBox.Show(StringHelper.DecodeBase64Unicode("RwByAG8AdQBwACAAYQBsAHIAZQBhAGQAeQAgAGUAeABzAGkAcwB0AHMAIQAKAFAAbABlAGEAcwBlACAAZQBuAHQAZQByACAAYQAgAGQAaQBmAGYAZQByAGUAbgB0ACAAbgBhAG0AZQAgAGEAbgBkACAAdAByAHkAIABhAGcAYQBpAG4A"));
				return;
			}
			PocketOutlook.ContactItem contact;
			try
			{
				try
				{
					Cursor.Current = Cursors.WaitCursor;
					if (useCategories)
						contacts = contactsFolder.Items.Restrict(StringHelper.DecodeBase64Unicode("WwBDAGEAdABlAGcAbwByAGkAZQBzAF0AIAA9ACAAIgA=") + oldName + StringHelper.DecodeBase64Unicode("IgA="));
					else
						contacts = contactsFolder.Items.Restrict(StringHelper.DecodeBase64Unicode("WwBDAG8AbQBwAGEAbgB5AE4AYQBtAGUAXQAgAD0AIAAiAA==") + oldName + StringHelper.DecodeBase64Unicode("IgA="));
					// Each pass takes Item(1) and the loop runs Count times. This relies on each
					// saved contact no longer matching the old-name restriction and leaving the
					// collection; otherwise the same contact would be handled again.
					for (int remaining = contacts.Count; remaining > 0; remaining--)
					{
						contact = (PocketOutlook.ContactItem)contacts.Item(1);
						if (useCategories)
							contact.Categories = GroupEditDialog.ReplaceCategory(contact.Categories, oldName, newName);
						else
							contact.CompanyName = newName;
						contact.Save();
					}
				}
				catch (Exception)
				{
					MessageBox.Show(StringHelper.DecodeBase64Unicode("QQBuACAAZQByAHIAbwByACAAbwBjAGMAdQByAGUAZAAgAGQAdQByAGkAbgBnACAAcgBlAG4AYQBtAGkAbgBnAC4AIABQAGwAZQBhAHMAZQAgAHQAcgB5ACAAYQBnAGEAaQBuAA=="));
					// Returning here skips the row update and GroupsChanged, although contacts
					// saved before the error keep the new name.
					return;
				}
			}
			finally
			{
				Cursor.Current = Cursors.Default;
				contacts = null;
			}
			MessageBox.Show(string.Concat(new string[]
			{
				StringHelper.DecodeBase64Unicode("UgBlAG4AYQBtAGUAZAAgAGcAcgBvAHUAcAAgACcA"),
				oldName,
				StringHelper.DecodeBase64Unicode("JwAgAHQAbwAgACcA"),
				newName,
				StringHelper.DecodeBase64Unicode("JwA=")
			}));
			AppContext.DisplayProfile.GroupsChanged = true;
			// The saved index is still valid, because nothing between the lookup and this point
			// changes the list's items.
			groupListView.Items[index].Text = newName;
			Activate();
			groupListView.Refresh();
		}

		private void mnuCancel_Click(object sender, EventArgs e)
		{
			// Setting DialogResult lets a caller that used ShowDialog tell Cancel apart from
			// Select's OK.
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void groupListView_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				EditSelectedGroup(sender, e);
				// Marking the key handled keeps the list from also acting on Enter itself.
				e.Handled = true;
			}
		}

		/// <summary>
		/// For each checked group, after a Yes/No confirmation, clears that group from every member
		/// contact and removes its row; answering No leaves the group and its row untouched.
		/// </summary>
		private void mnuRemove_Click(object sender, EventArgs e)
		{
			PocketOutlook.Items contacts = null;
			if (CountCheckedGroups() == 0)
			{
				MessageBox.Show(StringHelper.DecodeBase64Unicode("UABsAGUAYQBzAGUAIABNAEEAUgBLACAAKABTAEUATABFAEMAVAApACAAYQB0AGwAZQBhAHMAdAAgAG8AbgBlACAAZwByAG8AdQBwACEA"));
				return;
			}
			try
			{
				try
				{
					int count = 0;
					PocketOutlook.ContactItem contact = null;
					string groupName = string.Empty;
					for (int i = 0; i < groupListView.Items.Count; i++)
					{
						if (!groupListView.Items[i].Checked)
							continue;
						groupName = groupListView.Items[i].Text;
						DialogResult answer = MessageBox.Show(StringHelper.DecodeBase64Unicode("QQByAGUAIAB5AG8AdQAgAHMAdQByAGUAIAB5AG8AdQAgAHcAaQBzAGgAIAB0AG8AIAByAGUAbQBvAHYAZQAgAHQAaABlACAARwByAG8AdQBwADoAIAA=") + groupName, StringHelper.DecodeBase64Unicode("UgBlAG0AbwB2AGUAIABHAHIAbwB1AHAA"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
						if (answer != DialogResult.Yes)
							continue;
						if (useCategories)
							contacts = contactsFolder.Items.Restrict(StringHelper.DecodeBase64Unicode("WwBDAGEAdABlAGcAbwByAGkAZQBzAF0AIAA9ACAAIgA=") + groupName + StringHelper.DecodeBase64Unicode("IgA="));
						else
							contacts = contactsFolder.Items.Restrict(StringHelper.DecodeBase64Unicode("WwBDAG8AbQBwAGEAbgB5AE4AYQBtAGUAXQAgAD0AIAAiAA==") + groupName + StringHelper.DecodeBase64Unicode("IgA="));
						// Guards against a null restriction result by treating it as an empty
						// group.
						count = contacts != null ? contacts.Count : 0;
						// Uses the same Item(1) pattern as rename, relying on each cleared contact
						// dropping out of the restricted collection.
						for (int remaining = count; remaining > 0; remaining--)
						{
							contact = (PocketOutlook.ContactItem)contacts.Item(1);
							if (useCategories)
								contact.Categories = GroupEditDialog.ReplaceCategory(contact.Categories, groupName, string.Empty);
							else
								contact.CompanyName = string.Empty;
							contact.Save();
						}
						groupListView.Items.RemoveAt(i);
						// Stepping i back re-examines the row that shifted into the removed slot.
						// For example, with rows 1 and 2 checked, removing row 1 moves row 2 to
						// index 1; i becomes 0, the loop's i++ brings it back to 1, and that row
						// is handled next.
						i--;
						contacts = null;
					}
				}
				catch (Exception)
				{
					// Groups already processed before the error stay cleared and removed from the
					// list.
					MessageBox.Show(StringHelper.DecodeBase64Unicode("QQBuACAAZQByAHIAbwByACAAbwBjAGMAdQByAGUAZAAuACAAUABsAGUAYQBzAGUAIAB0AHIAeQAgAGEAZwBhAGkAbgA="));
					return;
				}
			}
			finally
			{
				contacts = null;
			}
			// After removals, the first remaining row is highlighted again so single-item commands
			// keep a target.
			if (groupListView.Items.Count > 0)
			{
				groupListView.Items[0].Selected = true;
				groupListView.Items[0].Focused = true;
			}
			groupListView.Refresh();
			AppContext.DisplayProfile.GroupsChanged = true;
		}

		/// <summary>
		/// Makes the highlighted group the active filter. Exactly one of FilterByCategory and
		/// FilterByCompany ends up true, ShowAllContacts is turned off, and the form closes with
		/// OK.
		/// </summary>
		private void mnuSelect_Click(object sender, EventArgs e)
		{
			int index = 0;
			if (groupListView.SelectedIndices.Count <= 0)
			{
				MessageBox.Show(StringHelper.DecodeBase64Unicode("UABsAGUAYQBzAGUAIABIAEkARwBIAEwASQBHAEgAVAAgAHQAaABlACAAZwByAG8AdQBwACAAeQBvAHUAIAB3AGEAbgB0ACAAdABvACAARgBpAGwAdABlAHIAIQAuACAAWQBvAHUAIABkAG8AIABuAG8AdAAgAGgAYQB2AGUAIAB0AG8AIABtAGEAcgBrACAAaQB0AC4A"));
				return;
			}
			index = groupListView.SelectedIndices[0];
			if (useCategories)
			{
				AppContext.DisplayProfile.FilterByCategory = true;
				AppContext.DisplayProfile.FilterByCompany = false;
			}
			else
			{
				AppContext.DisplayProfile.FilterByCompany = true;
				AppContext.DisplayProfile.FilterByCategory = false;
			}
			AppContext.DisplayProfile.SelectedGroup = groupListView.Items[index].Text;
			AppContext.DisplayProfile.ShowAllContacts = false;
			AppContext.DisplayProfile.GroupsChanged = true;
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// Passes the names of all checked groups, in list order, together with the current
		/// grouping mode, to the ringtone form.
		/// </summary>
		private void mnuSetRingtone_Click(object sender, EventArgs e)
		{
			if (CountCheckedGroups() == 0)
			{
				MessageBox.Show(StringHelper.DecodeBase64Unicode("UABsAGUAYQBzAGUAIABNAEEAUgBLACAAKABTAEUATABFAEMAVAApACAAYQB0AGwAZQBhAHMAdAAgAG8AbgBlACAAZwByAG8AdQBwACEA"));
				return;
			}
			Ringtones.RingtoneForm ringtoneForm = new Ringtones.RingtoneForm();
			if (useCategories)
				ringtoneForm.filterByCategory = true;
			else
				ringtoneForm.filterByCompany = true;
			for (int i = 0; i < groupListView.Items.Count; i++)
			{
				if (groupListView.Items[i].Checked)
					ringtoneForm.groupNames.Add(groupListView.Items[i].Text);
			}
			ringtoneForm.ShowDialog();
			ringtoneForm.Dispose();
			Activate();
		}

		/// <summary>
		/// Gathers recipients from the members of every checked group into one SMS draft, and opens
		/// the compose form only if at least one recipient was found.
		/// </summary>
		private void mnuSendSms_Click(object sender, EventArgs e)
		{
			string groupName = string.Empty;
			PocketOutlook.Items contacts = null;
			TextMessaging.ComposeForm composeForm = null;
			SmsMessage message = new SmsMessage();
			if (CountCheckedGroups() == 0)
			{
				MessageBox.Show(StringHelper.DecodeBase64Unicode("UABsAGUAYQBzAGUAIABNAEEAUgBLACAAKABTAEUATABFAEMAVAApACAAYQB0AGwAZQBhAHMAdAAgAG8AbgBlACAAZwByAG8AdQBwACEA"));
				return;
			}
			try
			{
				try
				{
					int count = 0;
					PocketOutlook.ContactItem contact = null;
					Cursor.Current = Cursors.WaitCursor;
					for (int i = 0; i < groupListView.Items.Count; i++)
					{
						if (groupListView.Items[i].Checked)
						{
							groupName = groupListView.Items[i].Text;
							if (useCategories)
								contacts = contactsFolder.Items.Restrict(StringHelper.DecodeBase64Unicode("WwBDAGEAdABlAGcAbwByAGkAZQBzAF0AIAA9ACAAIgA=") + groupName + StringHelper.DecodeBase64Unicode("IgAgAEEATgBEACAAWwBNAG8AYgBpAGwAZQBUAGUAbABlAHAAaABvAG4AZQBOAHUAbQBiAGUAcgBdACAAPAA+ACAAIgAiAA=="));
							else
								contacts = contactsFolder.Items.Restrict(StringHelper.DecodeBase64Unicode("WwBDAG8AbQBwAGEAbgB5AE4AYQBtAGUAXQAgAD0AIAAiAA==") + groupName + StringHelper.DecodeBase64Unicode("IgAgAEEATgBEACAAWwBNAG8AYgBpAGwAZQBUAGUAbABlAHAAaABvAG4AZQBOAHUAbQBiAGUAcgBdACAAPAA+ACAAIgAiAA=="));
							count = contacts != null ? contacts.Count : 0;
							// The collection is only read here, not modified, so plain 1-based
							// indexing visits every member.
							for (int j = 1; j <= count; j++)
							{
								contact = (PocketOutlook.ContactItem)contacts.Item(j);
								// There is no duplicate check, so a contact that belongs to two
								// checked groups is added twice.
								message.To.Add(new Recipient(contact.FileAs, contact.MobileTelephoneNumber));
							}
							contacts = null;
						}
					}
					Cursor.Current = Cursors.Default;
					// When no recipients are found, nothing is shown and the method ends without a
					// message.
					if (message.To.Count > 0)
					{
						composeForm = new TextMessaging.ComposeForm();
						composeForm.SmsDraft = message;
						composeForm.ShowDialog();
					}
				}
				catch (Exception)
				{
					MessageBox.Show(StringHelper.DecodeBase64Unicode("QQBuACAAZQByAHIAbwByACAAbwBjAGMAdQByAGUAZAAgAHcAaABpAGwAZQAgAGcAZQB0AHQAaQBuAGcAIAB0AGgAZQAgAEcAcgBvAHUAcAAgAE0AZQBtAGIAZQByAHMA"));
					return;
				}
			}
			finally
			{
				Cursor.Current = Cursors.Default;
				// The compose form is disposed here whether ShowDialog returned normally or an
				// exception was caught.
				if (composeForm != null)
					composeForm.Dispose();
				contacts = null;
			}
		}

		/// <summary>
		/// Builds one e-mail draft from all members of the checked groups. Each non-empty Email1 to
		/// Email3 address becomes its own recipient under the contact's FileAs name, so one contact
		/// can contribute up to three.
		/// </summary>
		private void mnuSendEmail_Click(object sender, EventArgs e)
		{
			string groupName = string.Empty;
			PocketOutlook.Items contacts = null;
			EmailMessage message;
			if (CountCheckedGroups() == 0)
			{
				MessageBox.Show(StringHelper.DecodeBase64Unicode("UABsAGUAYQBzAGUAIABNAEEAUgBLACAAKABTAEUATABFAEMAVAApACAAYQB0AGwAZQBhAHMAdAAgAG8AbgBlACAAZwByAG8AdQBwACEA"));
				return;
			}
			message = new EmailMessage();
			TextMessaging.ComposeForm composeForm = null;
			try
			{
				try
				{
					int count = 0;
					PocketOutlook.ContactItem contact = null;
					Cursor.Current = Cursors.WaitCursor;
					for (int i = 0; i < groupListView.Items.Count; i++)
					{
						if (!groupListView.Items[i].Checked)
							continue;
						groupName = groupListView.Items[i].Text;
						if (useCategories)
							contacts = contactsFolder.Items.Restrict(StringHelper.DecodeBase64Unicode("WwBDAGEAdABlAGcAbwByAGkAZQBzAF0AIAA9ACAAIgA=") + groupName + StringHelper.DecodeBase64Unicode("IgA="));
						else
							contacts = contactsFolder.Items.Restrict(StringHelper.DecodeBase64Unicode("WwBDAG8AbQBwAGEAbgB5AE4AYQBtAGUAXQAgAD0AIAAiAA==") + groupName + StringHelper.DecodeBase64Unicode("IgA="));
						count = contacts != null ? contacts.Count : 0;
						for (int j = 1; j <= count; j++)
						{
							contact = (PocketOutlook.ContactItem)contacts.Item(j);
							if (contact.Email1Address.Length > 0)
								message.To.Add(new Recipient(contact.FileAs, contact.Email1Address));
							if (contact.Email2Address.Length > 0)
								message.To.Add(new Recipient(contact.FileAs, contact.Email2Address));
							if (contact.Email3Address.Length > 0)
								message.To.Add(new Recipient(contact.FileAs, contact.Email3Address));
						}
						contacts = null;
					}
					Cursor.Current = Cursors.Default;
					if (message.To.Count > 0)
					{
						composeForm = new TextMessaging.ComposeForm();
						composeForm.IsEmailMode = true;
						composeForm.EmailDraft = message;
						composeForm.ShowDialog();
					}
				}
				catch (Exception)
				{
					MessageBox.Show(StringHelper.DecodeBase64Unicode("QQBuACAAZQByAHIAbwByACAAbwBjAGMAdQByAGUAZAAgAHcAaABpAGwAZQAgAGcAZQB0AHQAaQBuAGcAIAB0AGgAZQAgAEcAcgBvAHUAcAAgAE0AZQBtAGIAZQByAHMA"));
				}
			}
			finally
			{
				Cursor.Current = Cursors.Default;
				if (composeForm != null)
					composeForm.Dispose();
				contacts = null;
			}
		}

		/// <summary>
		/// Counts checked rows; a result of zero makes every bulk command show a prompt and stop
		/// before doing any work.
		/// </summary>
		private int CountCheckedGroups()
		{
			int count = 0;
			if (groupListView.Items != null)
			{
				for (int i = 0; i < groupListView.Items.Count; i++)
				{
					if (groupListView.Items[i].Checked)
						count++;
				}
			}
			return count;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds a two-key menu with Select on the left and a submenu holding the other commands,
		/// plus a full-size list in List view. CheckBoxes is what supplies the Checked state the
		/// bulk commands read, and Load, Activated and Closed are wired to the handlers above.
		/// </summary>
		private void InitializeComponent()
		{
			this.mainMenu = new System.Windows.Forms.MainMenu();
			this.mnuSelect = new System.Windows.Forms.MenuItem();
			this.mnuMenu = new System.Windows.Forms.MenuItem();
			this.mnuNewGroup = new System.Windows.Forms.MenuItem();
			this.mnuRename = new System.Windows.Forms.MenuItem();
			this.mnuRemove = new System.Windows.Forms.MenuItem();
			this.mnuSetRingtone = new System.Windows.Forms.MenuItem();
			this.mnuSendSms = new System.Windows.Forms.MenuItem();
			this.mnuSendEmail = new System.Windows.Forms.MenuItem();
			this.mnuCancel = new System.Windows.Forms.MenuItem();
			this.groupListView = new System.Windows.Forms.ListView();
			this.SuspendLayout();
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.Add(this.mnuSelect);
			this.mainMenu.MenuItems.Add(this.mnuMenu);
			// 
			// mnuSelect
			// 
			this.mnuSelect.Text = StringHelper.DecodeBase64Unicode("UwBlAGwAZQBjAHQA");
			this.mnuSelect.Click += new System.EventHandler(this.mnuSelect_Click);
			// 
			// mnuMenu
			// 
			this.mnuMenu.MenuItems.Add(this.mnuNewGroup);
			this.mnuMenu.MenuItems.Add(this.mnuRename);
			this.mnuMenu.MenuItems.Add(this.mnuRemove);
			this.mnuMenu.MenuItems.Add(this.mnuSetRingtone);
			this.mnuMenu.MenuItems.Add(this.mnuSendSms);
			this.mnuMenu.MenuItems.Add(this.mnuSendEmail);
			this.mnuMenu.MenuItems.Add(this.mnuCancel);
			this.mnuMenu.Text = StringHelper.DecodeBase64Unicode("TQBlAG4AdQA=");
			// 
			// mnuNewGroup
			// 
			this.mnuNewGroup.Text = StringHelper.DecodeBase64Unicode("TgBlAHcAIABHAHIAbwB1AHAA");
			this.mnuNewGroup.Click += new System.EventHandler(this.mnuNewGroup_Click);
			// 
			// mnuRename
			// 
			this.mnuRename.Text = StringHelper.DecodeBase64Unicode("UgBlAG4AYQBtAGUA");
			this.mnuRename.Click += new System.EventHandler(this.mnuRename_Click);
			// 
			// mnuRemove
			// 
			this.mnuRemove.Text = StringHelper.DecodeBase64Unicode("UgBlAG0AbwB2AGUA");
			this.mnuRemove.Click += new System.EventHandler(this.mnuRemove_Click);
			// 
			// mnuSetRingtone
			// 
			this.mnuSetRingtone.Text = StringHelper.DecodeBase64Unicode("UwBlAHQAIABSAGkAbgBnAHQAbwBuAGUA");
			this.mnuSetRingtone.Click += new System.EventHandler(this.mnuSetRingtone_Click);
			// 
			// mnuSendSms
			// 
			this.mnuSendSms.Text = StringHelper.DecodeBase64Unicode("UwBlAG4AZAAgAFMATQBTAA==");
			this.mnuSendSms.Click += new System.EventHandler(this.mnuSendSms_Click);
			// 
			// mnuSendEmail
			// 
			this.mnuSendEmail.Text = StringHelper.DecodeBase64Unicode("UwBlAG4AZAAgAEUAbQBhAGkAbAA=");
			this.mnuSendEmail.Click += new System.EventHandler(this.mnuSendEmail_Click);
			// 
			// mnuCancel
			// 
			this.mnuCancel.Text = StringHelper.DecodeBase64Unicode("QwBhAG4AYwBlAGwA");
			this.mnuCancel.Click += new System.EventHandler(this.mnuCancel_Click);
			// 
			// groupListView
			// 
			this.groupListView.CheckBoxes = true;
			this.groupListView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupListView.Location = new System.Drawing.Point(0, 0);
			this.groupListView.Name = StringHelper.DecodeBase64Unicode("");
			this.groupListView.Size = new System.Drawing.Size(238, 264);
			this.groupListView.TabIndex = 0;
			this.groupListView.View = System.Windows.Forms.View.List;
			this.groupListView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.groupListView_KeyDown);
			// 
			// GroupListForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(238, 264);
			this.Controls.Add(this.groupListView);
			this.Menu = this.mainMenu;
			this.Name = StringHelper.DecodeBase64Unicode("RwByAG8AdQBwAEYAbwByAG0A");
			this.Text = StringHelper.DecodeBase64Unicode("MQBUAG8AdQBjAEgAIABDAG8AbgB0AGEAYwB0AHMA");
			this.Closed += new System.EventHandler(this.GroupListForm_Closed);
			this.Activated += new System.EventHandler(this.GroupListForm_Activated);
			this.Load += new System.EventHandler(this.LoadGroups);
			this.ResumeLayout(false);
		}
	}
}
