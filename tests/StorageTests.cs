/*
 * Checks the editor's storage-backed features against the database that the Env constructor
 * starts: usage rows, change history, saving, deleting, and the config file. Rows are inserted
 * with DacUtil and read back with Query, both keyed by @SQLID, so each test sees only the rows of
 * the unique ID that Store gave it. Save and Delete run through Click, whose answer list names
 * each modal dialog the button is expected to open, in order; an extra dialog is cancelled and
 * fails the test. The last test uses a temporary file and no window.
 */
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using RENRITEC.MES.FW.Configuration;
using RENRITEC.MES.FW.SQLMAP;
using RENRITEC.MES.FW.SQLMAP.MSSQL;
using RENRITEC.MES.FW.SQLMAP.Tools;
using Xunit;
using static SqlMapEditor.Tests.Env;

namespace SqlMapEditor.Tests
{
    public class StorageTests
    {
        /// <summary>
        /// Reads the usage rows straight from the table, bypassing the editor, to check what the
        /// editor wrote.
        /// </summary>
        const string UsageQuery = "SELECT PGM_ID FROM SS_SQLMAPSTORE_USAGE WHERE SQLID = @SQLID";
        /// <summary>
        /// Ordering by sqc makes Rows[0] the earliest log row of the ID. Store passes false to Put,
        /// and the tests expect no log row until a Save or Delete writes one.
        /// </summary>
        const string LogQuery = "SELECT log_type, log_desc, log_before, log_after FROM SS_SQLMAPSTORE_LOG WHERE sqlid = @SQLID ORDER BY sqc";

        /// <summary>
        /// Opens the editor and selects its Usage_2 tab through the private tabControl1 field; the
        /// tests expect gridUsage to be bound once that tab is selected.
        /// </summary>
        static Editor OpenUsage(string sqlid)
        {
            Editor editor = formMain.Default.OpenEditor(sqlid);
            Get<TabControl>(editor, "tabControl1").SelectedTab = Get<TabPage>(editor, "Usage_2");
            return editor;
        }

        /// <summary>
        /// Writes a usage row directly with DacUtil, so the editor learns of it only by loading.
        /// </summary>
        static void AddUsage(string sqlid, string pgmid)
        {
            DacUtil.ExecuteQuery(MSSqlStorage.ConnectionString, "INSERT INTO SS_SQLMAPSTORE_USAGE (SQLID, PGM_ID) VALUES (@SQLID, @PGM_ID)",
                new SqlParameter("@SQLID", sqlid), new SqlParameter("@PGM_ID", pgmid));
        }

        [Fact]
        public void UsageListsTheRowsAndReloadReadsThemAgain()
        {
            Ui(delegate
            {
                string sqlid = Store("select 1");
                AddUsage(sqlid, "PGM1");
                Editor editor = OpenUsage(sqlid);
                DataGridView grid = Get<DataGridView>(editor, "gridUsage");
                // The editor opens with one row. The second row, added while the editor is open,
                // appears only after btnUsageReload, as the grid's DataSource is read again.
                Assert.Single(((DataTable)grid.DataSource).Rows);
                AddUsage(sqlid, "PGM2");
                Click(editor, "btnUsageReload");
                Assert.Equal(2, ((DataTable)grid.DataSource).Rows.Count);
                editor.Close();
            });
        }

        [Fact]
        public void ApplyDeletesTheRemovedUsageRows()
        {
            Ui(delegate
            {
                string sqlid = Store("select 1");
                AddUsage(sqlid, "PGM1");
                AddUsage(sqlid, "PGM2");
                Editor editor = OpenUsage(sqlid);
                DataTable usage = (DataTable)Get<DataGridView>(editor, "gridUsage").DataSource;
                // DataRow.Delete only marks the loaded row as deleted in the bound table, and
                // btnUsageRemove is expected to write that deletion to the database. The two
                // queries check that PGM2 alone remains.
                usage.Select("PGM_ID = 'PGM1'")[0].Delete();
                Click(editor, "btnUsageRemove");
                Assert.Equal("PGM2", Query(UsageQuery, sqlid).Rows[0][0]);
                Assert.Single(Query(UsageQuery, sqlid).Rows);
                editor.Close();
            });
        }

        [Fact]
        public void HistoryListsTheLogNewestFirst()
        {
            Ui(delegate
            {
                string sqlid = Store("select 1");
                // Two Put calls, each with true and a note, each log a change; the history grid on
                // tabPage3 is expected to list them newest first, the reverse of LogQuery's sqc
                // order.
                SQLCache.Storage.Put(string.Format("<sql id=\"{0}\">select 2</sql>", sqlid), true, "first");
                SQLCache.Storage.Put(string.Format("<sql id=\"{0}\">select 3</sql>", sqlid), true, "second");
                Editor editor = formMain.Default.OpenEditor(sqlid);
                TabControl tabs = Get<TabControl>(editor, "tabQuery");
                tabs.SelectedTab = Get<TabPage>(editor, "tabPage3");
                DataTable history = (DataTable)Get<DataGridView>(editor, "dataGridHistory").DataSource;
                Assert.Equal(new object[] { "second", "first" }, new[] { history.Rows[0]["log_desc"], history.Rows[1]["log_desc"] });
                editor.Close();
            });
        }

        [Fact]
        public void SaveStoresAndLogsWithTheNoteAndCancelStoresNothing()
        {
            Ui(delegate
            {
                string sqlid = Store("select 1");
                Editor editor = formMain.Default.OpenEditor(sqlid);
                // Type makes the edit between KeyDown and KeyUp, so the editor treats it as typing
                // and moves to Update.
                Type(editor, box => box.Text = box.Text.Replace("select 1", "select 2"));
                Assert.Equal(EditMode.Update, editor.EditorMode);
                string saved = editor.NodeText;
                // Save opens the note dialog, checked here to carry the SQL ID and then filled in,
                // and then one more dialog, answered OK. Afterwards the editor is back in View
                // mode, the ID is selected in the list, and one UPDATE log row holds the note, the
                // new text as log_after and the old text within log_before.
                Click(editor, "btnSave", dialog =>
                {
                    Assert.Equal(sqlid, ((dialogDesc)dialog).SQLID);
                    Get<TextBox>(dialog, "txtDesc").Text = "made it 2";
                    return DialogResult.OK;
                }, Ok);
                Assert.Equal(EditMode.View, editor.EditorMode);
                Assert.Equal(sqlid, formMain.Default.SelectedSQLID);
                DataRow log = Query(LogQuery, sqlid).Rows[0];
                Assert.Equal(new object[] { "UPDATE", "made it 2", saved }, new[] { log["log_type"], log["log_desc"], log["log_after"] });
                Assert.Contains("select 1", log["log_before"].ToString());
                // A restart reads the store anew.
                Assert.Equal(saved, new MSSqlStorage().LoadAll()[sqlid].OuterXml);

                Type(editor, box => box.Text = box.Text.Replace("select 2", "select 3"));
                // Cancelling the note dialog must leave both the store and the log unchanged and
                // keep Update mode; the Ok after Cancel answers the one further dialog this path
                // opens.
                Click(editor, "btnSave", Cancel, Ok);
                Assert.Equal(saved, new MSSqlStorage().LoadAll()[sqlid].OuterXml);
                Assert.Single(Query(LogQuery, sqlid).Rows);
                Assert.Equal(EditMode.Update, editor.EditorMode);
                editor.Close();
            });
        }

        [Fact]
        public void DeleteRemovesLogsRefreshesAndCloses()
        {
            Ui(delegate
            {
                string sqlid = Store("select 1");
                Editor editor = formMain.Default.OpenEditor(sqlid);
                // Delete is expected to open three dialogs in turn: a first answered OK, the note
                // dialog, and a last one answered OK. The editor is then disposed and the ID is
                // gone from the store and from the list, while a DELETE log row with the note
                // remains.
                Click(editor, "btnDelete", Ok, dialog =>
                {
                    Get<TextBox>(dialog, "txtDesc").Text = "not used";
                    return DialogResult.OK;
                }, Ok);
                Assert.True(editor.IsDisposed);
                Assert.False(new MSSqlStorage().LoadAll().ContainsKey(sqlid));
                Assert.False(Get<ListBox>(formMain.Default, "lstSQL").Items.Contains(sqlid));
                DataRow log = Query(LogQuery, sqlid).Rows[0];
                Assert.Equal(new object[] { "DELETE", "not used" }, new[] { log["log_type"], log["log_desc"] });
            });
        }

        [Fact]
        public void ConfigReadsEmptyForMissingKeysAndWritesThrough()
        {
            // ReadConfig returns an empty string both for a missing key in an existing section and
            // for a missing section. WriteConfig with true updates the existing A/B value and
            // creates section D with key E, and a second ConfigManager on the same path reads both
            // values, so each write reaches the file.
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "<Config><A><B>1</B></A></Config>");
            ConfigManager config = new ConfigManager(path);
            Assert.Equal("", config.ReadConfig("A", "C", true));
            Assert.Equal("", config.ReadConfig("D", "B", true));
            config.WriteConfig("A", "B", "2", true);
            config.WriteConfig("D", "E", "3", true);
            ConfigManager reread = new ConfigManager(path);
            Assert.Equal("2", reread.ReadConfig("A", "B", false));
            Assert.Equal("3", reread.ReadConfig("D", "E", false));
            File.Delete(path);
        }
    }
}
