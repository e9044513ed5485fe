namespace TalvoTro.DeviceControls
{
    partial class IFBChannelSelectOverview
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btRefresh = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cBStreamSource12 = new System.Windows.Forms.CheckBox();
            this.cBStreamSource5 = new System.Windows.Forms.CheckBox();
            this.cBStreamSource4 = new System.Windows.Forms.CheckBox();
            this.cBStreamSource3 = new System.Windows.Forms.CheckBox();
            this.cBStreamSource2 = new System.Windows.Forms.CheckBox();
            this.cBStreamSource1 = new System.Windows.Forms.CheckBox();
            this.cBStreamSource6 = new System.Windows.Forms.CheckBox();
            this.cBStreamSource7 = new System.Windows.Forms.CheckBox();
            this.cBStreamSource8 = new System.Windows.Forms.CheckBox();
            this.cBStreamSource9 = new System.Windows.Forms.CheckBox();
            this.cBStreamSource10 = new System.Windows.Forms.CheckBox();
            this.cBStreamSource14 = new System.Windows.Forms.CheckBox();
            this.cBStreamSource13 = new System.Windows.Forms.CheckBox();
            this.cBStreamSource11 = new System.Windows.Forms.CheckBox();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btRefresh
            // 
            this.btRefresh.Location = new System.Drawing.Point(551, 64);
            this.btRefresh.Name = "btRefresh";
            this.btRefresh.Size = new System.Drawing.Size(75, 23);
            this.btRefresh.TabIndex = 0;
            this.btRefresh.Text = "Refresh";
            this.btRefresh.UseVisualStyleBackColor = true;
            this.btRefresh.Click += new System.EventHandler(this.btRefresh_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cBStreamSource12);
            this.groupBox2.Controls.Add(this.cBStreamSource5);
            this.groupBox2.Controls.Add(this.cBStreamSource4);
            this.groupBox2.Controls.Add(this.cBStreamSource3);
            this.groupBox2.Controls.Add(this.cBStreamSource2);
            this.groupBox2.Controls.Add(this.cBStreamSource1);
            this.groupBox2.Controls.Add(this.cBStreamSource6);
            this.groupBox2.Controls.Add(this.cBStreamSource7);
            this.groupBox2.Controls.Add(this.cBStreamSource8);
            this.groupBox2.Controls.Add(this.cBStreamSource9);
            this.groupBox2.Controls.Add(this.cBStreamSource10);
            this.groupBox2.Controls.Add(this.cBStreamSource14);
            this.groupBox2.Controls.Add(this.cBStreamSource13);
            this.groupBox2.Controls.Add(this.cBStreamSource11);
            this.groupBox2.Location = new System.Drawing.Point(20, 40);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(260, 376);
            this.groupBox2.TabIndex = 73;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Group Stream Source Enable";
            // 
            // cBStreamSource12
            // 
            this.cBStreamSource12.AutoSize = true;
            this.cBStreamSource12.Location = new System.Drawing.Point(23, 277);
            this.cBStreamSource12.Name = "cBStreamSource12";
            this.cBStreamSource12.Size = new System.Drawing.Size(111, 17);
            this.cBStreamSource12.TabIndex = 17;
            this.cBStreamSource12.Text = "Stream Source 12";
            this.cBStreamSource12.UseVisualStyleBackColor = true;
            // 
            // cBStreamSource5
            // 
            this.cBStreamSource5.AutoSize = true;
            this.cBStreamSource5.Location = new System.Drawing.Point(23, 116);
            this.cBStreamSource5.Name = "cBStreamSource5";
            this.cBStreamSource5.Size = new System.Drawing.Size(105, 17);
            this.cBStreamSource5.TabIndex = 16;
            this.cBStreamSource5.Text = "Stream Source 5";
            this.cBStreamSource5.UseVisualStyleBackColor = true;
            // 
            // cBStreamSource4
            // 
            this.cBStreamSource4.AutoSize = true;
            this.cBStreamSource4.Location = new System.Drawing.Point(23, 93);
            this.cBStreamSource4.Name = "cBStreamSource4";
            this.cBStreamSource4.Size = new System.Drawing.Size(105, 17);
            this.cBStreamSource4.TabIndex = 15;
            this.cBStreamSource4.Text = "Stream Source 4";
            this.cBStreamSource4.UseVisualStyleBackColor = true;
            // 
            // cBStreamSource3
            // 
            this.cBStreamSource3.AutoSize = true;
            this.cBStreamSource3.Location = new System.Drawing.Point(23, 70);
            this.cBStreamSource3.Name = "cBStreamSource3";
            this.cBStreamSource3.Size = new System.Drawing.Size(105, 17);
            this.cBStreamSource3.TabIndex = 14;
            this.cBStreamSource3.Text = "Stream Source 3";
            this.cBStreamSource3.UseVisualStyleBackColor = true;
            // 
            // cBStreamSource2
            // 
            this.cBStreamSource2.AutoSize = true;
            this.cBStreamSource2.Location = new System.Drawing.Point(23, 47);
            this.cBStreamSource2.Name = "cBStreamSource2";
            this.cBStreamSource2.Size = new System.Drawing.Size(105, 17);
            this.cBStreamSource2.TabIndex = 13;
            this.cBStreamSource2.Text = "Stream Source 2";
            this.cBStreamSource2.UseVisualStyleBackColor = true;
            // 
            // cBStreamSource1
            // 
            this.cBStreamSource1.AutoSize = true;
            this.cBStreamSource1.Location = new System.Drawing.Point(23, 24);
            this.cBStreamSource1.Name = "cBStreamSource1";
            this.cBStreamSource1.Size = new System.Drawing.Size(105, 17);
            this.cBStreamSource1.TabIndex = 12;
            this.cBStreamSource1.Text = "Stream Source 1";
            this.cBStreamSource1.UseVisualStyleBackColor = true;
            // 
            // cBStreamSource6
            // 
            this.cBStreamSource6.AutoSize = true;
            this.cBStreamSource6.Location = new System.Drawing.Point(23, 139);
            this.cBStreamSource6.Name = "cBStreamSource6";
            this.cBStreamSource6.Size = new System.Drawing.Size(105, 17);
            this.cBStreamSource6.TabIndex = 11;
            this.cBStreamSource6.Text = "Stream Source 6";
            this.cBStreamSource6.UseVisualStyleBackColor = true;
            // 
            // cBStreamSource7
            // 
            this.cBStreamSource7.AutoSize = true;
            this.cBStreamSource7.Location = new System.Drawing.Point(23, 162);
            this.cBStreamSource7.Name = "cBStreamSource7";
            this.cBStreamSource7.Size = new System.Drawing.Size(105, 17);
            this.cBStreamSource7.TabIndex = 10;
            this.cBStreamSource7.Text = "Stream Source 7";
            this.cBStreamSource7.UseVisualStyleBackColor = true;
            // 
            // cBStreamSource8
            // 
            this.cBStreamSource8.AutoSize = true;
            this.cBStreamSource8.Location = new System.Drawing.Point(23, 185);
            this.cBStreamSource8.Name = "cBStreamSource8";
            this.cBStreamSource8.Size = new System.Drawing.Size(105, 17);
            this.cBStreamSource8.TabIndex = 9;
            this.cBStreamSource8.Text = "Stream Source 8";
            this.cBStreamSource8.UseVisualStyleBackColor = true;
            // 
            // cBStreamSource9
            // 
            this.cBStreamSource9.AutoSize = true;
            this.cBStreamSource9.Location = new System.Drawing.Point(23, 208);
            this.cBStreamSource9.Name = "cBStreamSource9";
            this.cBStreamSource9.Size = new System.Drawing.Size(105, 17);
            this.cBStreamSource9.TabIndex = 8;
            this.cBStreamSource9.Text = "Stream Source 9";
            this.cBStreamSource9.UseVisualStyleBackColor = true;
            // 
            // cBStreamSource10
            // 
            this.cBStreamSource10.AutoSize = true;
            this.cBStreamSource10.Location = new System.Drawing.Point(23, 231);
            this.cBStreamSource10.Name = "cBStreamSource10";
            this.cBStreamSource10.Size = new System.Drawing.Size(111, 17);
            this.cBStreamSource10.TabIndex = 7;
            this.cBStreamSource10.Text = "Stream Source 10";
            this.cBStreamSource10.UseVisualStyleBackColor = true;
            // 
            // cBStreamSource14
            // 
            this.cBStreamSource14.AutoSize = true;
            this.cBStreamSource14.Location = new System.Drawing.Point(23, 323);
            this.cBStreamSource14.Name = "cBStreamSource14";
            this.cBStreamSource14.Size = new System.Drawing.Size(111, 17);
            this.cBStreamSource14.TabIndex = 5;
            this.cBStreamSource14.Text = "Stream Source 14";
            this.cBStreamSource14.UseVisualStyleBackColor = true;
            // 
            // cBStreamSource13
            // 
            this.cBStreamSource13.AutoSize = true;
            this.cBStreamSource13.Location = new System.Drawing.Point(23, 300);
            this.cBStreamSource13.Name = "cBStreamSource13";
            this.cBStreamSource13.Size = new System.Drawing.Size(111, 17);
            this.cBStreamSource13.TabIndex = 4;
            this.cBStreamSource13.Text = "Stream Source 13";
            this.cBStreamSource13.UseVisualStyleBackColor = true;
            // 
            // cBStreamSource11
            // 
            this.cBStreamSource11.AutoSize = true;
            this.cBStreamSource11.Location = new System.Drawing.Point(23, 254);
            this.cBStreamSource11.Name = "cBStreamSource11";
            this.cBStreamSource11.Size = new System.Drawing.Size(111, 17);
            this.cBStreamSource11.TabIndex = 2;
            this.cBStreamSource11.Text = "Stream Source 11";
            this.cBStreamSource11.UseVisualStyleBackColor = true;
            // 
            // IFBChannelSelectOverview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btRefresh);
            this.Name = "IFBChannelSelectOverview";
            this.Size = new System.Drawing.Size(1000, 610);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion 

        private System.Windows.Forms.Button btRefresh;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox cBStreamSource13;
        private System.Windows.Forms.CheckBox cBStreamSource11;
        private System.Windows.Forms.CheckBox cBStreamSource14;
        private System.Windows.Forms.CheckBox cBStreamSource5;
        private System.Windows.Forms.CheckBox cBStreamSource4;
        private System.Windows.Forms.CheckBox cBStreamSource3;
        private System.Windows.Forms.CheckBox cBStreamSource2;
        private System.Windows.Forms.CheckBox cBStreamSource1;
        private System.Windows.Forms.CheckBox cBStreamSource6;
        private System.Windows.Forms.CheckBox cBStreamSource7;
        private System.Windows.Forms.CheckBox cBStreamSource8;
        private System.Windows.Forms.CheckBox cBStreamSource9;
        private System.Windows.Forms.CheckBox cBStreamSource10;
        private System.Windows.Forms.CheckBox cBStreamSource12;

        /// <summary>
        /// Interface implementation property
        /// </summary>
        public DeviceControlBase DeviceControl { get; }
    }
}
