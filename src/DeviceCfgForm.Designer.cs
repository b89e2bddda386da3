namespace VeldeTor
{
    partial class DeviceCfgForm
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
            this.TBDeviceCfgPath = new System.Windows.Forms.TextBox();
            this.BTNOpenCfg = new System.Windows.Forms.Button();
            this.BTNLoadCfg = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.TBDeviceHWCPath = new System.Windows.Forms.TextBox();
            this.BTNOpenHWC = new System.Windows.Forms.Button();
            this.BTNLoadHWC = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.TBDeviceTKPath = new System.Windows.Forms.TextBox();
            this.BTNOpenTK = new System.Windows.Forms.Button();
            this.BTNLoadTK = new System.Windows.Forms.Button();
            this.DGVMaterialsName = new System.Windows.Forms.DataGridView();
            this.CMBChannel = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.DGVMaterialsName)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(52, 376);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(125, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "控制器配置文件路径：";
            // 
            // TBDeviceCfgPath
            // 
            this.TBDeviceCfgPath.Location = new System.Drawing.Point(171, 371);
            this.TBDeviceCfgPath.Name = "TBDeviceCfgPath";
            this.TBDeviceCfgPath.Size = new System.Drawing.Size(240, 21);
            this.TBDeviceCfgPath.TabIndex = 1;
            // 
            // BTNOpenCfg
            // 
            this.BTNOpenCfg.Location = new System.Drawing.Point(420, 369);
            this.BTNOpenCfg.Name = "BTNOpenCfg";
            this.BTNOpenCfg.Size = new System.Drawing.Size(56, 29);
            this.BTNOpenCfg.TabIndex = 2;
            this.BTNOpenCfg.Text = "打开";
            this.BTNOpenCfg.UseVisualStyleBackColor = true;
            this.BTNOpenCfg.Click += new System.EventHandler(this.BTNOpenCfg_Click);
            // 
            // BTNLoadCfg
            // 
            this.BTNLoadCfg.Location = new System.Drawing.Point(493, 369);
            this.BTNLoadCfg.Name = "BTNLoadCfg";
            this.BTNLoadCfg.Size = new System.Drawing.Size(56, 29);
            this.BTNLoadCfg.TabIndex = 3;
            this.BTNLoadCfg.Text = "载入";
            this.BTNLoadCfg.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(29, 415);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(149, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "控制器位移校准文件路径：";
            // 
            // TBDeviceHWCPath
            // 
            this.TBDeviceHWCPath.Location = new System.Drawing.Point(171, 411);
            this.TBDeviceHWCPath.Name = "TBDeviceHWCPath";
            this.TBDeviceHWCPath.Size = new System.Drawing.Size(240, 21);
            this.TBDeviceHWCPath.TabIndex = 5;
            // 
            // BTNOpenHWC
            // 
            this.BTNOpenHWC.Location = new System.Drawing.Point(420, 406);
            this.BTNOpenHWC.Name = "BTNOpenHWC";
            this.BTNOpenHWC.Size = new System.Drawing.Size(56, 29);
            this.BTNOpenHWC.TabIndex = 6;
            this.BTNOpenHWC.Text = "打开";
            this.BTNOpenHWC.UseVisualStyleBackColor = true;
            this.BTNOpenHWC.Click += new System.EventHandler(this.BTNOpenHWC_Click);
            // 
            // BTNLoadHWC
            // 
            this.BTNLoadHWC.Location = new System.Drawing.Point(493, 406);
            this.BTNLoadHWC.Name = "BTNLoadHWC";
            this.BTNLoadHWC.Size = new System.Drawing.Size(56, 29);
            this.BTNLoadHWC.TabIndex = 6;
            this.BTNLoadHWC.Text = "载入";
            this.BTNLoadHWC.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(28, 343);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(149, 12);
            this.label3.TabIndex = 7;
            this.label3.Text = "控制器厚度校准文件路径：";
            // 
            // TBDeviceTKPath
            // 
            this.TBDeviceTKPath.Location = new System.Drawing.Point(171, 337);
            this.TBDeviceTKPath.Name = "TBDeviceTKPath";
            this.TBDeviceTKPath.Size = new System.Drawing.Size(240, 21);
            this.TBDeviceTKPath.TabIndex = 8;
            // 
            // BTNOpenTK
            // 
            this.BTNOpenTK.Location = new System.Drawing.Point(420, 332);
            this.BTNOpenTK.Name = "BTNOpenTK";
            this.BTNOpenTK.Size = new System.Drawing.Size(56, 29);
            this.BTNOpenTK.TabIndex = 9;
            this.BTNOpenTK.Text = "打开";
            this.BTNOpenTK.UseVisualStyleBackColor = true;
            this.BTNOpenTK.Click += new System.EventHandler(this.BTNOpenTK_Click);
            // 
            // BTNLoadTK
            // 
            this.BTNLoadTK.Location = new System.Drawing.Point(8, 301);
            this.BTNLoadTK.Name = "BTNLoadTK";
            this.BTNLoadTK.Size = new System.Drawing.Size(56, 29);
            this.BTNLoadTK.TabIndex = 9;
            this.BTNLoadTK.Text = "载入";
            this.BTNLoadTK.UseVisualStyleBackColor = true;
            this.BTNLoadTK.Click += new System.EventHandler(this.BTNLoadTK_Click);
            // 
            // DGVMaterialsName
            // 
            this.DGVMaterialsName.AllowUserToAddRows = false;
            this.DGVMaterialsName.AllowUserToDeleteRows = false;
            this.DGVMaterialsName.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGVMaterialsName.Location = new System.Drawing.Point(6, 32);
            this.DGVMaterialsName.Name = "DGVMaterialsName";
            this.DGVMaterialsName.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DGVMaterialsName.Size = new System.Drawing.Size(140, 262);
            this.DGVMaterialsName.TabIndex = 10;
            // 
            // CMBChannel
            // 
            this.CMBChannel.FormattingEnabled = true;
            this.CMBChannel.Location = new System.Drawing.Point(9, 5);
            this.CMBChannel.Name = "CMBChannel";
            this.CMBChannel.Size = new System.Drawing.Size(107, 20);
            this.CMBChannel.TabIndex = 11;
            // 
            // DeviceCfgForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.ClientSize = new System.Drawing.Size(698, 445);
            this.Controls.Add(this.CMBChannel);
            this.Controls.Add(this.DGVMaterialsName);
            this.Controls.Add(this.BTNLoadTK);
            this.Controls.Add(this.BTNOpenTK);
            this.Controls.Add(this.TBDeviceTKPath);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.BTNLoadHWC);
            this.Controls.Add(this.BTNOpenHWC);
            this.Controls.Add(this.TBDeviceHWCPath);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.BTNLoadCfg);
            this.Controls.Add(this.BTNOpenCfg);
            this.Controls.Add(this.TBDeviceCfgPath);
            this.Controls.Add(this.label1);
            this.Name = "DeviceCfgForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "DeviceCfgForm";
            this.Load += new System.EventHandler(this.DeviceCfgForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DGVMaterialsName)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox TBDeviceCfgPath;
        private System.Windows.Forms.Button BTNOpenCfg;
        private System.Windows.Forms.Button BTNLoadCfg;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox TBDeviceHWCPath;
        private System.Windows.Forms.Button BTNOpenHWC;
        private System.Windows.Forms.Button BTNLoadHWC;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox TBDeviceTKPath;
        private System.Windows.Forms.Button BTNOpenTK;
        private System.Windows.Forms.Button BTNLoadTK;
        private System.Windows.Forms.DataGridView DGVMaterialsName;
        private System.Windows.Forms.ComboBox CMBChannel;
    }
}
