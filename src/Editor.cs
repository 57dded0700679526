/*
 * Edits one <sql> statement of an XML SQL map, tracks whether its text differs from the saved
 * copy, and previews, compiles and runs it against a database. Editor_Load builds the parameter
 * table from @ and $ tokens, fills the bind and static previews and the usage grid, and only then
 * hooks txtEditor.TextChanged. Edits move EditorMode between View and Update by comparing the text
 * with OriginText. txtSQLID and the id attribute in the editor text are kept equal by two
 * handlers, each writing only when the values differ. Compile and Exec require View mode, and the
 * execution connection string is shared by all editors through a static property backed by the
 * configuration store.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Collections;
using System.Data.SqlClient;
using RENRITEC.MES.FW.SQLMAP.MSSQL;
using RENRITEC.MES.FW.Configuration;
namespace RENRITEC.MES.FW.SQLMAP.Tools
{
     public partial class Editor : Form 
    {
        /// <summary>
        /// Static cache shared by every Editor instance; while it is empty, the getter goes to the
        /// configuration store.
        /// </summary>
        private static string _ExeConnectionString = string.Empty;

        public static string ExeConnectionString
        {
            // Resolves lazily: first the CONNECTIONSTRINGS/SQLMAPEDITOREXEC config entry, and if
            // that yields nothing, MSSqlStorage.ConnectionString, which is then written back to
            // the same entry so later runs find it there. Read and write failures are swallowed
            // here. Once a non-empty value is cached, the store is not read again.
            get
            {
                if (_ExeConnectionString.Length <= 0)
                {
                    try
                    {
                        _ExeConnectionString = ConfigManager.Default.ReadConfig("CONNECTIONSTRINGS", "SQLMAPEDITOREXEC", true);
                    }
                    catch (Exception ex)
                    {

                    }
                    if (_ExeConnectionString.Length <= 0)
                    {
                        _ExeConnectionString = MSSqlStorage.ConnectionString;
                        try
                        {
                            ConfigManager.Default.WriteConfig("CONNECTIONSTRINGS", "SQLMAPEDITOREXEC", _ExeConnectionString, true);
                        }
                        catch (Exception ex)
                        {

                        }
                    }
                }
                return _ExeConnectionString;           
                
            }
            // Unlike the getter, a failing WriteConfig propagates to the caller; btnExec_Click,
            // the setter's caller in this class, reports it in the status bar.
            set
            {

                _ExeConnectionString = value;
                ConfigManager.Default.WriteConfig("CONNECTIONSTRINGS", "SQLMAPEDITOREXEC", _ExeConnectionString, true);
            }
        }

        /// <summary>
        /// InitializeComponent does not create tabPag or tabCtrl, so the hosting code must assign
        /// both through these properties before the form is activated or closed; MDIChild_Activated
        /// and MDIChild_Closing use them without null checks.
        /// </summary>
        public TabPage TabPag
        {
            get { return tabPag; }
            set { tabPag = value; }
        }
        public TabControl TabCtrl
        {
            set { tabCtrl = value; }
        }

        /// <summary>
        /// Disposing the page removes it from its tab control; when it was the last page,
        /// HasChildren turns false and the tab control is hidden until MDIChild_Activated shows it
        /// again.
        /// </summary>
        private void MDIChild_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.tabPag.Dispose();
            if (!this.tabCtrl.HasChildren) this.tabCtrl.Visible = false;
        }

        /// <summary>
        /// Runs after Editor_Activated, in the order the two handlers are attached in
        /// InitializeComponent.
        /// </summary>
        private void MDIChild_Activated(object sender, EventArgs e)
        {
            tabCtrl.SelectedTab = this.tabPag;
            if (!tabCtrl.Visible) tabCtrl.Visible = true;
        }
        /// <summary>
        /// Grid source whose columns, name and value, are added by InitParameters; GetParameters
        /// reads them by position (0 = name, 1 = value), so the column order matters.
        /// </summary>
        DataTable _Parameters = new DataTable();
        public DataTable Parameters { get { return _Parameters; } }


        /// <summary>
        /// Set by the caller before the form loads; Editor_Load builds the bind and static previews
        /// only when it is non-null.
        /// </summary>
        private XmlNode _XmlNode = null;

        public XmlNode QueryXmlNode
        {
            get
            {
                return this._XmlNode;
            }
            set
            {
                this._XmlNode = value;
            }
        }



        #region EditorMode
        /// <summary>
        /// Saved text that the editor compares against; equal text puts the form back in View mode.
        /// </summary>
        private string _OriginText = string.Empty;


        public string OriginText
        {
            get { return _OriginText; }
            set { _OriginText = value; }
        }

        private EditMode _Editormode;

        public EditMode EditorMode
        {

            get { return _Editormode; }
            // The setter also updates lblMode, so the header always shows the current mode; it
            // raises no text event.
            set
            {
                lblMode.Text = value.ToString();
                _Editormode = value;
            }
        }

        private string _SQLID = string.Empty;
        /// <summary>
        /// txtSQLID is the source of truth: the getter copies whatever is typed there into _SQLID.
        /// The setter writes to the text box only on a change, which fires txtSQLID_TextChanged and
        /// rewrites the id attribute in the editor text.
        /// </summary>
        public string SQLID
        {
            get
            {
                if (string.Compare(_SQLID, this.txtSQLID.Text) != 0)
                {
                    _SQLID = this.txtSQLID.Text;
                }
                return _SQLID;
            }
            set {
                if (string.Compare(_SQLID, value) != 0)
                {
                    _SQLID = value;
                    if (this.txtSQLID != null)
                    {
                        txtSQLID.Text = _SQLID;
                    }

                }
            }
        }


        #endregion

        /// <summary>
        /// Only the form's controls are created here; parameter columns, syntax colouring and the
        /// TextChanged hook are set up in Editor_Load.
        /// </summary>
        public Editor()
        {
            
            InitializeComponent();


        }
        #region Methods
        /// <summary>
        /// Every message and caught exception ends up in the status bar label, replacing its
        /// previous text.
        /// </summary>
        public void ShowMessage(string msg)
        {
            this.MainStatusBar.Text = msg;
        }
        public void ShowMessage(Exception ex)
        {
            ShowMessage(ex.Message);
        }
        /// <summary>
        /// Example: ShowMessage("{0} rows", 3) shows "3 rows".
        /// </summary>
        public void ShowMessage(string format, params Object[] args)
        {
            string msg = string.Format(format, args);
            ShowMessage(msg);
        }


        /// <summary>
        /// Table로 되어 있는 parameter들을 Hashtable에서 사용할 수 있도록 변경해준다. 
        /// </summary>
        /// <returns></returns>
        private Hashtable GetParameters()
        {
            // Builds a name-to-value map from the grid rows. Hashtable.Add throws
            // ArgumentException if two rows share a name, for example after editing the grid by
            // hand; a DBNull value becomes an empty string through ToString.
            Hashtable table = new Hashtable();

            //테이블 양식 고정

            foreach (DataRow dr in this.Parameters.Rows)
            {
                table.Add(dr[0].ToString(), dr[1].ToString());
               
            }
            return table;

        }


        /// <summary>
        /// Query 에서 존재하는 파라미터를 자동으로 catch하여 Array로 변경해준다.
        /// 
        /// </summary>
        /// <param name="Query"></param>
        private void BuildDataParameters(string Query)
        {

            // Any exception here is swallowed, so a failure leaves the grid as it was.
            try
            {
                List<string> parameters = new List<string>();

                // ' ', ',': :=, =< 
                string[] items = Query.Split(new char[] { ',', ' ', '<', '>', '(', ')', '=', '/', '\t', '\r', '\n' });

                // Tokens come from splitting on spaces, tabs, line breaks, commas, parentheses, <,
                // >, = and /; only tokens starting with @ or $ count, and every @ and $ in such a
                // token is removed. Example: "WHERE A=@LOT_ID AND B>$QTY" yields LOT_ID and QTY,
                // while "@LOT_ID;" keeps the semicolon because ';' is not a separator.
                foreach (string item in items)
                {
                    //형식은 * @PK하여 SELECT 변수 *일때만 처리함, oracle ::=도
                    if (item.StartsWith("@") || item.StartsWith("$"))
                    {
                        parameters.Add(item.Replace("@", "").Replace("$", ""));

                    }
                }

                //이미 추가된 컬럼은 추가하지 않는다.
                foreach (string item in parameters)
                {
                    if (item.Trim().Length > 0)
                    {
                        // Existing names are looked up with a DataTable filter expression, with
                        // single quotes doubled so a name containing one cannot break it. Rows
                        // already present keep their values, and a name repeated in the query is
                        // added once because each new row is visible to the next Select.
                        DataRow[] exp = Parameters.Select(string.Format("name='{0}'", item.Replace("'", "''")));
                        if (exp == null || exp.Length == 0)
                        {
                            Parameters.Rows.Add(new object[] { item, "" });
                        }
                    }
                }
                // New rows start with an empty value, so until the user fills it in,
                // ConvertToStaticSQL turns that parameter into ''.
                this.gridParameter.DataSource = Parameters;



            }
            catch (Exception ex)
            {

            }
        }

       /// <summary>
       /// The editor's raw text is a single &lt;sql&gt; element fragment rather than a full
       /// document; CreateNode wraps it before parsing.
       /// </summary>
       public string NodeText
        {
            get
            {
                return this.txtEditor.Text;
            }
            set
            {
                this.txtEditor.Text = value;
            }
        }

  
        #endregion

        /// <summary>
        /// Parameter Table Init
        /// </summary>
        private void InitParameters()
        {
            //테이블 정의 화면용 
            DataTable table = Parameters;
            // Called once from Editor_Load; adding a column named name or value a second time to
            // the same table would throw DuplicateNameException. BuildDataParameters filters on
            // the lower-case name column.
            table.Columns.Add("name");
            table.Columns.Add("value");
            this.gridParameter.DataSource = table;


        }

        /// <summary>
        /// Copy of the last usage query result bound to gridUsage; rows the user deletes in the
        /// grid stay in it in Deleted state until ApplyUsage reads them.
        /// </summary>
        DataTable DTUsage;

        /// <summary>
        /// Load Usage
        /// </summary>
        public void LoadUsage(string sqlid)
        {
            // The previous table is disposed only once a new result arrives, so a failed query
            // leaves the grid showing the old rows. The copy is taken inside the using block
            // because the DataSet is disposed at its end.
            try
            {
                //SqlParameter 사용해야 한다.
                string query = "select * from SS_SQLMAPSTORE_USAGE WHERE SQLID=@SQLID ";
                DataSet ds = DacUtil.ExecuteDataSet(MSSqlStorage.ConnectionString, query, new SqlParameter("@SQLID", sqlid));

                if (ds != null && ds.Tables.Count > 0)
                {
                    using (ds)
                    {
                        if (DTUsage != null)
                        {
                            DTUsage.Dispose();
                            DTUsage = null;
                        }
                        DTUsage = ds.Tables[0].Copy();
                        this.gridUsage.DataSource = DTUsage;
                    }
                }

            }
            catch (Exception ex)
            {
                this.ShowMessage(ex);
            }
        }

        public void ApplyUsage(string sqlid)
        {
            try
            {
                // A view over DataViewRowState.Deleted exposes the original values of rows removed
                // in the grid, and ToTable copies them into rows that can be read normally;
                // reading the columns of a deleted row in DTUsage directly would throw
                // DeletedRowInaccessibleException.
                DataView view = new System.Data.DataView(DTUsage, "", "", System.Data.DataViewRowState.Deleted);
                DataTable deleted_table = view.ToTable();

                foreach (DataRow row in deleted_table.Rows)
                {
                    string query = "DELETE from SS_SQLMAPSTORE_USAGE WHERE SQLID=@SQLID AND PGM_ID=@PGM_ID";

                    // Each delete uses the row's own SQLID and PGM_ID; the sqlid argument is used
                    // only for the reload.
                    DacUtil.ExecuteQuery(MSSqlStorage.ConnectionString, query, new SqlParameter("@SQLID", row["SQLID"].ToString())
                        , new SqlParameter("@PGM_ID", row["PGM_ID"].ToString()));
                }


                deleted_table.Dispose();
                view.Dispose();


                // Reloading replaces DTUsage with fresh rows, dropping the Deleted marks that were
                // just applied.
                LoadUsage(sqlid);

            }
            catch (Exception ex)
            {
                this.ShowMessage(ex);
            }
        }


        /// <summary>
        /// 에디터 변경하기 //  Development of Editor :)
        /// </summary>
        private void InitTextEditor(SyntaxRichTextBox textbox)
        {


            //키워드 입력
            textbox.Settings.Keywords.Add("select");
            // Keywords and colours are set first, then CompileKeywords, then ProcessAllLines over
            // the text already loaded. The comment marker is "<!--" because statements are XML
            // fragments, like the header comment in the Create template.
            textbox.Settings.Keywords.Add("delete");
            textbox.Settings.Keywords.Add("insert");
            textbox.Settings.Keywords.Add("into");
            textbox.Settings.Keywords.Add("update");
            textbox.Settings.Keywords.Add("set");
            textbox.Settings.Keywords.Add("values");
            textbox.Settings.Keywords.Add("from");
            textbox.Settings.Keywords.Add("where");
            textbox.Settings.Keywords.Add("and");
            textbox.Settings.Keywords.Add("group");
            textbox.Settings.Keywords.Add("order");
            textbox.Settings.Keywords.Add("by");
            textbox.Settings.Keywords.Add("having");
            textbox.Settings.Keywords.Add("max");
            textbox.Settings.Keywords.Add("min");
            textbox.Settings.Keywords.Add("distinct");
            textbox.Settings.Keywords.Add("nvl");
            textbox.Settings.Keywords.Add("not");
            textbox.Settings.Keywords.Add("in");
            textbox.Settings.Keywords.Add("decode");
            textbox.Settings.Keywords.Add("asc");
            textbox.Settings.Keywords.Add("desc");
            textbox.Settings.Keywords.Add("like");
            textbox.Settings.Keywords.Add("sysdate");
            textbox.Settings.Keywords.Add("trim");
            textbox.Settings.Keywords.Add("rtrim");
            textbox.Settings.Keywords.Add("ltrim");
            textbox.Settings.Keywords.Add("avg");
            textbox.Settings.Keywords.Add("concat");
            textbox.Settings.Keywords.Add("to_char");
            textbox.Settings.Comment = "<!--";
            textbox.Settings.KeywordColor = Color.Blue;
            textbox.Settings.CommentColor = Color.Green;
            textbox.Settings.StringColor = Color.DarkRed;
            textbox.Settings.IntegerColor = Color.Red;
            textbox.Settings.EnableStrings = true;
            textbox.Settings.EnableIntegers = true;

            textbox.CompileKeywords();

            textbox.ProcessAllLines();


        }


        private void Editor_Load(object sender, EventArgs e)
        {
           
            // Columns must exist before BuildDataParameters adds rows.
            this.InitParameters();
            //Node가 갱신되면 Parameter항목을 갱신해준다.
            if (this.QueryXmlNode != null)
            {

                // Parameters are taken from the editor text, not from QueryXmlNode, and new ones
                // start empty, so the static preview shows each of them as ''.
                BuildDataParameters(this.NodeText);

                //Display 준비
                Hashtable table = this.GetParameters();
                string pquery = SqlTranslator.TransLate(this.QueryXmlNode, table);
                this.txtTransLate.Text = pquery;

                // ConvertToStaticSQL receives the translated query, so the static tab shows the
                // bind SQL with each @name replaced by its quoted value.
                this.txtStaticSqlView.Text = Editor.ConvertToStaticSQL(pquery, table);


                    if (table != null)
                    {
                    table.Clear();
                    table = null;
                   }
            }

            // In Create mode, the template replaces any text and the id becomes NewSQLID. Setting
            // SQLID fires txtSQLID_TextChanged before the template is placed in the editor, so
            // that handler works on the previous text; the template already carries id="NewSQLID",
            // so the id box and the attribute still end up equal.
            if (this.EditorMode == EditMode.Create)
            {
                string text = string.Format("<sql id=\"NewSQLID\">\r\n<!--\r\n    작성자 : 회사명 개발자명을 기입하세요.\r\n    작성일 : {0}\r\n    설명 : SQLID에 대한 설명을 기입하세요.\r\n    변경이력 : 변경내용에 대한 간단한 내용을 기입하세요.\r\n-->\r\n </sql>", DateTime.Now.ToString("yyyy-MM-dd"));
                this.SQLID = "NewSQLID";
                this.NodeText = text;
            
                
            }

            // Usage is loaded for any non-empty id, including NewSQLID in Create mode.
            if (this.SQLID.Length > 0)
            {
                this.LoadUsage(this.SQLID); //사용처 보여주기
            }


           



            this.lblMode.Text = this.EditorMode.ToString();
            this.Text = this.SQLID;

            // Reading the static property here triggers the lazy config lookup for the first
            // editor opened.
            this.txtConnectionString.Text = ExeConnectionString;
            
            this.InitTextEditor(this.txtEditor);

            // Subscribing last keeps the text assignments made during loading from being treated
            // as user edits by txtEditor_TextChanged.
            this.txtEditor.TextChanged += new EventHandler(txtEditor_TextChanged);
        }

        /// <summary>
        /// Saves the editor text as it stands, not QueryXmlNode, and only when the description
        /// dialog returns OK; cancelling leaves the storage, OriginText and the mode untouched.
        /// After a save, the mode becomes View, which also lets ReCompile and Exec run.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                string xmlstring = this.NodeText;

                string Desc = string.Empty;
                dialogDesc dlg = new dialogDesc();
                dlg.SQLID = SQLID;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    Desc = dlg.Desc;
                    SQLCache.Storage.Put(xmlstring, true, Desc);
                   
                    //수정한 화면을 다시 그린다.
                    formMain.Default.ReLoad(SQLID);

                    this.OriginText = xmlstring; //원본에 갱신해야 변경을 감지할 수 있다.
                    this.EditorMode = EditMode.View;

                    MessageBox.Show("Saved");
                }
                else
                {
                    MessageBox.Show("Canceled");
                }
            }
            catch (Exception ex)
            {
                this.ShowMessage(ex);
            }
        }

        /// <summary>
        /// Closing raises the Closing event, so MDIChild_Closing disposes this form's tab page
        /// either way; choosing Cancel in the prompt keeps the form open.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {


            if (this.EditorMode == EditMode.Update
                || this.EditorMode == EditMode.Create
                )
            {
                if (MessageBox.Show("Close Form without saving changes ?", "Infomation", MessageBoxButtons.OKCancel) ==
                    System.Windows.Forms.DialogResult.OK)

                {
                    this.Close();
                }

            }
            else
            {
                this.Close();
            }
              
        }

        private void txtEditor_TextChanged(object sender, EventArgs e)
        {

            // Text changes while a key is held down skip the mode and id checks below;
            // txtEditor_KeyUp runs them once the key is released.
            if (KEY_DOWN)
                return;

            // Create mode is sticky: only a save moves it to View. In other modes the comparison
            // is case-sensitive, so typing a letter gives Update and deleting it again returns to
            // View.
            if (EditorMode != EditMode.Create)
            {
                if (string.Compare(OriginText, NodeText, false) == 0)
                {
                    this.EditorMode = EditMode.View;
                }
                else
                {
                    this.EditorMode = EditMode.Update;
                }
            }

            // While the text is being edited, the id attribute is read back into txtSQLID. Parse
            // failures, such as half-typed XML, are ignored and keep the last good id. Writing
            // only on a difference ends the exchange with txtSQLID_TextChanged, which in turn
            // writes the editor text only when the id differs.
            if (EditorMode != EditMode.View)
            {
                try
                {
                    
                    string currentText = txtSQLID.Text;
                    XmlNode xmlNode = Editor.CreateNode(txtEditor.Text);
                    string newText = xmlNode.Attributes["id"].Value;
                    if (string.Compare(currentText,newText)!=0)
                    {
                        this.txtSQLID.Text = newText;
                    }


                    
                }
                catch (Exception ex)
                {

                }
            }
        }

        /// <summary>
        /// All three text views change together so they keep the same zoom; the first control that
        /// rejects a value stops the rest from changing.
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            try
            {
                txtEditor.ZoomFactor += 0.3f;
                txtTransLate.ZoomFactor += 0.3f;
                txtStaticSqlView.ZoomFactor += 0.3f;
            }
            catch (Exception ex)
            {
                this.ShowMessage(ex);
            }
        }

        /// <summary>
        /// Example from 1.0: three clicks reach about 0.1, and a fourth asks for about -0.2, which
        /// RichTextBox refuses, so the exception shows in the status bar.
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            try
            {
                txtEditor.ZoomFactor -= 0.3f;
                txtTransLate.ZoomFactor -= 0.3f;
                txtStaticSqlView.ZoomFactor -= 0.3f;
            }
            catch (Exception ex)
            {
                this.ShowMessage(ex);
            }
        }

       

      

        /// <summary>
        /// The description is optional here: cancelling its dialog still deletes, with an empty
        /// description. Only the first confirmation can stop the removal.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show("Delete this SQL ?", "Infomation", MessageBoxButtons.OKCancel) ==
                 System.Windows.Forms.DialogResult.OK)
                {
                    string Desc = string.Empty;
                    dialogDesc dlg = new dialogDesc();
                    dlg.SQLID = this.SQLID;
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        Desc = dlg.Desc;
                    }

                    SQLCache.Storage.Remove(this.SQLID, true, Desc);

                    //수정한 화면을 다시 그린다.
                    formMain.Default.ReLoad(SQLID);
                    MessageBox.Show("Removed");
                    Close();
                }
            }
            catch (Exception ex)
            {
                this.ShowMessage(ex);
            }
        }

        private void btnParamsReload_Click(object sender, EventArgs e)
        {
            try
            {
                BuildDataParameters(this.NodeText);
            }
            catch (Exception ex)
            {

                this.ShowMessage(ex);
            }
        }

        /// <summary>
        /// DataTable.Clear removes all rows but keeps the name and value columns, so Reload can
        /// fill the grid again.
        /// </summary>
        private void btnParamsClear_Click(object sender, EventArgs e)
        {
            try
            {
                Parameters.Clear();
            }
            catch (Exception ex)
            {

                this.ShowMessage(ex);
            }
        }

        private static string ConvertToStaticSQL(string query, Hashtable table)
        {

            
            
      
           
            SortedDictionary<string, string> dic = new SortedDictionary<string, string>();
            foreach (DictionaryEntry item in table)
            {
                dic.Add(item.Key.ToString(), item.Value.ToString());
            }

            // Longer names go first so that a name which is a prefix of another cannot spoil it:
            // with PK and PK_ID, replacing @PK first would turn @PK_ID into 'v'_ID. Names of equal
            // length keep the sorted key order, because OrderByDescending is stable.
            foreach (var item in dic.OrderByDescending(r=> r.Key.Length))
            {

                //라인별로 파라미터를 버눝한다. 
                query = query.Replace(string.Format("@{0}", item.Key), string.Format("'{0}'", item.Value));

            }
            return query;
        }

        private void btnCompile_Click(object sender, EventArgs e)
        {
            try
            {
                // ReCompile reads the statement stored under SQLID through SQLQueryProvider, not
                // the editor text, which is why unsaved changes block it.
                if (EditorMode != EditMode.View)
                {
                    MessageBox.Show("먼저 저장해야 번역이 가능합니다. 저장장후에 다시시도 하십시오.");
                    return;
                }
                Hashtable table = GetParameters();
                string query = SQLQueryProvider.GetQuery(this.SQLID, table);
                this.txtTransLate.Text = query;
                this.txtStaticSqlView.Text = Editor.ConvertToStaticSQL(query, table);
                this.ShowMessage("정상적으로 컴파일 되었습니다.");
            }
            catch (Exception ex)
            {
                this.ShowMessage(ex);
            }
        }

        private void btnExec_Click(object sender, EventArgs e)
        {
            try
            {
                if (EditorMode != EditMode.View)
                {
                    MessageBox.Show("먼저 저장해야 번역이 가능합니다. 저장장후에 다시시도 하십시오.");
                    return;
                }

                // A changed connection string is persisted through the static setter before
                // running, so other editors and later sessions use it; if the write fails, the run
                // is aborted.
                if(ExeConnectionString!= txtConnectionString.Text)
                {
                    ExeConnectionString = txtConnectionString.Text;
                }
                Hashtable table = GetParameters();
                string query = SQLQueryProvider.GetQuery(this.SQLID, table);


                this.txtTransLate.Text = query;
                this.txtStaticSqlView.Text = Editor.ConvertToStaticSQL(query, table);


                // Runs on the connection string in the text box with the parameter map; the result
                // dialog is modal and is disposed after it closes.
                DataSet  ds = DacUtil.ExecuteDataSet(txtConnectionString.Text, query, table);
                                
                this.ShowMessage("정상적으로 실행 되었습니다.");

                dialogSqlExec dlg = new dialogSqlExec();
                dlg.SetDataSet(ds);
                dlg.ShowDialog();
                dlg.Dispose();

            }
            catch (Exception ex)
            {
                this.ShowMessage(ex);
            }
        }

        /// <summary>
        /// Keeps the main form's selected SQL id in step with the active editor; the comparison
        /// avoids writing when they already match.
        /// </summary>
        private void Editor_Activated(object sender, EventArgs e)
        {
            try
            {
                if (SQLID != formMain.Default.SelectedSQLID)
                {
                    formMain.Default.SelectedSQLID = SQLID;
                }


            }
            catch (Exception ex)
            {
                this.ShowMessage(ex);

            }
        }





        private void btnUsageReload_Click(object sender, EventArgs e)
        {
            try
            {
                LoadUsage(SQLID);

            }
            catch (Exception ex)
            {
                this.ShowMessage(ex);


            }
        }

        private void btnUsageRemove_Click(object sender, EventArgs e)
        {
            try
            {
                ApplyUsage(SQLID);

            }
            catch (Exception ex)
            {
                this.ShowMessage(ex);


            }
        }

        /// <summary>
        /// SQLID 가 변경될 수 있으므로 그에 대한 설명을 입력한다.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSQLID_TextChanged(object sender, EventArgs e)
        {

            // Renames the statement: when the typed id differs from the id attribute, the
            // attribute is set and the editor text is replaced by the node's OuterXml. Parse
            // errors are ignored, so typing an id while the XML is broken changes only the text
            // box.
            try
            {
                string txt = txtSQLID.Text;
                XmlNode xmlNode = Editor.CreateNode(txtEditor.Text);
                if (string.Compare(txt,xmlNode.Attributes["id"].Value)!=0 )
                {
                    xmlNode.Attributes["id"].Value = txt;
                    this.txtEditor.Text = xmlNode.OuterXml;
                }             


            }
            catch (Exception ex)
            {

            }
        }


        /// <summary>
        /// Wraps the fragment in an XML declaration and sqlMap/statements elements so LoadXml can
        /// parse a bare &lt;sql&gt; element, then returns a deep clone of the first one. Malformed
        /// text makes LoadXml throw XmlException, and text with no &lt;sql&gt; element leaves
        /// list[0] null, so CloneNode throws. Whitespace is preserved so the OuterXml written back
        /// by txtSQLID_TextChanged keeps the user's line breaks and indentation.
        /// </summary>
        internal static XmlNode CreateNode(string xmlText)
        {
            XmlNode xmlNode = null;
            XmlDocument xDoc = new XmlDocument();

            xDoc.PreserveWhitespace = true;


            string xmlHead = "<?xml version=\"1.0\" encoding=\"UTF-8\" ?>\r\n<sqlMap namespace=\"mySample\" >\r\n  <statements Category =\"FWSample\" Version =\"0.0.0.1\">";
            string xmlTail = "  </statements>\r\n</sqlMap>";

            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("{0}{1}{2}", xmlHead, xmlText, xmlTail);

            xDoc.LoadXml(sb.ToString());

            XmlNodeList list = xDoc.GetElementsByTagName("sql");

            if (list != null)
            {
                xmlNode = list[0].CloneNode(true);
            }
            return xmlNode;
        }

        #region History

        /// <summary>
        /// Load History
        /// </summary>
        DataTable dt_history;
        /// <summary>
        /// Runs each time the History tab is selected, so the grid is refreshed on every visit,
        /// with the highest sqc first. The previous table is disposed only once the new result is
        /// in hand.
        /// </summary>
        public void LoadHistory()
        {
            try
            {
                //SqlParameter 사용
                string query = "select sqc,log_type, user_id,log_desc,cdate,log_before,log_after from SS_SQLMAPSTORE_LOG where sqlid=@sqlid order by sqc desc";
                using (DataSet ds = DacUtil.ExecuteDataSet(MSSqlStorage.ConnectionString, query, new SqlParameter("@sqlid", SQLID)))
                {
                    if (dt_history != null)
                    {
                        dt_history.Dispose();
                        dt_history = null;
                    }
                    dt_history = ds.Tables[0].Copy();
                }
                this.dataGridHistory.DataSource = dt_history;
            }
            catch (Exception ex)
            {
                this.ShowMessage(ex);
            }
        }

        #endregion

        private void tabQuery_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabQuery.SelectedTab == tabPage3)
                LoadHistory(); //histroy
        }

        private void btnConnStr_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog receives the current text and this form, so it can push a new value
                // back through ChangeConnectionString; the text box itself is read-only. It opens
                // 300 px left of and 250 px above the mouse pointer.
                dialogExeStorage dlg = new dialogExeStorage(txtConnectionString.Text, this);
                dlg.StartPosition = FormStartPosition.Manual;
                dlg.Location = new System.Drawing.Point(System.Windows.Forms.Control.MousePosition.X - 300, System.Windows.Forms.Control.MousePosition.Y - 250);
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    //강제변경
                    ShowMessage("ConnectionString이 정상적으로 변경되었습니다.");

                }
            }catch(Exception ex)
            {
                ShowMessage(ex);
            }

        }

        /// <summary>
        /// Changes only the text box; the value reaches the shared static and the config store the
        /// next time Exec runs.
        /// </summary>
        public void ChangeConnectionString(string strConnStr)
        {
            this.txtConnectionString.Text = strConnStr;
        }

        /// <summary>
        /// True between KeyDown and KeyUp in the editor; txtEditor_TextChanged returns early while
        /// it is set.
        /// </summary>
        bool KEY_DOWN = false;

        private void txtEditor_KeyDown(object sender, KeyEventArgs e)
        {
            KEY_DOWN = true;
        }

        private void txtEditor_KeyUp(object sender, KeyEventArgs e)
        {
            KEY_DOWN = false;
            // Once the key is released, the handler runs for the final text. KeyUp fires even when
            // the key changed nothing, so the mode check runs then too.
            txtEditor_TextChanged(sender, e);
        }
    }
}
