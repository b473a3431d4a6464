/*
 * Main contact list. It fills an owner-drawn list with ContactRecords from the Pocket Outlook
 * contacts folder, restricted to one company or category when the static filter fields say so. It
 * dials the selected contact, jumps to a typed name prefix, and opens group, search, profile and
 * call-summary dialogs from its menu. Its static fields are shared with other forms:
 * GroupEditDialog also reads OutlookApp, and GroupsChanged triggers a reload when the form is
 * activated or a group list closes. Profiles are plain-text files under the Personal folder, read
 * line by line into a ProfileEditorForm.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Microsoft.WindowsMobile.Telephony;
using App.ContactGroups;
using App.Models;
using CallSummary;
using ContactSearch;
using Controls;
using Interop;
using NameEntry;
using ProfileEditor;

namespace AppContext
{
	public class DisplayProfile : Form
	{
		/// <summary>
		/// Key code that makes contactList_KeyDown dial the selected contact's shown phone.
		/// </summary>
		private const Keys TalkKey = (Keys)114;
		/// <summary>
		/// Created once in the constructor; every folder read in this file and in GroupEditDialog
		/// goes through it.
		/// </summary>
		public static PocketOutlook.ApplicationClass OutlookApp;
		public static bool GroupsChanged;
		public static bool FilterByCategory;
		public static bool FilterByCompany;
		public static string SelectedGroup = string.Empty;
		/// <summary>
		/// True lists the whole folder; false applies the company or category restriction in
		/// LoadContacts.
		/// </summary>
		public static bool ShowAllContacts = true;
		/// <summary>
		/// Prefix typed so far in the list, kept across key presses and updated by
		/// ContactSearchForm.TypeInto.
		/// </summary>
		public static string Filter = string.Empty;
		private System.ComponentModel.IContainer components;
		private MainMenu mainMenu;
		private MenuItem mnuExit;
		private MenuItem mnuMenu;
		private MenuItem mnuCompanies;
		private MenuItem mnuCategories;
		private MenuItem mnuAllContacts;
		private MenuItem mnuBirthdays;
		private MenuItem mnuVCards;
		private MenuItem mnuNewProfile;
		private MenuItem mnuEditProfile;
		private MenuItem mnuNotifications;
		private OwnedDrawListBox contactList;

		public DisplayProfile()
		{
			// The culture is cloned because the current one can be read-only; only its short date
			// pattern is replaced for this thread, so dates formatted later use it.
			CultureInfo culture = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
			culture.DateTimeFormat.ShortDatePattern = StringHelper.DecodeBase64Unicode("TQAvAGQALwB5AHkA");
			Thread.CurrentThread.CurrentCulture = culture;
			OutlookApp = new PocketOutlook.ApplicationClass();
			InitializeComponent();
			contactList.ComputeItemHeight();
			LoadContacts();
			contactList.Dock = DockStyle.Fill;
		}

		private void LoadContacts()
		{
			PocketOutlook.Items contacts = OutlookApp.GetDefaultFolder(PocketOutlook.OlDefaultFolders.olFolderContacts).Items;
			// Company wins when both filter flags are set, and with ShowAllContacts false but
			// neither flag set, the whole folder is listed. SelectedGroup is placed between two
			// fixed filter fragments.
			if (!ShowAllContacts && FilterByCompany)
				contacts = contacts.Restrict(StringHelper.DecodeBase64Unicode("WwBDAG8AbQBwAGEAbgB5AE4AYQBtAGUAXQAgAD0AIAAiAA==") + SelectedGroup + StringHelper.DecodeBase64Unicode("IgA="));
			else if (!ShowAllContacts && FilterByCategory)
				contacts = contacts.Restrict(StringHelper.DecodeBase64Unicode("WwBDAGEAdABlAGcAbwByAGkAZQBzAF0AIAA9ACAAIgA=") + SelectedGroup + StringHelper.DecodeBase64Unicode("IgA="));
			// Items, check marks and the selection count are reset together, so check state from a
			// previous load does not outlive its rows. The items are 1-based, hence the loop from
			// 1 to count.
			contactList.GetItems().Clear();
			contactList.CheckedItems.Clear();
			contactList.SelectedCount = 0;
			int count = contacts.Count;
			for (int i = 1; i <= count; i++)
				contactList.GetItems().Add(new ContactRecord((PocketOutlook.ContactItem)contacts.Item(i)));
			// Nothing is selected after a reload, and the scroll range follows the new row count.
			contactList.SetSelectedIndex(-1);
			contactList.SetScrollMaximum(count);
			contactList.Refresh();
		}

		private void ReloadIfGroupsChanged()
		{
			// The flag is cleared only after LoadContacts returns, so an exception leaves it set
			// for the next activation.
			if (GroupsChanged)
			{
				LoadContacts();
				GroupsChanged = false;
			}
		}

		private void DisplayProfile_Activated(object sender, EventArgs e)
		{
			HotKeyNative.ResetHotKey(Handle, 0, 0);
			ReloadIfGroupsChanged();
		}

		private void contactList_KeyDown(object sender, KeyEventArgs e)
		{
			int index = contactList.GetSelectedIndex();
			// Only the talk key with an in-range selection is handled; an index outside the items,
			// such as the -1 set after a reload, lets the key pass.
			if (e.KeyCode != TalkKey || index < 0 || index >= contactList.GetItems().Count)
				return;
			string number = contactList.GetItems()[index].GetShownPhone();
			// A contact without any number still consumes the key, but nothing is dialled.
			if (number.Length > 0)
			{
				Phone phone = new Phone();
				phone.Talk(number);
			}
			e.Handled = true;
		}

		private void contactList_KeyPress(object sender, KeyPressEventArgs e)
		{
			// When TypeInto reports the key as unused, the event passes through untouched.
			if (!ContactSearchForm.TypeInto(ref Filter, e.KeyChar))
				return;
			e.Handled = true;
			// Selects and scrolls to the first row, in list order, whose SortName starts with
			// Filter ignoring case. With rows "Fisher, Frank" then "Fitch, Eve", the prefix "fi"
			// picks Fisher. An empty Filter or no match only repaints.
			for (int i = 0; i < contactList.GetItems().Count; i++)
			{
				if (Filter.Length > 0 && contactList.GetItems()[i].SortName.StartsWith(Filter, StringComparison.CurrentCultureIgnoreCase))
				{
					contactList.SetSelectedIndex(i);
					contactList.EnsureItemVisible(i);
					return;
				}
			}
			contactList.Refresh();
		}

		private void ShowGroups(bool useCategories)
		{
			GroupListForm groupForm = new GroupListForm();
			groupForm.useCategories = useCategories;
			// The group list is always editable from here. After it closes, the main list reloads
			// only if GroupsChanged was set in the meantime.
			groupForm.allowEditing = true;
			groupForm.ShowDialog();
			groupForm.Dispose();
			ReloadIfGroupsChanged();
		}

		private void mnuCompanies_Click(object sender, EventArgs e)
		{
			ShowGroups(false);
		}

		private void mnuCategories_Click(object sender, EventArgs e)
		{
			ShowGroups(true);
		}

		private void mnuAllContacts_Click(object sender, EventArgs e)
		{
			// Only ShowAllContacts is reset; the filter flags and SelectedGroup keep their values
			// for the next filtered load.
			ShowAllContacts = true;
			LoadContacts();
		}

		private void mnuBirthdays_Click(object sender, EventArgs e)
		{
			contactList.ShowDates = !contactList.ShowDates;
			mnuBirthdays.Checked = contactList.ShowDates;
			contactList.Refresh();
		}

		private void mnuVCards_Click(object sender, EventArgs e)
		{
			ContactSearchForm searchForm = new ContactSearchForm();
			searchForm.ShowDialog();
			searchForm.Dispose();
		}

		private string AskProfileName()
		{
			// Empty when the dialog is cancelled or the name is blank after trimming; both callers
			// treat empty as "do nothing".
			string name = string.Empty;
			NameEntryForm nameForm = new NameEntryForm();
			if (nameForm.ShowDialog() == DialogResult.OK)
				name = nameForm.NameTextBox.Text.Trim();
			nameForm.Dispose();
			return name;
		}

		private string GetProfilePath(string name)
		{
			// The profile folder under Personal is created on demand, even when the caller only
			// tests whether a profile exists. The name is used as the file name as is.
			string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), StringHelper.DecodeBase64Unicode("UAByAG8AZgBpAGwAZQBzAA=="));
			if (!Directory.Exists(folder))
				Directory.CreateDirectory(folder);
			return Path.Combine(folder, name);
		}

		private void mnuNewProfile_Click(object sender, EventArgs e)
		{
			string name = AskProfileName();
			if (name.Length == 0)
				return;
			ProfileEditorForm editor = new ProfileEditorForm(true);
			editor.SettingsFilePath = GetProfilePath(name);
			editor.ShowDialog();
			editor.Dispose();
		}

		private void mnuEditProfile_Click(object sender, EventArgs e)
		{
			string name = AskProfileName();
			if (name.Length == 0)
				return;
			string path = GetProfilePath(name);
			// An unknown name shows a message ending with that name, and no editor opens.
			if (!File.Exists(path))
			{
				MessageBox.Show(StringHelper.DecodeBase64Unicode("TgBvACAAcAByAG8AZgBpAGwAZQAgAG4AYQBtAGUAZAA6ACAA") + name);
				return;
			}
			ProfileEditorForm editor = new ProfileEditorForm(false);
			editor.SettingsFilePath = path;
			// The reader is closed in finally, so a profile that fails to parse still releases the
			// file before the exception leaves the handler, and the editor is not shown.
			StreamReader reader = new StreamReader(path);
			try
			{
				ReadProfile(editor, reader);
			}
			finally
			{
				reader.Close();
			}
			editor.ShowDialog();
			editor.Dispose();
		}

		// Reads the lines in the order ProfileEditorForm.SaveSettings writes them.
		private void ReadProfile(ProfileEditorForm editor, StreamReader reader)
		{
			// 39 lines are consumed in a fixed order. A short file makes ReadLine return null, so
			// bool.Parse or int.Parse throws ArgumentNullException. A malformed line throws
			// FormatException. Lines after the 39th are ignored.
			editor.SettingCheckBox01.Checked = bool.Parse(reader.ReadLine());
			editor.SettingCheckBox04.Checked = bool.Parse(reader.ReadLine());
			editor.SettingCheckBox05.Checked = bool.Parse(reader.ReadLine());
			editor.SettingCheckBox06.Checked = bool.Parse(reader.ReadLine());
			editor.SettingComboBox03.SelectedIndex = int.Parse(reader.ReadLine());
			editor.SettingCheckBox07.Checked = bool.Parse(reader.ReadLine());
			editor.SettingComboBox04.SelectedIndex = int.Parse(reader.ReadLine());
			editor.SettingCheckBox08.Checked = bool.Parse(reader.ReadLine());
			editor.SettingCheckBox02.Checked = bool.Parse(reader.ReadLine());
			editor.SettingCheckBox09.Checked = bool.Parse(reader.ReadLine());
			editor.SettingCheckBox03.Checked = bool.Parse(reader.ReadLine());
			// The three tone paths are taken as raw lines, not parsed; their labels below show
			// only the file-name part of each.
			editor.RingTonePath = reader.ReadLine();
			editor.SmsTonePath = reader.ReadLine();
			editor.EmailTonePath = reader.ReadLine();
			editor.RingTonePathLabel.Text = Path.GetFileName(editor.RingTonePath);
			editor.SmsTonePathLabel.Text = Path.GetFileName(editor.SmsTonePath);
			editor.EmailTonePathLabel.Text = Path.GetFileName(editor.EmailTonePath);
			editor.SettingCheckBox10.Checked = bool.Parse(reader.ReadLine());
			editor.SettingCheckBox11.Checked = bool.Parse(reader.ReadLine());
			editor.SettingCheckBox12.Checked = bool.Parse(reader.ReadLine());
			editor.SettingCheckBox13.Checked = bool.Parse(reader.ReadLine());
			editor.SettingCheckBox14.Checked = bool.Parse(reader.ReadLine());
			editor.SettingCheckBox15.Checked = bool.Parse(reader.ReadLine());
			editor.SettingCheckBox16.Checked = bool.Parse(reader.ReadLine());
			editor.SettingCheckBox17.Checked = bool.Parse(reader.ReadLine());
			editor.SettingCheckBox18.Checked = bool.Parse(reader.ReadLine());
			editor.SettingCheckBox19.Checked = bool.Parse(reader.ReadLine());
			editor.SettingCheckBox20.Checked = bool.Parse(reader.ReadLine());
			editor.SettingCheckBox21.Checked = bool.Parse(reader.ReadLine());
			editor.SettingCheckBox22.Checked = bool.Parse(reader.ReadLine());
			editor.SettingCheckBox23.Checked = bool.Parse(reader.ReadLine());
			editor.SettingCheckBox24.Checked = bool.Parse(reader.ReadLine());
			editor.SettingCheckBox25.Checked = bool.Parse(reader.ReadLine());
			editor.SettingCheckBox26.Checked = bool.Parse(reader.ReadLine());
			editor.SettingCheckBox27.Checked = bool.Parse(reader.ReadLine());
			editor.SettingCheckBox28.Checked = bool.Parse(reader.ReadLine());
			editor.SettingCheckBox29.Checked = bool.Parse(reader.ReadLine());
			editor.SettingComboBox01.SelectedIndex = int.Parse(reader.ReadLine());
			editor.SettingComboBox02.SelectedIndex = int.Parse(reader.ReadLine());
			editor.SettingComboBox05.SelectedIndex = int.Parse(reader.ReadLine());
			editor.SettingComboBox06.SelectedIndex = int.Parse(reader.ReadLine());
			editor.SettingComboBox07.SelectedIndex = int.Parse(reader.ReadLine());
		}

		private string ReadDeviceState(string keyPath, string valueName)
		{
			// Opened read-only under the current user; a missing key yields empty, and so does a
			// missing value, through GetValue's default.
			RegistryKey key = Registry.CurrentUser.OpenSubKey(keyPath, false);
			if (key == null)
				return string.Empty;
			string value = key.GetValue(valueName, string.Empty).ToString();
			key.Close();
			return value;
		}

		private void mnuNotifications_Click(object sender, EventArgs e)
		{
			// phoneKey is the subkey of the three call values, and countName is the value name of
			// the four unread counts. Each read is separate, so a missing key blanks only its own
			// field.
			string phoneKey = StringHelper.DecodeBase64Unicode("UwB5AHMAdABlAG0AXABTAHQAYQB0AGUAXABQAGgAbwBuAGUA");
			string countName = StringHelper.DecodeBase64Unicode("QwBvAHUAbgB0AA==");
			CallSummaryForm summaryForm = new CallSummaryForm();
			summaryForm.MissedCallsValue.Text = ReadDeviceState(phoneKey, StringHelper.DecodeBase64Unicode("TQBpAHMAcwBlAGQAIABDAGEAbABsACAAQwBvAHUAbgB0AA=="));
			summaryForm.CallerNameValue.Text = ReadDeviceState(phoneKey, StringHelper.DecodeBase64Unicode("TABhAHMAdAAgAEkAbgBjAG8AbQBpAG4AZwAgAEMAYQBsAGwAZQByACAATgBhAG0AZQA="));
			summaryForm.CallerNumberValue.Text = ReadDeviceState(phoneKey, StringHelper.DecodeBase64Unicode("TABhAHMAdAAgAEkAbgBjAG8AbQBpAG4AZwAgAEMAYQBsAGwAZQByACAATgB1AG0AYgBlAHIA"));
			summaryForm.UnreadSmsValue.Text = ReadDeviceState(StringHelper.DecodeBase64Unicode("UwB5AHMAdABlAG0AXABTAHQAYQB0AGUAXABNAGUAcwBzAGEAZwBlAHMAXABzAG0AcwBcAFUAbgByAGUAYQBkAA=="), countName);
			summaryForm.UnreadMmsValue.Text = ReadDeviceState(StringHelper.DecodeBase64Unicode("UwB5AHMAdABlAG0AXABTAHQAYQB0AGUAXABNAGUAcwBzAGEAZwBlAHMAXABtAG0AcwBcAFUAbgByAGUAYQBkAA=="), countName);
			summaryForm.UnreadEmailValue.Text = ReadDeviceState(StringHelper.DecodeBase64Unicode("UwB5AHMAdABlAG0AXABTAHQAYQB0AGUAXABNAGUAcwBzAGEAZwBlAHMAXABUAG8AdABhAGwARQBtAGEAaQBsAFwAVQBuAHIAZQBhAGQA"), countName);
			summaryForm.UnreadVoicemailValue.Text = ReadDeviceState(StringHelper.DecodeBase64Unicode("UwB5AHMAdABlAG0AXABTAHQAYQB0AGUAXABNAGUAcwBzAGEAZwBlAHMAXAB2AG0AYQBpAGwAXABUAG8AdABhAGwAXABVAG4AcgBlAGEAZAA="), countName);
			summaryForm.ShowDialog();
			summaryForm.Dispose();
		}

		private void mnuExit_Click(object sender, EventArgs e)
		{
			Close();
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
		/// Exit and Menu are the two top-level items, and every other command is a child of Menu;
		/// Session.Click reaches those children by flattening the menu tree.
		/// </summary>
		private void InitializeComponent()
		{
			this.mainMenu = new System.Windows.Forms.MainMenu();
			this.mnuExit = new System.Windows.Forms.MenuItem();
			this.mnuMenu = new System.Windows.Forms.MenuItem();
			this.mnuCompanies = new System.Windows.Forms.MenuItem();
			this.mnuCategories = new System.Windows.Forms.MenuItem();
			this.mnuAllContacts = new System.Windows.Forms.MenuItem();
			this.mnuBirthdays = new System.Windows.Forms.MenuItem();
			this.mnuVCards = new System.Windows.Forms.MenuItem();
			this.mnuNewProfile = new System.Windows.Forms.MenuItem();
			this.mnuEditProfile = new System.Windows.Forms.MenuItem();
			this.mnuNotifications = new System.Windows.Forms.MenuItem();
			this.contactList = new Controls.OwnedDrawListBox();
			this.SuspendLayout();
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.Add(this.mnuExit);
			this.mainMenu.MenuItems.Add(this.mnuMenu);
			// 
			// mnuExit
			// 
			this.mnuExit.Text = StringHelper.DecodeBase64Unicode("RQB4AGkAdAA=");
			this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
			// 
			// mnuMenu
			// 
			this.mnuMenu.MenuItems.Add(this.mnuCompanies);
			this.mnuMenu.MenuItems.Add(this.mnuCategories);
			this.mnuMenu.MenuItems.Add(this.mnuAllContacts);
			this.mnuMenu.MenuItems.Add(this.mnuBirthdays);
			this.mnuMenu.MenuItems.Add(this.mnuVCards);
			this.mnuMenu.MenuItems.Add(this.mnuNewProfile);
			this.mnuMenu.MenuItems.Add(this.mnuEditProfile);
			this.mnuMenu.MenuItems.Add(this.mnuNotifications);
			this.mnuMenu.Text = StringHelper.DecodeBase64Unicode("TQBlAG4AdQA=");
			// 
			// mnuCompanies
			// 
			this.mnuCompanies.Text = StringHelper.DecodeBase64Unicode("QwBvAG0AcABhAG4AaQBlAHMA");
			this.mnuCompanies.Click += new System.EventHandler(this.mnuCompanies_Click);
			// 
			// mnuCategories
			// 
			this.mnuCategories.Text = StringHelper.DecodeBase64Unicode("QwBhAHQAZQBnAG8AcgBpAGUAcwA=");
			this.mnuCategories.Click += new System.EventHandler(this.mnuCategories_Click);
			// 
			// mnuAllContacts
			// 
			this.mnuAllContacts.Text = StringHelper.DecodeBase64Unicode("QQBsAGwAIABDAG8AbgB0AGEAYwB0AHMA");
			this.mnuAllContacts.Click += new System.EventHandler(this.mnuAllContacts_Click);
			// 
			// mnuBirthdays
			// 
			this.mnuBirthdays.Text = StringHelper.DecodeBase64Unicode("QgBpAHIAdABoAGQAYQB5AHMA");
			this.mnuBirthdays.Click += new System.EventHandler(this.mnuBirthdays_Click);
			// 
			// mnuVCards
			// 
			this.mnuVCards.Text = StringHelper.DecodeBase64Unicode("dgBDAGEAcgBkAHMA");
			this.mnuVCards.Click += new System.EventHandler(this.mnuVCards_Click);
			// 
			// mnuNewProfile
			// 
			this.mnuNewProfile.Text = StringHelper.DecodeBase64Unicode("TgBlAHcAIABQAHIAbwBmAGkAbABlAA==");
			this.mnuNewProfile.Click += new System.EventHandler(this.mnuNewProfile_Click);
			// 
			// mnuEditProfile
			// 
			this.mnuEditProfile.Text = StringHelper.DecodeBase64Unicode("RQBkAGkAdAAgAFAAcgBvAGYAaQBsAGUA");
			this.mnuEditProfile.Click += new System.EventHandler(this.mnuEditProfile_Click);
			// 
			// mnuNotifications
			// 
			this.mnuNotifications.Text = StringHelper.DecodeBase64Unicode("TgBvAHQAaQBmAGkAYwBhAHQAaQBvAG4AcwA=");
			this.mnuNotifications.Click += new System.EventHandler(this.mnuNotifications_Click);
			// 
			// contactList
			// 
			this.contactList.Location = new System.Drawing.Point(0, 0);
			this.contactList.TabIndex = 0;
			this.contactList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.contactList_KeyDown);
			this.contactList.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.contactList_KeyPress);
			// 
			// DisplayProfile
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.contactList);
			this.Menu = this.mainMenu;
			this.Name = StringHelper.DecodeBase64Unicode("RABpAHMAcABsAGEAeQBQAHIAbwBmAGkAbABlAA==");
			this.Text = StringHelper.DecodeBase64Unicode("MQBUAG8AdQBjAEgAIABDAG8AbgB0AGEAYwB0AHMA");
			this.Activated += new System.EventHandler(this.DisplayProfile_Activated);
			this.ResumeLayout(false);
		}
	}
}
