namespace VeldeTor
{
    partial class AboutSoftForm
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
            this.LBName = new System.Windows.Forms.Label();
            this.LBVersion = new System.Windows.Forms.Label();
            this.BTNOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LBName
            // 
            this.LBName.AutoSize = true;
            this.LBName.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LBName.Location = new System.Drawing.Point(24, 24);
            this.LBName.Name = "LBName";
            this.LBName.Size = new System.Drawing.Size(216, 16);
            this.LBName.TabIndex = 0;
            this.LBName.Text = "光谱共焦位移传感器测量软件";
            // 
            // LBVersion
            // 
            this.LBVersion.AutoSize = true;
            this.LBVersion.Location = new System.Drawing.Point(26, 56);
            this.LBVersion.Name = "LBVersion";
            this.LBVersion.Size = new System.Drawing.Size(41, 12);
            this.LBVersion.TabIndex = 1;
            this.LBVersion.Text = "版本：";
            // 
            // BTNOK
            // 
            this.BTNOK.Location = new System.Drawing.Point(165, 84);
            this.BTNOK.Name = "BTNOK";
            this.BTNOK.Size = new System.Drawing.Size(75, 29);
            this.BTNOK.TabIndex = 2;
            this.BTNOK.Text = "确定";
            this.BTNOK.UseVisualStyleBackColor = true;
            this.BTNOK.Click += new System.EventHandler(this.BTNOK_Click);
            // 
            // AboutSoftForm
            // 
            this.AcceptButton = this.BTNOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.ClientSize = new System.Drawing.Size(264, 126);
            this.Controls.Add(this.BTNOK);
            this.Controls.Add(this.LBVersion);
            this.Controls.Add(this.LBName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutSoftForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "关于软件";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label LBName;
        private System.Windows.Forms.Label LBVersion;
        private System.Windows.Forms.Button BTNOK;
    }
}
