namespace TalvoTro.DeviceControls
{
    partial class StgBlockList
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.btRefresh = new System.Windows.Forms.Button();
            this.btnEmptyBlocks = new System.Windows.Forms.Button();
            this.tbShowLinkNext = new System.Windows.Forms.TextBox();
            this.tbShowLinkPrev = new System.Windows.Forms.TextBox();
            this.tbShowLinkChannel = new System.Windows.Forms.TextBox();
            this.tbShowBlockChannel = new System.Windows.Forms.TextBox();
            this.btnShowLinks = new System.Windows.Forms.Button();
            this.btnShowBlock = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.tbDatapoints = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbChannel = new System.Windows.Forms.TextBox();
            this.btnDownload = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tbFreeCount = new System.Windows.Forms.TextBox();
            this.tbLastFree = new System.Windows.Forms.TextBox();
            this.tbFirstFree = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // btRefresh
            // 
            this.btRefresh.Location = new System.Drawing.Point(10, 10);
            this.btRefresh.Name = "btRefresh";
            this.btRefresh.Size = new System.Drawing.Size(75, 23);
            this.btRefresh.TabIndex = 0;
            this.btRefresh.Text = "Refresh";
            this.btRefresh.UseVisualStyleBackColor = true;
            this.btRefresh.Click += new System.EventHandler(this.btRefresh_Click);
            // 
            // btnEmptyBlocks
            // 
            this.btnEmptyBlocks.Location = new System.Drawing.Point(368, 11);
            this.btnEmptyBlocks.Name = "btnEmptyBlocks";
            this.btnEmptyBlocks.Size = new System.Drawing.Size(89, 23);
            this.btnEmptyBlocks.TabIndex = 39;
            this.btnEmptyBlocks.Text = "Empty Blocks";
            this.btnEmptyBlocks.UseVisualStyleBackColor = true;
            this.btnEmptyBlocks.Click += new System.EventHandler(this.btnEmptyBlocks_Click);
            // 
            // tbShowLinkNext
            // 
            this.tbShowLinkNext.Location = new System.Drawing.Point(662, 14);
            this.tbShowLinkNext.Name = "tbShowLinkNext";
            this.tbShowLinkNext.ReadOnly = true;
            this.tbShowLinkNext.Size = new System.Drawing.Size(34, 20);
            this.tbShowLinkNext.TabIndex = 38;
            this.tbShowLinkNext.Text = "0";
            // 
            // tbShowLinkPrev
            // 
            this.tbShowLinkPrev.Location = new System.Drawing.Point(702, 14);
            this.tbShowLinkPrev.Name = "tbShowLinkPrev";
            this.tbShowLinkPrev.ReadOnly = true;
            this.tbShowLinkPrev.Size = new System.Drawing.Size(34, 20);
            this.tbShowLinkPrev.TabIndex = 37;
            this.tbShowLinkPrev.Text = "0";
            // 
            // tbShowLinkChannel
            // 
            this.tbShowLinkChannel.Location = new System.Drawing.Point(622, 14);
            this.tbShowLinkChannel.Name = "tbShowLinkChannel";
            this.tbShowLinkChannel.Size = new System.Drawing.Size(34, 20);
            this.tbShowLinkChannel.TabIndex = 36;
            this.tbShowLinkChannel.Text = "0";
            // 
            // tbShowBlockChannel
            // 
            this.tbShowBlockChannel.Location = new System.Drawing.Point(284, 13);
            this.tbShowBlockChannel.Name = "tbShowBlockChannel";
            this.tbShowBlockChannel.Size = new System.Drawing.Size(39, 20);
            this.tbShowBlockChannel.TabIndex = 35;
            this.tbShowBlockChannel.Text = "0";
            // 
            // btnShowLinks
            // 
            this.btnShowLinks.Location = new System.Drawing.Point(527, 11);
            this.btnShowLinks.Name = "btnShowLinks";
            this.btnShowLinks.Size = new System.Drawing.Size(89, 23);
            this.btnShowLinks.TabIndex = 34;
            this.btnShowLinks.Text = "Show Links";
            this.btnShowLinks.UseVisualStyleBackColor = true;
            this.btnShowLinks.Click += new System.EventHandler(this.btnShowLinks_Click);
            // 
            // btnShowBlock
            // 
            this.btnShowBlock.Location = new System.Drawing.Point(189, 10);
            this.btnShowBlock.Name = "btnShowBlock";
            this.btnShowBlock.Size = new System.Drawing.Size(89, 23);
            this.btnShowBlock.TabIndex = 33;
            this.btnShowBlock.Text = "Show Block";
            this.btnShowBlock.UseVisualStyleBackColor = true;
            this.btnShowBlock.Click += new System.EventHandler(this.btnShowBlock_Click);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(100, 345);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(72, 23);
            this.btnClear.TabIndex = 32;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(19, 312);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(61, 13);
            this.label5.TabIndex = 31;
            this.label5.Text = "Datapoints:";
            // 
            // tbDatapoints
            // 
            this.tbDatapoints.Location = new System.Drawing.Point(88, 309);
            this.tbDatapoints.Name = "tbDatapoints";
            this.tbDatapoints.Size = new System.Drawing.Size(57, 20);
            this.tbDatapoints.TabIndex = 30;
            this.tbDatapoints.Text = "10";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(19, 286);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(49, 13);
            this.label4.TabIndex = 29;
            this.label4.Text = "Channel:";
            // 
            // tbChannel
            // 
            this.tbChannel.Location = new System.Drawing.Point(88, 283);
            this.tbChannel.Name = "tbChannel";
            this.tbChannel.Size = new System.Drawing.Size(57, 20);
            this.tbChannel.TabIndex = 28;
            this.tbChannel.Text = "0";
            // 
            // btnDownload
            // 
            this.btnDownload.Location = new System.Drawing.Point(22, 345);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(72, 23);
            this.btnDownload.TabIndex = 27;
            this.btnDownload.Text = "Download";
            this.btnDownload.UseVisualStyleBackColor = true;
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 120);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(38, 13);
            this.label3.TabIndex = 26;
            this.label3.Text = "Count:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 94);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 13);
            this.label2.TabIndex = 25;
            this.label2.Text = "Last Free:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 68);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 13);
            this.label1.TabIndex = 24;
            this.label1.Text = "First Free:";
            // 
            // tbFreeCount
            // 
            this.tbFreeCount.Location = new System.Drawing.Point(81, 117);
            this.tbFreeCount.Name = "tbFreeCount";
            this.tbFreeCount.Size = new System.Drawing.Size(57, 20);
            this.tbFreeCount.TabIndex = 23;
            // 
            // tbLastFree
            // 
            this.tbLastFree.Location = new System.Drawing.Point(81, 91);
            this.tbLastFree.Name = "tbLastFree";
            this.tbLastFree.Size = new System.Drawing.Size(57, 20);
            this.tbLastFree.TabIndex = 22;
            // 
            // tbFirstFree
            // 
            this.tbFirstFree.Location = new System.Drawing.Point(81, 65);
            this.tbFirstFree.Name = "tbFirstFree";
            this.tbFirstFree.Size = new System.Drawing.Size(57, 20);
            this.tbFirstFree.TabIndex = 21;
            // 
            // StgBlockList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnEmptyBlocks);
            this.Controls.Add(this.tbShowLinkNext);
            this.Controls.Add(this.tbShowLinkPrev);
            this.Controls.Add(this.tbShowLinkChannel);
            this.Controls.Add(this.tbShowBlockChannel);
            this.Controls.Add(this.btnShowLinks);
            this.Controls.Add(this.btnShowBlock);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tbDatapoints);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbChannel);
            this.Controls.Add(this.btnDownload);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbFreeCount);
            this.Controls.Add(this.tbLastFree);
            this.Controls.Add(this.tbFirstFree);
            this.Controls.Add(this.btRefresh);
            this.Name = "StgBlockList";
            this.Size = new System.Drawing.Size(941, 500);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btRefresh;
        private System.Windows.Forms.Button btnEmptyBlocks;
        private System.Windows.Forms.TextBox tbShowLinkNext;
        private System.Windows.Forms.TextBox tbShowLinkPrev;
        private System.Windows.Forms.TextBox tbShowLinkChannel;
        private System.Windows.Forms.TextBox tbShowBlockChannel;
        private System.Windows.Forms.Button btnShowLinks;
        private System.Windows.Forms.Button btnShowBlock;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbDatapoints;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbChannel;
        private System.Windows.Forms.Button btnDownload;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbFreeCount;
        private System.Windows.Forms.TextBox tbLastFree;
        private System.Windows.Forms.TextBox tbFirstFree;
    }
}
