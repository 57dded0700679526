/*
 * On OK, sets the static Editor.ExeConnectionString and passes the same text to the given editor;
 * Cancel closes without either.
 */
using System;
using System.Windows.Forms;

namespace RENRITEC.MES.FW.SQLMAP.Tools
{
    /// <summary>
    /// Edits the connection string that Exec runs statements on.
    /// </summary>
    public partial class dialogExeStorage : Form
    {
        private readonly Editor _Editor;

        public dialogExeStorage(string connectionString, Editor editor)
        {
            InitializeComponent();
            txtConnectionString.Text = connectionString;
            _Editor = editor;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Editor.ExeConnectionString = txtConnectionString.Text;
            _Editor.ChangeConnectionString(txtConnectionString.Text);
            // btnOK has no DialogResult of its own, so the dialog closes only here, after both
            // calls succeed.
            DialogResult = DialogResult.OK;
        }
    }
}
