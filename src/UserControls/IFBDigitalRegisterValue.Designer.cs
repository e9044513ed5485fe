namespace TalvoTro.UserControls
{
  partial class IFBDigitalRegisterValue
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
      this.labelRegisterLabel = new System.Windows.Forms.Label();
      this.tbRegisterValue = new System.Windows.Forms.TextBox();
      this.SuspendLayout();
      // 
      // labelRegisterLabel
      // 
      this.labelRegisterLabel.Location = new System.Drawing.Point(0, 7);
      this.labelRegisterLabel.Name = "labelRegisterLabel";
      this.labelRegisterLabel.Size = new System.Drawing.Size(34, 13);
      this.labelRegisterLabel.TabIndex = 0;
      this.labelRegisterLabel.Text = "xx";
      this.labelRegisterLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // tbRegisterValue
      // 
      this.tbRegisterValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.tbRegisterValue.Location = new System.Drawing.Point(40, 4);
      this.tbRegisterValue.Name = "tbRegisterValue";
      this.tbRegisterValue.ReadOnly = true;
      this.tbRegisterValue.Size = new System.Drawing.Size(120, 20);
      this.tbRegisterValue.TabIndex = 1;
      this.tbRegisterValue.Text = "0000";
      this.tbRegisterValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // IFBDigitalRegisterValue
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.tbRegisterValue);
      this.Controls.Add(this.labelRegisterLabel);
      this.Name = "IFBDigitalRegisterValue";
      this.Size = new System.Drawing.Size(165, 28);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private System.Windows.Forms.Label labelRegisterLabel;
    private System.Windows.Forms.TextBox tbRegisterValue;
  }
}
