namespace RENRITEC.MES.FW.SQLMAP.Tools
{
    partial class formMain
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnNew = new System.Windows.Forms.ToolStripButton();
            this.lstSQL = new System.Windows.Forms.ListBox();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.tabEditors = new System.Windows.Forms.TabControl();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnNew});
            this.toolStrip1.Name = "toolStrip1";
            // 
            // btnNew
            // 
            this.btnNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnNew.Name = "btnNew";
            this.btnNew.Text = "New";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // lstSQL
            // 
            this.lstSQL.Dock = System.Windows.Forms.DockStyle.Left;
            this.lstSQL.IntegralHeight = false;
            this.lstSQL.Name = "lstSQL";
            this.lstSQL.Size = new System.Drawing.Size(240, 700);
            this.lstSQL.TabIndex = 1;
            this.lstSQL.DoubleClick += new System.EventHandler(this.lstSQL_DoubleClick);
            // 
            // splitter1
            // 
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 700);
            // 
            // tabEditors
            // 
            this.tabEditors.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabEditors.Name = "tabEditors";
            this.tabEditors.Size = new System.Drawing.Size(957, 22);
            this.tabEditors.TabIndex = 2;
            this.tabEditors.Visible = false;
            this.tabEditors.SelectedIndexChanged += new System.EventHandler(this.tabEditors_SelectedIndexChanged);
            // 
            // formMain
            // 
            this.ClientSize = new System.Drawing.Size(1200, 800);
            this.Controls.Add(this.tabEditors);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.lstSQL);
            this.Controls.Add(this.toolStrip1);
            this.IsMdiContainer = true;
            this.Name = "formMain";
            this.Text = "SQLMAP Editor";
            this.Load += new System.EventHandler(this.formMain_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnNew;
        private System.Windows.Forms.ListBox lstSQL;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.TabControl tabEditors;
    }
}
