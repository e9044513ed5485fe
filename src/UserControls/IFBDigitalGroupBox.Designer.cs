namespace TalvoTro.UserControls
{
  partial class IFBDigitalGroupBox
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.groupBox = new System.Windows.Forms.GroupBox();
      this.label1 = new System.Windows.Forms.Label();
      this.comboBoxSourceBitNumber = new System.Windows.Forms.ComboBox();
      this.btnToAll = new System.Windows.Forms.Button();
      this.comboBoxSourceSelect = new System.Windows.Forms.ComboBox();
      this.comboBoxTargetBitNumber = new System.Windows.Forms.ComboBox();
      this.labelValue = new System.Windows.Forms.Label();
      this.labelBitNumber = new System.Windows.Forms.Label();
      this.ifbDigitalRegisterValue = new TalvoTro.UserControls.IFBDigitalRegisterValue();
      this.groupBox.SuspendLayout();
      this.SuspendLayout();
      // 
      // groupBox
      // 
      this.groupBox.Controls.Add(this.label1);
      this.groupBox.Controls.Add(this.comboBoxSourceBitNumber);
      this.groupBox.Controls.Add(this.btnToAll);
      this.groupBox.Controls.Add(this.comboBoxSourceSelect);
      this.groupBox.Controls.Add(this.comboBoxTargetBitNumber);
      this.groupBox.Controls.Add(this.labelValue);
      this.groupBox.Controls.Add(this.labelBitNumber);
      this.groupBox.Controls.Add(this.ifbDigitalRegisterValue);
      this.groupBox.Location = new System.Drawing.Point(4, 4);
      this.groupBox.Name = "groupBox";
      this.groupBox.Size = new System.Drawing.Size(607, 97);
      this.groupBox.TabIndex = 0;
      this.groupBox.TabStop = false;
      this.groupBox.Text = "groupBox";
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(343, 22);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(22, 13);
      this.label1.TabIndex = 11;
      this.label1.Text = "Bit:";
      // 
      // comboBoxSourceBitNumber
      // 
      this.comboBoxSourceBitNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxSourceBitNumber.FormattingEnabled = true;
      this.comboBoxSourceBitNumber.Location = new System.Drawing.Point(370, 19);
      this.comboBoxSourceBitNumber.Name = "comboBoxSourceBitNumber";
      this.comboBoxSourceBitNumber.Size = new System.Drawing.Size(56, 21);
      this.comboBoxSourceBitNumber.TabIndex = 10;
      this.comboBoxSourceBitNumber.SelectedIndexChanged += new System.EventHandler(this.comboBoxSource_SelectedIndexChanged);
      // 
      // btnToAll
      // 
      this.btnToAll.Location = new System.Drawing.Point(469, 19);
      this.btnToAll.Name = "btnToAll";
      this.btnToAll.Size = new System.Drawing.Size(75, 23);
      this.btnToAll.TabIndex = 9;
      this.btnToAll.Text = "To All";
      this.btnToAll.UseVisualStyleBackColor = true;
      this.btnToAll.Click += new System.EventHandler(this.btnToAll_Click);
      // 
      // comboBoxSourceSelect
      // 
      this.comboBoxSourceSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxSourceSelect.FormattingEnabled = true;
      this.comboBoxSourceSelect.Location = new System.Drawing.Point(195, 19);
      this.comboBoxSourceSelect.Name = "comboBoxSourceSelect";
      this.comboBoxSourceSelect.Size = new System.Drawing.Size(140, 21);
      this.comboBoxSourceSelect.TabIndex = 8;
      this.comboBoxSourceSelect.SelectedIndexChanged += new System.EventHandler(this.comboBoxSource_SelectedIndexChanged);
      // 
      // comboBoxTargetBitNumber
      // 
      this.comboBoxTargetBitNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxTargetBitNumber.FormattingEnabled = true;
      this.comboBoxTargetBitNumber.Location = new System.Drawing.Point(86, 19);
      this.comboBoxTargetBitNumber.Name = "comboBoxTargetBitNumber";
      this.comboBoxTargetBitNumber.Size = new System.Drawing.Size(56, 21);
      this.comboBoxTargetBitNumber.TabIndex = 7;
      this.comboBoxTargetBitNumber.SelectedIndexChanged += new System.EventHandler(this.comboBoxTargetBitNumber_SelectedIndexChanged);
      // 
      // labelValue
      // 
      this.labelValue.AutoSize = true;
      this.labelValue.Location = new System.Drawing.Point(152, 24);
      this.labelValue.Name = "labelValue";
      this.labelValue.Size = new System.Drawing.Size(44, 13);
      this.labelValue.TabIndex = 6;
      this.labelValue.Text = "Source:";
      // 
      // labelBitNumber
      // 
      this.labelBitNumber.AutoSize = true;
      this.labelBitNumber.Location = new System.Drawing.Point(18, 22);
      this.labelBitNumber.Name = "labelBitNumber";
      this.labelBitNumber.Size = new System.Drawing.Size(62, 13);
      this.labelBitNumber.TabIndex = 5;
      this.labelBitNumber.Text = "Bit Number:";
      // 
      // ifbDigitalRegisterValue
      // 
      this.ifbDigitalRegisterValue.Location = new System.Drawing.Point(6, 55);
      this.ifbDigitalRegisterValue.Name = "ifbDigitalRegisterValue";
      this.ifbDigitalRegisterValue.Size = new System.Drawing.Size(160, 26);
      this.ifbDigitalRegisterValue.TabIndex = 0;
      this.ifbDigitalRegisterValue.ValueText = "0000";
      // 
      // IFBDigitalGroupBox
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.groupBox);
      this.Name = "IFBDigitalGroupBox";
      this.Size = new System.Drawing.Size(967, 107);
      this.groupBox.ResumeLayout(false);
      this.groupBox.PerformLayout();
      this.ResumeLayout(false);
    }

    private System.Windows.Forms.GroupBox groupBox;
    private IFBDigitalRegisterValue ifbDigitalRegisterValue;
    private System.Windows.Forms.Button btnToAll;
    private System.Windows.Forms.ComboBox comboBoxSourceSelect;
    private System.Windows.Forms.ComboBox comboBoxTargetBitNumber;
    private System.Windows.Forms.Label labelValue;
    private System.Windows.Forms.Label labelBitNumber;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.ComboBox comboBoxSourceBitNumber;
  }
}
