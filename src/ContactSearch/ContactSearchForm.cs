/*
 * Lists the files of the user's Personal folder sorted by file name and lets the user jump through
 * them by typing. Letters and digits extend the static SearchText and Backspace shortens it. The
 * first file whose name, without its extension, starts with that text (ignoring case) is selected
 * and scrolled into view. Close ends the form with DialogResult.OK.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using App.Listing;
using App.Sorting;

namespace ContactSearch
{
	public class ContactSearchForm : Form
	{
		public static string SearchText = string.Empty;
		private IContainer components;
		private MainMenu mainMenu;
		private MenuItem mnuClose;
		private HighlightingFileList fileList;

		public ContactSearchForm()
		{
			// SearchText is static and shared by every instance, so each new form clears what an
			// earlier one typed.
			SearchText = string.Empty;
			InitializeComponent();
			fileList.InitializeItemHeight();
			fileList.GetFileList().Sort(new FileNameComparer());
			fileList.Dock = DockStyle.Fill;
		}

		// Backspace takes the last character off the typed text, a letter or digit is added to it; other keys leave it.
		public static bool TypeInto(ref string text, char key)
		{
			if (key == (char)Keys.Back && text.Length > 0)
				text = text.Substring(0, text.Length - 1);
			else if (char.IsLetterOrDigit(key))
				text += key;
			else
				return false;
			return true;
		}

		private void fileList_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (!TypeInto(ref SearchText, e.KeyChar))
				return;
			e.Handled = true;
			for (int i = 0; i < fileList.GetFileList().Count; i++)
			{
				FileInfo fi = new FileInfo((string)fileList.GetFileList()[i]);
				// With the text "ab", "Abbey.txt" matches. Once Backspace empties the text,
				// nothing matches and the list is only refreshed.
				if (SearchText.Length > 0 && fi.Name.Replace(fi.Extension, string.Empty).StartsWith(SearchText, StringComparison.CurrentCultureIgnoreCase))
				{
					fileList.SetSelectedIndex(i);
					fileList.EnsureVisible(i);
					return;
				}
			}
			fileList.Refresh();
		}

		private void mnuClose_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.OK;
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
			this.mnuClose = new System.Windows.Forms.MenuItem();
			this.fileList = new App.Listing.HighlightingFileList(Environment.GetFolderPath(Environment.SpecialFolder.Personal));
			this.SuspendLayout();
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.Add(this.mnuClose);
			// 
			// mnuClose
			// 
			this.mnuClose.Text = StringHelper.DecodeBase64Unicode("QwBsAG8AcwBlAA==");
			this.mnuClose.Click += new System.EventHandler(this.mnuClose_Click);
			// 
			// fileList
			// 
			this.fileList.Location = new System.Drawing.Point(0, 0);
			this.fileList.TabIndex = 0;
			this.fileList.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.fileList_KeyPress);
			// 
			// ContactSearchForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.fileList);
			this.Menu = this.mainMenu;
			this.Name = StringHelper.DecodeBase64Unicode("QwBvAG4AdABhAGMAdABTAGUAYQByAGMAaABGAG8AcgBtAA==");
			this.Text = StringHelper.DecodeBase64Unicode("MQBUAG8AdQBjAEgAIABDAG8AbgB0AGEAYwB0AHMA");
			this.ResumeLayout(false);
		}
	}
}
