/*
 * A modal dialog that lets the user choose where the ini files live, a default or a custom folder,
 * and, for each of four ini files, whether to use the default name or a custom one typed in. The
 * constructor registers every Default/Custom radio pair in a dictionary keyed by the matching enum
 * value. The enum properties read and write the choice through those dictionaries, while the
 * string properties pass straight through to the text boxes. CheckedChanged handlers enable a
 * custom text box, and the folder browse button, only while its Custom radio is checked.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TalvoTro.DataStructures;

namespace TalvoTro.Dialogs
{
    public class IniFileFolderAndNameSelection : Form
    {
        /// <summary>
        /// Maps each folder choice to its radio button; after construction it holds exactly two
        /// entries, Default and Custom.
        /// </summary>
        private readonly Dictionary<IniFileFolderType, RadioButton> rbIniFileFolderType
            = new Dictionary<IniFileFolderType, RadioButton>();
        /// <summary>
        /// The four name dictionaries follow the same pattern, each holding one Default and one
        /// Custom entry added in the constructor.
        /// </summary>
        private readonly Dictionary<IniFileNameType, RadioButton> rbMcsUsbUpdateFileNameType 
            = new Dictionary<IniFileNameType, RadioButton>();
        private readonly Dictionary<IniFileNameType, RadioButton> rbDeviceControlMatrixFileNameType 
            = new Dictionary<IniFileNameType, RadioButton>();
        private readonly Dictionary<IniFileNameType, RadioButton> rbIFB1MultibootFileNameType
            = new Dictionary<IniFileNameType, RadioButton>();
        private readonly Dictionary<IniFileNameType, RadioButton> rbIFB2MultibootFileNameType
            = new Dictionary<IniFileNameType, RadioButton>();

        #region Public Properties

        /// <summary>
        ///     Gets and sets the selected Ini File folder type.
        /// </summary>
        public IniFileFolderType IniFileFolderType
        {
            // Returns the first key whose button is checked. No radio button is checked when the
            // form is created, so before any setter call or click this returns Default.
            get
            {
                foreach (IniFileFolderType ifft in rbIniFileFolderType.Keys)
                {
                    if (rbIniFileFolderType[ifft].Checked)
                        return ifft;
                }

                return IniFileFolderType.Default;
            }
            // Checking one radio button unchecks its sibling in the same group box and raises
            // CheckedChanged, which updates the enabled state. A value not registered in the
            // constructor throws KeyNotFoundException.
            set { rbIniFileFolderType[value].Checked = true; }
        }

        /// <summary>
        ///     Gets and sets the custom folder where the Ini Files are located.
        /// </summary>
        public string CustomFolder
        {
            // Returns the text whatever radio is checked; disabling the box does not clear it, so
            // callers must check IniFileFolderType before using this.
            get { return tbCustomFolder.Text; }
            set { tbCustomFolder.Text = value; }
        }

        /// <summary>
        ///     Gets and sets the selected McsUsbUpdate.ini file name type.
        /// </summary>
        public IniFileNameType McsUsbUpdateFileNameType
        {
            get
            {
                // Same lookup as the folder getter; the dictionary order does not matter because
                // at most one button in the group can be checked.
                foreach (IniFileNameType ifft in rbMcsUsbUpdateFileNameType.Keys)
                {
                    if (rbMcsUsbUpdateFileNameType[ifft].Checked)
                        return ifft;
                }

                return IniFileNameType.Default;
            }
            // Checking the button raises rbMcsUsbUpdateName_CheckedChanged, so the custom name
            // box's enabled state follows the value set here.
            set { rbMcsUsbUpdateFileNameType[value].Checked = true; }
        }

        /// <summary>
        ///     Gets and sets the custom McsUsbUpdate.ini file name.
        /// </summary>
        public string McsUsbUpdateCustomName
        {
            // Holds its text even while the Default name is selected.
            get { return tbMcsUsbUpdateNameCustom.Text; }
            set { tbMcsUsbUpdateNameCustom.Text = value; }
        }

        /// <summary>
        ///     Gets and sets the selected DeviceControlMatrix.ini file name type.
        /// </summary>
        public IniFileNameType DeviceControlMatrixFileNameType
        {
            get
            {
                foreach (IniFileNameType ifft in rbDeviceControlMatrixFileNameType.Keys)
                {
                    if (rbDeviceControlMatrixFileNameType[ifft].Checked)
                        return ifft;
                }

                return IniFileNameType.Default;
            }
            set { rbDeviceControlMatrixFileNameType[value].Checked = true; }
        }

        /// <summary>
        ///     Gets and sets the custom DeviceControlMatrix.ini file name.
        /// </summary>
        public string DeviceControlMatrixCustomName
        {
            get { return tbDeviceControlMatrixNameCustom.Text; }
            set { tbDeviceControlMatrixNameCustom.Text = value; }
        }

        /// <summary>
        ///     Gets and sets the selected Multiboot.ini (for IFB1) file name type.
        /// </summary>
        public IniFileNameType IFB1MultibootFileNameType
        {
            get
            {
                foreach (IniFileNameType ifft in rbIFB1MultibootFileNameType.Keys)
                {
                    if (rbIFB1MultibootFileNameType[ifft].Checked)
                        return ifft;
                }

                return IniFileNameType.Default;
            }
            set { rbIFB1MultibootFileNameType[value].Checked = true; }
        }

        /// <summary>
        ///     Gets and sets the custom Multiboot.ini (for IFB1) file name.
        /// </summary>
        public string IFB1MultibootCustomName
        {
            get { return tbIFB1MultibootNameCustom.Text; }
            set { tbIFB1MultibootNameCustom.Text = value; }
        }

        /// <summary>
        ///     Gets and sets the selected Multiboot-IFB2.ini file name type.
        /// </summary>
        public IniFileNameType IFB2MultibootFileNameType
        {
            get
            {
                foreach (IniFileNameType ifft in rbIFB2MultibootFileNameType.Keys)
                {
                    if (rbIFB2MultibootFileNameType[ifft].Checked)
                        return ifft;
                }

                return IniFileNameType.Default;
            }
            set { rbIFB2MultibootFileNameType[value].Checked = true; }
        }

        /// <summary>
        ///     Gets and sets the custom Multiboot-IFB2.ini file name.
        /// </summary>
        public string IFB2MultibootCustomName
        {
            get { return tbIFB2MultibootNameCustom.Text; }
            set { tbIFB2MultibootNameCustom.Text = value; }
        }
        #endregion

        #region Constructor, Destructor

        /// <summary>
        /// InitializeComponent must run first because it creates the radio buttons; registering
        /// them earlier would store null values, and the property getters would then throw
        /// NullReferenceException.
        /// </summary>
        public IniFileFolderAndNameSelection()
        {
            InitializeComponent();

            rbIniFileFolderType.Add(IniFileFolderType.Default, rbFolderDefault);
            rbIniFileFolderType.Add(IniFileFolderType.Custom, rbFolderCustom);

            rbMcsUsbUpdateFileNameType.Add(IniFileNameType.Default, rbMcsUsbUpdateNameDefault);
            rbMcsUsbUpdateFileNameType.Add(IniFileNameType.Custom, rbMcsUsbUpdateNameCustom);

            rbDeviceControlMatrixFileNameType.Add(IniFileNameType.Default, rbDeviceControlMatrixNameDefault);
            rbDeviceControlMatrixFileNameType.Add(IniFileNameType.Custom, rbDeviceControlMatrixNameCustom);

            rbIFB1MultibootFileNameType.Add(IniFileNameType.Default, rbIFB1MultibootNameDefault);
            rbIFB1MultibootFileNameType.Add(IniFileNameType.Custom, rbIFB1MultibootNameCustom);

            rbIFB2MultibootFileNameType.Add(IniFileNameType.Default, rbIFB2MultibootNameDefault);
            rbIFB2MultibootFileNameType.Add(IniFileNameType.Custom, rbIFB2MultibootNameCustom);
        }

        #endregion

        #region UI Control Event Methods

        /// <summary>
        ///     Brownse for a folder directory.
        /// </summary>
        private void btSelectFolder_Click(object sender, System.EventArgs e) 
        {
            // Starting from the text box's current path opens the browser at the folder already
            // entered; an empty box starts at the browser's default location.
            FolderBrowserDialog fdb = new FolderBrowserDialog()
            {
                Description = @"Select the Custom Ini File Folder",
                ShowNewFolderButton = false,
                SelectedPath = tbCustomFolder.Text,
            };

            // Only an OK result overwrites the text, so cancelling the browser keeps the previous
            // path.
            if (fdb.ShowDialog() == DialogResult.OK)
            {
                tbCustomFolder.Text = fdb.SelectedPath;
            }
        }

        /// <summary>
        ///     The IniFile folder radio buttons has checked change.
        /// </summary>
        private void rbFolder_CheckedChanged(object sender, System.EventArgs e)
        {
            // Both folder radios call this handler, so it runs twice per switch, once for each
            // button. Reading rbFolderCustom rather than the sender gives the same result on both
            // calls. Until either radio changes, the text box and browse button stay enabled as
            // they were created.
            bool isChecked = rbFolderCustom.Checked;
            tbCustomFolder.Enabled = isChecked;
            btSelectFolder.Enabled = isChecked;
        }

        /// <summary>
        ///     The McsUsbUpdate.ini name radio buttons has checked change.
        /// </summary>
        private void rbMcsUsbUpdateName_CheckedChanged(object sender, System.EventArgs e)
        {
            // Called for both McsUsbUpdate radios; disables the custom name box whenever Default
            // is the checked one.
            bool isChecked = rbMcsUsbUpdateNameCustom.Checked;
            tbMcsUsbUpdateNameCustom.Enabled = isChecked;
            
        }

        /// <summary>
        ///     The DeviceControlMatrix.ini name radio buttons has checked change.
        /// </summary>
        private void rbDeviceControlMatrixName_CheckedChanged(object sender, System.EventArgs e)
        {
            // Same rule for the DeviceControlMatrix name box.
            bool isChecked = rbDeviceControlMatrixNameCustom.Checked;
            tbDeviceControlMatrixNameCustom.Enabled = isChecked;
        }

        /// <summary>
        ///     The Multiboot.ini (for IFB1) name radio buttons has checked change.
        /// </summary>
        private void rbIFB1MultibootName_CheckedChanged(object sender, System.EventArgs e)
        {
            // Same rule for the IFB1 Multiboot name box.
            bool isChecked = rbIFB1MultibootNameCustom.Checked;
            tbIFB1MultibootNameCustom.Enabled = isChecked;
        }

        /// <summary>
        ///     The Multiboot-IFB2.ini name radio buttons has checked change.
        /// </summary>
        private void rbIFB2MultibootName_CheckedChanged(object sender, System.EventArgs e)
        {
            // Same rule for the IFB2 Multiboot name box.
            bool isChecked = rbIFB2MultibootNameCustom.Checked;
            tbIFB2MultibootNameCustom.Enabled = isChecked;
        }
        #endregion

        #region Forms generated code

        /// <summary>
        /// base.Dispose also disposes the form's child controls, including the group boxes and
        /// everything added to them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds five group boxes, each holding a radio pair wired to one shared handler, and the
        /// OK and Cancel buttons. Layout is suspended while the controls are added and resumed at
        /// the end. Because the buttons carry DialogResult values, clicking either one closes the
        /// modal form, and ShowDialog returns OK or Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tbMcsUsbUpdateNameCustom = new System.Windows.Forms.TextBox();
            this.rbMcsUsbUpdateNameCustom = new System.Windows.Forms.RadioButton();
            this.rbMcsUsbUpdateNameDefault = new System.Windows.Forms.RadioButton();
            this.btOk = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btSelectFolder = new System.Windows.Forms.Button();
            this.tbCustomFolder = new System.Windows.Forms.TextBox();
            this.rbFolderCustom = new System.Windows.Forms.RadioButton();
            this.rbFolderDefault = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.tbDeviceControlMatrixNameCustom = new System.Windows.Forms.TextBox();
            this.rbDeviceControlMatrixNameCustom = new System.Windows.Forms.RadioButton();
            this.rbDeviceControlMatrixNameDefault = new System.Windows.Forms.RadioButton();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.tbIFB1MultibootNameCustom = new System.Windows.Forms.TextBox();
            this.rbIFB1MultibootNameCustom = new System.Windows.Forms.RadioButton();
            this.rbIFB1MultibootNameDefault = new System.Windows.Forms.RadioButton();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.tbIFB2MultibootNameCustom = new System.Windows.Forms.TextBox();
            this.rbIFB2MultibootNameCustom = new System.Windows.Forms.RadioButton();
            this.rbIFB2MultibootNameDefault = new System.Windows.Forms.RadioButton();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tbMcsUsbUpdateNameCustom);
            this.groupBox1.Controls.Add(this.rbMcsUsbUpdateNameCustom);
            this.groupBox1.Controls.Add(this.rbMcsUsbUpdateNameDefault);
            this.groupBox1.Location = new System.Drawing.Point(12, 116);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(328, 94);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "McsUsbUpdate.ini Name Selection";
            // 
            // tbMcsUsbUpdateNameCustom
            // 
            this.tbMcsUsbUpdateNameCustom.Location = new System.Drawing.Point(6, 65);
            this.tbMcsUsbUpdateNameCustom.Name = "tbMcsUsbUpdateNameCustom";
            this.tbMcsUsbUpdateNameCustom.Size = new System.Drawing.Size(316, 20);
            this.tbMcsUsbUpdateNameCustom.TabIndex = 2;
            // 
            // rbMcsUsbUpdateNameCustom
            // 
            this.rbMcsUsbUpdateNameCustom.AutoSize = true;
            this.rbMcsUsbUpdateNameCustom.Location = new System.Drawing.Point(6, 42);
            this.rbMcsUsbUpdateNameCustom.Name = "rbMcsUsbUpdateNameCustom";
            this.rbMcsUsbUpdateNameCustom.Size = new System.Drawing.Size(60, 17);
            this.rbMcsUsbUpdateNameCustom.TabIndex = 1;
            this.rbMcsUsbUpdateNameCustom.TabStop = true;
            this.rbMcsUsbUpdateNameCustom.Text = "Custom";
            this.rbMcsUsbUpdateNameCustom.UseVisualStyleBackColor = true;
            this.rbMcsUsbUpdateNameCustom.CheckedChanged += new System.EventHandler(this.rbMcsUsbUpdateName_CheckedChanged);
            // 
            // rbMcsUsbUpdateNameDefault
            // 
            this.rbMcsUsbUpdateNameDefault.AutoSize = true;
            this.rbMcsUsbUpdateNameDefault.Location = new System.Drawing.Point(6, 19);
            this.rbMcsUsbUpdateNameDefault.Name = "rbMcsUsbUpdateNameDefault";
            this.rbMcsUsbUpdateNameDefault.Size = new System.Drawing.Size(155, 17);
            this.rbMcsUsbUpdateNameDefault.TabIndex = 0;
            this.rbMcsUsbUpdateNameDefault.TabStop = true;
            this.rbMcsUsbUpdateNameDefault.Text = "Default (McsUsbUpdate.ini)";
            this.rbMcsUsbUpdateNameDefault.UseVisualStyleBackColor = true;
            this.rbMcsUsbUpdateNameDefault.CheckedChanged += new System.EventHandler(this.rbMcsUsbUpdateName_CheckedChanged);
            // 
            // btOk
            // 
            this.btOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOk.Location = new System.Drawing.Point(519, 319);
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
            this.btCancel.Location = new System.Drawing.Point(600, 319);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 2;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.btSelectFolder);
            this.groupBox2.Controls.Add(this.tbCustomFolder);
            this.groupBox2.Controls.Add(this.rbFolderCustom);
            this.groupBox2.Controls.Add(this.rbFolderDefault);
            this.groupBox2.Location = new System.Drawing.Point(12, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(662, 98);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Folder Selection";
            // 
            // btSelectFolder
            // 
            this.btSelectFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btSelectFolder.Location = new System.Drawing.Point(581, 62);
            this.btSelectFolder.Name = "btSelectFolder";
            this.btSelectFolder.Size = new System.Drawing.Size(75, 23);
            this.btSelectFolder.TabIndex = 3;
            this.btSelectFolder.Text = "...";
            this.btSelectFolder.UseVisualStyleBackColor = true;
            this.btSelectFolder.Click += new System.EventHandler(this.btSelectFolder_Click);
            // 
            // tbCustomFolder
            // 
            this.tbCustomFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbCustomFolder.Location = new System.Drawing.Point(6, 65);
            this.tbCustomFolder.Name = "tbCustomFolder";
            this.tbCustomFolder.Size = new System.Drawing.Size(569, 20);
            this.tbCustomFolder.TabIndex = 2;
            // 
            // rbFolderCustom
            // 
            this.rbFolderCustom.AutoSize = true;
            this.rbFolderCustom.Location = new System.Drawing.Point(6, 42);
            this.rbFolderCustom.Name = "rbFolderCustom";
            this.rbFolderCustom.Size = new System.Drawing.Size(60, 17);
            this.rbFolderCustom.TabIndex = 1;
            this.rbFolderCustom.TabStop = true;
            this.rbFolderCustom.Text = "Custom";
            this.rbFolderCustom.UseVisualStyleBackColor = true;
            this.rbFolderCustom.CheckedChanged += new System.EventHandler(this.rbFolder_CheckedChanged);
            // 
            // rbFolderDefault
            // 
            this.rbFolderDefault.AutoSize = true;
            this.rbFolderDefault.Location = new System.Drawing.Point(6, 19);
            this.rbFolderDefault.Name = "rbFolderDefault";
            this.rbFolderDefault.Size = new System.Drawing.Size(59, 17);
            this.rbFolderDefault.TabIndex = 0;
            this.rbFolderDefault.TabStop = true;
            this.rbFolderDefault.Text = "Default";
            this.rbFolderDefault.UseVisualStyleBackColor = true;
            this.rbFolderDefault.CheckedChanged += new System.EventHandler(this.rbFolder_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.tbDeviceControlMatrixNameCustom);
            this.groupBox3.Controls.Add(this.rbDeviceControlMatrixNameCustom);
            this.groupBox3.Controls.Add(this.rbDeviceControlMatrixNameDefault);
            this.groupBox3.Location = new System.Drawing.Point(12, 216);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(328, 94);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "DeviceControlMatrix.ini Name Selection";
            // 
            // tbDeviceControlMatrixNameCustom
            // 
            this.tbDeviceControlMatrixNameCustom.Location = new System.Drawing.Point(6, 65);
            this.tbDeviceControlMatrixNameCustom.Name = "tbDeviceControlMatrixNameCustom";
            this.tbDeviceControlMatrixNameCustom.Size = new System.Drawing.Size(316, 20);
            this.tbDeviceControlMatrixNameCustom.TabIndex = 2;
            // 
            // rbDeviceControlMatrixNameCustom
            // 
            this.rbDeviceControlMatrixNameCustom.AutoSize = true;
            this.rbDeviceControlMatrixNameCustom.Location = new System.Drawing.Point(6, 42);
            this.rbDeviceControlMatrixNameCustom.Name = "rbDeviceControlMatrixNameCustom";
            this.rbDeviceControlMatrixNameCustom.Size = new System.Drawing.Size(60, 17);
            this.rbDeviceControlMatrixNameCustom.TabIndex = 1;
            this.rbDeviceControlMatrixNameCustom.TabStop = true;
            this.rbDeviceControlMatrixNameCustom.Text = "Custom";
            this.rbDeviceControlMatrixNameCustom.UseVisualStyleBackColor = true;
            this.rbDeviceControlMatrixNameCustom.CheckedChanged += new System.EventHandler(this.rbDeviceControlMatrixName_CheckedChanged);
            // 
            // rbDeviceControlMatrixNameDefault
            // 
            this.rbDeviceControlMatrixNameDefault.AutoSize = true;
            this.rbDeviceControlMatrixNameDefault.Location = new System.Drawing.Point(6, 19);
            this.rbDeviceControlMatrixNameDefault.Name = "rbDeviceControlMatrixNameDefault";
            this.rbDeviceControlMatrixNameDefault.Size = new System.Drawing.Size(176, 17);
            this.rbDeviceControlMatrixNameDefault.TabIndex = 0;
            this.rbDeviceControlMatrixNameDefault.TabStop = true;
            this.rbDeviceControlMatrixNameDefault.Text = "Default (DeviceControlMatrix.ini)";
            this.rbDeviceControlMatrixNameDefault.UseVisualStyleBackColor = true;
            this.rbDeviceControlMatrixNameDefault.CheckedChanged += new System.EventHandler(this.rbDeviceControlMatrixName_CheckedChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.Controls.Add(this.tbIFB1MultibootNameCustom);
            this.groupBox4.Controls.Add(this.rbIFB1MultibootNameCustom);
            this.groupBox4.Controls.Add(this.rbIFB1MultibootNameDefault);
            this.groupBox4.Location = new System.Drawing.Point(346, 116);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(328, 94);
            this.groupBox4.TabIndex = 5;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Multiboot.ini (for IFB1) Name Selection";
            // 
            // tbIFB1MultibootNameCustom
            // 
            this.tbIFB1MultibootNameCustom.Location = new System.Drawing.Point(6, 65);
            this.tbIFB1MultibootNameCustom.Name = "tbIFB1MultibootNameCustom";
            this.tbIFB1MultibootNameCustom.Size = new System.Drawing.Size(316, 20);
            this.tbIFB1MultibootNameCustom.TabIndex = 2;
            // 
            // rbIFB1MultibootNameCustom
            // 
            this.rbIFB1MultibootNameCustom.AutoSize = true;
            this.rbIFB1MultibootNameCustom.Location = new System.Drawing.Point(6, 42);
            this.rbIFB1MultibootNameCustom.Name = "rbIFB1MultibootNameCustom";
            this.rbIFB1MultibootNameCustom.Size = new System.Drawing.Size(60, 17);
            this.rbIFB1MultibootNameCustom.TabIndex = 1;
            this.rbIFB1MultibootNameCustom.TabStop = true;
            this.rbIFB1MultibootNameCustom.Text = "Custom";
            this.rbIFB1MultibootNameCustom.UseVisualStyleBackColor = true;
            this.rbIFB1MultibootNameCustom.CheckedChanged += new System.EventHandler(this.rbIFB1MultibootName_CheckedChanged);
            // 
            // rbIFB1MultibootNameDefault
            // 
            this.rbIFB1MultibootNameDefault.AutoSize = true;
            this.rbIFB1MultibootNameDefault.Location = new System.Drawing.Point(6, 19);
            this.rbIFB1MultibootNameDefault.Name = "rbIFB1MultibootNameDefault";
            this.rbIFB1MultibootNameDefault.Size = new System.Drawing.Size(124, 17);
            this.rbIFB1MultibootNameDefault.TabIndex = 0;
            this.rbIFB1MultibootNameDefault.TabStop = true;
            this.rbIFB1MultibootNameDefault.Text = "Default (Multiboot.ini)";
            this.rbIFB1MultibootNameDefault.UseVisualStyleBackColor = true;
            this.rbIFB1MultibootNameDefault.CheckedChanged += new System.EventHandler(this.rbIFB1MultibootName_CheckedChanged);
            // 
            // groupBox5
            // 
            this.groupBox5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox5.Controls.Add(this.tbIFB2MultibootNameCustom);
            this.groupBox5.Controls.Add(this.rbIFB2MultibootNameCustom);
            this.groupBox5.Controls.Add(this.rbIFB2MultibootNameDefault);
            this.groupBox5.Location = new System.Drawing.Point(347, 216);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(328, 94);
            this.groupBox5.TabIndex = 6;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Multiboot-IFB2.ini Name Selection";
            // 
            // tbIFB2MultibootNameCustom
            // 
            this.tbIFB2MultibootNameCustom.Location = new System.Drawing.Point(6, 65);
            this.tbIFB2MultibootNameCustom.Name = "tbIFB2MultibootNameCustom";
            this.tbIFB2MultibootNameCustom.Size = new System.Drawing.Size(315, 20);
            this.tbIFB2MultibootNameCustom.TabIndex = 2;
            // 
            // rbIFB2MultibootNameCustom
            // 
            this.rbIFB2MultibootNameCustom.AutoSize = true;
            this.rbIFB2MultibootNameCustom.Location = new System.Drawing.Point(6, 42);
            this.rbIFB2MultibootNameCustom.Name = "rbIFB2MultibootNameCustom";
            this.rbIFB2MultibootNameCustom.Size = new System.Drawing.Size(60, 17);
            this.rbIFB2MultibootNameCustom.TabIndex = 1;
            this.rbIFB2MultibootNameCustom.TabStop = true;
            this.rbIFB2MultibootNameCustom.Text = "Custom";
            this.rbIFB2MultibootNameCustom.UseVisualStyleBackColor = true;
            this.rbIFB2MultibootNameCustom.CheckedChanged += new System.EventHandler(this.rbIFB2MultibootName_CheckedChanged);
            // 
            // rbIFB2MultibootNameDefault
            // 
            this.rbIFB2MultibootNameDefault.AutoSize = true;
            this.rbIFB2MultibootNameDefault.Location = new System.Drawing.Point(6, 19);
            this.rbIFB2MultibootNameDefault.Name = "rbIFB2MultibootNameDefault";
            this.rbIFB2MultibootNameDefault.Size = new System.Drawing.Size(149, 17);
            this.rbIFB2MultibootNameDefault.TabIndex = 0;
            this.rbIFB2MultibootNameDefault.TabStop = true;
            this.rbIFB2MultibootNameDefault.Text = "Default (Multiboot-IFB2.ini)";
            this.rbIFB2MultibootNameDefault.UseVisualStyleBackColor = true;
            this.rbIFB2MultibootNameDefault.CheckedChanged += new System.EventHandler(this.rbIFB2MultibootName_CheckedChanged);
            // 
            // IniFileFolderAndNameSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(687, 354);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.groupBox1);
            this.MinimumSize = new System.Drawing.Size(703, 292);
            this.Name = "IniFileFolderAndNameSelection";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "IniFile Folder And Name Selection";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Released in Dispose when not null.
        /// </summary>
        private IContainer components;
        private GroupBox groupBox1;
        /// <summary>
        /// DialogResult.OK on this button closes the form without any check of the entered folder
        /// or names.
        /// </summary>
        private Button btOk;
        private Button btCancel;
        private TextBox tbMcsUsbUpdateNameCustom;
        private RadioButton rbMcsUsbUpdateNameCustom;
        private RadioButton rbMcsUsbUpdateNameDefault;
        private GroupBox groupBox2;
        private RadioButton rbFolderCustom;
        private RadioButton rbFolderDefault;
        private Button btSelectFolder;
        /// <summary>
        /// Read and written through CustomFolder and filled by the folder browser.
        /// </summary>
        private TextBox tbCustomFolder;
        private GroupBox groupBox3;
        private TextBox tbDeviceControlMatrixNameCustom;
        private RadioButton rbDeviceControlMatrixNameCustom;
        private RadioButton rbDeviceControlMatrixNameDefault;
        private GroupBox groupBox4;
        private TextBox tbIFB1MultibootNameCustom;
        private RadioButton rbIFB1MultibootNameCustom;
        private RadioButton rbIFB1MultibootNameDefault;
        private GroupBox groupBox5;
        private TextBox tbIFB2MultibootNameCustom;
        private RadioButton rbIFB2MultibootNameCustom;
        private RadioButton rbIFB2MultibootNameDefault;

        #endregion
    }
}
