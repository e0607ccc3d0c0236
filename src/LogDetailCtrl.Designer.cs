namespace LogViewer
{
    partial class LogDetailCtrl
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
            this.tbCreateTime = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbLogLevel = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbModuleName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbRequestID = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbThreadID = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbUserID = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tbTraceType = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tbTimeUsed = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tbErrorMsg = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tbDescription = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "记录时间：";
            // 
            // tbCreateTime
            // 
            this.tbCreateTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbCreateTime.Location = new System.Drawing.Point(90, 15);
            this.tbCreateTime.Name = "tbCreateTime";
            this.tbCreateTime.ReadOnly = true;
            this.tbCreateTime.Size = new System.Drawing.Size(376, 21);
            this.tbCreateTime.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "日志级别：";
            // 
            // tbLogLevel
            // 
            this.tbLogLevel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbLogLevel.Location = new System.Drawing.Point(90, 45);
            this.tbLogLevel.Name = "tbLogLevel";
            this.tbLogLevel.ReadOnly = true;
            this.tbLogLevel.Size = new System.Drawing.Size(376, 21);
            this.tbLogLevel.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 79);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "模块名称：";
            // 
            // tbModuleName
            // 
            this.tbModuleName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbModuleName.Location = new System.Drawing.Point(90, 75);
            this.tbModuleName.Name = "tbModuleName";
            this.tbModuleName.ReadOnly = true;
            this.tbModuleName.Size = new System.Drawing.Size(376, 21);
            this.tbModuleName.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 109);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "请求ID：";
            // 
            // tbRequestID
            // 
            this.tbRequestID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbRequestID.Location = new System.Drawing.Point(90, 105);
            this.tbRequestID.Name = "tbRequestID";
            this.tbRequestID.ReadOnly = true;
            this.tbRequestID.Size = new System.Drawing.Size(376, 21);
            this.tbRequestID.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(15, 139);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 8;
            this.label5.Text = "线程ID：";
            // 
            // tbThreadID
            // 
            this.tbThreadID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbThreadID.Location = new System.Drawing.Point(90, 135);
            this.tbThreadID.Name = "tbThreadID";
            this.tbThreadID.ReadOnly = true;
            this.tbThreadID.Size = new System.Drawing.Size(376, 21);
            this.tbThreadID.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(15, 169);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 10;
            this.label6.Text = "用户ID：";
            // 
            // tbUserID
            // 
            this.tbUserID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbUserID.Location = new System.Drawing.Point(90, 165);
            this.tbUserID.Name = "tbUserID";
            this.tbUserID.ReadOnly = true;
            this.tbUserID.Size = new System.Drawing.Size(376, 21);
            this.tbUserID.TabIndex = 11;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(15, 199);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 12;
            this.label7.Text = "跟踪类型：";
            // 
            // tbTraceType
            // 
            this.tbTraceType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbTraceType.Location = new System.Drawing.Point(90, 195);
            this.tbTraceType.Name = "tbTraceType";
            this.tbTraceType.ReadOnly = true;
            this.tbTraceType.Size = new System.Drawing.Size(376, 21);
            this.tbTraceType.TabIndex = 13;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(15, 229);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(29, 12);
            this.label8.TabIndex = 14;
            this.label8.Text = "用时：";
            // 
            // tbTimeUsed
            // 
            this.tbTimeUsed.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbTimeUsed.Location = new System.Drawing.Point(90, 225);
            this.tbTimeUsed.Name = "tbTimeUsed";
            this.tbTimeUsed.ReadOnly = true;
            this.tbTimeUsed.Size = new System.Drawing.Size(376, 21);
            this.tbTimeUsed.TabIndex = 15;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(15, 259);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 16;
            this.label9.Text = "错误信息：";
            // 
            // tbErrorMsg
            // 
            this.tbErrorMsg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbErrorMsg.Location = new System.Drawing.Point(90, 255);
            this.tbErrorMsg.Name = "tbErrorMsg";
            this.tbErrorMsg.ReadOnly = true;
            this.tbErrorMsg.Size = new System.Drawing.Size(376, 21);
            this.tbErrorMsg.TabIndex = 17;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(15, 289);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 12);
            this.label10.TabIndex = 18;
            this.label10.Text = "日志内容：";
            // 
            // tbDescription
            // 
            this.tbDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbDescription.Location = new System.Drawing.Point(90, 285);
            this.tbDescription.Multiline = true;
            this.tbDescription.Name = "tbDescription";
            this.tbDescription.ReadOnly = true;
            this.tbDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbDescription.Size = new System.Drawing.Size(376, 111);
            this.tbDescription.TabIndex = 19;
            // 
            // LogDetailCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tbCreateTime);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbLogLevel);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbModuleName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbRequestID);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbThreadID);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tbUserID);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tbTraceType);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.tbTimeUsed);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.tbErrorMsg);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.tbDescription);
            this.Controls.Add(this.label10);
            this.Name = "LogDetailCtrl";
            this.Size = new System.Drawing.Size(481, 411);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbCreateTime;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbLogLevel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbModuleName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbRequestID;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbThreadID;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tbUserID;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tbTraceType;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox tbTimeUsed;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox tbErrorMsg;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox tbDescription;
    }
}
