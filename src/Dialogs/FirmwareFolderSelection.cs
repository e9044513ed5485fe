/*
 * Lets the user choose where firmware files are read from: one of four folder types shown as radio
 * buttons, or a custom folder typed in or picked with a folder browser. The constructor maps each
 * FirmwareFolderType value to its radio button, and the FirmwareFolderType property reads and sets
 * the choice through that map. The custom folder controls are enabled only while Custom is
 * checked, and OK and Cancel close the dialog through their DialogResult settings.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using TalvoTro.DataStructures;

namespace TalvoTro.Dialogs
{
    public class FirmwareFolderSelection : Form
    {
        /// <summary>
        /// Filled in the constructor; setting the property to a type that is not a key here throws
        /// KeyNotFoundException.
        /// </summary>
        private readonly Dictionary<FirmwareFolderType, RadioButton> rbFirmwareFolderType
            = new Dictionary<FirmwareFolderType, RadioButton>();

        #region Public Properties

        /// <summary>
        ///     Gets and sets the selected Firmware folder type.
        /// </summary>
        public FirmwareFolderType FirmwareFolderType
        {
            get
            {
                // The buttons share one group box, so at most one is checked and the first checked
                // key found is returned.
                foreach (FirmwareFolderType fft in rbFirmwareFolderType.Keys)
                {
                    if (rbFirmwareFolderType[fft].Checked)
                        return fft;
                }

                // With no button checked, as before any value is set, the result is Release.
                return FirmwareFolderType.Release;
            }
            // Checking one button unchecks the others in its group box and raises
            // rbFolder_CheckedChanged.
            set { rbFirmwareFolderType[value].Checked = true; }
        }

        /// <summary>
        ///     Gets and sets the custom folder where the Firmware Files are located.
        /// </summary>
        public string CustomFolder
        {
            get { return tbCustomFolder.Text; }
            set { tbCustomFolder.Text = value; }
        }

        #endregion

        #region Constructor, Destructor

        public FirmwareFolderSelection(ConfigurationConnector configurationConnector)
        {
            InitializeComponent();

            // This must come after InitializeComponent, which creates the radio buttons.
            rbFirmwareFolderType.Add(FirmwareFolderType.Release, rbFolderRelease);
            rbFirmwareFolderType.Add(FirmwareFolderType.Prerelease, rbFolderPrerelease);
            rbFirmwareFolderType.Add(FirmwareFolderType.Private, rbFolderPrivate);
            rbFirmwareFolderType.Add(FirmwareFolderType.Custom, rbFolderCustom);
        }

        #endregion

        #region UI Control Event Methods

        /// <summary>
        ///     Browse for a folder directory.
        /// </summary>
        private void btSelectFolder_Click(object sender, System.EventArgs e)
        {
            FolderBrowserDialog fdb = new FolderBrowserDialog()
            {
                Description = @"Select the Custom Firmware Folder",
                ShowNewFolderButton = false,
                SelectedPath = tbCustomFolder.Text,
            };

            // On Cancel the text box keeps its previous path.
            if (fdb.ShowDialog() == DialogResult.OK)
            {
                tbCustomFolder.Text = fdb.SelectedPath;
            }
        }

        /// <summary>
        ///     The Firmware folder radio buttons has checked change.
        /// </summary>
        private void rbFolder_CheckedChanged(object sender, System.EventArgs e)
        {
            // All four buttons share this handler, and only the Custom state decides whether both
            // controls are enabled.
            bool isChecked = rbFolderCustom.Checked;
            tbCustomFolder.Enabled = isChecked;
            btSelectFolder.Enabled = isChecked;
        }

        #endregion

        #region Forms generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btOk = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btSelectFolder = new System.Windows.Forms.Button();
            this.tbCustomFolder = new System.Windows.Forms.TextBox();
            this.rbFolderCustom = new System.Windows.Forms.RadioButton();
            this.rbFolderPrivate = new System.Windows.Forms.RadioButton();
            this.rbFolderPrerelease = new System.Windows.Forms.RadioButton();
            this.rbFolderRelease = new System.Windows.Forms.RadioButton();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btOk
            // 
            this.btOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOk.Location = new System.Drawing.Point(519, 165);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(75, 23);
            this.btOk.TabIndex = 1;
            this.btOk.Text = "OK";
            this.btOk.UseVisualStyleBackColor = true;
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(600, 165);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 2;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.btSelectFolder);
            this.groupBox1.Controls.Add(this.tbCustomFolder);
            this.groupBox1.Controls.Add(this.rbFolderCustom);
            this.groupBox1.Controls.Add(this.rbFolderPrivate);
            this.groupBox1.Controls.Add(this.rbFolderPrerelease);
            this.groupBox1.Controls.Add(this.rbFolderRelease);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(662, 144);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Folder Selection";
            // 
            // btSelectFolder
            // 
            this.btSelectFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btSelectFolder.Location = new System.Drawing.Point(581, 108);
            this.btSelectFolder.Name = "btSelectFolder";
            this.btSelectFolder.Size = new System.Drawing.Size(75, 23);
            this.btSelectFolder.TabIndex = 5;
            this.btSelectFolder.Text = "...";
            this.btSelectFolder.UseVisualStyleBackColor = true;
            this.btSelectFolder.Click += new System.EventHandler(this.btSelectFolder_Click);
            // 
            // tbCustomFolder
            // 
            this.tbCustomFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbCustomFolder.Location = new System.Drawing.Point(6, 111);
            this.tbCustomFolder.Name = "tbCustomFolder";
            this.tbCustomFolder.Size = new System.Drawing.Size(569, 20);
            this.tbCustomFolder.TabIndex = 4;
            // 
            // rbFolderCustom
            // 
            this.rbFolderCustom.AutoSize = true;
            this.rbFolderCustom.Location = new System.Drawing.Point(6, 88);
            this.rbFolderCustom.Name = "rbFolderCustom";
            this.rbFolderCustom.Size = new System.Drawing.Size(60, 17);
            this.rbFolderCustom.TabIndex = 3;
            this.rbFolderCustom.TabStop = true;
            this.rbFolderCustom.Text = "Custom";
            this.rbFolderCustom.UseVisualStyleBackColor = true;
            this.rbFolderCustom.CheckedChanged += new System.EventHandler(this.rbFolder_CheckedChanged);
            // 
            // rbFolderPrivate
            // 
            this.rbFolderPrivate.AutoSize = true;
            this.rbFolderPrivate.Location = new System.Drawing.Point(6, 65);
            this.rbFolderPrivate.Name = "rbFolderPrivate";
            this.rbFolderPrivate.Size = new System.Drawing.Size(200, 17);
            this.rbFolderPrivate.TabIndex = 2;
            this.rbFolderPrivate.TabStop = true;
            this.rbFolderPrivate.Text = "Private (Firmware.private\\<user name>)";
            this.rbFolderPrivate.UseVisualStyleBackColor = true;
            this.rbFolderPrivate.CheckedChanged += new System.EventHandler(this.rbFolder_CheckedChanged);
            // 
            // rbFolderPrerelease
            // 
            this.rbFolderPrerelease.AutoSize = true;
            this.rbFolderPrerelease.Location = new System.Drawing.Point(6, 42);
            this.rbFolderPrerelease.Name = "rbFolderPrerelease";
            this.rbFolderPrerelease.Size = new System.Drawing.Size(171, 17);
            this.rbFolderPrerelease.TabIndex = 1;
            this.rbFolderPrerelease.TabStop = true;
            this.rbFolderPrerelease.Text = "Prerelease (Firmware.prerelease)";
            this.rbFolderPrerelease.UseVisualStyleBackColor = true;
            this.rbFolderPrerelease.CheckedChanged += new System.EventHandler(this.rbFolder_CheckedChanged);
            // 
            // rbFolderRelease
            // 
            this.rbFolderRelease.AutoSize = true;
            this.rbFolderRelease.Location = new System.Drawing.Point(6, 19);
            this.rbFolderRelease.Name = "rbFolderRelease";
            this.rbFolderRelease.Size = new System.Drawing.Size(148, 17);
            this.rbFolderRelease.TabIndex = 0;
            this.rbFolderRelease.TabStop = true;
            this.rbFolderRelease.Text = "Release (Firmware.release)";
            this.rbFolderRelease.UseVisualStyleBackColor = true;
            this.rbFolderRelease.CheckedChanged += new System.EventHandler(this.rbFolder_CheckedChanged);
            // 
            // FirmwareFolderSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(687, 200);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOk);
            this.MinimumSize = new System.Drawing.Size(703, 238);
            this.Name = "FirmwareFolderSelection";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Firmware Folder Selection";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        private IContainer components;
        private Button btOk;
        private Button btCancel;
        private GroupBox groupBox1;
        private RadioButton rbFolderRelease;
        private RadioButton rbFolderPrerelease;
        private RadioButton rbFolderPrivate;
        private RadioButton rbFolderCustom;
        private Button btSelectFolder;
        private TextBox tbCustomFolder;

        #endregion
    }
}
