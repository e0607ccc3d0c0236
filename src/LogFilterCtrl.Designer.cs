namespace LogViewer
{
    partial class LogFilterCtrl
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
            this.label1 = new System.Windows.Forms.Label();
            this.tbTimeUsed = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnFilter = new System.Windows.Forms.Button();
            this.btnClearFilter = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.cbLevelAll = new System.Windows.Forms.CheckBox();
            this.cbLevelTrace = new System.Windows.Forms.CheckBox();
            this.cbLevelDebug = new System.Windows.Forms.CheckBox();
            this.cbLevelInfo = new System.Windows.Forms.CheckBox();
            this.cbLevelWarn = new System.Windows.Forms.CheckBox();
            this.cbLevelError = new System.Windows.Forms.CheckBox();
            this.cbLevelFatal = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbLogDesc = new System.Windows.Forms.TextBox();
            this.tbModuleName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbUserID = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tbThreadID = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tbRequestID = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cbIgnoreConsoleBeep = new System.Windows.Forms.CheckBox();
            this.cbShowProblemLogOnly = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(42, 232);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "请求时间超过:";
            // 
            // tbTimeUsed
            // 
            this.tbTimeUsed.Location = new System.Drawing.Point(137, 229);
            this.tbTimeUsed.Name = "tbTimeUsed";
            this.tbTimeUsed.Size = new System.Drawing.Size(146, 21);
            this.tbTimeUsed.TabIndex = 2;
            this.tbTimeUsed.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textbox_KeyDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(289, 233);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "ms";
            // 
            // btnFilter
            // 
            this.btnFilter.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnFilter.Location = new System.Drawing.Point(44, 16);
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Size = new System.Drawing.Size(75, 29);
            this.btnFilter.TabIndex = 8;
            this.btnFilter.Text = "过滤";
            this.btnFilter.UseVisualStyleBackColor = true;
            this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // btnClearFilter
            // 
            this.btnClearFilter.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClearFilter.Location = new System.Drawing.Point(236, 16);
            this.btnClearFilter.Name = "btnClearFilter";
            this.btnClearFilter.Size = new System.Drawing.Size(69, 29);
            this.btnClearFilter.TabIndex = 9;
            this.btnClearFilter.Text = "清空条件";
            this.btnClearFilter.UseVisualStyleBackColor = true;
            this.btnClearFilter.Click += new System.EventHandler(this.btnClearFilter_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(42, 59);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "日志级别:";
            // 
            // cbLevelAll
            // 
            this.cbLevelAll.AutoSize = true;
            this.cbLevelAll.Checked = true;
            this.cbLevelAll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbLevelAll.Location = new System.Drawing.Point(137, 58);
            this.cbLevelAll.Name = "cbLevelAll";
            this.cbLevelAll.Size = new System.Drawing.Size(42, 16);
            this.cbLevelAll.TabIndex = 10;
            this.cbLevelAll.Text = "All";
            this.cbLevelAll.UseVisualStyleBackColor = true;
            this.cbLevelAll.CheckedChanged += new System.EventHandler(this.cbLevelAll_CheckedChanged);
            // 
            // cbLevelTrace
            // 
            this.cbLevelTrace.AutoSize = true;
            this.cbLevelTrace.Checked = true;
            this.cbLevelTrace.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbLevelTrace.Location = new System.Drawing.Point(137, 87);
            this.cbLevelTrace.Name = "cbLevelTrace";
            this.cbLevelTrace.Size = new System.Drawing.Size(54, 16);
            this.cbLevelTrace.TabIndex = 11;
            this.cbLevelTrace.Text = "Trace";
            this.cbLevelTrace.UseVisualStyleBackColor = true;
            this.cbLevelTrace.CheckedChanged += new System.EventHandler(this.OtherCheckBox_CheckedChanged);
            // 
            // cbLevelDebug
            // 
            this.cbLevelDebug.AutoSize = true;
            this.cbLevelDebug.Checked = true;
            this.cbLevelDebug.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbLevelDebug.Location = new System.Drawing.Point(197, 87);
            this.cbLevelDebug.Name = "cbLevelDebug";
            this.cbLevelDebug.Size = new System.Drawing.Size(54, 16);
            this.cbLevelDebug.TabIndex = 12;
            this.cbLevelDebug.Text = "Debug";
            this.cbLevelDebug.UseVisualStyleBackColor = true;
            this.cbLevelDebug.CheckedChanged += new System.EventHandler(this.OtherCheckBox_CheckedChanged);
            // 
            // cbLevelInfo
            // 
            this.cbLevelInfo.AutoSize = true;
            this.cbLevelInfo.Checked = true;
            this.cbLevelInfo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbLevelInfo.Location = new System.Drawing.Point(257, 87);
            this.cbLevelInfo.Name = "cbLevelInfo";
            this.cbLevelInfo.Size = new System.Drawing.Size(48, 16);
            this.cbLevelInfo.TabIndex = 13;
            this.cbLevelInfo.Text = "Info";
            this.cbLevelInfo.UseVisualStyleBackColor = true;
            this.cbLevelInfo.CheckedChanged += new System.EventHandler(this.OtherCheckBox_CheckedChanged);
            // 
            // cbLevelWarn
            // 
            this.cbLevelWarn.AutoSize = true;
            this.cbLevelWarn.Checked = true;
            this.cbLevelWarn.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbLevelWarn.Location = new System.Drawing.Point(137, 116);
            this.cbLevelWarn.Name = "cbLevelWarn";
            this.cbLevelWarn.Size = new System.Drawing.Size(48, 16);
            this.cbLevelWarn.TabIndex = 14;
            this.cbLevelWarn.Text = "Warn";
            this.cbLevelWarn.UseVisualStyleBackColor = true;
            this.cbLevelWarn.CheckedChanged += new System.EventHandler(this.OtherCheckBox_CheckedChanged);
            // 
            // cbLevelError
            // 
            this.cbLevelError.AutoSize = true;
            this.cbLevelError.Checked = true;
            this.cbLevelError.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbLevelError.Location = new System.Drawing.Point(197, 116);
            this.cbLevelError.Name = "cbLevelError";
            this.cbLevelError.Size = new System.Drawing.Size(54, 16);
            this.cbLevelError.TabIndex = 15;
            this.cbLevelError.Text = "Error";
            this.cbLevelError.UseVisualStyleBackColor = true;
            this.cbLevelError.CheckedChanged += new System.EventHandler(this.OtherCheckBox_CheckedChanged);
            // 
            // cbLevelFatal
            // 
            this.cbLevelFatal.AutoSize = true;
            this.cbLevelFatal.Checked = true;
            this.cbLevelFatal.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbLevelFatal.Location = new System.Drawing.Point(257, 116);
            this.cbLevelFatal.Name = "cbLevelFatal";
            this.cbLevelFatal.Size = new System.Drawing.Size(54, 16);
            this.cbLevelFatal.TabIndex = 16;
            this.cbLevelFatal.Text = "Fatal";
            this.cbLevelFatal.UseVisualStyleBackColor = true;
            this.cbLevelFatal.CheckedChanged += new System.EventHandler(this.OtherCheckBox_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(42, 152);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(89, 12);
            this.label4.TabIndex = 13;
            this.label4.Text = "日志内容包含：";
            // 
            // tbLogDesc
            // 
            this.tbLogDesc.Location = new System.Drawing.Point(137, 149);
            this.tbLogDesc.Name = "tbLogDesc";
            this.tbLogDesc.Size = new System.Drawing.Size(169, 21);
            this.tbLogDesc.TabIndex = 0;
            this.tbLogDesc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textbox_KeyDown);
            // 
            // tbModuleName
            // 
            this.tbModuleName.Location = new System.Drawing.Point(137, 189);
            this.tbModuleName.Name = "tbModuleName";
            this.tbModuleName.Size = new System.Drawing.Size(169, 21);
            this.tbModuleName.TabIndex = 1;
            this.tbModuleName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textbox_KeyDown);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(42, 192);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(89, 12);
            this.label5.TabIndex = 15;
            this.label5.Text = "模块名称包含：";
            // 
            // tbUserID
            // 
            this.tbUserID.Location = new System.Drawing.Point(137, 309);
            this.tbUserID.Name = "tbUserID";
            this.tbUserID.Size = new System.Drawing.Size(169, 21);
            this.tbUserID.TabIndex = 4;
            this.tbUserID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textbox_KeyDown);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(42, 312);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 21;
            this.label8.Text = "用户ID：";
            // 
            // tbThreadID
            // 
            this.tbThreadID.Location = new System.Drawing.Point(137, 349);
            this.tbThreadID.Name = "tbThreadID";
            this.tbThreadID.Size = new System.Drawing.Size(169, 21);
            this.tbThreadID.TabIndex = 5;
            this.tbThreadID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textbox_KeyDown);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(42, 352);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 23;
            this.label9.Text = "线程ID：";
            // 
            // tbRequestID
            // 
            this.tbRequestID.Location = new System.Drawing.Point(137, 269);
            this.tbRequestID.Name = "tbRequestID";
            this.tbRequestID.Size = new System.Drawing.Size(169, 21);
            this.tbRequestID.TabIndex = 3;
            this.tbRequestID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textbox_KeyDown);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(42, 272);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 12);
            this.label10.TabIndex = 25;
            this.label10.Text = "请求ID：";
            // 
            // cbIgnoreConsoleBeep
            // 
            this.cbIgnoreConsoleBeep.AutoSize = true;
            this.cbIgnoreConsoleBeep.Checked = true;
            this.cbIgnoreConsoleBeep.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbIgnoreConsoleBeep.Location = new System.Drawing.Point(137, 393);
            this.cbIgnoreConsoleBeep.Name = "cbIgnoreConsoleBeep";
            this.cbIgnoreConsoleBeep.Size = new System.Drawing.Size(114, 16);
            this.cbIgnoreConsoleBeep.TabIndex = 6;
            this.cbIgnoreConsoleBeep.Text = "忽略Console心跳";
            this.cbIgnoreConsoleBeep.UseVisualStyleBackColor = true;
            // 
            // cbShowProblemLogOnly
            // 
            this.cbShowProblemLogOnly.AutoSize = true;
            this.cbShowProblemLogOnly.Location = new System.Drawing.Point(137, 426);
            this.cbShowProblemLogOnly.Name = "cbShowProblemLogOnly";
            this.cbShowProblemLogOnly.Size = new System.Drawing.Size(132, 16);
            this.cbShowProblemLogOnly.TabIndex = 7;
            this.cbShowProblemLogOnly.Text = "仅显示有问题的日志";
            this.cbShowProblemLogOnly.UseVisualStyleBackColor = true;
            this.cbShowProblemLogOnly.CheckedChanged += new System.EventHandler(this.cbShowProblemLogOnly_CheckedChanged);
            // 
            // LogFilterCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbShowProblemLogOnly);
            this.Controls.Add(this.cbIgnoreConsoleBeep);
            this.Controls.Add(this.tbRequestID);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.tbThreadID);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.tbUserID);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.tbModuleName);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tbLogDesc);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cbLevelFatal);
            this.Controls.Add(this.cbLevelError);
            this.Controls.Add(this.cbLevelWarn);
            this.Controls.Add(this.cbLevelInfo);
            this.Controls.Add(this.cbLevelDebug);
            this.Controls.Add(this.cbLevelTrace);
            this.Controls.Add(this.cbLevelAll);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnClearFilter);
            this.Controls.Add(this.btnFilter);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbTimeUsed);
            this.Controls.Add(this.label1);
            this.Name = "LogFilterCtrl";
            this.Size = new System.Drawing.Size(352, 568);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbTimeUsed;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnFilter;
        private System.Windows.Forms.Button btnClearFilter;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox cbLevelAll;
        private System.Windows.Forms.CheckBox cbLevelTrace;
        private System.Windows.Forms.CheckBox cbLevelDebug;
        private System.Windows.Forms.CheckBox cbLevelInfo;
        private System.Windows.Forms.CheckBox cbLevelWarn;
        private System.Windows.Forms.CheckBox cbLevelError;
        private System.Windows.Forms.CheckBox cbLevelFatal;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbLogDesc;
        private System.Windows.Forms.TextBox tbModuleName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbUserID;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox tbThreadID;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox tbRequestID;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox cbIgnoreConsoleBeep;
        private System.Windows.Forms.CheckBox cbShowProblemLogOnly;
    }
}
