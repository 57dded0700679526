namespace RENRITEC.MES.FW.SQLMAP.Tools
{
    partial class Editor
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnParamsClear = new System.Windows.Forms.Button();
            this.btnParamsReload = new System.Windows.Forms.Button();
            this.gridParameter = new System.Windows.Forms.DataGridView();
            this.btnUsageRemove = new System.Windows.Forms.Button();
            this.btnUsageReload = new System.Windows.Forms.Button();
            this.gridUsage = new System.Windows.Forms.DataGridView();
            this.groupBoxHeader = new System.Windows.Forms.GroupBox();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.lblMode = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.txtSQLID = new System.Windows.Forms.TextBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.Parameters_1 = new System.Windows.Forms.TabPage();
            this.Usage_2 = new System.Windows.Forms.TabPage();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.txtEditor = new RENRITEC.MES.FW.SQLMAP.Tools.SyntaxRichTextBox();
            this.btnConnStr = new System.Windows.Forms.Button();
            this.tabQuery = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.txtTransLate = new System.Windows.Forms.RichTextBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.txtStaticSqlView = new RENRITEC.MES.FW.SQLMAP.Tools.SyntaxRichTextBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.dataGridHistory = new System.Windows.Forms.DataGridView();
            this.btnCompile = new System.Windows.Forms.Button();
            this.txtConnectionString = new System.Windows.Forms.TextBox();
            this.btnExec = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.MainStatusBar = new System.Windows.Forms.ToolStripStatusLabel();
            ((System.ComponentModel.ISupportInitialize)(this.gridParameter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridUsage)).BeginInit();
            this.groupBoxHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.Parameters_1.SuspendLayout();
            this.Usage_2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.tabQuery.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridHistory)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnParamsClear
            // 
            this.btnParamsClear.Location = new System.Drawing.Point(83, 16);
            this.btnParamsClear.Name = "btnParamsClear";
            this.btnParamsClear.Size = new System.Drawing.Size(66, 23);
            this.btnParamsClear.TabIndex = 1;
            this.btnParamsClear.Text = "Clear";
            this.btnParamsClear.UseVisualStyleBackColor = true;
            this.btnParamsClear.Click += new System.EventHandler(this.btnParamsClear_Click);
            // 
            // btnParamsReload
            // 
            this.btnParamsReload.Location = new System.Drawing.Point(6, 16);
            this.btnParamsReload.Name = "btnParamsReload";
            this.btnParamsReload.Size = new System.Drawing.Size(70, 23);
            this.btnParamsReload.TabIndex = 0;
            this.btnParamsReload.Text = "Reload";
            this.btnParamsReload.UseVisualStyleBackColor = true;
            this.btnParamsReload.Click += new System.EventHandler(this.btnParamsReload_Click);
            // 
            // gridParameter
            // 
            this.gridParameter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridParameter.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridParameter.Location = new System.Drawing.Point(3, 45);
            this.gridParameter.Name = "gridParameter";
            this.gridParameter.RowTemplate.Height = 23;
            this.gridParameter.Size = new System.Drawing.Size(172, 535);
            this.gridParameter.TabIndex = 0;
            // 
            // btnUsageRemove
            // 
            this.btnUsageRemove.Location = new System.Drawing.Point(83, 16);
            this.btnUsageRemove.Name = "btnUsageRemove";
            this.btnUsageRemove.Size = new System.Drawing.Size(66, 23);
            this.btnUsageRemove.TabIndex = 3;
            this.btnUsageRemove.Text = "Apply";
            this.btnUsageRemove.UseVisualStyleBackColor = true;
            this.btnUsageRemove.Click += new System.EventHandler(this.btnUsageRemove_Click);
            // 
            // btnUsageReload
            // 
            this.btnUsageReload.Location = new System.Drawing.Point(6, 16);
            this.btnUsageReload.Name = "btnUsageReload";
            this.btnUsageReload.Size = new System.Drawing.Size(70, 23);
            this.btnUsageReload.TabIndex = 2;
            this.btnUsageReload.Text = "Reload";
            this.btnUsageReload.UseVisualStyleBackColor = true;
            this.btnUsageReload.Click += new System.EventHandler(this.btnUsageReload_Click);
            // 
            // gridUsage
            // 
            this.gridUsage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridUsage.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridUsage.Location = new System.Drawing.Point(3, 45);
            this.gridUsage.Name = "gridUsage";
            this.gridUsage.RowTemplate.Height = 23;
            this.gridUsage.Size = new System.Drawing.Size(172, 535);
            this.gridUsage.TabIndex = 1;
            // 
            // groupBoxHeader
            // 
            this.groupBoxHeader.Controls.Add(this.btnUp);
            this.groupBoxHeader.Controls.Add(this.btnDown);
            this.groupBoxHeader.Controls.Add(this.lblMode);
            this.groupBoxHeader.Controls.Add(this.label2);
            this.groupBoxHeader.Controls.Add(this.label1);
            this.groupBoxHeader.Controls.Add(this.btnClose);
            this.groupBoxHeader.Controls.Add(this.btnDelete);
            this.groupBoxHeader.Controls.Add(this.btnSave);
            this.groupBoxHeader.Controls.Add(this.txtSQLID);
            this.groupBoxHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxHeader.Location = new System.Drawing.Point(0, 0);
            this.groupBoxHeader.Name = "groupBoxHeader";
            this.groupBoxHeader.Size = new System.Drawing.Size(936, 49);
            this.groupBoxHeader.TabIndex = 0;
            this.groupBoxHeader.TabStop = false;
            // 
            // btnUp
            // 
            this.btnUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUp.Location = new System.Drawing.Point(614, 10);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(31, 17);
            this.btnUp.TabIndex = 11;
            this.btnUp.Text = "+";
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnDown
            // 
            this.btnDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDown.Location = new System.Drawing.Point(614, 27);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(31, 17);
            this.btnDown.TabIndex = 10;
            this.btnDown.Text = "-";
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // lblMode
            // 
            this.lblMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMode.AutoSize = true;
            this.lblMode.Location = new System.Drawing.Point(542, 22);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(33, 12);
            this.lblMode.TabIndex = 9;
            this.lblMode.Text = "View";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(500, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 8;
            this.label2.Text = "Mode:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 12);
            this.label1.TabIndex = 8;
            this.label1.Text = "SQL ID:";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(876, 17);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(48, 23);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.Location = new System.Drawing.Point(747, 16);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(70, 23);
            this.btnDelete.TabIndex = 1;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(661, 16);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(70, 23);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtSQLID
            // 
            this.txtSQLID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSQLID.Location = new System.Drawing.Point(63, 18);
            this.txtSQLID.Name = "txtSQLID";
            this.txtSQLID.Size = new System.Drawing.Size(432, 21);
            this.txtSQLID.TabIndex = 7;
            this.txtSQLID.TextChanged += new System.EventHandler(this.txtSQLID_TextChanged);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 49);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tabControl1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(936, 609);
            this.splitContainer1.SplitterDistance = 185;
            this.splitContainer1.SplitterWidth = 3;
            this.splitContainer1.TabIndex = 1;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.Parameters_1);
            this.tabControl1.Controls.Add(this.Usage_2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(185, 609);
            this.tabControl1.TabIndex = 0;
            // 
            // Parameters_1
            // 
            this.Parameters_1.Controls.Add(this.btnParamsClear);
            this.Parameters_1.Controls.Add(this.gridParameter);
            this.Parameters_1.Controls.Add(this.btnParamsReload);
            this.Parameters_1.Location = new System.Drawing.Point(4, 22);
            this.Parameters_1.Name = "Parameters_1";
            this.Parameters_1.Padding = new System.Windows.Forms.Padding(3);
            this.Parameters_1.Size = new System.Drawing.Size(177, 583);
            this.Parameters_1.TabIndex = 0;
            this.Parameters_1.Text = "Parameters";
            this.Parameters_1.UseVisualStyleBackColor = true;
            // 
            // Usage_2
            // 
            this.Usage_2.Controls.Add(this.btnUsageRemove);
            this.Usage_2.Controls.Add(this.gridUsage);
            this.Usage_2.Controls.Add(this.btnUsageReload);
            this.Usage_2.Location = new System.Drawing.Point(4, 22);
            this.Usage_2.Name = "Usage_2";
            this.Usage_2.Padding = new System.Windows.Forms.Padding(3);
            this.Usage_2.Size = new System.Drawing.Size(177, 583);
            this.Usage_2.TabIndex = 1;
            this.Usage_2.Text = "Usage";
            this.Usage_2.UseVisualStyleBackColor = true;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.txtEditor);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.statusStrip1);
            this.splitContainer2.Panel2.Controls.Add(this.btnConnStr);
            this.splitContainer2.Panel2.Controls.Add(this.tabQuery);
            this.splitContainer2.Panel2.Controls.Add(this.btnCompile);
            this.splitContainer2.Panel2.Controls.Add(this.txtConnectionString);
            this.splitContainer2.Panel2.Controls.Add(this.btnExec);
            this.splitContainer2.Size = new System.Drawing.Size(748, 609);
            this.splitContainer2.SplitterDistance = 381;
            this.splitContainer2.TabIndex = 1;
            // 
            // txtEditor
            // 
            this.txtEditor.AcceptsTab = true;
            this.txtEditor.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.txtEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtEditor.Location = new System.Drawing.Point(0, 0);
            this.txtEditor.Name = "txtEditor";
            this.txtEditor.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedBoth;
            this.txtEditor.ShowSelectionMargin = true;
            this.txtEditor.Size = new System.Drawing.Size(748, 381);
            this.txtEditor.TabIndex = 0;
            this.txtEditor.Text = "";
            this.txtEditor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtEditor_KeyDown);
            this.txtEditor.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtEditor_KeyUp);
            // 
            // btnConnStr
            // 
            this.btnConnStr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConnStr.Location = new System.Drawing.Point(616, 5);
            this.btnConnStr.Name = "btnConnStr";
            this.btnConnStr.Size = new System.Drawing.Size(64, 23);
            this.btnConnStr.TabIndex = 10;
            this.btnConnStr.Text = "ConnStr";
            this.btnConnStr.UseVisualStyleBackColor = true;
            this.btnConnStr.Click += new System.EventHandler(this.btnConnStr_Click);
            // 
            // tabQuery
            // 
            this.tabQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabQuery.Controls.Add(this.tabPage1);
            this.tabQuery.Controls.Add(this.tabPage2);
            this.tabQuery.Controls.Add(this.tabPage3);
            this.tabQuery.Location = new System.Drawing.Point(3, 32);
            this.tabQuery.Margin = new System.Windows.Forms.Padding(0);
            this.tabQuery.Name = "tabQuery";
            this.tabQuery.Padding = new System.Drawing.Point(0, 0);
            this.tabQuery.SelectedIndex = 0;
            this.tabQuery.Size = new System.Drawing.Size(741, 170);
            this.tabQuery.TabIndex = 9;
            this.tabQuery.SelectedIndexChanged += new System.EventHandler(this.tabQuery_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.txtTransLate);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(733, 144);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "BIND SQL";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // txtTransLate
            // 
            this.txtTransLate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTransLate.Location = new System.Drawing.Point(3, 3);
            this.txtTransLate.Margin = new System.Windows.Forms.Padding(0);
            this.txtTransLate.Name = "txtTransLate";
            this.txtTransLate.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedBoth;
            this.txtTransLate.Size = new System.Drawing.Size(727, 138);
            this.txtTransLate.TabIndex = 1;
            this.txtTransLate.Text = "";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.txtStaticSqlView);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(733, 144);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "STATIC SQL";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // txtStaticSqlView
            // 
            this.txtStaticSqlView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtStaticSqlView.Location = new System.Drawing.Point(3, 3);
            this.txtStaticSqlView.Name = "txtStaticSqlView";
            this.txtStaticSqlView.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedBoth;
            this.txtStaticSqlView.Size = new System.Drawing.Size(727, 138);
            this.txtStaticSqlView.TabIndex = 2;
            this.txtStaticSqlView.Text = "";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.dataGridHistory);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(733, 144);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "History";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // dataGridHistory
            // 
            this.dataGridHistory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridHistory.Location = new System.Drawing.Point(0, 0);
            this.dataGridHistory.Name = "dataGridHistory";
            this.dataGridHistory.RowTemplate.Height = 23;
            this.dataGridHistory.Size = new System.Drawing.Size(733, 144);
            this.dataGridHistory.TabIndex = 0;
            // 
            // btnCompile
            // 
            this.btnCompile.Location = new System.Drawing.Point(3, 4);
            this.btnCompile.Name = "btnCompile";
            this.btnCompile.Size = new System.Drawing.Size(100, 23);
            this.btnCompile.TabIndex = 8;
            this.btnCompile.Text = "ReCompile";
            this.btnCompile.UseVisualStyleBackColor = true;
            this.btnCompile.Click += new System.EventHandler(this.btnCompile_Click);
            // 
            // txtConnectionString
            // 
            this.txtConnectionString.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtConnectionString.Location = new System.Drawing.Point(110, 6);
            this.txtConnectionString.Name = "txtConnectionString";
            this.txtConnectionString.ReadOnly = true;
            this.txtConnectionString.Size = new System.Drawing.Size(500, 21);
            this.txtConnectionString.TabIndex = 7;
            this.txtConnectionString.Text = "Data Source=SAMPLEDB_TEST;User ID=sample_user;password=<password>";
            // 
            // btnExec
            // 
            this.btnExec.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExec.Location = new System.Drawing.Point(688, 5);
            this.btnExec.Name = "btnExec";
            this.btnExec.Size = new System.Drawing.Size(52, 23);
            this.btnExec.TabIndex = 6;
            this.btnExec.Text = "Exec";
            this.btnExec.UseVisualStyleBackColor = true;
            this.btnExec.Click += new System.EventHandler(this.btnExec_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MainStatusBar});
            this.statusStrip1.Location = new System.Drawing.Point(0, 202);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(748, 22);
            this.statusStrip1.TabIndex = 11;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // MainStatusBar
            // 
            this.MainStatusBar.Name = "MainStatusBar";
            this.MainStatusBar.Size = new System.Drawing.Size(733, 17);
            this.MainStatusBar.Spring = true;
            this.MainStatusBar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Editor
            // 
            this.AcceptButton = this.btnClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(936, 658);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.groupBoxHeader);
            this.Name = "Editor";
            this.Text = "Editor";
            this.Activated += new System.EventHandler(this.Editor_Activated);
            this.Activated += new System.EventHandler(this.MDIChild_Activated);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.MDIChild_Closing);
            this.Load += new System.EventHandler(this.Editor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridParameter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridUsage)).EndInit();
            this.groupBoxHeader.ResumeLayout(false);
            this.groupBoxHeader.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.Parameters_1.ResumeLayout(false);
            this.Usage_2.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.tabQuery.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridHistory)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabCtrl;
        private System.Windows.Forms.TabPage tabPag;
        private System.Windows.Forms.GroupBox groupBoxHeader;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private SyntaxRichTextBox txtEditor;
        private System.Windows.Forms.RichTextBox txtTransLate;
        private System.Windows.Forms.DataGridView gridParameter;
        private System.Windows.Forms.Button btnParamsClear;
        private System.Windows.Forms.Button btnParamsReload;
        private System.Windows.Forms.Button btnUsageRemove;
        private System.Windows.Forms.Button btnUsageReload;
        private System.Windows.Forms.DataGridView gridUsage;
        private System.Windows.Forms.Button btnCompile;
        private System.Windows.Forms.TextBox txtConnectionString;
        private System.Windows.Forms.Button btnExec;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.TextBox txtSQLID;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblMode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.TabControl tabQuery;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private SyntaxRichTextBox txtStaticSqlView;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.DataGridView dataGridHistory;
        private System.Windows.Forms.Button btnConnStr;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage Parameters_1;
        private System.Windows.Forms.TabPage Usage_2;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel MainStatusBar;
    }
}
