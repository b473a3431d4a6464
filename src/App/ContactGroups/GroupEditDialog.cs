/*
 * Lists every contact in the Pocket Outlook contacts folder and checks those in one group: a
 * company (CompanyName equals GroupName, ignoring case) or a category (GroupName is among the
 * comma-separated Categories). The caller sets GroupName, one of the company or category flags and
 * AllowEditing before showing the dialog. Load reads the folder through DisplayProfile.OutlookApp,
 * so that object must already exist. Done saves only the contacts whose check state differs from
 * their membership, then sets GroupListForm.refreshPending. RingtoneForm also uses HasCategory.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using App.Models;
using AppContext;
using Controls;

namespace App.ContactGroups
{
	public class GroupEditDialog : Form
	{
		/// <summary>
		/// Either category flag makes the dialog treat GroupName as a category; otherwise GroupName
		/// is compared with CompanyName.
		/// </summary>
		public string GroupName = string.Empty;
		public bool IsNewCompanyGroup;
		public bool IsNewCategoryGroup;
		public bool IsEditCompanyGroup;
		public bool IsEditCategoryGroup;
		public bool AllowEditing;
		/// <summary>
		/// Contact objects in folder order, index-aligned with contactList's items so that Done can
		/// pair them by position.
		/// </summary>
		private ArrayList contacts = new ArrayList();
		private IContainer components;
		private MainMenu mainMenu;
		private MenuItem mnuDone;
		private MenuItem mnuCancel;
		private OwnedDrawListBox contactList;

		public GroupEditDialog()
		{
			InitializeComponent();
			contactList.ComputeItemHeight();
		}

		/// <summary>
		/// True when any comma-separated entry, once trimmed, equals name ignoring case; "Business,
		/// Golf" with "golf" gives true.
		/// </summary>
		public static bool HasCategory(string categories, string name)
		{
			string[] names = categories.Split(',');
			for (int i = 0; i < names.Length; i++)
			{
				if (string.Compare(names[i].Trim(), name, true) == 0)
					return true;
			}
			return false;
		}

		// The category list with the category called name replaced, or taken out when the replacement is empty.
		public static string ReplaceCategory(string categories, string name, string replacement)
		{
			// For "Business, Golf", "golf" and an empty replacement, "Golf" matches, becomes empty
			// and is skipped, leaving "Business". Every matching entry is replaced, and the
			// separator goes only between kept entries.
			string[] names = categories.Split(',');
			string kept = string.Empty;
			for (int i = 0; i < names.Length; i++)
			{
				string category = names[i].Trim();
				if (string.Compare(category, name, true) == 0)
					category = replacement;
				if (category.Length == 0)
					continue;
				kept += (kept.Length > 0 ? StringHelper.DecodeBase64Unicode("LAAgAA==") : string.Empty) + category;
			}
			return kept;
		}

		private bool IsCategoryGroup()
		{
			return IsNewCategoryGroup || IsEditCategoryGroup;
		}

		private bool IsMember(PocketOutlook.ContactItem contact)
		{
			if (IsCategoryGroup())
				return HasCategory(contact.Categories, GroupName);
			return string.Compare(contact.CompanyName, GroupName, true) == 0;
		}

		private void GroupEditDialog_Load(object sender, EventArgs e)
		{
			mnuDone.Enabled = AllowEditing;
			PocketOutlook.Items items = DisplayProfile.OutlookApp.GetDefaultFolder(PocketOutlook.OlDefaultFolders.olFolderContacts).Items;
			int count = items.Count;
			for (int i = 0; i < count; i++)
			{
				PocketOutlook.ContactItem contact = (PocketOutlook.ContactItem)items.Item(i + 1);
				ContactRecord record = new ContactRecord(contact);
				if (IsMember(contact))
				{
					record.IsChecked = true;
					// The checked index is the 0-based list position, while Items.Item above is
					// 1-based, hence i + 1.
					contactList.CheckedItems.Add(i);
					contactList.SelectedCount++;
				}
				contacts.Add(contact);
				contactList.GetItems().Add(record);
			}
			contactList.SetScrollMaximum(count);
			contactList.Dock = DockStyle.Fill;
		}

		private void mnuDone_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < contacts.Count; i++)
			{
				PocketOutlook.ContactItem contact = (PocketOutlook.ContactItem)contacts[i];
				bool marked = contactList.GetItems()[i].IsChecked;
				if (marked == IsMember(contact))
					continue;
				// A company is set or cleared outright. A category is appended after the
				// separator, set alone when the list is blank, or removed with ReplaceCategory.
				if (!IsCategoryGroup())
					contact.CompanyName = marked ? GroupName : string.Empty;
				else if (marked && contact.Categories.Trim().Length > 0)
					contact.Categories = contact.Categories + StringHelper.DecodeBase64Unicode("LAAgAA==") + GroupName;
				else if (marked)
					contact.Categories = GroupName;
				else
					contact.Categories = ReplaceCategory(contact.Categories, GroupName, string.Empty);
				contact.Save();
			}
			GroupListForm.refreshPending = true;
			DialogResult = DialogResult.OK;
			Close();
		}

		private void mnuCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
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

		private void InitializeComponent()
		{
			this.mainMenu = new System.Windows.Forms.MainMenu();
			this.mnuDone = new System.Windows.Forms.MenuItem();
			this.mnuCancel = new System.Windows.Forms.MenuItem();
			this.contactList = new Controls.OwnedDrawListBox();
			this.SuspendLayout();
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.Add(this.mnuDone);
			this.mainMenu.MenuItems.Add(this.mnuCancel);
			// 
			// mnuDone
			// 
			this.mnuDone.Text = StringHelper.DecodeBase64Unicode("RABvAG4AZQA=");
			this.mnuDone.Click += new System.EventHandler(this.mnuDone_Click);
			// 
			// mnuCancel
			// 
			this.mnuCancel.Text = StringHelper.DecodeBase64Unicode("QwBhAG4AYwBlAGwA");
			this.mnuCancel.Click += new System.EventHandler(this.mnuCancel_Click);
			// 
			// contactList
			// 
			this.contactList.Location = new System.Drawing.Point(0, 0);
			this.contactList.TabIndex = 0;
			// 
			// GroupEditDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.contactList);
			this.Menu = this.mainMenu;
			this.Name = StringHelper.DecodeBase64Unicode("RwByAG8AdQBwAEUAZABpAHQARABpAGEAbABvAGcA");
			this.Text = StringHelper.DecodeBase64Unicode("MQBUAG8AdQBjAEgAIABDAG8AbgB0AGEAYwB0AHMA");
			this.Load += new System.EventHandler(this.GroupEditDialog_Load);
			this.ResumeLayout(false);
		}
	}
}
