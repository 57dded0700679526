using System.Data;
using System.Windows.Forms;

namespace RENRITEC.MES.FW.SQLMAP.Tools
{
    /// <summary>
    /// Shows the rows that an executed statement returned.
    /// </summary>
    public partial class dialogSqlExec : Form
    {
        public dialogSqlExec()
        {
            InitializeComponent();
        }

        public void SetDataSet(DataSet ds)
        {
            gridResult.DataSource = ds.Tables.Count > 0 ? ds.Tables[0] : null;
        }
    }
}
