namespace VeldeTor
{
    partial class MainForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.TabControlDevice = new System.Windows.Forms.TabControl();
            this.TPage1 = new System.Windows.Forms.TabPage();
            this.DGVDevicesRst = new System.Windows.Forms.DataGridView();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.TBDTTime = new System.Windows.Forms.TextBox();
            this.CKBDTAuto = new System.Windows.Forms.CheckBox();
            this.BTNDTClear = new System.Windows.Forms.Button();
            this.BTNDTExport = new System.Windows.Forms.Button();
            this.BTNDTSample = new System.Windows.Forms.Button();
            this.DGVDTRst = new System.Windows.Forms.DataGridView();
            this.BTNSpacZero = new System.Windows.Forms.Button();
            this.TBSpac = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.CKBSpacMeasure = new System.Windows.Forms.CheckBox();
            this.CMBAppChannel3 = new System.Windows.Forms.ComboBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.CMBAppDevice3 = new System.Windows.Forms.ComboBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.TBTKTime = new System.Windows.Forms.TextBox();
            this.CKBTKAuto = new System.Windows.Forms.CheckBox();
            this.BTNTKClear = new System.Windows.Forms.Button();
            this.BTNTKExport = new System.Windows.Forms.Button();
            this.BTNTKSample = new System.Windows.Forms.Button();
            this.DGVTKRst = new System.Windows.Forms.DataGridView();
            this.TBTKHigh2 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.TBTKHigh1 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.CKBTKMeasure = new System.Windows.Forms.CheckBox();
            this.TBMeasureTK = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.BTNCaliTk = new System.Windows.Forms.Button();
            this.TBCaliTK = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.CMBAppChannel2 = new System.Windows.Forms.ComboBox();
            this.CMBAppDevice2 = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.CMBAppChannel1 = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.CMBAppDevice1 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.TPage2 = new System.Windows.Forms.TabPage();
            this.TPage3 = new System.Windows.Forms.TabPage();
            this.TPage4 = new System.Windows.Forms.TabPage();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.DGViewDevice = new System.Windows.Forms.DataGridView();
            this.DeviceCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.DeviceSN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BTNRefreshDevice = new System.Windows.Forms.Button();
            this.TMDistance = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.用户ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMReLoad = new System.Windows.Forms.ToolStripMenuItem();
            this.帮助ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MUAboutSoft = new System.Windows.Forms.ToolStripMenuItem();
            this.PTBLog = new System.Windows.Forms.PictureBox();
            this.TMDTAuto = new System.Windows.Forms.Timer(this.components);
            this.TMTKAuto = new System.Windows.Forms.Timer(this.components);
            this.TabControlDevice.SuspendLayout();
            this.TPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGVDevicesRst)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGVDTRst)).BeginInit();
            this.groupBox5.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGVTKRst)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGViewDevice)).BeginInit();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PTBLog)).BeginInit();
            this.SuspendLayout();
            // 
            // TabControlDevice
            // 
            this.TabControlDevice.Controls.Add(this.TPage1);
            this.TabControlDevice.Controls.Add(this.TPage2);
            this.TabControlDevice.Controls.Add(this.TPage3);
            this.TabControlDevice.Controls.Add(this.TPage4);
            this.TabControlDevice.Controls.Add(this.tabPage1);
            this.TabControlDevice.Location = new System.Drawing.Point(5, 147);
            this.TabControlDevice.Name = "TabControlDevice";
            this.TabControlDevice.SelectedIndex = 0;
            this.TabControlDevice.Size = new System.Drawing.Size(1339, 688);
            this.TabControlDevice.TabIndex = 0;
            this.TabControlDevice.Click += new System.EventHandler(this.TabControlDevice_Click);
            // 
            // TPage1
            // 
            this.TPage1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.TPage1.Controls.Add(this.DGVDevicesRst);
            this.TPage1.Controls.Add(this.groupBox4);
            this.TPage1.Controls.Add(this.groupBox3);
            this.TPage1.ForeColor = System.Drawing.Color.Blue;
            this.TPage1.Location = new System.Drawing.Point(4, 22);
            this.TPage1.Name = "TPage1";
            this.TPage1.Padding = new System.Windows.Forms.Padding(3);
            this.TPage1.Size = new System.Drawing.Size(1331, 662);
            this.TPage1.TabIndex = 0;
            this.TPage1.Text = "应用测量";
            // 
            // DGVDevicesRst
            // 
            this.DGVDevicesRst.AllowUserToAddRows = false;
            this.DGVDevicesRst.AllowUserToDeleteRows = false;
            this.DGVDevicesRst.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGVDevicesRst.GridColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.DGVDevicesRst.Location = new System.Drawing.Point(3, 5);
            this.DGVDevicesRst.Name = "DGVDevicesRst";
            this.DGVDevicesRst.ReadOnly = true;
            this.DGVDevicesRst.RowTemplate.Height = 23;
            this.DGVDevicesRst.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.DGVDevicesRst.Size = new System.Drawing.Size(1327, 145);
            this.DGVDevicesRst.TabIndex = 8;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.TBDTTime);
            this.groupBox4.Controls.Add(this.CKBDTAuto);
            this.groupBox4.Controls.Add(this.BTNDTClear);
            this.groupBox4.Controls.Add(this.BTNDTExport);
            this.groupBox4.Controls.Add(this.BTNDTSample);
            this.groupBox4.Controls.Add(this.DGVDTRst);
            this.groupBox4.Controls.Add(this.BTNSpacZero);
            this.groupBox4.Controls.Add(this.TBSpac);
            this.groupBox4.Controls.Add(this.label11);
            this.groupBox4.Controls.Add(this.CKBSpacMeasure);
            this.groupBox4.Controls.Add(this.CMBAppChannel3);
            this.groupBox4.Controls.Add(this.groupBox5);
            this.groupBox4.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox4.Location = new System.Drawing.Point(590, 164);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(579, 497);
            this.groupBox4.TabIndex = 7;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "高度测量";
            // 
            // TBDTTime
            // 
            this.TBDTTime.Location = new System.Drawing.Point(450, 26);
            this.TBDTTime.Name = "TBDTTime";
            this.TBDTTime.Size = new System.Drawing.Size(53, 26);
            this.TBDTTime.TabIndex = 12;
            this.TBDTTime.Text = "1000";
            this.TBDTTime.Leave += new System.EventHandler(this.TBDTTime_Leave);
            // 
            // CKBDTAuto
            // 
            this.CKBDTAuto.AutoSize = true;
            this.CKBDTAuto.Location = new System.Drawing.Point(335, 28);
            this.CKBDTAuto.Name = "CKBDTAuto";
            this.CKBDTAuto.Size = new System.Drawing.Size(131, 20);
            this.CKBDTAuto.TabIndex = 11;
            this.CKBDTAuto.Text = "自动取样(s)：";
            this.CKBDTAuto.UseVisualStyleBackColor = true;
            this.CKBDTAuto.CheckedChanged += new System.EventHandler(this.CKBDTAuto_CheckedChanged);
            // 
            // BTNDTClear
            // 
            this.BTNDTClear.Location = new System.Drawing.Point(483, 56);
            this.BTNDTClear.Name = "BTNDTClear";
            this.BTNDTClear.Size = new System.Drawing.Size(54, 27);
            this.BTNDTClear.TabIndex = 10;
            this.BTNDTClear.Text = "清空";
            this.BTNDTClear.UseVisualStyleBackColor = true;
            this.BTNDTClear.Click += new System.EventHandler(this.BTNDTClear_Click);
            // 
            // BTNDTExport
            // 
            this.BTNDTExport.Location = new System.Drawing.Point(409, 56);
            this.BTNDTExport.Name = "BTNDTExport";
            this.BTNDTExport.Size = new System.Drawing.Size(54, 27);
            this.BTNDTExport.TabIndex = 10;
            this.BTNDTExport.Text = "导出";
            this.BTNDTExport.UseVisualStyleBackColor = true;
            this.BTNDTExport.Click += new System.EventHandler(this.BTNDTExport_Click);
            // 
            // BTNDTSample
            // 
            this.BTNDTSample.Location = new System.Drawing.Point(335, 56);
            this.BTNDTSample.Name = "BTNDTSample";
            this.BTNDTSample.Size = new System.Drawing.Size(54, 27);
            this.BTNDTSample.TabIndex = 10;
            this.BTNDTSample.Text = "取样";
            this.BTNDTSample.UseVisualStyleBackColor = true;
            this.BTNDTSample.Click += new System.EventHandler(this.BTNDTSample_Click);
            // 
            // DGVDTRst
            // 
            this.DGVDTRst.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGVDTRst.Location = new System.Drawing.Point(335, 88);
            this.DGVDTRst.Name = "DGVDTRst";
            this.DGVDTRst.RowTemplate.Height = 23;
            this.DGVDTRst.Size = new System.Drawing.Size(229, 399);
            this.DGVDTRst.TabIndex = 9;
            // 
            // BTNSpacZero
            // 
            this.BTNSpacZero.Location = new System.Drawing.Point(102, 185);
            this.BTNSpacZero.Name = "BTNSpacZero";
            this.BTNSpacZero.Size = new System.Drawing.Size(84, 30);
            this.BTNSpacZero.TabIndex = 7;
            this.BTNSpacZero.Text = "归零";
            this.BTNSpacZero.UseVisualStyleBackColor = true;
            this.BTNSpacZero.Click += new System.EventHandler(this.BTNSpacZero_Click);
            // 
            // TBSpac
            // 
            this.TBSpac.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.TBSpac.Font = new System.Drawing.Font("宋体", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TBSpac.Location = new System.Drawing.Point(102, 124);
            this.TBSpac.Name = "TBSpac";
            this.TBSpac.ReadOnly = true;
            this.TBSpac.Size = new System.Drawing.Size(173, 44);
            this.TBSpac.TabIndex = 6;
            this.TBSpac.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(11, 136);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(104, 16);
            this.label11.TabIndex = 5;
            this.label11.Text = "高度（um）：";
            // 
            // CKBSpacMeasure
            // 
            this.CKBSpacMeasure.AutoSize = true;
            this.CKBSpacMeasure.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CKBSpacMeasure.Location = new System.Drawing.Point(23, 32);
            this.CKBSpacMeasure.Name = "CKBSpacMeasure";
            this.CKBSpacMeasure.Size = new System.Drawing.Size(110, 18);
            this.CKBSpacMeasure.TabIndex = 4;
            this.CKBSpacMeasure.Text = "启用高度测量";
            this.CKBSpacMeasure.UseVisualStyleBackColor = true;
            this.CKBSpacMeasure.CheckedChanged += new System.EventHandler(this.CKBSpacMeasure_CheckedChanged);
            // 
            // CMBAppChannel3
            // 
            this.CMBAppChannel3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMBAppChannel3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CMBAppChannel3.FormattingEnabled = true;
            this.CMBAppChannel3.Location = new System.Drawing.Point(158, 83);
            this.CMBAppChannel3.Name = "CMBAppChannel3";
            this.CMBAppChannel3.Size = new System.Drawing.Size(73, 20);
            this.CMBAppChannel3.TabIndex = 3;
            this.CMBAppChannel3.SelectedIndexChanged += new System.EventHandler(this.CMBAppChannel3_SelectedIndexChanged);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label10);
            this.groupBox5.Controls.Add(this.label9);
            this.groupBox5.Controls.Add(this.CMBAppDevice3);
            this.groupBox5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox5.Location = new System.Drawing.Point(6, 66);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(247, 44);
            this.groupBox5.TabIndex = 8;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "探头选择";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.Location = new System.Drawing.Point(120, 21);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(29, 12);
            this.label10.TabIndex = 2;
            this.label10.Text = "通道";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.Location = new System.Drawing.Point(8, 21);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(29, 12);
            this.label9.TabIndex = 1;
            this.label9.Text = "设备";
            // 
            // CMBAppDevice3
            // 
            this.CMBAppDevice3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMBAppDevice3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CMBAppDevice3.FormattingEnabled = true;
            this.CMBAppDevice3.Location = new System.Drawing.Point(38, 17);
            this.CMBAppDevice3.Name = "CMBAppDevice3";
            this.CMBAppDevice3.Size = new System.Drawing.Size(72, 20);
            this.CMBAppDevice3.TabIndex = 0;
            this.CMBAppDevice3.SelectedIndexChanged += new System.EventHandler(this.CMBAppDevice3_SelectedIndexChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.TBTKTime);
            this.groupBox3.Controls.Add(this.CKBTKAuto);
            this.groupBox3.Controls.Add(this.BTNTKClear);
            this.groupBox3.Controls.Add(this.BTNTKExport);
            this.groupBox3.Controls.Add(this.BTNTKSample);
            this.groupBox3.Controls.Add(this.DGVTKRst);
            this.groupBox3.Controls.Add(this.TBTKHigh2);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.TBTKHigh1);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.CKBTKMeasure);
            this.groupBox3.Controls.Add(this.TBMeasureTK);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.BTNCaliTk);
            this.groupBox3.Controls.Add(this.TBCaliTK);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.groupBox2);
            this.groupBox3.Controls.Add(this.groupBox1);
            this.groupBox3.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox3.Location = new System.Drawing.Point(6, 164);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(579, 497);
            this.groupBox3.TabIndex = 6;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "双探头对射测厚";
            // 
            // TBTKTime
            // 
            this.TBTKTime.Location = new System.Drawing.Point(460, 26);
            this.TBTKTime.Name = "TBTKTime";
            this.TBTKTime.Size = new System.Drawing.Size(53, 26);
            this.TBTKTime.TabIndex = 14;
            this.TBTKTime.Text = "1000";
            this.TBTKTime.Leave += new System.EventHandler(this.TBTKTime_Leave);
            // 
            // CKBTKAuto
            // 
            this.CKBTKAuto.AutoSize = true;
            this.CKBTKAuto.Location = new System.Drawing.Point(345, 28);
            this.CKBTKAuto.Name = "CKBTKAuto";
            this.CKBTKAuto.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.CKBTKAuto.Size = new System.Drawing.Size(131, 20);
            this.CKBTKAuto.TabIndex = 13;
            this.CKBTKAuto.Text = "自动取样(s)：";
            this.CKBTKAuto.UseVisualStyleBackColor = true;
            this.CKBTKAuto.CheckedChanged += new System.EventHandler(this.CKBTKAuto_CheckedChanged);
            // 
            // BTNTKClear
            // 
            this.BTNTKClear.Location = new System.Drawing.Point(499, 56);
            this.BTNTKClear.Name = "BTNTKClear";
            this.BTNTKClear.Size = new System.Drawing.Size(54, 27);
            this.BTNTKClear.TabIndex = 12;
            this.BTNTKClear.Text = "清空";
            this.BTNTKClear.UseVisualStyleBackColor = true;
            this.BTNTKClear.Click += new System.EventHandler(this.BTNTKClear_Click);
            // 
            // BTNTKExport
            // 
            this.BTNTKExport.Location = new System.Drawing.Point(419, 56);
            this.BTNTKExport.Name = "BTNTKExport";
            this.BTNTKExport.Size = new System.Drawing.Size(54, 27);
            this.BTNTKExport.TabIndex = 12;
            this.BTNTKExport.Text = "导出";
            this.BTNTKExport.UseVisualStyleBackColor = true;
            this.BTNTKExport.Click += new System.EventHandler(this.BTNTKExport_Click);
            // 
            // BTNTKSample
            // 
            this.BTNTKSample.Location = new System.Drawing.Point(343, 56);
            this.BTNTKSample.Name = "BTNTKSample";
            this.BTNTKSample.Size = new System.Drawing.Size(54, 27);
            this.BTNTKSample.TabIndex = 12;
            this.BTNTKSample.Text = "取样";
            this.BTNTKSample.UseVisualStyleBackColor = true;
            this.BTNTKSample.Click += new System.EventHandler(this.BTNTKSample_Click);
            // 
            // DGVTKRst
            // 
            this.DGVTKRst.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGVTKRst.Location = new System.Drawing.Point(343, 88);
            this.DGVTKRst.Name = "DGVTKRst";
            this.DGVTKRst.RowTemplate.Height = 23;
            this.DGVTKRst.Size = new System.Drawing.Size(229, 399);
            this.DGVTKRst.TabIndex = 11;
            // 
            // TBTKHigh2
            // 
            this.TBTKHigh2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TBTKHigh2.Location = new System.Drawing.Point(92, 230);
            this.TBTKHigh2.Name = "TBTKHigh2";
            this.TBTKHigh2.ReadOnly = true;
            this.TBTKHigh2.Size = new System.Drawing.Size(94, 26);
            this.TBTKHigh2.TabIndex = 10;
            this.TBTKHigh2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.Location = new System.Drawing.Point(6, 238);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(89, 12);
            this.label8.TabIndex = 2;
            this.label8.Text = "高度二（um）：";
            // 
            // TBTKHigh1
            // 
            this.TBTKHigh1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TBTKHigh1.Location = new System.Drawing.Point(92, 197);
            this.TBTKHigh1.Name = "TBTKHigh1";
            this.TBTKHigh1.ReadOnly = true;
            this.TBTKHigh1.Size = new System.Drawing.Size(94, 26);
            this.TBTKHigh1.TabIndex = 10;
            this.TBTKHigh1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(6, 205);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(89, 12);
            this.label7.TabIndex = 2;
            this.label7.Text = "高度一（um）：";
            // 
            // CKBTKMeasure
            // 
            this.CKBTKMeasure.AutoSize = true;
            this.CKBTKMeasure.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CKBTKMeasure.Location = new System.Drawing.Point(11, 25);
            this.CKBTKMeasure.Name = "CKBTKMeasure";
            this.CKBTKMeasure.Size = new System.Drawing.Size(110, 18);
            this.CKBTKMeasure.TabIndex = 9;
            this.CKBTKMeasure.Text = "启用对射测厚";
            this.CKBTKMeasure.UseVisualStyleBackColor = true;
            this.CKBTKMeasure.CheckedChanged += new System.EventHandler(this.CKBTKMeasure_CheckedChanged);
            // 
            // TBMeasureTK
            // 
            this.TBMeasureTK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.TBMeasureTK.Font = new System.Drawing.Font("宋体", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TBMeasureTK.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TBMeasureTK.Location = new System.Drawing.Point(117, 337);
            this.TBMeasureTK.Name = "TBMeasureTK";
            this.TBMeasureTK.ReadOnly = true;
            this.TBMeasureTK.Size = new System.Drawing.Size(173, 44);
            this.TBMeasureTK.TabIndex = 8;
            this.TBMeasureTK.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(6, 349);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(120, 16);
            this.label6.TabIndex = 7;
            this.label6.Text = "测量结果(um)：";
            // 
            // BTNCaliTk
            // 
            this.BTNCaliTk.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BTNCaliTk.Location = new System.Drawing.Point(13, 301);
            this.BTNCaliTk.Name = "BTNCaliTk";
            this.BTNCaliTk.Size = new System.Drawing.Size(84, 30);
            this.BTNCaliTk.TabIndex = 6;
            this.BTNCaliTk.Text = "标定";
            this.BTNCaliTk.UseVisualStyleBackColor = true;
            this.BTNCaliTk.Click += new System.EventHandler(this.BTNCaliTk_Click);
            // 
            // TBCaliTK
            // 
            this.TBCaliTK.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TBCaliTK.ForeColor = System.Drawing.Color.RoyalBlue;
            this.TBCaliTK.Location = new System.Drawing.Point(117, 264);
            this.TBCaliTK.Name = "TBCaliTK";
            this.TBCaliTK.Size = new System.Drawing.Size(135, 35);
            this.TBCaliTK.TabIndex = 5;
            this.TBCaliTK.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TBCaliTK.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TBCaliTK_KeyPress);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(6, 273);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(120, 16);
            this.label5.TabIndex = 4;
            this.label5.Text = "标定厚度(um)：";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.CMBAppChannel2);
            this.groupBox2.Controls.Add(this.CMBAppDevice2);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox2.Location = new System.Drawing.Point(5, 123);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(225, 66);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "高度二探头选择";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 31);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "设备";
            // 
            // CMBAppChannel2
            // 
            this.CMBAppChannel2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMBAppChannel2.FormattingEnabled = true;
            this.CMBAppChannel2.Location = new System.Drawing.Point(146, 28);
            this.CMBAppChannel2.Name = "CMBAppChannel2";
            this.CMBAppChannel2.Size = new System.Drawing.Size(74, 20);
            this.CMBAppChannel2.TabIndex = 1;
            this.CMBAppChannel2.SelectedIndexChanged += new System.EventHandler(this.CMBAppChannel2_SelectedIndexChanged);
            // 
            // CMBAppDevice2
            // 
            this.CMBAppDevice2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMBAppDevice2.FormattingEnabled = true;
            this.CMBAppDevice2.Location = new System.Drawing.Point(36, 28);
            this.CMBAppDevice2.Name = "CMBAppDevice2";
            this.CMBAppDevice2.Size = new System.Drawing.Size(74, 20);
            this.CMBAppDevice2.TabIndex = 1;
            this.CMBAppDevice2.SelectedIndexChanged += new System.EventHandler(this.CMBAppDevice2_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(117, 31);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "通道";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.CMBAppChannel1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.CMBAppDevice1);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1.Location = new System.Drawing.Point(5, 51);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(225, 66);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "高度一探头选择";
            // 
            // CMBAppChannel1
            // 
            this.CMBAppChannel1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMBAppChannel1.FormattingEnabled = true;
            this.CMBAppChannel1.Location = new System.Drawing.Point(146, 32);
            this.CMBAppChannel1.Name = "CMBAppChannel1";
            this.CMBAppChannel1.Size = new System.Drawing.Size(74, 20);
            this.CMBAppChannel1.TabIndex = 1;
            this.CMBAppChannel1.SelectedIndexChanged += new System.EventHandler(this.CMBAppChannel1_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(117, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "通道";
            // 
            // CMBAppDevice1
            // 
            this.CMBAppDevice1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMBAppDevice1.FormattingEnabled = true;
            this.CMBAppDevice1.Location = new System.Drawing.Point(34, 32);
            this.CMBAppDevice1.Name = "CMBAppDevice1";
            this.CMBAppDevice1.Size = new System.Drawing.Size(74, 20);
            this.CMBAppDevice1.TabIndex = 1;
            this.CMBAppDevice1.SelectedIndexChanged += new System.EventHandler(this.CMBAppDevice1_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "设备";
            // 
            // TPage2
            // 
            this.TPage2.Location = new System.Drawing.Point(4, 22);
            this.TPage2.Name = "TPage2";
            this.TPage2.Padding = new System.Windows.Forms.Padding(3);
            this.TPage2.Size = new System.Drawing.Size(1331, 677);
            this.TPage2.TabIndex = 1;
            this.TPage2.Text = "设备1";
            this.TPage2.UseVisualStyleBackColor = true;
            // 
            // TPage3
            // 
            this.TPage3.Location = new System.Drawing.Point(4, 22);
            this.TPage3.Name = "TPage3";
            this.TPage3.Padding = new System.Windows.Forms.Padding(3);
            this.TPage3.Size = new System.Drawing.Size(1331, 677);
            this.TPage3.TabIndex = 2;
            this.TPage3.Text = "设备2";
            this.TPage3.UseVisualStyleBackColor = true;
            // 
            // TPage4
            // 
            this.TPage4.Location = new System.Drawing.Point(4, 22);
            this.TPage4.Name = "TPage4";
            this.TPage4.Padding = new System.Windows.Forms.Padding(3);
            this.TPage4.Size = new System.Drawing.Size(1331, 677);
            this.TPage4.TabIndex = 3;
            this.TPage4.Text = "设备3";
            this.TPage4.UseVisualStyleBackColor = true;
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1331, 677);
            this.tabPage1.TabIndex = 4;
            this.tabPage1.Text = "设备4";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // DGViewDevice
            // 
            this.DGViewDevice.AllowUserToAddRows = false;
            this.DGViewDevice.AllowUserToDeleteRows = false;
            this.DGViewDevice.AllowUserToResizeColumns = false;
            this.DGViewDevice.AllowUserToResizeRows = false;
            this.DGViewDevice.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.DGViewDevice.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGViewDevice.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DeviceCheck,
            this.DeviceSN});
            this.DGViewDevice.GridColor = System.Drawing.SystemColors.ActiveBorder;
            this.DGViewDevice.Location = new System.Drawing.Point(5, 28);
            this.DGViewDevice.Name = "DGViewDevice";
            this.DGViewDevice.RowTemplate.Height = 23;
            this.DGViewDevice.Size = new System.Drawing.Size(167, 119);
            this.DGViewDevice.TabIndex = 1;
            this.DGViewDevice.Click += new System.EventHandler(this.DGViewDevice_Click);
            // 
            // DeviceCheck
            // 
            this.DeviceCheck.HeaderText = "";
            this.DeviceCheck.Name = "DeviceCheck";
            this.DeviceCheck.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.DeviceCheck.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // DeviceSN
            // 
            this.DeviceSN.HeaderText = "序列号";
            this.DeviceSN.Name = "DeviceSN";
            // 
            // BTNRefreshDevice
            // 
            this.BTNRefreshDevice.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BTNRefreshDevice.Location = new System.Drawing.Point(180, 28);
            this.BTNRefreshDevice.Name = "BTNRefreshDevice";
            this.BTNRefreshDevice.Size = new System.Drawing.Size(65, 32);
            this.BTNRefreshDevice.TabIndex = 2;
            this.BTNRefreshDevice.Text = "刷新";
            this.BTNRefreshDevice.UseVisualStyleBackColor = true;
            this.BTNRefreshDevice.Click += new System.EventHandler(this.BTNRefreshDevice_Click);
            // 
            // TMDistance
            // 
            this.TMDistance.Enabled = true;
            this.TMDistance.Interval = 200;
            this.TMDistance.Tick += new System.EventHandler(this.TMDistance_Tick);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.用户ToolStripMenuItem,
            this.帮助ToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1348, 25);
            this.menuStrip1.TabIndex = 3;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // 用户ToolStripMenuItem
            // 
            this.用户ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSMReLoad});
            this.用户ToolStripMenuItem.Name = "用户ToolStripMenuItem";
            this.用户ToolStripMenuItem.Size = new System.Drawing.Size(44, 21);
            this.用户ToolStripMenuItem.Text = "用户";
            // 
            // TSMReLoad
            // 
            this.TSMReLoad.Name = "TSMReLoad";
            this.TSMReLoad.Size = new System.Drawing.Size(124, 22);
            this.TSMReLoad.Text = "输入密码";
            this.TSMReLoad.Click += new System.EventHandler(this.TSMReLoad_Click);
            // 
            // 帮助ToolStripMenuItem
            // 
            this.帮助ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MUAboutSoft});
            this.帮助ToolStripMenuItem.Name = "帮助ToolStripMenuItem";
            this.帮助ToolStripMenuItem.Size = new System.Drawing.Size(44, 21);
            this.帮助ToolStripMenuItem.Text = "帮助";
            // 
            // MUAboutSoft
            // 
            this.MUAboutSoft.Name = "MUAboutSoft";
            this.MUAboutSoft.Size = new System.Drawing.Size(124, 22);
            this.MUAboutSoft.Text = "关于软件";
            this.MUAboutSoft.Click += new System.EventHandler(this.MUAboutSoft_Click);
            // 
            // PTBLog
            // 
            this.PTBLog.Image = global::VeldeTor.Properties.Resources.LOGO立仪科技网站1;
            this.PTBLog.Location = new System.Drawing.Point(1174, 28);
            this.PTBLog.Name = "PTBLog";
            this.PTBLog.Size = new System.Drawing.Size(170, 56);
            this.PTBLog.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PTBLog.TabIndex = 4;
            this.PTBLog.TabStop = false;
            this.PTBLog.Visible = false;
            // 
            // TMDTAuto
            // 
            this.TMDTAuto.Tick += new System.EventHandler(this.TMDTAuto_Tick);
            // 
            // TMTKAuto
            // 
            this.TMTKAuto.Tick += new System.EventHandler(this.TMTKAuto_Tick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(249)))), ((int)(((byte)(111)))));
            this.ClientSize = new System.Drawing.Size(1348, 838);
            this.Controls.Add(this.PTBLog);
            this.Controls.Add(this.BTNRefreshDevice);
            this.Controls.Add(this.DGViewDevice);
            this.Controls.Add(this.TabControlDevice);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "光谱共焦位移传感器测量软件";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.TabControlDevice.ResumeLayout(false);
            this.TPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DGVDevicesRst)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGVDTRst)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGVTKRst)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGViewDevice)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PTBLog)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TabControl TabControlDevice;
        private System.Windows.Forms.TabPage TPage1;
        private System.Windows.Forms.TabPage TPage2;
        private System.Windows.Forms.TabPage TPage3;
        private System.Windows.Forms.TabPage TPage4;
        private System.Windows.Forms.DataGridView DGViewDevice;
        private System.Windows.Forms.DataGridViewCheckBoxColumn DeviceCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn DeviceSN;
        private System.Windows.Forms.Button BTNRefreshDevice;
        private System.Windows.Forms.Timer TMDistance;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 用户ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem TSMReLoad;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox TBMeasureTK;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button BTNCaliTk;
        private System.Windows.Forms.TextBox TBCaliTK;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox CMBAppChannel2;
        private System.Windows.Forms.ComboBox CMBAppDevice2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox CMBAppChannel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox CMBAppDevice1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox CKBTKMeasure;
        private System.Windows.Forms.TextBox TBTKHigh2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox TBTKHigh1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.CheckBox CKBSpacMeasure;
        private System.Windows.Forms.ComboBox CMBAppChannel3;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox CMBAppDevice3;
        private System.Windows.Forms.Button BTNSpacZero;
        private System.Windows.Forms.TextBox TBSpac;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.PictureBox PTBLog;
        private System.Windows.Forms.DataGridView DGVTKRst;
        private System.Windows.Forms.Button BTNTKClear;
        private System.Windows.Forms.Button BTNTKExport;
        private System.Windows.Forms.Button BTNTKSample;
        private System.Windows.Forms.TextBox TBTKTime;
        private System.Windows.Forms.CheckBox CKBTKAuto;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.TextBox TBDTTime;
        private System.Windows.Forms.CheckBox CKBDTAuto;
        private System.Windows.Forms.Button BTNDTClear;
        private System.Windows.Forms.Button BTNDTExport;
        private System.Windows.Forms.Button BTNDTSample;
        private System.Windows.Forms.DataGridView DGVDTRst;
        private System.Windows.Forms.Timer TMDTAuto;
        private System.Windows.Forms.Timer TMTKAuto;
        private System.Windows.Forms.ToolStripMenuItem 帮助ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MUAboutSoft;
        private System.Windows.Forms.DataGridView DGVDevicesRst;
    }
}
