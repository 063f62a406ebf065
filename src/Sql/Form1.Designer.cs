using System;
using System.Windows.Forms;

namespace Sql
{
    partial class Form1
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.panel1 = new System.Windows.Forms.Panel();
            this.fdBox = new System.Windows.Forms.GroupBox();
            this.fdListView = new System.Windows.Forms.ListView();
            this.btBox = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.dtList = new System.Windows.Forms.CheckedListBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupCheckBox = new System.Windows.Forms.GroupBox();
            this.dtcheckBox_inverse = new System.Windows.Forms.CheckBox();
            this.dtcheckBox_all = new System.Windows.Forms.CheckBox();
            this.dtcheckBox_cancel = new System.Windows.Forms.CheckBox();
            this.btn_openOutFolder = new System.Windows.Forms.Button();
            this.btn_fdfile = new System.Windows.Forms.Button();
            this.bdBox = new System.Windows.Forms.GroupBox();
            this.bdList = new System.Windows.Forms.ListBox();
            this.btn_dtList = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.strPassword = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.strUserid = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.strIP = new System.Windows.Forms.TextBox();
            this.strPort = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_connectDB = new System.Windows.Forms.Button();
            this.connectionString = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.TimerPrt = new System.Windows.Forms.Label();
            this.prtLabel = new System.Windows.Forms.Label();
            this.strNamespace = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.fdBox.SuspendLayout();
            this.btBox.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupCheckBox.SuspendLayout();
            this.bdBox.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox4);
            this.panel1.Controls.Add(this.fdBox);
            this.panel1.Controls.Add(this.btBox);
            this.panel1.Controls.Add(this.bdBox);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(697, 634);
            this.panel1.TabIndex = 1;
            // 
            // fdBox
            // 
            this.fdBox.Controls.Add(this.fdListView);
            this.fdBox.Location = new System.Drawing.Point(428, 167);
            this.fdBox.Margin = new System.Windows.Forms.Padding(2);
            this.fdBox.Name = "fdBox";
            this.fdBox.Padding = new System.Windows.Forms.Padding(2);
            this.fdBox.Size = new System.Drawing.Size(261, 409);
            this.fdBox.TabIndex = 4;
            this.fdBox.TabStop = false;
            this.fdBox.Text = "字段列表";
            // 
            // fdListView
            // 
            this.fdListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fdListView.Enabled = false;
            this.fdListView.GridLines = true;
            this.fdListView.HideSelection = false;
            this.fdListView.Location = new System.Drawing.Point(2, 16);
            this.fdListView.Name = "fdListView";
            this.fdListView.Size = new System.Drawing.Size(257, 391);
            this.fdListView.TabIndex = 1;
            this.fdListView.UseCompatibleStateImageBehavior = false;
            this.fdListView.View = System.Windows.Forms.View.Details;
            // 
            // btBox
            // 
            this.btBox.Controls.Add(this.groupBox3);
            this.btBox.Controls.Add(this.panel2);
            this.btBox.Location = new System.Drawing.Point(4, 167);
            this.btBox.Margin = new System.Windows.Forms.Padding(2);
            this.btBox.Name = "btBox";
            this.btBox.Padding = new System.Windows.Forms.Padding(2);
            this.btBox.Size = new System.Drawing.Size(419, 409);
            this.btBox.TabIndex = 3;
            this.btBox.TabStop = false;
            this.btBox.Text = "数据库列表";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.dtList);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Location = new System.Drawing.Point(2, 16);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(415, 329);
            this.groupBox3.TabIndex = 5;
            this.groupBox3.TabStop = false;
            // 
            // dtList
            // 
            this.dtList.CheckOnClick = true;
            this.dtList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtList.Enabled = false;
            this.dtList.FormattingEnabled = true;
            this.dtList.Location = new System.Drawing.Point(3, 17);
            this.dtList.Name = "dtList";
            this.dtList.Size = new System.Drawing.Size(409, 309);
            this.dtList.TabIndex = 7;
            this.dtList.SelectedIndexChanged += new System.EventHandler(this.dtList_SelectedIndexChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.groupBox2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(2, 345);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(415, 62);
            this.panel2.TabIndex = 4;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.groupCheckBox);
            this.groupBox2.Controls.Add(this.btn_openOutFolder);
            this.groupBox2.Controls.Add(this.btn_fdfile);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(415, 62);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "操作区域";
            // 
            // groupCheckBox
            // 
            this.groupCheckBox.Controls.Add(this.dtcheckBox_inverse);
            this.groupCheckBox.Controls.Add(this.dtcheckBox_all);
            this.groupCheckBox.Controls.Add(this.dtcheckBox_cancel);
            this.groupCheckBox.Location = new System.Drawing.Point(6, 13);
            this.groupCheckBox.Name = "groupCheckBox";
            this.groupCheckBox.Size = new System.Drawing.Size(200, 41);
            this.groupCheckBox.TabIndex = 4;
            this.groupCheckBox.TabStop = false;
            // 
            // dtcheckBox_inverse
            // 
            this.dtcheckBox_inverse.AutoSize = true;
            this.dtcheckBox_inverse.Enabled = false;
            this.dtcheckBox_inverse.Location = new System.Drawing.Point(146, 19);
            this.dtcheckBox_inverse.Name = "dtcheckBox_inverse";
            this.dtcheckBox_inverse.Size = new System.Drawing.Size(48, 16);
            this.dtcheckBox_inverse.TabIndex = 2;
            this.dtcheckBox_inverse.Text = "反选";
            this.dtcheckBox_inverse.UseVisualStyleBackColor = true;
            this.dtcheckBox_inverse.CheckedChanged += new System.EventHandler(this.dtcheckBox_inverse_CheckedChanged);
            // 
            // dtcheckBox_all
            // 
            this.dtcheckBox_all.AutoSize = true;
            this.dtcheckBox_all.Enabled = false;
            this.dtcheckBox_all.Location = new System.Drawing.Point(12, 20);
            this.dtcheckBox_all.Name = "dtcheckBox_all";
            this.dtcheckBox_all.Size = new System.Drawing.Size(48, 16);
            this.dtcheckBox_all.TabIndex = 0;
            this.dtcheckBox_all.Text = "全选";
            this.dtcheckBox_all.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.dtcheckBox_all.UseVisualStyleBackColor = true;
            this.dtcheckBox_all.CheckedChanged += new System.EventHandler(this.dtcheckBox_all_CheckedChanged);
            // 
            // dtcheckBox_cancel
            // 
            this.dtcheckBox_cancel.AutoSize = true;
            this.dtcheckBox_cancel.Enabled = false;
            this.dtcheckBox_cancel.Location = new System.Drawing.Point(82, 19);
            this.dtcheckBox_cancel.Name = "dtcheckBox_cancel";
            this.dtcheckBox_cancel.Size = new System.Drawing.Size(48, 16);
            this.dtcheckBox_cancel.TabIndex = 1;
            this.dtcheckBox_cancel.Text = "取消";
            this.dtcheckBox_cancel.UseVisualStyleBackColor = true;
            this.dtcheckBox_cancel.CheckedChanged += new System.EventHandler(this.dtcheckBox_cancel_CheckedChanged);
            // 
            // btn_openOutFolder
            // 
            this.btn_openOutFolder.Enabled = false;
            this.btn_openOutFolder.Location = new System.Drawing.Point(309, 18);
            this.btn_openOutFolder.Margin = new System.Windows.Forms.Padding(2);
            this.btn_openOutFolder.Name = "btn_openOutFolder";
            this.btn_openOutFolder.Size = new System.Drawing.Size(90, 36);
            this.btn_openOutFolder.TabIndex = 10;
            this.btn_openOutFolder.Text = "打开文件夹";
            this.btn_openOutFolder.UseVisualStyleBackColor = true;
            this.btn_openOutFolder.Click += new System.EventHandler(this.btn_openOutFolder_Click);
            // 
            // btn_fdfile
            // 
            this.btn_fdfile.Enabled = false;
            this.btn_fdfile.Location = new System.Drawing.Point(214, 19);
            this.btn_fdfile.Margin = new System.Windows.Forms.Padding(2);
            this.btn_fdfile.Name = "btn_fdfile";
            this.btn_fdfile.Size = new System.Drawing.Size(90, 35);
            this.btn_fdfile.TabIndex = 9;
            this.btn_fdfile.Text = "导出CS类";
            this.btn_fdfile.UseVisualStyleBackColor = true;
            this.btn_fdfile.Click += new System.EventHandler(this.btn_fdfile_Click);
            // 
            // bdBox
            // 
            this.bdBox.Controls.Add(this.bdList);
            this.bdBox.Controls.Add(this.btn_dtList);
            this.bdBox.Location = new System.Drawing.Point(4, 99);
            this.bdBox.Margin = new System.Windows.Forms.Padding(2);
            this.bdBox.Name = "bdBox";
            this.bdBox.Padding = new System.Windows.Forms.Padding(2);
            this.bdBox.Size = new System.Drawing.Size(685, 64);
            this.bdBox.TabIndex = 2;
            this.bdBox.TabStop = false;
            this.bdBox.Text = "数据库列表";
            // 
            // bdList
            // 
            this.bdList.ColumnWidth = 200;
            this.bdList.Enabled = false;
            this.bdList.Font = new System.Drawing.Font("宋体", 13.875F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bdList.FormattingEnabled = true;
            this.bdList.HorizontalScrollbar = true;
            this.bdList.ItemHeight = 18;
            this.bdList.Location = new System.Drawing.Point(5, 15);
            this.bdList.Margin = new System.Windows.Forms.Padding(2);
            this.bdList.MultiColumn = true;
            this.bdList.Name = "bdList";
            this.bdList.Size = new System.Drawing.Size(672, 40);
            this.bdList.TabIndex = 6;
            this.bdList.SelectedIndexChanged += new System.EventHandler(this.bdList_SelectedIndexChanged);
            // 
            // btn_dtList
            // 
            this.btn_dtList.Location = new System.Drawing.Point(8, 126);
            this.btn_dtList.Margin = new System.Windows.Forms.Padding(2);
            this.btn_dtList.Name = "btn_dtList";
            this.btn_dtList.Size = new System.Drawing.Size(146, 40);
            this.btn_dtList.TabIndex = 1;
            this.btn_dtList.Text = "获取数据表";
            this.btn_dtList.UseVisualStyleBackColor = true;
            this.btn_dtList.Visible = false;
            this.btn_dtList.Click += new System.EventHandler(this.btn_dtList_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.strNamespace);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.strPassword);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.strUserid);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.strIP);
            this.groupBox1.Controls.Add(this.strPort);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.btn_connectDB);
            this.groupBox1.Controls.Add(this.connectionString);
            this.groupBox1.Location = new System.Drawing.Point(4, 2);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox1.Size = new System.Drawing.Size(685, 93);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "数据库连接字符串";
            // 
            // strPassword
            // 
            this.strPassword.Location = new System.Drawing.Point(374, 22);
            this.strPassword.Name = "strPassword";
            this.strPassword.Size = new System.Drawing.Size(82, 21);
            this.strPassword.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(346, 25);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 12);
            this.label4.TabIndex = 10;
            this.label4.Text = "pwd：";
            // 
            // strUserid
            // 
            this.strUserid.Location = new System.Drawing.Point(282, 22);
            this.strUserid.Name = "strUserid";
            this.strUserid.Size = new System.Drawing.Size(52, 21);
            this.strUserid.TabIndex = 3;
            this.strUserid.Text = "root";
            this.strUserid.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(238, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 8;
            this.label3.Text = "userid：";
            // 
            // strIP
            // 
            this.strIP.Location = new System.Drawing.Point(28, 22);
            this.strIP.Name = "strIP";
            this.strIP.Size = new System.Drawing.Size(112, 21);
            this.strIP.TabIndex = 1;
            // 
            // strPort
            // 
            this.strPort.Location = new System.Drawing.Point(181, 22);
            this.strPort.Name = "strPort";
            this.strPort.Size = new System.Drawing.Size(50, 21);
            this.strPort.TabIndex = 2;
            this.strPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(146, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 5;
            this.label2.Text = "port：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "ip：";
            // 
            // btn_connectDB
            // 
            this.btn_connectDB.Location = new System.Drawing.Point(613, 15);
            this.btn_connectDB.Margin = new System.Windows.Forms.Padding(2);
            this.btn_connectDB.Name = "btn_connectDB";
            this.btn_connectDB.Size = new System.Drawing.Size(64, 36);
            this.btn_connectDB.TabIndex = 5;
            this.btn_connectDB.Text = "连接";
            this.btn_connectDB.UseVisualStyleBackColor = true;
            this.btn_connectDB.Click += new System.EventHandler(this.btn_connectDB_Click);
            // 
            // connectionString
            // 
            this.connectionString.Enabled = false;
            this.connectionString.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.connectionString.Location = new System.Drawing.Point(4, 55);
            this.connectionString.Margin = new System.Windows.Forms.Padding(2);
            this.connectionString.Multiline = true;
            this.connectionString.Name = "connectionString";
            this.connectionString.Size = new System.Drawing.Size(673, 34);
            this.connectionString.TabIndex = 1111;
            this.connectionString.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.prtLabel);
            this.groupBox4.Controls.Add(this.TimerPrt);
            this.groupBox4.Location = new System.Drawing.Point(3, 577);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(684, 52);
            this.groupBox4.TabIndex = 5;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Info Area";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // TimerPrt
            // 
            this.TimerPrt.AutoSize = true;
            this.TimerPrt.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TimerPrt.Location = new System.Drawing.Point(43, 23);
            this.TimerPrt.Name = "TimerPrt";
            this.TimerPrt.Size = new System.Drawing.Size(77, 14);
            this.TimerPrt.TabIndex = 0;
            this.TimerPrt.Text = "2021-01-24";
            this.TimerPrt.MouseEnter += new System.EventHandler(this.TimerPrt_MouseEnter);
            this.TimerPrt.MouseLeave += new System.EventHandler(this.TimerPrt_MouseLeave);
            // 
            // prtLabel
            // 
            this.prtLabel.AutoSize = true;
            this.prtLabel.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.prtLabel.Location = new System.Drawing.Point(228, 23);
            this.prtLabel.Name = "prtLabel";
            this.prtLabel.Size = new System.Drawing.Size(441, 14);
            this.prtLabel.TabIndex = 1;
            this.prtLabel.Text = "仅供个人学习交流使用，请勿用作不法行为，一律使用后果自负！！！";
            this.prtLabel.MouseEnter += new System.EventHandler(this.prtLabel_MouseEnter);
            this.prtLabel.MouseLeave += new System.EventHandler(this.prtLabel_MouseLeave);
            // 
            // strNamespace
            // 
            this.strNamespace.Location = new System.Drawing.Point(525, 23);
            this.strNamespace.Name = "strNamespace";
            this.strNamespace.Size = new System.Drawing.Size(80, 21);
            this.strNamespace.TabIndex = 1112;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(462, 27);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(71, 12);
            this.label5.TabIndex = 1113;
            this.label5.Text = "namespace：";
            this.label5.MouseEnter += new System.EventHandler(this.label5_MouseEnter);
            this.label5.MouseLeave += new System.EventHandler(this.label5_MouseLeave);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(697, 634);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "mysql数据库批量实体CS类导出工具~zenrolin";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.panel1.ResumeLayout(false);
            this.fdBox.ResumeLayout(false);
            this.btBox.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupCheckBox.ResumeLayout(false);
            this.groupCheckBox.PerformLayout();
            this.bdBox.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private Panel panel1;
        private GroupBox bdBox;
        private GroupBox groupBox1;
        private GroupBox btBox;
        private GroupBox fdBox;
        private Button btn_connectDB;
        private TextBox connectionString;
        private Button btn_dtList;
        private ListBox bdList;
        private CheckedListBox dtList;
        private Button btn_fdfile;
        private ListView fdListView;
        private GroupBox groupBox3;
        private Panel panel2;
        private GroupBox groupBox2;
        private CheckBox dtcheckBox_inverse;
        private CheckBox dtcheckBox_cancel;
        private CheckBox dtcheckBox_all;
        private Button btn_openOutFolder;
        private GroupBox groupCheckBox;
        private TextBox strPassword;
        private Label label4;
        private TextBox strUserid;
        private Label label3;
        private TextBox strIP;
        private TextBox strPort;
        private Label label2;
        private Label label1;
        private GroupBox groupBox4;
        private Timer timer1;
        private ToolTip toolTip1;
        private Label prtLabel;
        private Label TimerPrt;
        private TextBox strNamespace;
        private Label label5;
    }
}
