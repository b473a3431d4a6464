/*
 * Lets the user write the body, and for email also the subject, of a message whose recipients are
 * already in a draft. The caller sets IsEmailMode and fills the matching draft, SmsDraft or
 * EmailDraft, before the form loads. Load shows the recipient names and hides the subject fields
 * for SMS. Send copies the text boxes into that draft, sends it and closes with DialogResult.OK;
 * Cancel closes with DialogResult.Cancel without sending.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.WindowsMobile.PocketOutlook;

namespace TextMessaging
{
	public class ComposeForm : Form
	{
		public SmsMessage SmsDraft;
		public EmailMessage EmailDraft;
		public bool IsEmailMode;
		private IContainer components;
		private MainMenu mainMenu;
		private MenuItem mnuSend;
		private MenuItem mnuCancel;
		private Label toLabel;
		private Label recipientsLabel;
		private Label subjectLabel;
		public TextBox SubjectTextBox;
		private Label bodyLabel;
		public TextBox BodyTextBox;

		public ComposeForm()
		{
			InitializeComponent();
		}

		private void ComposeForm_Load(object sender, EventArgs e)
		{
			RecipientCollection recipients = IsEmailMode ? EmailDraft.To : SmsDraft.To;
			string names = string.Empty;
			foreach (Recipient recipient in recipients)
				names += (names.Length > 0 ? StringHelper.DecodeBase64Unicode("OwAgAA==") : string.Empty) + recipient.Name;
			recipientsLabel.Text = names;
			subjectLabel.Visible = IsEmailMode;
			SubjectTextBox.Visible = IsEmailMode;
		}

		private void mnuSend_Click(object sender, EventArgs e)
		{
			if (IsEmailMode)
			{
				EmailDraft.Subject = SubjectTextBox.Text;
				EmailDraft.BodyText = BodyTextBox.Text;
				EmailDraft.Send(StringHelper.DecodeBase64Unicode("QQBjAHQAaQB2AGUAUwB5AG4AYwA="));
			}
			else
			{
				SmsDraft.Body = BodyTextBox.Text;
				SmsDraft.Send();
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
			this.mnuSend = new System.Windows.Forms.MenuItem();
			this.mnuCancel = new System.Windows.Forms.MenuItem();
			this.toLabel = new System.Windows.Forms.Label();
			this.recipientsLabel = new System.Windows.Forms.Label();
			this.subjectLabel = new System.Windows.Forms.Label();
			this.SubjectTextBox = new System.Windows.Forms.TextBox();
			this.bodyLabel = new System.Windows.Forms.Label();
			this.BodyTextBox = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.Add(this.mnuSend);
			this.mainMenu.MenuItems.Add(this.mnuCancel);
			// 
			// mnuSend
			// 
			this.mnuSend.Text = StringHelper.DecodeBase64Unicode("UwBlAG4AZAA=");
			this.mnuSend.Click += new System.EventHandler(this.mnuSend_Click);
			// 
			// mnuCancel
			// 
			this.mnuCancel.Text = StringHelper.DecodeBase64Unicode("QwBhAG4AYwBlAGwA");
			this.mnuCancel.Click += new System.EventHandler(this.mnuCancel_Click);
			// 
			// toLabel
			// 
			this.toLabel.Location = new System.Drawing.Point(4, 4);
			this.toLabel.Size = new System.Drawing.Size(60, 20);
			this.toLabel.Text = StringHelper.DecodeBase64Unicode("VABvADoA");
			// 
			// recipientsLabel
			// 
			this.recipientsLabel.Location = new System.Drawing.Point(64, 4);
			this.recipientsLabel.Size = new System.Drawing.Size(172, 40);
			// 
			// subjectLabel
			// 
			this.subjectLabel.Location = new System.Drawing.Point(4, 48);
			this.subjectLabel.Size = new System.Drawing.Size(60, 20);
			this.subjectLabel.Text = StringHelper.DecodeBase64Unicode("UwB1AGIAagBlAGMAdAA6AA==");
			// 
			// SubjectTextBox
			// 
			this.SubjectTextBox.Location = new System.Drawing.Point(64, 46);
			this.SubjectTextBox.Size = new System.Drawing.Size(172, 21);
			this.SubjectTextBox.TabIndex = 0;
			// 
			// bodyLabel
			// 
			this.bodyLabel.Location = new System.Drawing.Point(4, 74);
			this.bodyLabel.Size = new System.Drawing.Size(100, 20);
			this.bodyLabel.Text = StringHelper.DecodeBase64Unicode("TQBlAHMAcwBhAGcAZQA6AA==");
			// 
			// BodyTextBox
			// 
			this.BodyTextBox.Location = new System.Drawing.Point(4, 96);
			this.BodyTextBox.Multiline = true;
			this.BodyTextBox.Size = new System.Drawing.Size(232, 166);
			this.BodyTextBox.TabIndex = 1;
			// 
			// ComposeForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.BodyTextBox);
			this.Controls.Add(this.bodyLabel);
			this.Controls.Add(this.SubjectTextBox);
			this.Controls.Add(this.subjectLabel);
			this.Controls.Add(this.recipientsLabel);
			this.Controls.Add(this.toLabel);
			this.Menu = this.mainMenu;
			this.Name = StringHelper.DecodeBase64Unicode("QwBvAG0AcABvAHMAZQBGAG8AcgBtAA==");
			this.Text = StringHelper.DecodeBase64Unicode("MQBUAG8AdQBjAEgAIABDAG8AbgB0AGEAYwB0AHMA");
			this.Load += new System.EventHandler(this.ComposeForm_Load);
			this.ResumeLayout(false);
		}
	}
}
