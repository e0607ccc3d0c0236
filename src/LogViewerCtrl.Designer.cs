namespace LogViewer
{
    partial class LogViewerCtrl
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogViewerCtrl));
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbLogsInPage = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnCloseFile = new System.Windows.Forms.Button();
            this.lblPagePrompt = new System.Windows.Forms.Label();
            this.lblNextPage = new System.Windows.Forms.Label();
            this.lblPrevPage = new System.Windows.Forms.Label();
            this.cbSortType = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnLoadFile = new System.Windows.Forms.Button();
            this.tbLogFile = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.tvLogs = new System.Windows.Forms.TreeView();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpLogInfo = new System.Windows.Forms.TabPage();
            this.logDetailCtrl1 = new LogViewer.LogDetailCtrl();
            this.tpFilter = new System.Windows.Forms.TabPage();
            this.logFilterCtrl1 = new LogViewer.LogFilterCtrl();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmExpandAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmExpand1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmExpand2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmExpand3 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmExpand4 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmExpand5 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmExpand6 = new System.Windows.Forms.ToolStripMenuItem();
            this.slLogCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.slNotify = new System.Windows.Forms.ToolStripStatusLabel();
            this.slProgress = new System.Windows.Forms.ToolStripStatusLabel();
            this.pbProgress = new System.Windows.Forms.ToolStripProgressBar();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsmExpand7 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmExpand8 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmExpand9 = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel5.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tpLogInfo.SuspendLayout();
            this.tpFilter.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "日志文件|*.log|所有文件|*.*";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cbLogsInPage);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.btnCloseFile);
            this.panel1.Controls.Add(this.lblPagePrompt);
            this.panel1.Controls.Add(this.lblNextPage);
            this.panel1.Controls.Add(this.lblPrevPage);
            this.panel1.Controls.Add(this.cbSortType);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.btnRefresh);
            this.panel1.Controls.Add(this.btnLoadFile);
            this.panel1.Controls.Add(this.tbLogFile);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(802, 90);
            this.panel1.TabIndex = 8;
            // 
            // cbLogsInPage
            // 
            this.cbLogsInPage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLogsInPage.FormattingEnabled = true;
            this.cbLogsInPage.Items.AddRange(new object[] {
            "一万",
            "两万",
            "三万",
            "四万",
            "五万",
            "六万",
            "七万",
            "八万",
            "九万",
            "十万"});
            this.cbLogsInPage.Location = new System.Drawing.Point(291, 55);
            this.cbLogsInPage.Name = "cbLogsInPage";
            this.cbLogsInPage.Size = new System.Drawing.Size(49, 20);
            this.cbLogsInPage.TabIndex = 15;
            this.cbLogsInPage.SelectedIndexChanged += new System.EventHandler(this.cbLogsInPage_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(346, 58);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 14;
            this.label4.Text = "条日志";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(234, 58);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 13;
            this.label3.Text = "每页加载";
            // 
            // btnCloseFile
            // 
            this.btnCloseFile.Enabled = false;
            this.btnCloseFile.Image = ((System.Drawing.Image)(resources.GetObject("btnCloseFile.Image")));
            this.btnCloseFile.Location = new System.Drawing.Point(656, 16);
            this.btnCloseFile.Name = "btnCloseFile";
            this.btnCloseFile.Size = new System.Drawing.Size(24, 26);
            this.btnCloseFile.TabIndex = 12;
            this.toolTip1.SetToolTip(this.btnCloseFile, "关闭日志文件");
            this.btnCloseFile.UseVisualStyleBackColor = true;
            this.btnCloseFile.Click += new System.EventHandler(this.btnCloseFile_Click);
            // 
            // lblPagePrompt
            // 
            this.lblPagePrompt.AutoSize = true;
            this.lblPagePrompt.Location = new System.Drawing.Point(509, 58);
            this.lblPagePrompt.Name = "lblPagePrompt";
            this.lblPagePrompt.Size = new System.Drawing.Size(71, 12);
            this.lblPagePrompt.TabIndex = 11;
            this.lblPagePrompt.Text = "当前第100页";
            this.lblPagePrompt.Visible = false;
            // 
            // lblNextPage
            // 
            this.lblNextPage.AutoSize = true;
            this.lblNextPage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNextPage.ForeColor = System.Drawing.Color.Blue;
            this.lblNextPage.Location = new System.Drawing.Point(457, 58);
            this.lblNextPage.Name = "lblNextPage";
            this.lblNextPage.Size = new System.Drawing.Size(41, 12);
            this.lblNextPage.TabIndex = 10;
            this.lblNextPage.Text = "后一页";
            this.lblNextPage.Visible = false;
            this.lblNextPage.Click += new System.EventHandler(this.lblNextPage_Click);
            // 
            // lblPrevPage
            // 
            this.lblPrevPage.AutoSize = true;
            this.lblPrevPage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPrevPage.ForeColor = System.Drawing.Color.Blue;
            this.lblPrevPage.Location = new System.Drawing.Point(409, 58);
            this.lblPrevPage.Name = "lblPrevPage";
            this.lblPrevPage.Size = new System.Drawing.Size(41, 12);
            this.lblPrevPage.TabIndex = 9;
            this.lblPrevPage.Text = "前一页";
            this.lblPrevPage.Visible = false;
            this.lblPrevPage.Click += new System.EventHandler(this.lblPrevPage_Click);
            // 
            // cbSortType
            // 
            this.cbSortType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSortType.FormattingEnabled = true;
            this.cbSortType.Items.AddRange(new object[] {
            "按记录顺序",
            "按用时长短"});
            this.cbSortType.Location = new System.Drawing.Point(90, 55);
            this.cbSortType.Name = "cbSortType";
            this.cbSortType.Size = new System.Drawing.Size(121, 20);
            this.cbSortType.TabIndex = 8;
            this.cbSortType.SelectedIndexChanged += new System.EventHandler(this.cbSortType_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(19, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 7;
            this.label2.Text = "排序方式：";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Enabled = false;
            this.btnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Image")));
            this.btnRefresh.Location = new System.Drawing.Point(626, 16);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(24, 26);
            this.btnRefresh.TabIndex = 6;
            this.toolTip1.SetToolTip(this.btnRefresh, "重新加载日志文件");
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnLoadFile
            // 
            this.btnLoadFile.Location = new System.Drawing.Point(596, 16);
            this.btnLoadFile.Name = "btnLoadFile";
            this.btnLoadFile.Size = new System.Drawing.Size(24, 26);
            this.btnLoadFile.TabIndex = 5;
            this.btnLoadFile.Text = "…";
            this.toolTip1.SetToolTip(this.btnLoadFile, "选择文件");
            this.btnLoadFile.UseVisualStyleBackColor = true;
            this.btnLoadFile.Click += new System.EventHandler(this.btnLoadFile_Click);
            // 
            // tbLogFile
            // 
            this.tbLogFile.Location = new System.Drawing.Point(90, 19);
            this.tbLogFile.Name = "tbLogFile";
            this.tbLogFile.ReadOnly = true;
            this.tbLogFile.Size = new System.Drawing.Size(499, 21);
            this.tbLogFile.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "日志文件：";
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.splitter1);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Location = new System.Drawing.Point(0, 90);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(801, 443);
            this.panel2.TabIndex = 10;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.tvLogs);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(303, 443);
            this.panel4.TabIndex = 7;
            // 
            // tvLogs
            // 
            this.tvLogs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvLogs.HideSelection = false;
            this.tvLogs.Location = new System.Drawing.Point(0, 0);
            this.tvLogs.Name = "tvLogs";
            this.tvLogs.Size = new System.Drawing.Size(303, 443);
            this.tvLogs.TabIndex = 2;
            this.tvLogs.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvLogs_BeforeExpand);
            this.tvLogs.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvLogs_AfterSelect);
            this.tvLogs.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvLogs_MouseDown);
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter1.Location = new System.Drawing.Point(303, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 443);
            this.splitter1.TabIndex = 2;
            this.splitter1.TabStop = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel5);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Location = new System.Drawing.Point(306, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(495, 443);
            this.panel3.TabIndex = 0;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.tabControl1);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(495, 443);
            this.panel5.TabIndex = 0;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tpLogInfo);
            this.tabControl1.Controls.Add(this.tpFilter);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(495, 443);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tpLogInfo
            // 
            this.tpLogInfo.Controls.Add(this.logDetailCtrl1);
            this.tpLogInfo.Location = new System.Drawing.Point(4, 22);
            this.tpLogInfo.Name = "tpLogInfo";
            this.tpLogInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tpLogInfo.Size = new System.Drawing.Size(487, 417);
            this.tpLogInfo.TabIndex = 0;
            this.tpLogInfo.Text = "日志信息";
            this.tpLogInfo.UseVisualStyleBackColor = true;
            // 
            // logDetailCtrl1
            // 
            this.logDetailCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.logDetailCtrl1.Location = new System.Drawing.Point(3, 3);
            this.logDetailCtrl1.Log = null;
            this.logDetailCtrl1.Name = "logDetailCtrl1";
            this.logDetailCtrl1.Size = new System.Drawing.Size(481, 411);
            this.logDetailCtrl1.TabIndex = 0;
            // 
            // tpFilter
            // 
            this.tpFilter.Controls.Add(this.logFilterCtrl1);
            this.tpFilter.Location = new System.Drawing.Point(4, 22);
            this.tpFilter.Name = "tpFilter";
            this.tpFilter.Padding = new System.Windows.Forms.Padding(3);
            this.tpFilter.Size = new System.Drawing.Size(487, 417);
            this.tpFilter.TabIndex = 1;
            this.tpFilter.Text = "过滤条件";
            this.tpFilter.UseVisualStyleBackColor = true;
            // 
            // logFilterCtrl1
            // 
            this.logFilterCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.logFilterCtrl1.Location = new System.Drawing.Point(3, 3);
            this.logFilterCtrl1.Name = "logFilterCtrl1";
            this.logFilterCtrl1.Size = new System.Drawing.Size(481, 411);
            this.logFilterCtrl1.TabIndex = 1;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmExpandAll,
            this.toolStripMenuItem1,
            this.tsmExpand1,
            this.tsmExpand2,
            this.tsmExpand3,
            this.tsmExpand4,
            this.tsmExpand5,
            this.tsmExpand6,
            this.tsmExpand7,
            this.tsmExpand8,
            this.tsmExpand9});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(153, 252);
            // 
            // tsmExpandAll
            // 
            this.tsmExpandAll.Name = "tsmExpandAll";
            this.tsmExpandAll.Size = new System.Drawing.Size(152, 22);
            this.tsmExpandAll.Text = "全部展开";
            this.tsmExpandAll.Click += new System.EventHandler(this.tsmExpandAll_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(149, 6);
            // 
            // tsmExpand1
            // 
            this.tsmExpand1.Name = "tsmExpand1";
            this.tsmExpand1.Size = new System.Drawing.Size(152, 22);
            this.tsmExpand1.Text = "展开一级";
            this.tsmExpand1.Click += new System.EventHandler(this.tsmExpand1_Click);
            // 
            // tsmExpand2
            // 
            this.tsmExpand2.Name = "tsmExpand2";
            this.tsmExpand2.Size = new System.Drawing.Size(152, 22);
            this.tsmExpand2.Text = "展开二级";
            this.tsmExpand2.Click += new System.EventHandler(this.tsmExpand2_Click);
            // 
            // tsmExpand3
            // 
            this.tsmExpand3.Name = "tsmExpand3";
            this.tsmExpand3.Size = new System.Drawing.Size(152, 22);
            this.tsmExpand3.Text = "展开三级";
            this.tsmExpand3.Click += new System.EventHandler(this.tsmExpand3_Click);
            // 
            // tsmExpand4
            // 
            this.tsmExpand4.Name = "tsmExpand4";
            this.tsmExpand4.Size = new System.Drawing.Size(152, 22);
            this.tsmExpand4.Text = "展开四级";
            this.tsmExpand4.Click += new System.EventHandler(this.tsmExpand4_Click);
            // 
            // tsmExpand5
            // 
            this.tsmExpand5.Name = "tsmExpand5";
            this.tsmExpand5.Size = new System.Drawing.Size(152, 22);
            this.tsmExpand5.Text = "展开五级";
            this.tsmExpand5.Click += new System.EventHandler(this.tsmExpand5_Click);
            // 
            // tsmExpand6
            // 
            this.tsmExpand6.Name = "tsmExpand6";
            this.tsmExpand6.Size = new System.Drawing.Size(152, 22);
            this.tsmExpand6.Text = "展开六级";
            this.tsmExpand6.Click += new System.EventHandler(this.tsmExpand6_Click);
            // 
            // slLogCount
            // 
            this.slLogCount.AutoSize = false;
            this.slLogCount.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.slLogCount.Name = "slLogCount";
            this.slLogCount.Size = new System.Drawing.Size(300, 21);
            this.slLogCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // slNotify
            // 
            this.slNotify.AutoSize = false;
            this.slNotify.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.slNotify.Margin = new System.Windows.Forms.Padding(30, 3, 0, 2);
            this.slNotify.Name = "slNotify";
            this.slNotify.Size = new System.Drawing.Size(300, 21);
            this.slNotify.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // slProgress
            // 
            this.slProgress.AutoSize = false;
            this.slProgress.Margin = new System.Windows.Forms.Padding(30, 3, 0, 2);
            this.slProgress.Name = "slProgress";
            this.slProgress.Size = new System.Drawing.Size(120, 21);
            this.slProgress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pbProgress
            // 
            this.pbProgress.Name = "pbProgress";
            this.pbProgress.Size = new System.Drawing.Size(100, 20);
            this.pbProgress.Visible = false;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.slLogCount,
            this.slNotify,
            this.slProgress,
            this.pbProgress});
            this.statusStrip1.Location = new System.Drawing.Point(0, 532);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(802, 26);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 11;
            // 
            // tsmExpand7
            // 
            this.tsmExpand7.Name = "tsmExpand7";
            this.tsmExpand7.Size = new System.Drawing.Size(152, 22);
            this.tsmExpand7.Text = "展开七级";
            this.tsmExpand7.Click += new System.EventHandler(this.tsmExpand7_Click);
            // 
            // tsmExpand8
            // 
            this.tsmExpand8.Name = "tsmExpand8";
            this.tsmExpand8.Size = new System.Drawing.Size(152, 22);
            this.tsmExpand8.Text = "展开八级";
            this.tsmExpand8.Click += new System.EventHandler(this.tsmExpand8_Click);
            // 
            // tsmExpand9
            // 
            this.tsmExpand9.Name = "tsmExpand9";
            this.tsmExpand9.Size = new System.Drawing.Size(152, 22);
            this.tsmExpand9.Text = "展开九级";
            this.tsmExpand9.Click += new System.EventHandler(this.tsmExpand9_Click);
            // 
            // LogViewerCtrl
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.panel1);
            this.Name = "LogViewerCtrl";
            this.Size = new System.Drawing.Size(802, 558);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.LogViewerCtrl_DragDrop);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.LogViewerCtrl_DragOver);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tpLogInfo.ResumeLayout(false);
            this.tpFilter.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnLoadFile;
        private System.Windows.Forms.TextBox tbLogFile;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.TreeView tvLogs;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tpLogInfo;
        private LogDetailCtrl logDetailCtrl1;
        private System.Windows.Forms.TabPage tpFilter;
        private LogFilterCtrl logFilterCtrl1;
        private System.Windows.Forms.ComboBox cbSortType;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblNextPage;
        private System.Windows.Forms.Label lblPrevPage;
        private System.Windows.Forms.Label lblPagePrompt;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsmExpandAll;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem tsmExpand1;
        private System.Windows.Forms.ToolStripMenuItem tsmExpand2;
        private System.Windows.Forms.ToolStripMenuItem tsmExpand3;
        private System.Windows.Forms.ToolStripMenuItem tsmExpand4;
        private System.Windows.Forms.ToolStripMenuItem tsmExpand5;
        private System.Windows.Forms.ToolStripMenuItem tsmExpand6;
        private System.Windows.Forms.Button btnCloseFile;
        private System.Windows.Forms.ComboBox cbLogsInPage;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ToolStripStatusLabel slLogCount;
        private System.Windows.Forms.ToolStripStatusLabel slNotify;
        private System.Windows.Forms.ToolStripStatusLabel slProgress;
        private System.Windows.Forms.ToolStripProgressBar pbProgress;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsmExpand7;
        private System.Windows.Forms.ToolStripMenuItem tsmExpand8;
        private System.Windows.Forms.ToolStripMenuItem tsmExpand9;
    }
}
