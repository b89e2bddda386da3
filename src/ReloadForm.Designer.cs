namespace VeldeTor
{
    partial class ReloadForm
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
            this.label1 = new System.Windows.Forms.Label();
            this.TBPassword = new System.Windows.Forms.TextBox();
            this.BTNOK = new System.Windows.Forms.Button();
            this.BTNCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "密码：";
            // 
            // TBPassword
            // 
            this.TBPassword.Location = new System.Drawing.Point(67, 20);
            this.TBPassword.Name = "TBPassword";
            this.TBPassword.PasswordChar = '*';
            this.TBPassword.Size = new System.Drawing.Size(160, 21);
            this.TBPassword.TabIndex = 1;
            // 
            // BTNOK
            // 
            this.BTNOK.Location = new System.Drawing.Point(67, 56);
            this.BTNOK.Name = "BTNOK";
            this.BTNOK.Size = new System.Drawing.Size(75, 29);
            this.BTNOK.TabIndex = 2;
            this.BTNOK.Text = "确定";
            this.BTNOK.UseVisualStyleBackColor = true;
            this.BTNOK.Click += new System.EventHandler(this.BTNOK_Click);
            // 
            // BTNCancel
            // 
            this.BTNCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BTNCancel.Location = new System.Drawing.Point(152, 56);
            this.BTNCancel.Name = "BTNCancel";
            this.BTNCancel.Size = new System.Drawing.Size(75, 29);
            this.BTNCancel.TabIndex = 3;
            this.BTNCancel.Text = "取消";
            this.BTNCancel.UseVisualStyleBackColor = true;
            // 
            // ReloadForm
            // 
            this.AcceptButton = this.BTNOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.CancelButton = this.BTNCancel;
            this.ClientSize = new System.Drawing.Size(250, 100);
            this.Controls.Add(this.BTNCancel);
            this.Controls.Add(this.BTNOK);
            this.Controls.Add(this.TBPassword);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReloadForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "输入密码";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox TBPassword;
        private System.Windows.Forms.Button BTNOK;
        private System.Windows.Forms.Button BTNCancel;
    }
}
