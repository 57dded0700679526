/*
 * Serves as the tool's main window. ReLoad refreshes SQLCache from the store and rebuilds the list
 * from its keys. Double-clicking an ID opens a View editor on that cached node, and btnNew opens
 * an empty Create editor. Both paths go through ShowEditor, which makes the editor an MDI child
 * with its own tab. The tab's Tag points back to the editor, so switching tabs can activate it.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace RENRITEC.MES.FW.SQLMAP.Tools
{
    /// <summary>
    /// The main window: lists the stored statements and holds an Editor for each opened one, with a tab each.
    /// </summary>
    public partial class formMain : Form
    {
        private static formMain _Default;

        public static formMain Default
        {
            get
            {
                // A closed main window is disposed, so a fresh one is built rather than handing
                // back the dead instance.
                if (_Default == null || _Default.IsDisposed) _Default = new formMain();
                return _Default;
            }
        }

        public formMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The SQL ID selected in the list; null when none is.
        /// </summary>
        public string SelectedSQLID
        {
            get { return lstSQL.SelectedItem as string; }
            // IndexOf gives -1 for an ID that isn't listed, so an unknown ID clears the selection
            // just as null does.
            set { lstSQL.SelectedIndex = value == null ? -1 : lstSQL.Items.IndexOf(value); }
        }

        /// <summary>
        /// Reloads the statements from the store, lists them and selects sqlid.
        /// </summary>
        public void ReLoad(string sqlid)
        {
            // The cache is reloaded before the list is rebuilt, so the list shows the store's
            // current IDs in the cache's sorted key order.
            SQLCache.ReLoad();
            lstSQL.BeginUpdate();
            lstSQL.Items.Clear();
            foreach (string key in SQLCache.Items.Keys) lstSQL.Items.Add(key);
            lstSQL.EndUpdate();
            // Clearing the items drops the selection, so it is set again only after the list has
            // been refilled.
            SelectedSQLID = sqlid;
        }

        public Editor OpenEditor(string sqlid)
        {
            // The indexer throws for an ID that is missing from the cache; the double-click
            // handler catches this and publishes it.
            XmlNode node = SQLCache.Items[sqlid];
            Editor editor = new Editor();
            editor.QueryXmlNode = node;
            editor.NodeText = node.OuterXml;
            editor.SQLID = sqlid;
            editor.EditorMode = EditMode.View;
            // The rich text box changes line breaks, so edits are compared with what it reads back.
            editor.OriginText = editor.NodeText;
            return ShowEditor(editor);
        }

        public Editor NewEditor()
        {
            Editor editor = new Editor();
            editor.EditorMode = EditMode.Create;
            return ShowEditor(editor);
        }

        private Editor ShowEditor(Editor editor)
        {
            TabPage page = new TabPage();
            // The Tag links the tab to its editor so that tabEditors_SelectedIndexChanged can find
            // the editor to activate.
            page.Tag = editor;
            editor.TabCtrl = tabEditors;
            editor.TabPag = page;
            tabEditors.TabPages.Add(page);
            editor.MdiParent = this;
            editor.WindowState = FormWindowState.Maximized;
            editor.Show();
            // The tab takes the editor's caption as it stands after Show.
            page.Text = editor.Text;
            return editor;
        }

        private void formMain_Load(object sender, EventArgs e)
        {
            try
            {
                ReLoad(null);
            }
            catch (Exception ex)
            {
                // A failed load is published instead of being thrown out of the Load event, and
                // the window opens with an empty list.
                ExManager.Publish(ex, this);
            }
        }

        private void lstSQL_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (SelectedSQLID != null) OpenEditor(SelectedSQLID);
            }
            catch (Exception ex)
            {
                ExManager.Publish(ex, this);
            }
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            NewEditor();
        }

        private void tabEditors_SelectedIndexChanged(object sender, EventArgs e)
        {
            Editor editor = tabEditors.SelectedTab == null ? null : tabEditors.SelectedTab.Tag as Editor;
            // Only a visible editor is activated.
            if (editor != null && editor.Visible) editor.Activate();
        }
    }
}
