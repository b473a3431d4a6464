/*
 * Shows a summary screen of labelled counts and the last incoming caller's name and number, and
 * closes itself with an OK result 20 seconds after being activated. The form never sets the text
 * of its public value labels, so their content comes from outside it. Activation starts the close
 * timer. The Call button dials the number label's text and the SMS button opens a compose form
 * addressed to it, each only when that text is non-empty, and errors from either are shown in a
 * message box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.WindowsMobile.Telephony;
using Microsoft.WindowsMobile.PocketOutlook;

namespace CallSummary
{
	public class CallSummaryForm: Form
	{
		/// <summary>
		/// Created with the form but configured and started only in OnFormActivated; being public,
		/// other code can also reach it.
		/// </summary>
		public Timer closeTimer = new Timer();
		// Private Member Variables
		private IContainer components = null;
		private MainMenu mainMenu;
		private Label missedCallsLabel;
		private Label unreadSmsLabel;
		private Label unreadMmsLabel;
		private Label unreadEmailLabel;
		private Label unreadVoicemailLabel;
		private Label lastCallLabel;
		private Label nameLabel;
		private Label phoneLabel;
		private Button callButton;
		private Button smsButton;

		// Public Member Variables
		public Label MissedCallsValue;
		public Label UnreadSmsValue;
		public Label UnreadMmsValue;
		public Label UnreadEmailValue;
		public Label UnreadVoicemailValue;
		public Label CallerNameValue;
		public Label CallerNumberValue;
				
		// *********************** Delegates start here  *************************** 		
		private void OnFormActivated(object sender, System.EventArgs e)
		{
			//Start the timer that closes the form
			closeTimer.Tick -= new System.EventHandler(OnCloseTimerTick);
			// Removing before adding keeps exactly one subscription of this handler, since
			// Activated fires each time the form is activated again.
			closeTimer.Tick += new System.EventHandler(OnCloseTimerTick);
			// 20000 milliseconds, so the form closes 20 seconds after activation unless the timer
			// is disabled first.
			closeTimer.Interval = 20000;
			closeTimer.Enabled = true;
		}

		private void OnCloseTimerTick(object sender, System.EventArgs e)
		{			
			// Stopped first so no later tick tries to close the form again.
			closeTimer.Enabled = false;
			try{
                // Exceptions from setting the result or closing are swallowed, so a failed close
                // leaves the form open with the timer stopped.
                DialogResult = DialogResult.OK;
                Close();
            }
			catch(Exception){
			}
		}

		private void OnCallButtonClick(object sender, System.EventArgs e)
		{			
			try{
				// With an empty number the click does nothing.
				if(CallerNumberValue.Text.Length>0){
		        	Phone phone = new Phone();
		        	phone.Talk(CallerNumberValue.Text);
				}
            }
			catch(Exception ex){
				MessageBox.Show(ex.Message);
			}
		}
		
		private void OnSmsButtonClick(object sender, System.EventArgs e)
		{			
			try{
				if(CallerNumberValue.Text.Length>0){
			        SmsMessage message = new SmsMessage();
			        message.To.Add(new Recipient(CallerNumberValue.Text));
			        // Opens the messaging application's compose form with the number as its only
			        // recipient; sending happens there, not in this code.
			        MessagingApplication.DisplayComposeForm(message);
				}
			}
			catch(Exception ex){
				MessageBox.Show(ex.Message);
			}
		}
		// *********************** Delegates end here  ***************************
		
		// *********************** Functions start here  *************************

        public CallSummaryForm()
		{
			InitializeComponent();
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
		
		/// <summary>
		/// Builds and positions every control and wires both buttons' Click handlers and the form's
		/// Activated handler, so nothing reacts until this has run.
		/// </summary>
		private void InitializeComponent()
		{
			mainMenu = new MainMenu();
			missedCallsLabel = new Label();
			unreadSmsLabel = new Label();
			unreadMmsLabel = new Label();
			unreadEmailLabel = new Label();
			unreadVoicemailLabel = new Label();
			lastCallLabel = new Label();
			nameLabel = new Label();
			phoneLabel = new Label();
			callButton = new Button();
			smsButton = new Button();
			MissedCallsValue = new Label();
			UnreadSmsValue = new Label();
			UnreadMmsValue = new Label();
			UnreadEmailValue = new Label();
			UnreadVoicemailValue = new Label();
			CallerNameValue = new Label();
			CallerNumberValue = new Label();

			SuspendLayout();
			// 
			// missedCallsLabel
			//
			this.missedCallsLabel.Font = new System.Drawing.Font(StringHelper.DecodeBase64Unicode(""), 9F, System.Drawing.FontStyle.Bold);
			this.missedCallsLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
			this.missedCallsLabel.Location = new System.Drawing.Point(4, 4);
			this.missedCallsLabel.Name = "";
			this.missedCallsLabel.Size = new System.Drawing.Size(140, 20);
			this.missedCallsLabel.Text = StringHelper.DecodeBase64Unicode("TQBpAHMAcwBlAGQAIABDAGEAbABsAHMAOgA=");
			// 
			// unreadSmsLabel
			// 
			this.unreadSmsLabel.Font = new System.Drawing.Font(StringHelper.DecodeBase64Unicode(""), 9F, System.Drawing.FontStyle.Bold);
			this.unreadSmsLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
			this.unreadSmsLabel.Location = new System.Drawing.Point(4, 31);
			this.unreadSmsLabel.Name = "";
			this.unreadSmsLabel.Size = new System.Drawing.Size(140, 20);
			this.unreadSmsLabel.Text = StringHelper.DecodeBase64Unicode("VQBuAHIAZQBhAGQAIABTAE0AUwA6AA==");
			// 
			// unreadMmsLabel
			// 
			this.unreadMmsLabel.Font = new System.Drawing.Font(StringHelper.DecodeBase64Unicode(""), 9F, System.Drawing.FontStyle.Bold);
			this.unreadMmsLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
			this.unreadMmsLabel.Location = new System.Drawing.Point(4, 57);
			this.unreadMmsLabel.Name = "";
			this.unreadMmsLabel.Size = new System.Drawing.Size(140, 20);
			this.unreadMmsLabel.Text = StringHelper.DecodeBase64Unicode("VQBuAHIAZQBhAGQAIABNAE0AUwA6AA==");
			// 
			// unreadEmailLabel
			// 
			this.unreadEmailLabel.Font = new System.Drawing.Font(StringHelper.DecodeBase64Unicode(""), 9F, System.Drawing.FontStyle.Bold);
			this.unreadEmailLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
			this.unreadEmailLabel.Location = new System.Drawing.Point(4, 83);
			this.unreadEmailLabel.Name = "";
			this.unreadEmailLabel.Size = new System.Drawing.Size(140, 20);
			this.unreadEmailLabel.Text = StringHelper.DecodeBase64Unicode("VQBuAHIAZQBhAGQAIABFAG0AYQBpAGwAOgA=");
			// 
			// unreadVoicemailLabel
			// 
			this.unreadVoicemailLabel.Font = new System.Drawing.Font(StringHelper.DecodeBase64Unicode(""), 9F, System.Drawing.FontStyle.Bold);
			this.unreadVoicemailLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
			this.unreadVoicemailLabel.Location = new System.Drawing.Point(4, 107);
			this.unreadVoicemailLabel.Name = "";
			this.unreadVoicemailLabel.Size = new System.Drawing.Size(140, 20);
			this.unreadVoicemailLabel.Text = StringHelper.DecodeBase64Unicode("VQBuAHIAZQBhAGQAIABWAG8AaQBjAGUATQBhAGkAbAA6AA==");
			// 
			// lastCallLabel
			// 
			this.lastCallLabel.Font = new System.Drawing.Font(StringHelper.DecodeBase64Unicode(""), 9F, System.Drawing.FontStyle.Bold);
			this.lastCallLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
			this.lastCallLabel.Location = new System.Drawing.Point(4, 160);
			this.lastCallLabel.Name = "";
			this.lastCallLabel.Size = new System.Drawing.Size(207, 20);
			this.lastCallLabel.Text = StringHelper.DecodeBase64Unicode("TABBAFMAVAAgAEkATgBDAE8ATQBJAE4ARwAgAEMAQQBMAEwAIABEAEUAVABBAEkATABTAA==");
			// 
			// nameLabel
			// 
			this.nameLabel.Font = new System.Drawing.Font(StringHelper.DecodeBase64Unicode(""), 9F, System.Drawing.FontStyle.Italic);
			this.nameLabel.ForeColor = System.Drawing.Color.Navy;
			this.nameLabel.Location = new System.Drawing.Point(4, 180);
			this.nameLabel.Name = "";
			this.nameLabel.Size = new System.Drawing.Size(47, 20);
			this.nameLabel.Text = StringHelper.DecodeBase64Unicode("TgBhAG0AZQA6AA==");
			// 
			// phoneLabel
			// 
			this.phoneLabel.Font = new System.Drawing.Font(StringHelper.DecodeBase64Unicode(""), 9F, System.Drawing.FontStyle.Italic);
			this.phoneLabel.ForeColor = System.Drawing.Color.Navy;
			this.phoneLabel.Location = new System.Drawing.Point(4, 208);
			this.phoneLabel.Name = "";
			this.phoneLabel.Size = new System.Drawing.Size(61, 20);
			this.phoneLabel.Text = StringHelper.DecodeBase64Unicode("TgB1AG0AYgBlAHIAOgA=");
			// 
			// callButton
			// 
			this.callButton.BackColor = System.Drawing.Color.Green;
			this.callButton.ForeColor = System.Drawing.SystemColors.Info;
			this.callButton.Location = new System.Drawing.Point(35, 237);
			this.callButton.Name = "";
			this.callButton.Size = new System.Drawing.Size(72, 20);
			this.callButton.TabIndex = 8;
			this.callButton.Text = StringHelper.DecodeBase64Unicode("QwBhAGwAbAA=");
			this.callButton.Click += new System.EventHandler(OnCallButtonClick);
			// 
			// smsButton
			// 
			this.smsButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
			this.smsButton.ForeColor = System.Drawing.Color.White;
			this.smsButton.Location = new System.Drawing.Point(114, 237);
			this.smsButton.Name = StringHelper.DecodeBase64Unicode("YgB0AG4AUwBNAFMA");
			this.smsButton.Size = new System.Drawing.Size(72, 20);
			this.smsButton.TabIndex = 9;
			this.smsButton.Text = StringHelper.DecodeBase64Unicode("UwBNAFMA");
			this.smsButton.Click += new System.EventHandler(OnSmsButtonClick);
			// 
			// MissedCallsValue
			// 
			this.MissedCallsValue.Font = new System.Drawing.Font(StringHelper.DecodeBase64Unicode("QwBvAHUAcgBpAGUAcgAgAE4AZQB3AA=="), 9F, System.Drawing.FontStyle.Regular);
			this.MissedCallsValue.Location = new System.Drawing.Point(163, 4);
			this.MissedCallsValue.Name = StringHelper.DecodeBase64Unicode("bABNAGkAcwBzAGUAZABDAGEAbABsAHMA");
			this.MissedCallsValue.Size = new System.Drawing.Size(61, 20);
			// 
			// UnreadSmsValue
			// 
			this.UnreadSmsValue.Font = new System.Drawing.Font(StringHelper.DecodeBase64Unicode("QwBvAHUAcgBpAGUAcgAgAE4AZQB3AA=="), 9F, System.Drawing.FontStyle.Regular);
			this.UnreadSmsValue.Location = new System.Drawing.Point(163, 31);
			this.UnreadSmsValue.Name = StringHelper.DecodeBase64Unicode("bABVAG4AcgBlAGEAZABTAE0AUwA=");
			this.UnreadSmsValue.Size = new System.Drawing.Size(61, 20);
			// 
			// UnreadMmsValue
			// 
			this.UnreadMmsValue.Font = new System.Drawing.Font(StringHelper.DecodeBase64Unicode("QwBvAHUAcgBpAGUAcgAgAE4AZQB3AA=="), 9F, System.Drawing.FontStyle.Regular);
			this.UnreadMmsValue.Location = new System.Drawing.Point(163, 56);
			this.UnreadMmsValue.Name = StringHelper.DecodeBase64Unicode("bABVAG4AcgBlAGEAZABNAE0AUwA=");
			this.UnreadMmsValue.Size = new System.Drawing.Size(61, 20);
			// 
			// UnreadEmailValue
			// 
			this.UnreadEmailValue.Font = new System.Drawing.Font(StringHelper.DecodeBase64Unicode("QwBvAHUAcgBpAGUAcgAgAE4AZQB3AA=="), 9F, System.Drawing.FontStyle.Regular);
			this.UnreadEmailValue.Location = new System.Drawing.Point(163, 80);
			this.UnreadEmailValue.Name = StringHelper.DecodeBase64Unicode("bABVAG4AcgBlAGEAZABFAG0AYQBpAGwA");
			this.UnreadEmailValue.Size = new System.Drawing.Size(61, 20);
			// 
			// UnreadVoicemailValue
			// 
			this.UnreadVoicemailValue.Font = new System.Drawing.Font(StringHelper.DecodeBase64Unicode("QwBvAHUAcgBpAGUAcgAgAE4AZQB3AA=="), 9F, System.Drawing.FontStyle.Regular);
			this.UnreadVoicemailValue.Location = new System.Drawing.Point(163, 105);
			this.UnreadVoicemailValue.Name = StringHelper.DecodeBase64Unicode("bABVAG4AcgBlAGEAZABWAG8AaQBjAGUATQBhAGkAbAA=");
			this.UnreadVoicemailValue.Size = new System.Drawing.Size(61, 20);
			// 
			// CallerNameValue
			// 
			this.CallerNameValue.Font = new System.Drawing.Font(StringHelper.DecodeBase64Unicode("QwBvAHUAcgBpAGUAcgAgAE4AZQB3AA=="), 9F, System.Drawing.FontStyle.Regular);
			this.CallerNameValue.ForeColor = System.Drawing.Color.Purple;
			this.CallerNameValue.Location = new System.Drawing.Point(57, 180);
			this.CallerNameValue.Name = StringHelper.DecodeBase64Unicode("bABDAGEAbABsAGUAcgBOAGEAbQBlAA==");
			this.CallerNameValue.Size = new System.Drawing.Size(167, 20);
			// 
			// CallerNumberValue
			// 
			this.CallerNumberValue.Font = new System.Drawing.Font(StringHelper.DecodeBase64Unicode("QwBvAHUAcgBpAGUAcgAgAE4AZQB3AA=="), 9F, System.Drawing.FontStyle.Regular);
			this.CallerNumberValue.Location = new System.Drawing.Point(71, 208);
			this.CallerNumberValue.Name = StringHelper.DecodeBase64Unicode("bABDAGEAbABsAGUAcgBOAHUAbQBiAGUAcgA=");
			this.CallerNumberValue.Size = new System.Drawing.Size(153, 20);
			// 
			// CallSummaryForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.smsButton);
			this.Controls.Add(this.callButton);
			this.Controls.Add(this.phoneLabel);
			this.Controls.Add(this.nameLabel);
			this.Controls.Add(this.lastCallLabel);
			this.Controls.Add(this.unreadVoicemailLabel);
			this.Controls.Add(this.unreadEmailLabel);
			this.Controls.Add(this.unreadMmsLabel);
			this.Controls.Add(this.unreadSmsLabel);
			this.Controls.Add(this.CallerNumberValue);
			this.Controls.Add(this.CallerNameValue);
			this.Controls.Add(this.UnreadVoicemailValue);
			this.Controls.Add(this.UnreadEmailValue);
			this.Controls.Add(this.UnreadMmsValue);
			this.Controls.Add(this.UnreadSmsValue);
			this.Controls.Add(this.MissedCallsValue);
			this.Controls.Add(this.missedCallsLabel);
			this.Menu = this.mainMenu;
			this.Name = "";
			this.Text = StringHelper.DecodeBase64Unicode("MQBUAG8AdQBjAEgAIABOAG8AdABpAGYAaQBjAGEAdABpAG8AbgBzAA==");
			this.Activated += new System.EventHandler(OnFormActivated);
			this.ResumeLayout(false);					
		}
	}
}
