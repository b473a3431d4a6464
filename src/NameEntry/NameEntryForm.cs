/*
 * Shows a label, a text box limited to 50 characters and an OK/Cancel menu, and reports the chosen
 * item through DialogResult; the entered text stays readable through the public NameTextBox.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NameEntry
{
	public class NameEntryForm : Form
	{
		private IContainer components = null;
		private MainMenu mainMenu;
		public TextBox NameTextBox;
		public Label NameLabel;
		private MenuItem okMenuItem;
		public MenuItem CancelMenuItem;
		
		public NameEntryForm()
		{
			// Shows the wait cursor while the controls are built, then restores the default.
			Cursor.Current = Cursors.WaitCursor;
			InitializeComponent();
			Cursor.Current = Cursors.Default;
		}

		private void OnOkClick(object sender, System.EventArgs e)
		{			
			// On a form shown with ShowDialog, setting DialogResult closes it and hands this value
			// back to the caller.
			DialogResult = DialogResult.OK;
		}
		
		private void OnCancelClick(object sender, System.EventArgs e)
		{			
			DialogResult = DialogResult.Cancel;
		}
		
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
			mainMenu = new MainMenu();
			okMenuItem = new MenuItem();
			CancelMenuItem = new MenuItem();
			NameTextBox = new TextBox();
			NameLabel = new Label();
		
			SuspendLayout();
			// 
			// mainMenu
			// 
			mainMenu.MenuItems.Add(okMenuItem);
			mainMenu.MenuItems.Add(CancelMenuItem);
			// 
			// okMenuItem
			// 
			this.okMenuItem.Text = StringHelper.DecodeBase64Unicode("TwBLAA==");
			this.okMenuItem.Click += new System.EventHandler(OnOkClick);
			// 
			// CancelMenuItem
			// 
			this.CancelMenuItem.Text = StringHelper.DecodeBase64Unicode("QwBhAG4AYwBlAGwA");
			this.CancelMenuItem.Click += new System.EventHandler(OnCancelClick);
			// 
			// NameTextBox
			// 
			this.NameTextBox.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom)
						| AnchorStyles.Left)
						| AnchorStyles.Right;
			this.NameTextBox.Location = new System.Drawing.Point(15, 78);
			this.NameTextBox.MaxLength = 50;
			this.NameTextBox.Name = StringHelper.DecodeBase64Unicode("bgBhAG0AZQBCAG8AeAA=");
			this.NameTextBox.Size = new System.Drawing.Size(198, 21);
			this.NameTextBox.TabIndex = 0;
			// 
			// NameLabel
			// 
			this.NameLabel.Location = new System.Drawing.Point(13, 59);
			this.NameLabel.Name = "";
			this.NameLabel.Size = new System.Drawing.Size(152, 15);
			this.NameLabel.Text = StringHelper.DecodeBase64Unicode("TgBhAG0AZQA=");
			// 
			// NameEntryForm
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			AutoScroll = true;
			ClientSize = new System.Drawing.Size(238, 265);
			Controls.Add(NameLabel);
			Controls.Add(NameTextBox);
			Menu = mainMenu;
			Name = StringHelper.DecodeBase64Unicode("VABlAHgAdABCAG8AeABGAG8AcgBtAA==");
			Text = StringHelper.DecodeBase64Unicode("MQBUAG8AdQBjAEgAIABDAG8AbgB0AGEAYwB0AHMA");
			ResumeLayout(false);
		}
	}
}
