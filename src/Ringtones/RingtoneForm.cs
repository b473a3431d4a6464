/*
 * Lists the tone files found in a folder under Personal. On Select it records the chosen path and,
 * when groupNames is non-empty, writes that path as the RingTone of each contact in any listed
 * group. The caller sets groupNames and the two filter flags before showing the form. Membership
 * is by company name or by GroupEditDialog.HasCategory. Contacts here come from an OutlookSession
 * rather than from the COM object used elsewhere.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Microsoft.WindowsMobile.PocketOutlook;

namespace Ringtones
{
	public class RingtoneForm : Form
	{
		public string selectedRingtone;
		public bool filterByCategory;
		public bool filterByCompany;
		public ArrayList groupNames = new ArrayList();
		/// <summary>
		/// Full paths, index-aligned with ringtoneListBox, whose items show only file names.
		/// </summary>
		private ArrayList ringtonePaths = new ArrayList();
		private IContainer components;
		private MainMenu mainMenu;
		private MenuItem mnuSelect;
		private MenuItem mnuCancel;
		private ListBox ringtoneListBox;

		public RingtoneForm()
		{
			InitializeComponent();
			LoadRingtones();
		}

		private void LoadRingtones()
		{
			string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), StringHelper.DecodeBase64Unicode("TQB5ACAAUgBpAG4AZwB0AG8AbgBlAHMA"));
			string[] patterns = new string[] { StringHelper.DecodeBase64Unicode("KgAuAHcAYQB2AA=="), StringHelper.DecodeBase64Unicode("KgAuAHcAbQBhAA=="), StringHelper.DecodeBase64Unicode("KgAuAG0AcAAzAA=="), StringHelper.DecodeBase64Unicode("KgAuAG0AaQBkAA==") };
			// Without the folder the list stays empty, and Select can only show its prompt.
			if (!Directory.Exists(folder))
				return;
			for (int i = 0; i < patterns.Length; i++)
			{
				string[] files = Directory.GetFiles(folder, patterns[i]);
				for (int j = 0; j < files.Length; j++)
				{
					ringtonePaths.Add(files[j]);
					ringtoneListBox.Items.Add(Path.GetFileName(files[j]));
				}
			}
		}

		/// <summary>
		/// Either enabled test is enough; with both flags false, no contact matches.
		/// </summary>
		private bool IsInGroups(Contact contact)
		{
			foreach (string name in groupNames)
			{
				if (filterByCompany && string.Compare(contact.CompanyName, name, true) == 0)
					return true;
				if (filterByCategory && App.ContactGroups.GroupEditDialog.HasCategory(contact.Categories, name))
					return true;
			}
			return false;
		}

		private void mnuSelect_Click(object sender, EventArgs e)
		{
			if (ringtoneListBox.SelectedIndex < 0)
			{
				MessageBox.Show(StringHelper.DecodeBase64Unicode("UABsAGUAYQBzAGUAIABoAGkAZwBoAGwAaQBnAGgAdAAgAGEAIAByAGkAbgBnAHQAbwBuAGUAIABmAGkAcgBzAHQAIQA="));
				return;
			}
			selectedRingtone = (string)ringtonePaths[ringtoneListBox.SelectedIndex];
			// With no groups, only selectedRingtone is set for the caller.
			if (groupNames.Count > 0)
			{
				using (OutlookSession session = new OutlookSession())
				{
					int count = session.Contacts.Items.Count;
					// These items are 0-based, unlike the 1-based COM items, and every contact is
					// disposed whether or not it was updated.
					for (int i = 0; i < count; i++)
					{
						Contact contact = session.Contacts.Items[i];
						if (IsInGroups(contact))
						{
							contact.RingTone = selectedRingtone;
							contact.Update();
						}
						contact.Dispose();
					}
				}
			}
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
			this.mnuSelect = new System.Windows.Forms.MenuItem();
			this.mnuCancel = new System.Windows.Forms.MenuItem();
			this.ringtoneListBox = new System.Windows.Forms.ListBox();
			this.SuspendLayout();
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.Add(this.mnuSelect);
			this.mainMenu.MenuItems.Add(this.mnuCancel);
			// 
			// mnuSelect
			// 
			this.mnuSelect.Text = StringHelper.DecodeBase64Unicode("UwBlAGwAZQBjAHQA");
			this.mnuSelect.Click += new System.EventHandler(this.mnuSelect_Click);
			// 
			// mnuCancel
			// 
			this.mnuCancel.Text = StringHelper.DecodeBase64Unicode("QwBhAG4AYwBlAGwA");
			this.mnuCancel.Click += new System.EventHandler(this.mnuCancel_Click);
			// 
			// ringtoneListBox
			// 
			this.ringtoneListBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ringtoneListBox.Location = new System.Drawing.Point(0, 0);
			this.ringtoneListBox.Size = new System.Drawing.Size(240, 268);
			this.ringtoneListBox.TabIndex = 0;
			// 
			// RingtoneForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.ringtoneListBox);
			this.Menu = this.mainMenu;
			this.Name = StringHelper.DecodeBase64Unicode("UgBpAG4AZwB0AG8AbgBlAEYAbwByAG0A");
			this.Text = StringHelper.DecodeBase64Unicode("MQBUAG8AdQBjAEgAIABDAG8AbgB0AGEAYwB0AHMA");
			this.ResumeLayout(false);
		}
	}
}
