/*
 * Edits one sound profile in a Windows Forms dialog. The bool constructor builds the controls and,
 * for a new profile, sets default checks and selections and reads RingTonePath, SmsTonePath and
 * EmailTonePath from the current user's registry. Each Change Tone button calls SelectTone, which
 * passes its result back through the shared tonePath field; the handler then copies that value
 * into the matching path field and label. Done writes every checkbox, the three paths and the
 * combo box indices as text lines to SettingsFilePath, so the owner must set that field first.
 * Cancel closes without writing anything.
 */
namespace ProfileEditor
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using Microsoft.Win32;

    public class ProfileEditorForm : Form
    {
        /// <summary>
        /// Container released in Dispose when it is not null.
        /// </summary>
        private IContainer components;
        private MainMenu mainMenu;
        private MenuItem menuItemDone;
        private MenuItem menuItemCancel;
        /// <summary>
        /// The Setting* controls and the *Path fields are public so the code that opens this form
        /// can read or preset them; SaveSettings writes their values in a fixed order.
        /// </summary>
        public CheckBox SettingCheckBox01;
        private Label labelRingTone;
        private Label labelSmsTone;
        private Label labelEmailTone;
        private Label labelRingType;
        private Label labelSystemVolume;
        public CheckBox SettingCheckBox02;
        public CheckBox SettingCheckBox03;
        public Label RingTonePathLabel;
        public Label SmsTonePathLabel;
        public Label EmailTonePathLabel;
        private Button buttonRingTone;
        private Button buttonSmsTone;
        private Button buttonEmailTone;
        public ComboBox SettingComboBox01;
        private Label labelWifiNote;
        public CheckBox SettingCheckBox04;
        public CheckBox SettingCheckBox05;
        public CheckBox SettingCheckBox06;
        public CheckBox SettingCheckBox07;
        public ComboBox SettingComboBox02;
        public CheckBox SettingCheckBox08;
        private Label labelAlarmNote;
        public ComboBox SettingComboBox03;
        public ComboBox SettingComboBox04;
        private Label labelEnableSounds;
        private Label labelTurnOnOff;
        public CheckBox SettingCheckBox09;
        private Label labelVolume;
        public ComboBox SettingComboBox05;
        private Label labelPhoneCall;
        private Label labelSms;
        private Label labelEmail;
        private Label labelVoice;
        private Label labelSoundColumn;
        private Label labelVibrateColumn;
        private Label labelDisplayColumn;
        private Label labelFlashColumn;
        public CheckBox SettingCheckBox10;
        public CheckBox SettingCheckBox11;
        public CheckBox SettingCheckBox12;
        public CheckBox SettingCheckBox13;
        public CheckBox SettingCheckBox14;
        public CheckBox SettingCheckBox15;
        public CheckBox SettingCheckBox16;
        public CheckBox SettingCheckBox17;
        public CheckBox SettingCheckBox18;
        public CheckBox SettingCheckBox19;
        public CheckBox SettingCheckBox20;
        public CheckBox SettingCheckBox21;
        public CheckBox SettingCheckBox22;
        public CheckBox SettingCheckBox23;
        public CheckBox SettingCheckBox24;
        public CheckBox SettingCheckBox25;
        public CheckBox SettingCheckBox26;
        public CheckBox SettingCheckBox27;
        public CheckBox SettingCheckBox28;
        public CheckBox SettingCheckBox29;
        private Label labelMissedCall;
        private Label labelSystemVolumeLevel;
        public ComboBox SettingComboBox06;
        private Label labelEarpiece;
        public ComboBox SettingComboBox07;
        /// <summary>
        /// Scratch value shared by the three tone handlers and SelectTone. Each handler seeds it
        /// with its current path, SelectTone replaces it only when a tone is picked, and the
        /// handler then reads it back.
        /// </summary>
        private string tonePath = string.Empty;
        /// <summary>
        /// An empty value makes the StreamWriter constructor in SaveSettings throw; the error only
        /// appears in a message box.
        /// </summary>
        public string SettingsFilePath = string.Empty;
        /// <summary>
        /// Full tone paths. The labels beside them may show only the file name once a tone has been
        /// changed through its button.
        /// </summary>
        public string RingTonePath = string.Empty;
        public string SmsTonePath = string.Empty;
        public string EmailTonePath = string.Empty;

        /// <summary>
        /// Builds no controls. Only the bool overload calls InitializeComponent, so every control
        /// field stays null after this constructor.
        /// </summary>
        public ProfileEditorForm()
        {
        }

        public ProfileEditorForm(bool newprofile)
        {
            InitializeComponent();
            // When false, the controls keep the state InitializeComponent gave them; nothing is
            // loaded here.
            if (newprofile)
            {
                Cursor.Current = Cursors.WaitCursor;
                // Fills the three tone paths and their labels. Errors there are shown in a message
                // box and do not stop the constructor.
                ReadDefaultSounds();
                // Boxes 10, 14, 18, 22 and 26 form the first column of each of the five grid rows.
                // Box 29 is in the last column of the last row.
                SettingCheckBox04.Checked = true;
                SettingCheckBox05.Checked = true;
                SettingCheckBox10.Checked = true;
                SettingCheckBox14.Checked = true;
                SettingCheckBox18.Checked = true;
                SettingCheckBox22.Checked = true;
                SettingCheckBox26.Checked = true;
                SettingCheckBox29.Checked = true;
                // Indices are zero-based and must stay below each item count. SettingComboBox05
                // has four items, so 1 picks the second; 06 and 07 have six, so 3 picks the
                // fourth. SettingComboBox03 and 04 stay at -1, which SaveSettings writes as "-1".
                SettingComboBox01.SelectedIndex = 0;
                SettingComboBox02.SelectedIndex = 0;
                SettingComboBox05.SelectedIndex = 1;
                SettingComboBox06.SelectedIndex = 3;
                SettingComboBox07.SelectedIndex = 3;
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Seeds tonePath with the current path, runs SelectTone, then stores whatever comes back.
        /// OnChangeSmsToneClick and OnChangeEmailToneClick repeat these steps for their own path
        /// field and label.
        /// </summary>
        private void OnChangeRingToneClick(object sender, EventArgs e)
        {
            tonePath = RingTonePath;
            SelectTone();
            // Empty only when the old path was empty and no tone was chosen. If the dialog is
            // cancelled with an old path of \Windows\a.wav, tonePath keeps that value and the
            // label is rewritten to a.wav.
            if (tonePath.Length == 0)
            {
                return;
            }
            try
            {
                // The path is stored before FileInfo is built. If FileInfo rejects the text, the
                // field is updated but the label keeps its old text.
                RingTonePath = tonePath;
                FileInfo fileInfo = new FileInfo(tonePath);
                RingTonePathLabel.Text = fileInfo.Name;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void OnChangeSmsToneClick(object sender, EventArgs e)
        {
            tonePath = SmsTonePath;
            SelectTone();
            if (tonePath.Length == 0)
            {
                return;
            }
            try
            {
                SmsTonePath = tonePath;
                FileInfo fileInfo = new FileInfo(tonePath);
                SmsTonePathLabel.Text = fileInfo.Name;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void OnChangeEmailToneClick(object sender, EventArgs e)
        {
            tonePath = EmailTonePath;
            SelectTone();
            if (tonePath.Length == 0)
            {
                return;
            }
            try
            {
                EmailTonePath = tonePath;
                FileInfo fileInfo = new FileInfo(tonePath);
                EmailTonePathLabel.Text = fileInfo.Name;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Sets the three tone paths and labels from two registry keys under the current user,
        /// opened read-only. Key and value names come from StringHelper.DecodeBase64Unicode. Each
        /// part catches its own errors, so a failure in the first still lets the second run.
        /// </summary>
        private void ReadDefaultSounds()
        {
            string defaultSound;
            int index;
            RegistryKey rootKey = null;
            RegistryKey subKey = null;
            try
            {
                try
                {
                    // If this key is absent, rootKey is null and RingTonePath keeps its previous
                    // value.
                    rootKey = Registry.CurrentUser.OpenSubKey(StringHelper.DecodeBase64Unicode("QwBvAG4AdAByAG8AbABQAGEAbgBlAGwAXABTAG8AdQBuAGQAcwBcAFIAaQBuAGcAVABvAG4AZQAwAA=="), false);
                    if (rootKey != null)
                    {
                        // The "" default turns a missing value into an empty path rather than
                        // null. The label and the field receive the same full text.
                        string savedSound = rootKey.GetValue(StringHelper.DecodeBase64Unicode("UwBhAHYAZQBkAFMAbwB1AG4AZAA="), "").ToString();
                        RingTonePathLabel.Text = savedSound;
                        RingTonePath = savedSound;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            finally
            {
                if (rootKey != null)
                {
                    rootKey.Close();
                }
            }
            try
            {
                // rootKey is reused for a second key. Each subkey under it is opened in turn, and
                // its value is tested against two suffixes.
                rootKey = Registry.CurrentUser.OpenSubKey(StringHelper.DecodeBase64Unicode("QwBvAG4AdAByAG8AbABQAGEAbgBlAGwAXABOAG8AdABpAGYAaQBjAGEAdABpAG8AbgBzAA=="), false);
                string[] subKeyNames = rootKey.GetSubKeyNames();
                if (subKeyNames.Length > 0)
                {
                    string wavePath = string.Empty;
                    for (index = 0; index < subKeyNames.Length; index++)
                    {
                        subKey = rootKey.OpenSubKey(subKeyNames[index], false);
                        // The cast throws InvalidCastException if the value is not a string. That
                        // error, or any other, ends the whole scan through the outer catch.
                        defaultSound = (string) subKey.GetValue(StringHelper.DecodeBase64Unicode("RABlAGYAYQB1AGwAdAA="));
                        if (defaultSound != null && defaultSound.Length > 0)
                        {
                            // Ordinal, case-insensitive suffix match. If several subkeys match,
                            // the last one returned by GetSubKeyNames wins.
                            if (defaultSound.EndsWith(StringHelper.DecodeBase64Unicode("2bpRXZpBHc1NGI6liIy9WckNYdyhXZrxGZzJWblRWYMBXbiVmO9RWZphGd3dXeggmcuMWdk52N"), StringComparison.OrdinalIgnoreCase))
                            {
                                wavePath = (string) subKey.GetValue(StringHelper.DecodeBase64Unicode("VwBhAHYAZQA="));
                                // A missing or empty value clears the label. The path is then
                                // copied from the label so the two always match.
                                if (wavePath != null && wavePath.Length > 0)
                                {
                                    SmsTonePathLabel.Text = wavePath;
                                }
                                else
                                {
                                    SmsTonePathLabel.Text = "";
                                }
                                SmsTonePath = SmsTonePathLabel.Text;
                            }
                            else if (defaultSound.EndsWith(StringHelper.DecodeBase64Unicode("OlRncfF2Rv9iyZDItRlTigGCkslIgACIgACIgACIggCI9AycvUmcgICIgACIgACIgACIgACdyZ0dqfmcvJHdxFmZivWfvNmLvNmZvEzcvtGclx2YjlHd0V2bcpyZpZ3XhNXYk9ychl2bsVGblJUZyl2dsJXYodyYiBCbtASZvVHc9AXYyVXdlhXJsVHcuAHcfdCIlVwUDJSKkg1dthGchVHUT1iciwzPuQ3KslFI0Fmcl5WaldWataUZu5kILJXVOlkKusFIggCItRUK3USPDpTOiAycpNncOllLkFmU8VUKuUVPigDXg8kIrpFJggCIolFNHgieOBWLkFmUg8VUKuUVPigSXNFJ9YTI2lmclRWYg0WYy9VOxsFImJye0V2dhJXdK1WP38VIpkTOikzczVnIpkTPagCfo42ctJHbp5TYlNnbpZnciBSXggCd0VmdlR2X9IDXs4WYyFGd31CXn5TasbCLlRDX9IDXg0DXg0DXbpRXZpxWZv5WO2lmclRWYgQWY3VUSgwJX"), StringComparison.OrdinalIgnoreCase))
                            {
                                wavePath = (string) subKey.GetValue(StringHelper.DecodeBase64Unicode("VwBhAHYAZQA="));
                                if (wavePath != null && wavePath.Length > 0)
                                {
                                    EmailTonePathLabel.Text = wavePath;
                                }
                                else
                                {
                                    EmailTonePathLabel.Text = "";
                                }
                                EmailTonePath = EmailTonePathLabel.Text;
                            }
                        }
                        // Each subkey is closed before the next one is opened.
                        if (subKey != null)
                        {
                            subKey.Close();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (subKey != null)
                {
                    subKey.Close();
                }
                if (rootKey != null)
                {
                    rootKey.Close();
                }
            }
        }

        /// <summary>
        /// Shows RingtoneForm modally. tonePath is replaced only on OK with a non-null selection;
        /// in every other case it keeps the value the caller seeded.
        /// </summary>
        private void SelectTone()
        {
            Ringtones.RingtoneForm dialog = null;
            try
            {
                dialog = new Ringtones.RingtoneForm();
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                tonePath = dialog.selectedRingtone;
                if (tonePath == null)
                {
                    return;
                }
            }
            catch (Exception)
            {
                // A failure while creating or showing the dialog gives a fixed message and leaves
                // tonePath unchanged.
                MessageBox.Show(StringHelper.DecodeBase64Unicode("VQBuAGEAYgBsAGUAIAB0AG8AIABnAGUAdAAgAHQAaABlACAAdABvAG4AZQA="));
            }
            finally
            {
                // Also runs on the early returns, so the dialog is disposed on every path.
                if (dialog != null)
                {
                    dialog.Dispose();
                }
            }
        }

        /// <summary>
        /// SaveSettings shows its own errors and returns normally, so the form closes with OK even
        /// when the file was not written.
        /// </summary>
        private void OnDoneClick(object sender, EventArgs e)
        {
            SaveSettings();
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Leaves the settings file untouched.
        /// </summary>
        private void OnCancelClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Overwrites SettingsFilePath with 39 lines, one value per line. Booleans are written as
        /// True or False, and indices as numbers (-1 when nothing is selected). The order is: 01,
        /// 04, 05, 06, combo 03, 07, combo 04, 08, 02, 09, 03; then the three paths; then grid
        /// boxes 10 to 29 row by row; then combos 01, 02, 05, 06 and 07. Anything reading the file
        /// depends on this order.
        /// </summary>
        private void SaveSettings()
        {
            StreamWriter writer = null;
            try
            {
                writer = new StreamWriter(SettingsFilePath);
                if (writer != null)
                {
                    writer.WriteLine(SettingCheckBox01.Checked);
                    writer.WriteLine(SettingCheckBox04.Checked);
                    writer.WriteLine(SettingCheckBox05.Checked);
                    writer.WriteLine(SettingCheckBox06.Checked);
                    writer.WriteLine(SettingComboBox03.SelectedIndex.ToString());
                    writer.WriteLine(SettingCheckBox07.Checked);
                    writer.WriteLine(SettingComboBox04.SelectedIndex.ToString());
                    writer.WriteLine(SettingCheckBox08.Checked);
                    writer.WriteLine(SettingCheckBox02.Checked);
                    writer.WriteLine(SettingCheckBox09.Checked);
                    writer.WriteLine(SettingCheckBox03.Checked);
                    // An empty path still produces an empty line, which keeps every later value on
                    // its fixed line.
                    writer.WriteLine(RingTonePath);
                    writer.WriteLine(SmsTonePath);
                    writer.WriteLine(EmailTonePath);
                    writer.WriteLine(SettingCheckBox10.Checked);
                    writer.WriteLine(SettingCheckBox11.Checked);
                    writer.WriteLine(SettingCheckBox12.Checked);
                    writer.WriteLine(SettingCheckBox13.Checked);
                    writer.WriteLine(SettingCheckBox14.Checked);
                    writer.WriteLine(SettingCheckBox15.Checked);
                    writer.WriteLine(SettingCheckBox16.Checked);
                    writer.WriteLine(SettingCheckBox17.Checked);
                    writer.WriteLine(SettingCheckBox18.Checked);
                    writer.WriteLine(SettingCheckBox19.Checked);
                    writer.WriteLine(SettingCheckBox20.Checked);
                    writer.WriteLine(SettingCheckBox21.Checked);
                    writer.WriteLine(SettingCheckBox22.Checked);
                    writer.WriteLine(SettingCheckBox23.Checked);
                    writer.WriteLine(SettingCheckBox24.Checked);
                    writer.WriteLine(SettingCheckBox25.Checked);
                    writer.WriteLine(SettingCheckBox26.Checked);
                    writer.WriteLine(SettingCheckBox27.Checked);
                    writer.WriteLine(SettingCheckBox28.Checked);
                    writer.WriteLine(SettingCheckBox29.Checked);
                    writer.WriteLine(SettingComboBox01.SelectedIndex.ToString());
                    writer.WriteLine(SettingComboBox02.SelectedIndex.ToString());
                    writer.WriteLine(SettingComboBox05.SelectedIndex.ToString());
                    writer.WriteLine(SettingComboBox06.SelectedIndex.ToString());
                    writer.WriteLine(SettingComboBox07.SelectedIndex.ToString());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Close flushes the buffered lines, and it runs even after a failed write.
                if (writer != null)
                {
                    writer.Close();
                }
            }
        }

        /// <summary>
        /// Disposes components only on an explicit dispose, then lets Form release its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control, places it, and sets its texts through
        /// StringHelper.DecodeBase64Unicode. It also wires the Done, Cancel and three tone-button
        /// handlers. SuspendLayout and ResumeLayout bracket the setup so layout runs once. The
        /// client area is 240 by 268, yet SettingComboBox07 sits at y 679, so AutoScroll is what
        /// makes the lower rows reachable. The grid boxes 10 to 29 use columns x 89, 122, 150 and
        /// 184 and rows y 445, 468, 490, 511 and 531, lining up with the column and row labels.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMenu = new MainMenu();
            this.menuItemDone = new MenuItem();
            this.menuItemCancel = new MenuItem();
            this.SettingCheckBox01 = new CheckBox();
            this.labelRingTone = new Label();
            this.labelSmsTone = new Label();
            this.labelEmailTone = new Label();
            this.labelRingType = new Label();
            this.labelSystemVolume = new Label();
            this.SettingCheckBox02 = new CheckBox();
            this.SettingCheckBox03 = new CheckBox();
            this.RingTonePathLabel = new Label();
            this.SmsTonePathLabel = new Label();
            this.EmailTonePathLabel = new Label();
            this.buttonRingTone = new Button();
            this.buttonSmsTone = new Button();
            this.buttonEmailTone = new Button();
            this.SettingComboBox01 = new ComboBox();
            this.labelWifiNote = new Label();
            this.SettingCheckBox04 = new CheckBox();
            this.SettingCheckBox05 = new CheckBox();
            this.SettingCheckBox06 = new CheckBox();
            this.SettingCheckBox07 = new CheckBox();
            this.SettingComboBox02 = new ComboBox();
            this.SettingCheckBox08 = new CheckBox();
            this.labelAlarmNote = new Label();
            this.SettingComboBox03 = new ComboBox();
            this.SettingComboBox04 = new ComboBox();
            this.labelEnableSounds = new Label();
            this.labelTurnOnOff = new Label();
            this.SettingCheckBox09 = new CheckBox();
            this.labelVolume = new Label();
            this.SettingComboBox05 = new ComboBox();
            this.labelPhoneCall = new Label();
            this.labelSms = new Label();
            this.labelEmail = new Label();
            this.labelVoice = new Label();
            this.labelSoundColumn = new Label();
            this.labelVibrateColumn = new Label();
            this.labelDisplayColumn = new Label();
            this.labelFlashColumn = new Label();
            this.SettingCheckBox10 = new CheckBox();
            this.SettingCheckBox11 = new CheckBox();
            this.SettingCheckBox12 = new CheckBox();
            this.SettingCheckBox13 = new CheckBox();
            this.SettingCheckBox14 = new CheckBox();
            this.SettingCheckBox15 = new CheckBox();
            this.SettingCheckBox16 = new CheckBox();
            this.SettingCheckBox17 = new CheckBox();
            this.SettingCheckBox18 = new CheckBox();
            this.SettingCheckBox19 = new CheckBox();
            this.SettingCheckBox20 = new CheckBox();
            this.SettingCheckBox21 = new CheckBox();
            this.SettingCheckBox22 = new CheckBox();
            this.SettingCheckBox23 = new CheckBox();
            this.SettingCheckBox24 = new CheckBox();
            this.SettingCheckBox25 = new CheckBox();
            this.SettingCheckBox26 = new CheckBox();
            this.SettingCheckBox27 = new CheckBox();
            this.SettingCheckBox28 = new CheckBox();
            this.SettingCheckBox29 = new CheckBox();
            this.labelMissedCall = new Label();
            this.labelSystemVolumeLevel = new Label();
            this.SettingComboBox06 = new ComboBox();
            this.labelEarpiece = new Label();
            this.SettingComboBox07 = new ComboBox();
            base.SuspendLayout();
            this.mainMenu.MenuItems.Add(this.menuItemDone);
            this.mainMenu.MenuItems.Add(this.menuItemCancel);
            this.menuItemDone.Text = StringHelper.DecodeBase64Unicode("RABvAG4AZQA=");
            this.menuItemDone.Click += new EventHandler(OnDoneClick);
            this.menuItemCancel.Text = StringHelper.DecodeBase64Unicode("BNB90D50");
            this.menuItemCancel.Click += new EventHandler(OnCancelClick);
            this.SettingCheckBox01.Location = new Point(4, 20);
            this.SettingCheckBox01.Name = StringHelper.DecodeBase64Unicode("YwBiAEUAdgBlAG4AdABzAA==");
            this.SettingCheckBox01.Size = new Size(217, 20);
            this.SettingCheckBox01.TabIndex = 0;
            this.SettingCheckBox01.Text = StringHelper.DecodeBase64Unicode("RQB2AGUAbgB0AHMAIAAoAHcAYQByAG4AaQBuAGcALAAgAHMAeQBzAHQAZQBtACAAZQB2AGUAbgB0AHMAKQA=");
            this.labelRingTone.Font = new Font(StringHelper.DecodeBase64Unicode("k5uWZtFWau4lQ5pTLk"), 9f, FontStyle.Bold);
            this.labelRingTone.ForeColor = Color.FromArgb(0x40, 0x40, 0x40);
            this.labelRingTone.Location = new Point(4, 0xf3);
            this.labelRingTone.Name = StringHelper.DecodeBase64Unicode("251hdA2XsgilZlNWaywlZ2VWbzlWat1Cc30jX5pDdy5Ie0x3bsByag4WZ05CI5N3bwRHaj1CI5pDdy5Ie0x3bsB3Lj9WeCFziA4yO83tLq0nbxwFXn52bjBidlRHajJCIgADItFGcf11cgU3PyATdhlnYptWP38ye3tnapRWYv4WYo5yU");
            this.labelRingTone.Size = new Size(0x41, 20);
            this.labelRingTone.Text = StringHelper.DecodeBase64Unicode("UgBpAG4AZwB0AG8AbgBlADoA");
            this.labelSmsTone.Font = new Font(StringHelper.DecodeBase64Unicode("k5uWZtFWau4lQ5pTLk"), 9f, FontStyle.Bold);
            this.labelSmsTone.ForeColor = Color.FromArgb(0x40, 0x40, 0x40);
            this.labelSmsTone.Location = new Point(5, 0x128);
            this.labelSmsTone.Name = StringHelper.DecodeBase64Unicode("251hdA2XsgilZlNWaywlZ2VWbzlWat1COy9WbrNkCfN0LvNmbPt2dk5yLHN3cg0je");
            this.labelSmsTone.Size = new Size(0x4f, 20);
            this.labelSmsTone.Text = StringHelper.DecodeBase64Unicode("UwBNAFMAIABUAG8AbgBlADoA");
            this.labelEmailTone.Font = new Font(StringHelper.DecodeBase64Unicode("k5uWZtFWau4lQ5pTLk"), 9f, FontStyle.Bold);
            this.labelEmailTone.ForeColor = Color.FromArgb(0x40, 0x40, 0x40);
            this.labelEmailTone.Location = new Point(5, 0x160);
            this.labelEmailTone.Name = StringHelper.DecodeBase64Unicode("251hdA2XsgilZlNWaywlZ2VWbzlWat1COy9WbrNkCfN0LvNmbPt2dk5yLHN3cg0je");
            this.labelEmailTone.Size = new Size(0x4f, 20);
            this.labelEmailTone.Text = StringHelper.DecodeBase64Unicode("RQBtAGEAaQBsACAAVABvAG4AZQA6AA==");
            this.labelRingType.Font = new Font(StringHelper.DecodeBase64Unicode("k5uWZtFWau4lQ5pTLk"), 9f, FontStyle.Bold);
            this.labelRingType.ForeColor = Color.FromArgb(0x40, 0x40, 0x40);
            this.labelRingType.Location = new Point(2, 0x239);
            this.labelRingType.Name = StringHelper.DecodeBase64Unicode("251hdA2XsgilZlNWaywlZ2VWbzlWat1COy9WbrNkCfNGe3xigzByZtFWawATKltGJ9Yzck5CX1MDcslmbn1Wa0N3");
            this.labelRingType.Size = new Size(100, 20);
            this.labelRingType.Text = StringHelper.DecodeBase64Unicode("cldjcfdjcfdjcfdjcfdjcfdjcfdjcIbvBy");
            this.labelSystemVolume.Font = new Font(StringHelper.DecodeBase64Unicode("k5uWZtFWau4lQ5pTLk"), 9f, FontStyle.Bold);
            this.labelSystemVolume.ForeColor = Color.FromArgb(0x40, 0x40, 0x40);
            this.labelSystemVolume.Location = new Point(2, 599);
            this.labelSystemVolume.Name = StringHelper.DecodeBase64Unicode("251hdA2XsgilZlNWaywlZ2VWbzlWat1CM5RCdvlmYhFWZh1CI419ow4yO8VGZ05CI6Mmbn1WYpNnbhFmbp5WaalHd0l1Uh4WaAhEID1SbphidExSd0Fmdyd0SggCI");
            this.labelSystemVolume.Size = new Size(0x74, 20);
            this.labelSystemVolume.Text = StringHelper.DecodeBase64Unicode("UwB5AHMAdABlAG0AIABWAG8AbAB1AG0AZQAgADoA");
            this.SettingCheckBox02.Location = new Point(4, 200);
            this.SettingCheckBox02.Name = StringHelper.DecodeBase64Unicode("YwBiAEIAbAB1AGUAdABvAG8AdABoAA==");
            this.SettingCheckBox02.Size = new Size(90, 20);
            this.SettingCheckBox02.TabIndex = 8;
            this.SettingCheckBox02.Text = StringHelper.DecodeBase64Unicode("M5QDY1QzTU1jNFFTMj5CdvhGZAJ2Xv5CY0FWaUBychVmcldnIgkjI5pDdy5Ie0xiOg4WZ05CI5N3bwRHaj1CI5pDdy5Ie0x3bsByag4WZ05CI5N3bwRHaj");
            this.SettingCheckBox03.Location = new Point(4, 220);
            this.SettingCheckBox03.Name = StringHelper.DecodeBase64Unicode("251hdA2XsgilZlNWaywlZ2VWbzlWat1CcylHdoB2X");
            this.SettingCheckBox03.Size = new Size(0x37, 20);
            this.SettingCheckBox03.TabIndex = 10;
            this.SettingCheckBox03.Text = StringHelper.DecodeBase64Unicode("VwBpAEYAaQA=");
            this.RingTonePathLabel.Location = new Point(5, 0x10d);
            this.RingTonePathLabel.Name = StringHelper.DecodeBase64Unicode("bABSAGkAbgBnAHQAbwBuAGUA");
            this.RingTonePathLabel.Size = new Size(220, 20);
            this.RingTonePathLabel.Text = StringHelper.DecodeBase64Unicode("TgBPAE4ARQA=");
            this.SmsTonePathLabel.Location = new Point(6, 0x142);
            this.SmsTonePathLabel.Name = StringHelper.DecodeBase64Unicode("bABTAE0AUwBUAG8AbgBlAA==");
            this.SmsTonePathLabel.Size = new Size(220, 20);
            this.SmsTonePathLabel.Text = StringHelper.DecodeBase64Unicode("TgBPAE4ARQA=");
            this.EmailTonePathLabel.Location = new Point(5, 0x17c);
            this.EmailTonePathLabel.Name = StringHelper.DecodeBase64Unicode("bABFAG0AYQBpAGwAVABvAG4AZQA=");
            this.EmailTonePathLabel.Size = new Size(220, 20);
            this.EmailTonePathLabel.Text = StringHelper.DecodeBase64Unicode("TgBPAE4ARQA=");
            this.buttonRingTone.BackColor = SystemColors.ActiveBorder;
            this.buttonRingTone.ForeColor = SystemColors.ActiveCaptionText;
            this.buttonRingTone.Location = new Point(0x80, 0xf3);
            this.buttonRingTone.Name = StringHelper.DecodeBase64Unicode("251hdA2XsgilZlNWaywlZ2VWbzlWat1Cc30jX5pDdy5Ie0B3cyVGc5JHdmTCIK8lIsISRwATPg02bm9Wa45USgskVLdndc9yLpF2dvByO");
            this.buttonRingTone.Size = new Size(0x59, 20);
            this.buttonRingTone.TabIndex = 12;
            this.buttonRingTone.Text = StringHelper.DecodeBase64Unicode("QwBoAGEAbgBnAGUAIABUAG8AbgBlAA==");
            this.buttonRingTone.Click += new EventHandler(OnChangeRingToneClick);
            this.buttonSmsTone.BackColor = SystemColors.ActiveBorder;
            this.buttonSmsTone.ForeColor = SystemColors.ActiveCaptionText;
            this.buttonSmsTone.Location = new Point(0x80, 0x128);
            this.buttonSmsTone.Name = StringHelper.DecodeBase64Unicode("YgB0AG4AUwBNAFMAVABvAG4AZQA=");
            this.buttonSmsTone.Size = new Size(0x59, 20);
            this.buttonSmsTone.TabIndex = 14;
            this.buttonSmsTone.Text = StringHelper.DecodeBase64Unicode("QwBoAGEAbgBnAGUAIABUAG8AbgBlAA==");
            this.buttonSmsTone.Click += new EventHandler(OnChangeSmsToneClick);
            this.buttonEmailTone.BackColor = SystemColors.ActiveBorder;
            this.buttonEmailTone.ForeColor = SystemColors.ActiveCaptionText;
            this.buttonEmailTone.Location = new Point(0x80, 0x160);
            this.buttonEmailTone.Name = StringHelper.DecodeBase64Unicode("YgB0AG4ARQBtAGEAaQBsAFQAbwBuAGUA");
            this.buttonEmailTone.Size = new Size(0x59, 20);
            this.buttonEmailTone.TabIndex = 0x10;
            this.buttonEmailTone.Text = StringHelper.DecodeBase64Unicode("QwBoAGEAbgBnAGUAIABUAG8AbgBlAA==");
            this.buttonEmailTone.Click += new EventHandler(OnChangeEmailToneClick);
            this.SettingComboBox01.Items.Add(StringHelper.DecodeBase64Unicode("LkIyMy90cvByMw4ixt3Ztc3XpRHa5NmctF2dhBSboIDc4BideQXQg8Vcs42byAXdjR3OcdwXpATb0hGaxwFXxFne"));
            this.SettingComboBox01.Items.Add(StringHelper.DecodeBase64Unicode("SQBuAGMAcgBlAGEAcwBpAG4AZwAgAFIAaQBuAGcA"));
            this.SettingComboBox01.Items.Add(StringHelper.DecodeBase64Unicode("UgBpAG4AZwAgAE8AbgBjAGUA"));
            this.SettingComboBox01.Items.Add(StringHelper.DecodeBase64Unicode("9ZUVigidgc2XoN3TzpWYk1idhtWYyVHJP8sIsACdhJ2X5JidupFIwBydpNHa05ydk5if3QWZy9GJggCdoZXZwFmZsp2bpldLtxXJAASXP8sIsACd"));
            this.SettingComboBox01.Items.Add(StringHelper.DecodeBase64Unicode("Jlo2ckVmZzVGdpBSXsNXZ2FGJAkTNwoSOgAHdy4edcVmbyFmblByUgIiATPggCKtACOtIiOyVSQzUQZiXJ8SONsSYwACclN3LcV3LncgATKg8SOtVmIxoTMgACZpVHcyQXZyByTycnCwgTYzIiOxVSMlVjI0YxITKg8CMcFWdwZ0IwcCcgYmcl9CdpVDItsCfggjciATOg0SPlh3LwxWZv1HIcNncgQXZuxmbTRCdoZGc4RWYyh0MicnbpBiMxUSMzVlUcRCcl5idvdGdykTbrFWadNnOg8EZ"));
            this.SettingComboBox01.Items.Add(StringHelper.DecodeBase64Unicode("VgBpAGIAcgBhAHQAZQAgAHQAaABlAG4AIABSAGkAbgBnAA=="));
            this.SettingComboBox01.Items.Add(StringHelper.DecodeBase64Unicode("TgBvAG4AZQA="));
            this.SettingComboBox01.Location = new Point(0x5f, 0x239);
            this.SettingComboBox01.Name = StringHelper.DecodeBase64Unicode("YwBiAFIAaQBuAGcAVAB5AHAAZQA=");
            this.SettingComboBox01.Size = new Size(0x7a, 0x16);
            this.SettingComboBox01.TabIndex = 0x25;
            this.labelWifiNote.Font = new Font(StringHelper.DecodeBase64Unicode("k5uWZtFWau4lQ5pTLk"), 8.5f, FontStyle.Regular);
            this.labelWifiNote.Location = new Point(0x3b, 220);
            this.labelWifiNote.Name = StringHelper.DecodeBase64Unicode("CPgkJJpmbhV2csVmZihnbpNWY45yL6N3byJXYoNmTsN3bpdyekxHdjJHajRWZnBich5CI61i2hLbwBiYvxmblZWa6MHc0RHacFWa/Z2Xi4GbwBiYvxmblZWar9GaoRHdu03axMDMn9Sb0RHa0FWc7lidvFmY1BmUF90Xix0Y");
            this.labelWifiNote.Size = new Size(0xa3, 20);
            this.labelWifiNote.Text = StringHelper.DecodeBase64Unicode("KABtAGEAeQAgAG4AbwB0ACAAdwBvAHIAawAgAG8AbgAgAGEAbABsACAAZABlAHYAaQBjAGUAcwApAA==");
            this.SettingCheckBox04.Location = new Point(4, 0x27);
            this.SettingCheckBox04.Name = StringHelper.DecodeBase64Unicode("YwBiAFAAcgBvAGcAcgBhAG0AcwA=");
            this.SettingCheckBox04.Size = new Size(0xd9, 20);
            this.SettingCheckBox04.TabIndex = 1;
            this.SettingCheckBox04.Text = StringHelper.DecodeBase64Unicode("UAByAG8AZwByAGEAbQBzAA==");
            this.SettingCheckBox05.Location = new Point(0x11, 0x3b);
            this.SettingCheckBox05.Name = StringHelper.DecodeBase64Unicode("YwBiAE4AbwB0AGkAZgBpAGMAYQB0AGkAbwBuAHMA");
            this.SettingCheckBox05.Size = new Size(0xce, 20);
            this.SettingCheckBox05.TabIndex = 2;
            this.SettingCheckBox05.Text = StringHelper.DecodeBase64Unicode("IyIyJyYyIyMg8VgZmc");
            this.SettingCheckBox06.Location = new Point(4, 0x53);
            this.SettingCheckBox06.Name = StringHelper.DecodeBase64Unicode("YwBiAFMAYwByAGUAZQBuAFQAYQBwAHMA");
            this.SettingCheckBox06.Size = new Size(120, 20);
            this.SettingCheckBox06.TabIndex = 3;
            this.SettingCheckBox06.Text = StringHelper.DecodeBase64Unicode("UwBjAHIAZQBlAG4AIABUAGEAcABzAA==");
            this.SettingCheckBox07.Location = new Point(4, 0x71);
            this.SettingCheckBox07.Name = StringHelper.DecodeBase64Unicode("YwBiAEIAdQB0AHQAbwBuAHMA");
            this.SettingCheckBox07.Size = new Size(0x81, 20);
            this.SettingCheckBox07.TabIndex = 5;
            this.SettingCheckBox07.Text = StringHelper.DecodeBase64Unicode("SABhAHIAZAB3AGEAcgBlACAAQgB1AHQAdABvAG4AcwA=");
            this.SettingComboBox02.Items.Add(StringHelper.DecodeBase64Unicode("TwBuAA=="));
            this.SettingComboBox02.Items.Add(StringHelper.DecodeBase64Unicode("TwBmAGYA"));
            this.SettingComboBox02.Items.Add(StringHelper.DecodeBase64Unicode("IA4SMg"));
            this.SettingComboBox02.Location = new Point(0x94, 0x255);
            this.SettingComboBox02.Name = StringHelper.DecodeBase64Unicode("YwBiAFMAeQBzAFYAbwBsAA==");
            this.SettingComboBox02.Size = new Size(0x49, 0x16);
            this.SettingComboBox02.TabIndex = 0x26;
            this.SettingCheckBox08.Location = new Point(4, 0x87);
            this.SettingCheckBox08.Name = StringHelper.DecodeBase64Unicode("YwBiAEEAbABhAHIAbQBzAA==");
            this.SettingCheckBox08.Size = new Size(0x6e, 20);
            this.SettingCheckBox08.TabIndex = 7;
            this.SettingCheckBox08.Text = StringHelper.DecodeBase64Unicode("UwBvAHUAbgBkACAAQQBsAGEAcgBtAHMA");
            this.labelAlarmNote.Location = new Point(30, 0x97);
            this.labelAlarmNote.Name = StringHelper.DecodeBase64Unicode("251hdA2Xsg3yakBSewAycvUmcgAWa1NnOwACdskiIigSbhxQ0JzU0BFVlIyJg4WZuV0d0V2bcpyZpZ3Xgc3KkNXdy9Gdc5mbh1XQg4WZuV0d0V2bcpyZpZ3Xhp1VwAycvUmcgk1ZhdWbF1ych9mcvZGJggCI0V2a8VnI");
            this.labelAlarmNote.Size = new Size(0xbf, 0x22);
            this.labelAlarmNote.Text = StringHelper.DecodeBase64Unicode("KABlAHYAZQBuACAAdwBoAGUAbgAgAHQAaABlACAAZABlAHYAaQBjAGUAIABpAHMAIABzAGUAdAAgAHQAbwAgAHYAaQBiAHIAYQB0AGUAIABvAHIAIABzAGkAbABlAG4AdAAgAG0AbwBkAGUAKQA=");
            this.SettingComboBox03.Items.Add(StringHelper.DecodeBase64Unicode("UwBvAGYAdAA="));
            this.SettingComboBox03.Items.Add(StringHelper.DecodeBase64Unicode("TABvAHUAZAA="));
            this.SettingComboBox03.Location = new Point(0x8b, 0x53);
            this.SettingComboBox03.Name = StringHelper.DecodeBase64Unicode("YwBiAFMAYwByAFQAYQBwAEwAdgBsAA==");
            this.SettingComboBox03.Size = new Size(0x2c, 0x16);
            this.SettingComboBox03.TabIndex = 4;
            this.SettingComboBox04.Items.Add(StringHelper.DecodeBase64Unicode("UwBvAGYAdAA="));
            this.SettingComboBox04.Items.Add(StringHelper.DecodeBase64Unicode("TABvAHUAZAA="));
            this.SettingComboBox04.Location = new Point(0x8b, 0x6f);
            this.SettingComboBox04.Name = StringHelper.DecodeBase64Unicode("YwBiAEIAdABuAFQAYQBwAEwAdgBsAA==");
            this.SettingComboBox04.Size = new Size(0x2c, 0x16);
            this.SettingComboBox04.TabIndex = 6;
            this.labelEnableSounds.Font = new Font(StringHelper.DecodeBase64Unicode("k5uWZtFWau4lQ5pTLk"), 9f, FontStyle.Bold);
            this.labelEnableSounds.Location = new Point(5, 0);
            this.labelEnableSounds.Name = StringHelper.DecodeBase64Unicode("251hdA2Xsg0ScdlFeagisfh3CIK98kkB3IvoTa3lGeko0IK8lIJkTYxcndhByZgACc1Nnch1CIggCIK0UQk2EIvAiQlJHds");
            this.labelEnableSounds.Size = new Size(0x89, 20);
            this.labelEnableSounds.Text = StringHelper.DecodeBase64Unicode("RQBuAGEAYgBsAGUAIABTAG8AdQBuAGQAcwAgAEYAbwByADoA");
            this.labelTurnOnOff.Font = new Font(StringHelper.DecodeBase64Unicode("k5uWZtFWau4lENVCI6MWbBBicphWWyFjbhNnbvNkasg3YtFUQsViZlVWadhCIphQQfV"), 9f, FontStyle.Bold);
            this.labelTurnOnOff.Location = new Point(0, 0xb7);
            this.labelTurnOnOff.Name = StringHelper.DecodeBase64Unicode("251hdA2Xsg02cSDWJsIyOltmctFidlJmbyTicvlHehdXPgQ0dsVmciASKlJ2X/xUZ0Fmbh9Cc1NXdvJXbKACdrwFX");
            this.labelTurnOnOff.Size = new Size(0x89, 14);
            this.labelTurnOnOff.Text = StringHelper.DecodeBase64Unicode("VAB1AHIAbgAgAE8ATgAvAE8ARgBGADoA");
            this.SettingCheckBox09.Location = new Point(110, 200);
            this.SettingCheckBox09.Name = StringHelper.DecodeBase64Unicode("YwBiAEcAcABzAA==");
            this.SettingCheckBox09.Size = new Size(0x34, 20);
            this.SettingCheckBox09.TabIndex = 9;
            this.SettingCheckBox09.Text = StringHelper.DecodeBase64Unicode("RwBQAFMA");
            this.labelVolume.Font = new Font(StringHelper.DecodeBase64Unicode("k5uWZtFWau4lQ5pTLk"), 9f, FontStyle.Bold);
            this.labelVolume.ForeColor = Color.FromArgb(0x40, 0x40, 0x40);
            this.labelVolume.Location = new Point(2, 0x275);
            this.labelVolume.Name = StringHelper.DecodeBase64Unicode("251hdA2XsgilZlNWaywlZ2VWbzlWat1COy9WbrNkCfNGCfNkYlx2XhBSZoN3QuIyJ4lGIuckY0Vmb9JnJt92bnpQb5VGZvkTKssVXsF2XlRWZhJXdT52bfhWelZ3YlxWaPREJ1YDctFGcfNFIOJ3XtRGJ9YDI18CIzUGd6M");
            this.labelVolume.Size = new Size(0x90, 20);
            this.labelVolume.Text = StringHelper.DecodeBase64Unicode("cldjcfdjcfdjcfdjcfdjcfdjcfdjcM5KwA2bvJWZmETLiwFdpB3YngWbhVmZ5BSbfp3Zw9ycfFWdh1CMzs0Lu0FIwEmbv5WeztFMlREIrBiOuIiLoN3TgwHd0RUTgQHRuhFMlRlI7A" );
            this.SettingComboBox05.Items.Add(StringHelper.DecodeBase64Unicode("U2NIeU8UMUajMFMTNFIjR6MDetkCJzwCQ3gUPjUlQxkTPs0UM1gCcWEkR6NlT0ADgPACO7ckWfsyQu4EK5gkZ3ADdLlWQHslQ0gTZ"));
            this.SettingComboBox05.Items.Add(StringHelper.DecodeBase64Unicode("KkJCIu"));
            this.SettingComboBox05.Items.Add(StringHelper.DecodeBase64Unicode("TQBlAGQAaQB1AG0A"));
            this.SettingComboBox05.Items.Add(StringHelper.DecodeBase64Unicode("SABpAGcAaAA="));
            this.SettingComboBox05.Location = new Point(0x94, 0x270);
            this.SettingComboBox05.Name = StringHelper.DecodeBase64Unicode("251hdA2Xsg0ScdlFeagClksFCI119YseywgCfhV3RhB3cyxWazd2ajFGbscTdul2XX1iZhNmZsp2bpBXYEx0bk50XfhHdfp1XeRWbfxSXsF2WuJ1dfhHcfhWSEBCIuYXI9ciLlR3bm9mbl1idfFkIK8lILJWS");
            this.SettingComboBox05.Size = new Size(0x49, 0x16);
            this.SettingComboBox05.TabIndex = 0x27;
            this.labelPhoneCall.Font = new Font(StringHelper.DecodeBase64Unicode("k5uWZtFWau4lQ5pTLk"), 9f, FontStyle.Bold);
            this.labelPhoneCall.ForeColor = Color.FromArgb(0, 0x40, 0x80);
            this.labelPhoneCall.Location = new Point(0, 0x1c0);
            this.labelPhoneCall.Name = StringHelper.DecodeBase64Unicode("251hdA2XsgilZlNWaywlZ2VWbzlWat1Cc30jX5pDdy5Ie0B3ciBicvNHdpdCI418QIkTQckCIscCIsgCf4hXZjRHdg4WYoVXZ2FGQgACdyZ0dqfmcvQmbvNmch9SPn5ideQXgx0Vboh1byVnbhBSZl52PuYQXco0OggCdh52YkJiQkJiX");
            this.labelPhoneCall.Size = new Size(0x4f, 20);
            this.labelPhoneCall.Text = StringHelper.DecodeBase64Unicode("UABoAG8AbgBlACAAQwBhAGwAbAA6AA==");
            this.labelSms.Font = new Font(StringHelper.DecodeBase64Unicode("k5uWZtFWau4lQ5pTLk"), 9f, FontStyle.Bold);
            this.labelSms.ForeColor = Color.FromArgb(0, 0x40, 0x80);
            this.labelSms.Location = new Point(0, 0x1d4);
            this.labelSms.Name = StringHelper.DecodeBase64Unicode("263d3de3463d4363b9c310f582bb218cfd6f41c4ff343267551c6e56f983c12e");
            this.labelSms.Size = new Size(0x4f, 20);
            this.labelSms.Text = StringHelper.DecodeBase64Unicode("UwBNAFMAOgA=");
            this.labelEmail.Font = new Font(StringHelper.DecodeBase64Unicode("k5uWZtFWau4lQ5pTLk"), 9f, FontStyle.Bold);
            this.labelEmail.ForeColor = Color.FromArgb(0, 0x40, 0x80);
            this.labelEmail.Location = new Point(0, 0x1ed);
            this.labelEmail.Name = StringHelper.DecodeBase64Unicode("251hdA2Xsgilc/k3Mp8EbvNmch9Cc30jXv9SY0FWa3gTZm9Cc30jX5pDdy5Ie0x3bsByag4WZ05CI5N3bwRHaj1Syc");
            this.labelEmail.Size = new Size(0x4f, 20);
            this.labelEmail.Text = StringHelper.DecodeBase64Unicode("TBVHbfVXawg3QgkC5vACfg40ZhxWZkFWdpZGZfJHc69CemR3YlxWa3gzLuIiLvxWY05CIgkTLp03bpB3ch9C");
            this.labelVoice.Font = new Font(StringHelper.DecodeBase64Unicode("k5uWZtFWau4lQ5pTLk"), 9f, FontStyle.Bold);
            this.labelVoice.ForeColor = Color.FromArgb(0, 0x40, 0x80);
            this.labelVoice.Location = new Point(0, 0x201);
            this.labelVoice.Name = StringHelper.DecodeBase64Unicode("251hdA2Xsgilc/k3Mp8EbvNmch9Cc30jXv9SY0FWa3gTZm9Cc30jX5pDdy5Ie0x3bsJXYkBSWh8Vbsl2L19mZvBiNzTYdlhGd4JHaihnblBych5WY05CI5N3bwRHaj1icIIVbsl2LvEVavA3QgMERwYjK6gCMgAicwnLu9WYEZmbof3TvRXauRHZnlHQsV3QsRXH8VUZ85UbfplRuJSLSdlZlBCI0FmQnppLkN2czgCeg8VbsZnIu4CI5ACdzdmLz42ZhBiIvpXLSZ2bkVGJggCdvJHdzVmcpaCLl5WbNh3YuoDIsdncgASKw4yO8VGZ05CdfRnTjFCIK8lIsBiSi8UVvxWanlGc94yJ");
            this.labelVoice.Size = new Size(0x4f, 20);
            this.labelVoice.Text = StringHelper.DecodeBase64Unicode("VgBvAGkAYwBlAG0AYQBpAGwAOgA=");
            this.labelSoundColumn.Font = new Font(StringHelper.DecodeBase64Unicode("k5uWZtFWau4lQ5pTLk"), 8f, FontStyle.Bold);
            this.labelSoundColumn.ForeColor = Color.FromArgb(0x40, 0x40, 0x40);
            this.labelSoundColumn.Location = new Point(0x4e, 0x19e);
            this.labelSoundColumn.Name = StringHelper.DecodeBase64Unicode("251hdA2XsgilZlNWaywlZ2VWbzlWat1COy9WbrNkCfNEdhFWZlJ3XyV2cvxWaAkTK5wFczZnIdwUQ9B1WkVERJlEImlURK90KrcEXJZEJvUEIv0FYBZDWsVkS1MjXmFUVeBVQoNEIelUKwQDQNFFUfJVOJhFSZRERykTVYBkT6IEUVxkI9kTKKhlNXJWOvwldyUFcClmL8pHTzF2RnZHbrNWbvUVZMp0ckklSvhWRXNWUi1iVElkMiwWUuNmcyQEZqdVXrZlTuAVUvdGMn5Uc4cXSVBzaKZEVk4EbnRXYF5EaBZ0VIdlcCZEZE50bqh1eBRnVzhUZCVHVxZHUIdUMlc0UzImWIJFUIFlaqZlT84FSCNjMGpERupWMIJ0UiZ0Vwo0cMNVfDN1QLhUWW12WnZ1QIhGem5UMXdEThFUNHZXUFZEOvRTe4lEcqdkcsFWTuV0aFNDSsciZz1mcXZmWJZGNCZ1bwtCds82d1JnS2ElUiNHdkNHbzklMrcGRORkV2d1MGZUNOVTbyQVYGNXTlFGTKZFNOVzUnkkMp81QXlELIVlMhFlMshlMIdlMShVbstma2lnMwJnO4IzWhh2X5kELsIi");
            this.labelSoundColumn.Size = new Size(0x29, 13);
            this.labelSoundColumn.Text = StringHelper.DecodeBase64Unicode("UwBvAHUAbgBkAA==");
            this.labelVibrateColumn.Font = new Font(StringHelper.DecodeBase64Unicode("k5uWZtFWau4lQ5pTLk"), 8f, FontStyle.Bold);
            this.labelVibrateColumn.ForeColor = Color.FromArgb(0x40, 0x40, 0x40);
            this.labelVibrateColumn.Location = new Point(0x73, 0x19e);
            this.labelVibrateColumn.Name = StringHelper.DecodeBase64Unicode("251hdA2Xsgiu9iexJ9TygHcelR3Cxk2wrNRMSZygIwkJ3g40OcdncZlGM2lGbj1iQiAienJCZsxmcvRHdpRGI9YTM3sEQ9cmR39kMjokRKgUTQZ0cQdFQOxTP2Y0NIB0OXV13g42");
            this.labelVibrateColumn.Size = new Size(0x31, 14);
            this.labelVibrateColumn.Text = StringHelper.DecodeBase64Unicode("VgBpAGIAcgBhAHQAZQA=");
            this.labelDisplayColumn.Font = new Font(StringHelper.DecodeBase64Unicode("k5uWZtFWau4lQ5pTLk"), 8f, FontStyle.Bold);
            this.labelDisplayColumn.ForeColor = Color.FromArgb(0x40, 0x40, 0x40);
            this.labelDisplayColumn.Location = new Point(0x90, 0x1af);
            this.labelDisplayColumn.Name = StringHelper.DecodeBase64Unicode("251hdA2Xsgilwpje3tXTq51LsiGewI3LVV2UFxWSHhEMWdmVudVdldmR1RVUsh3UlUTUtRUStwjS5cUWORlR3hUWQBDNUx1YPlUVzh3KWw0TZ5UTUBDMH1EZ6M");
            this.labelDisplayColumn.Size = new Size(0x2d, 13);
            this.labelDisplayColumn.Text = StringHelper.DecodeBase64Unicode("RABpAHMAcABsAGEAeQA=");
            this.labelFlashColumn.Font = new Font(StringHelper.DecodeBase64Unicode("k5uWZtFWau4lQ5pTLk"), 8f, FontStyle.Bold);
            this.labelFlashColumn.ForeColor = Color.FromArgb(0x40, 0x40, 0x40);
            this.labelFlashColumn.Location = new Point(0xb3, 0x19d);
            this.labelFlashColumn.Name = StringHelper.DecodeBase64Unicode("251hdA2Xsgiu9iexJ9TygHcelR3Cxk2wrNRMSZygIwkJ3g4WbB9mZt0USZ5UTM9kMlEUTUFmM9UkVB9meQFkRYdzZDBjVjVGSPxUZeJlRQNlVfsFcsEDTy4SeLRHNRVUVUBDReZVVgc1aXFWUmJ1SCV1bWxGVzkURZBlVfdFcEVlVSVGVmRFViZUMBxGcAN1bUpGMQBDMwk1aY1UMJNFbRBjaqlVSLBDVZ1UQOZ0cgYFNMr0cQdFQOxTQg42");
            this.labelFlashColumn.Size = new Size(0x26, 14);
            this.labelFlashColumn.Text = StringHelper.DecodeBase64Unicode("RgBsAGEAcwBoAA==");
            this.SettingCheckBox10.Location = new Point(0x59, 0x1bd);
            this.SettingCheckBox10.Name = StringHelper.DecodeBase64Unicode("251hdA2Xsg");
            this.SettingCheckBox10.Size = new Size(20, 20);
            this.SettingCheckBox10.TabIndex = 0x11;
            this.SettingCheckBox11.Location = new Point(0x7a, 0x1bd);
            this.SettingCheckBox11.Name = StringHelper.DecodeBase64Unicode("251hdA2Xsg");
            this.SettingCheckBox11.Size = new Size(20, 20);
            this.SettingCheckBox11.TabIndex = 0x12;
            this.SettingCheckBox12.Location = new Point(150, 0x1bd);
            this.SettingCheckBox12.Name = StringHelper.DecodeBase64Unicode("YwBiAEMAYQBsAGwARABpAHMAcABsAGEAeQA=");
            this.SettingCheckBox12.Size = new Size(20, 20);
            this.SettingCheckBox12.TabIndex = 0x13;
            this.SettingCheckBox13.Location = new Point(0xb8, 0x1bd);
            this.SettingCheckBox13.Name = StringHelper.DecodeBase64Unicode("251hdA2Xsg");
            this.SettingCheckBox13.Size = new Size(20, 20);
            this.SettingCheckBox13.TabIndex = 20;
            this.SettingCheckBox14.Location = new Point(0x59, 0x1d4);
            this.SettingCheckBox14.Name = StringHelper.DecodeBase64Unicode("YwBiAFMATQBTAFMAbwB1AG4AZAA=");
            this.SettingCheckBox14.Size = new Size(20, 20);
            this.SettingCheckBox14.TabIndex = 0x15;
            this.SettingCheckBox15.Location = new Point(0x7a, 0x1d4);
            this.SettingCheckBox15.Name = StringHelper.DecodeBase64Unicode("YwBiAFMATQBTAFYAaQBiAHIAYQB0AGUA");
            this.SettingCheckBox15.Size = new Size(20, 20);
            this.SettingCheckBox15.TabIndex = 0x16;
            this.SettingCheckBox16.Location = new Point(150, 0x1d4);
            this.SettingCheckBox16.Name = StringHelper.DecodeBase64Unicode("251hdA2Xsg");
            this.SettingCheckBox16.Size = new Size(20, 20);
            this.SettingCheckBox16.TabIndex = 0x17;
            this.SettingCheckBox17.Location = new Point(0xb8, 0x1d4);
            this.SettingCheckBox17.Name = StringHelper.DecodeBase64Unicode("YwBiAFMATQBTAEYAbABhAHMAaAA=");
            this.SettingCheckBox17.Size = new Size(20, 20);
            this.SettingCheckBox17.TabIndex = 0x18;
            this.SettingCheckBox18.Location = new Point(0x59, 0x1ea);
            this.SettingCheckBox18.Name = StringHelper.DecodeBase64Unicode("YwBiAEUAbQBhAGkAbABTAG8AdQBuAGQA");
            this.SettingCheckBox18.Size = new Size(20, 20);
            this.SettingCheckBox18.TabIndex = 0x19;
            this.SettingCheckBox19.Location = new Point(0x7a, 0x1ea);
            this.SettingCheckBox19.Name = StringHelper.DecodeBase64Unicode("251hdA2Xsg");
            this.SettingCheckBox19.Size = new Size(20, 20);
            this.SettingCheckBox19.TabIndex = 0x1a;
            this.SettingCheckBox20.Location = new Point(150, 0x1ea);
            this.SettingCheckBox20.Name = StringHelper.DecodeBase64Unicode("251hdA2Xsg");
            this.SettingCheckBox20.Size = new Size(20, 20);
            this.SettingCheckBox20.TabIndex = 0x1b;
            this.SettingCheckBox21.Location = new Point(0xb8, 0x1ea);
            this.SettingCheckBox21.Name = StringHelper.DecodeBase64Unicode("251hdA2Xsg");
            this.SettingCheckBox21.Size = new Size(20, 20);
            this.SettingCheckBox21.TabIndex = 0x1c;
            this.SettingCheckBox22.Location = new Point(0x59, 0x1ff);
            this.SettingCheckBox22.Name = StringHelper.DecodeBase64Unicode("YwBiAFYAbwBpAGMAZQBTAG8AdQBuAGQA");
            this.SettingCheckBox22.Size = new Size(20, 20);
            this.SettingCheckBox22.TabIndex = 0x1d;
            this.SettingCheckBox23.Location = new Point(0x7a, 0x1ff);
            this.SettingCheckBox23.Name = StringHelper.DecodeBase64Unicode("YwBiAFYAbwBpAGMAZQBWAGkAYgByAGEAdABlAA==");
            this.SettingCheckBox23.Size = new Size(20, 20);
            this.SettingCheckBox23.TabIndex = 30;
            this.SettingCheckBox24.Location = new Point(150, 0x1ff);
            this.SettingCheckBox24.Name = StringHelper.DecodeBase64Unicode("YwBiAFYAbwBpAGMAZQBEAGkAcwBwAGwAYQB5AA==");
            this.SettingCheckBox24.Size = new Size(20, 20);
            this.SettingCheckBox24.TabIndex = 0x1f;
            this.SettingCheckBox25.Location = new Point(0xb8, 0x1ff);
            this.SettingCheckBox25.Name = StringHelper.DecodeBase64Unicode("251hdA2Xsg");
            this.SettingCheckBox25.Size = new Size(20, 20);
            this.SettingCheckBox25.TabIndex = 0x20;
            this.SettingCheckBox26.Location = new Point(0x59, 0x213);
            this.SettingCheckBox26.Name = StringHelper.DecodeBase64Unicode("YwBiAE0AaQBzAHMAZQBkAFMAbwB1AG4AZAA=");
            this.SettingCheckBox26.Size = new Size(20, 20);
            this.SettingCheckBox26.TabIndex = 0x21;
            this.SettingCheckBox27.Location = new Point(0x7a, 0x213);
            this.SettingCheckBox27.Name = StringHelper.DecodeBase64Unicode("YwBiAE0AaQBzAHMAZQBkAFYAaQBiAHIAYQB0AGUA");
            this.SettingCheckBox27.Size = new Size(20, 20);
            this.SettingCheckBox27.TabIndex = 0x22;
            this.SettingCheckBox28.Location = new Point(150, 0x213);
            this.SettingCheckBox28.Name = StringHelper.DecodeBase64Unicode("251hdA2Xsg8TZmFGUxo1ZschV110cyV3coNFJggCdpACdkY0MggCMrACdfJlLsEUUMFkQuA1YuoGckJCQkJ");
            this.SettingCheckBox28.Size = new Size(20, 20);
            this.SettingCheckBox28.TabIndex = 0x23;
            this.SettingCheckBox29.Location = new Point(0xb8, 0x213);
            this.SettingCheckBox29.Name = StringHelper.DecodeBase64Unicode("YwBiAE0AaQBzAHMAZQBkAEYAbABhAHMAaAA=");
            this.SettingCheckBox29.Size = new Size(20, 20);
            this.SettingCheckBox29.TabIndex = 0x24;
            this.labelMissedCall.Font = new Font(StringHelper.DecodeBase64Unicode("k5uWZtFWau4lQ5pTLk"), 9f, FontStyle.Bold);
            this.labelMissedCall.ForeColor = Color.FromArgb(0, 0x40, 0x80);
            this.labelMissedCall.Location = new Point(0, 0x215);
            this.labelMissedCall.Name = StringHelper.DecodeBase64Unicode("263d3de3463d4363b9c310f582bb218cfd6f41c4d8ec3b9feb29b3fb9e7c3aaf");
            this.labelMissedCall.Size = new Size(0x4f, 20);
            this.labelMissedCall.Text = StringHelper.DecodeBase64Unicode("TQBpAHMAcwBlAGQAIABDAGEAbABsADoA");
            this.labelSystemVolumeLevel.Font = new Font(StringHelper.DecodeBase64Unicode("k5uWZtFWau4lQ5pTLk"), 9f, FontStyle.Bold);
            this.labelSystemVolumeLevel.ForeColor = Color.FromArgb(0x40, 0x40, 0x40);
            this.labelSystemVolumeLevel.Location = new Point(2, 0x291);
            this.labelSystemVolumeLevel.Name = StringHelper.DecodeBase64Unicode("251hdA2XsgilZlNWaywlZ2VWbzlWat1CchBidvxmblZWaPtGIkBSbwATKkcybwF2LtF2chBidvxmblZWaPtGIku90Lz9mZ5NnLhRncpN3bnd2YvNWbphmMHV2d5RHI9kTK4Japz1UT9E0MzsTNwETK");
            this.labelSystemVolumeLevel.Size = new Size(0x90, 20);
            this.labelSystemVolumeLevel.Text = StringHelper.DecodeBase64Unicode("UwB5AHMAdABlAG0AIABWAG8AbAB1AG0AZQAgAEwAZQB2AGUAbAA6AA==");
            this.SettingComboBox06.Items.Add(StringHelper.DecodeBase64Unicode("TwBmAGYA"));
            this.SettingComboBox06.Items.Add(StringHelper.DecodeBase64Unicode("9NVezQeXdhlWPQ5CeQ5iNewUrklliJAmOGhHcr9i81P6J1DINjMvV9wVp9mgXroFd0FDdeV0uxtiL3cWJNkDcmJ3chpsjndeZzI1cM9Dab5iOiBzPwbUR3Q2JDRVdCoTyZtBNscWqVePiN"));
            this.SettingComboBox06.Items.Add(StringHelper.DecodeBase64Unicode("IkJCIu"));
            this.SettingComboBox06.Items.Add(StringHelper.DecodeBase64Unicode("TQBlAGQAaQB1AG0A"));
            this.SettingComboBox06.Items.Add(StringHelper.DecodeBase64Unicode("SABpAGcAaAA="));
            this.SettingComboBox06.Items.Add(StringHelper.DecodeBase64Unicode("JlY3AqNXXpVHzlmrBJXhVSvAiwHH8xO5AKNGKmwHH4GOoiSvIiNQIQ0WxnyQOeyWTFHnZut3FcAGIngGG3w2YHpXAr5jO5IiN"));
            this.SettingComboBox06.Location = new Point(0x94, 0x28c);
            this.SettingComboBox06.Name = StringHelper.DecodeBase64Unicode("YwBiAFMAcABlAGEAawBlAHIA");
            this.SettingComboBox06.Size = new Size(0x49, 0x16);
            this.SettingComboBox06.TabIndex = 40;
            this.labelEarpiece.Font = new Font(StringHelper.DecodeBase64Unicode("k5uWZtFWau4lQ5pTLk"), 9f, FontStyle.Bold);
            this.labelEarpiece.ForeColor = Color.FromArgb(0x40, 0x40, 0x40);
            this.labelEarpiece.Location = new Point(2, 0x2ac);
            this.labelEarpiece.Name = StringHelper.DecodeBase64Unicode("263d3de3463d4363b9c310f582bb218cfd6f41c4ff343267551c6e56f983c12e");
            this.labelEarpiece.Size = new Size(0x88, 20);
            this.labelEarpiece.Text = StringHelper.DecodeBase64Unicode("mZ0ExMyMjcjQiM09CbmFGdcNWbn5Ccv8mcz5yb0RXYzF2XkJ3Lt3QpFXQlUDKZIiL6kkSLxUbJ0jboQERP0GUVVVFQhRzW3WWZGcPB1WJhwLq9UWrVVUKR3U0QmMOZGUoB2erNxM1NlRFUhdmdmRlYqNzdNJlp2ZwlmbvEHRVxUZnZ2MjVGZpVzcZtULoM2czglYahVcsI0WxIEcDpWc41EQ1UDblRUUrdWWlxWSv9GUvQ3Xxk0VvkDcXtEZGlmZrlmchJXb2RXYptUUlREdHhlUOZXZnx0ZfFlYuMXMMpVWVVkbyh1RCdVWzdkdH1mTehmWKlHcCBVUHNFVJ1WU51EbNZTMWV2R");
            this.SettingComboBox07.Items.Add(StringHelper.DecodeBase64Unicode("TwBmAGYA"));
            this.SettingComboBox07.Items.Add(StringHelper.DecodeBase64Unicode("KkJCIu"));
            this.SettingComboBox07.Items.Add(StringHelper.DecodeBase64Unicode("IOVWbynbgQidSNFIv5idvVnaph3cpBSaiklIsAycvUmcgIidhJ2X9JGctFGd"));
            this.SettingComboBox07.Items.Add(StringHelper.DecodeBase64Unicode("TQBlAGQAaQB1AG0A"));
            this.SettingComboBox07.Items.Add(StringHelper.DecodeBase64Unicode("SABpAGcAaAA="));
            this.SettingComboBox07.Items.Add(StringHelper.DecodeBase64Unicode("MOtk6s0UcTqz2d4EVFfLHXrS3Q1vxPaYIXYdIXsePXGAzzw"));
            this.SettingComboBox07.Location = new Point(0x94, 0x2a7);
            this.SettingComboBox07.Name = StringHelper.DecodeBase64Unicode("YwBiAEUAYQByAHAAaQBlAGMAZQA=");
            this.SettingComboBox07.Size = new Size(0x49, 0x16);
            this.SettingComboBox07.TabIndex = 0x29;
            base.AutoScaleDimensions = new SizeF(96f, 96f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            base.AutoScroll = true;
            base.ClientSize = new Size(240, 0x10c);
            base.Controls.Add(this.buttonEmailTone);
            base.Controls.Add(this.buttonSmsTone);
            base.Controls.Add(this.buttonRingTone);
            base.Controls.Add(this.EmailTonePathLabel);
            base.Controls.Add(this.SmsTonePathLabel);
            base.Controls.Add(this.RingTonePathLabel);
            base.Controls.Add(this.SettingComboBox07);
            base.Controls.Add(this.SettingComboBox06);
            base.Controls.Add(this.SettingComboBox05);
            base.Controls.Add(this.SettingComboBox02);
            base.Controls.Add(this.SettingComboBox01);
            base.Controls.Add(this.labelEarpiece);
            base.Controls.Add(this.SettingComboBox04);
            base.Controls.Add(this.labelSystemVolumeLevel);
            base.Controls.Add(this.SettingComboBox03);
            base.Controls.Add(this.labelVolume);
            base.Controls.Add(this.labelSystemVolume);
            base.Controls.Add(this.labelRingType);
            base.Controls.Add(this.labelMissedCall);
            base.Controls.Add(this.labelVoice);
            base.Controls.Add(this.labelEmail);
            base.Controls.Add(this.labelFlashColumn);
            base.Controls.Add(this.labelDisplayColumn);
            base.Controls.Add(this.labelVibrateColumn);
            base.Controls.Add(this.labelSoundColumn);
            base.Controls.Add(this.labelSms);
            base.Controls.Add(this.labelPhoneCall);
            base.Controls.Add(this.labelEmailTone);
            base.Controls.Add(this.labelSmsTone);
            base.Controls.Add(this.labelWifiNote);
            base.Controls.Add(this.labelAlarmNote);
            base.Controls.Add(this.labelTurnOnOff);
            base.Controls.Add(this.labelEnableSounds);
            base.Controls.Add(this.labelRingTone);
            base.Controls.Add(this.SettingCheckBox29);
            base.Controls.Add(this.SettingCheckBox03);
            base.Controls.Add(this.SettingCheckBox28);
            base.Controls.Add(this.SettingCheckBox25);
            base.Controls.Add(this.SettingCheckBox27);
            base.Controls.Add(this.SettingCheckBox24);
            base.Controls.Add(this.SettingCheckBox26);
            base.Controls.Add(this.SettingCheckBox23);
            base.Controls.Add(this.SettingCheckBox22);
            base.Controls.Add(this.SettingCheckBox21);
            base.Controls.Add(this.SettingCheckBox20);
            base.Controls.Add(this.SettingCheckBox19);
            base.Controls.Add(this.SettingCheckBox18);
            base.Controls.Add(this.SettingCheckBox17);
            base.Controls.Add(this.SettingCheckBox16);
            base.Controls.Add(this.SettingCheckBox15);
            base.Controls.Add(this.SettingCheckBox14);
            base.Controls.Add(this.SettingCheckBox13);
            base.Controls.Add(this.SettingCheckBox12);
            base.Controls.Add(this.SettingCheckBox11);
            base.Controls.Add(this.SettingCheckBox10);
            base.Controls.Add(this.SettingCheckBox09);
            base.Controls.Add(this.SettingCheckBox02);
            base.Controls.Add(this.SettingCheckBox08);
            base.Controls.Add(this.SettingCheckBox07);
            base.Controls.Add(this.SettingCheckBox06);
            base.Controls.Add(this.SettingCheckBox05);
            base.Controls.Add(this.SettingCheckBox04);
            base.Controls.Add(this.SettingCheckBox01);
            base.Menu = this.mainMenu;
            base.Name = StringHelper.DecodeBase64Unicode("UAByAG8AZgBpAGwAZQBFAGQAaQB0AG8AcgA=");
            this.Text = StringHelper.DecodeBase64Unicode("TwBUAEMAIAAtACAAUAByAG8AZgBpAGwAZQAgAEUAZABpAHQAbwByAA==");
            base.ResumeLayout(false);
        }
    }
}
