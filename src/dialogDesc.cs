using System.Windows.Forms;

namespace RENRITEC.MES.FW.SQLMAP.Tools
{
    /// <summary>
    /// Takes the note that goes with a change of the statement SQLID.
    /// </summary>
    public partial class dialogDesc : Form
    {
        public dialogDesc()
        {
            InitializeComponent();
        }

        public string SQLID
        {
            get { return txtSQLID.Text; }
            set { txtSQLID.Text = value; }
        }

        public string Desc
        {
            get { return txtDesc.Text; }
        }
    }
}
