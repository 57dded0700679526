/*
 * Drives the main window and its editor tabs through Env.Ui, so every test body runs on the one UI
 * thread with the main window shown, and any editor left open is closed afterwards. Statements go
 * into the store through Store, which gives each a unique TEST. ID and reloads the list, so tests
 * do not see each other's statements. Controls are reached through Get by private field name.
 * Buttons are pressed through Click, which also answers the modal dialogs a click opens and checks
 * how many opened. The last test works on ExManager alone and needs no window.
 */
using System;
using System.Data;
using System.Windows.Forms;
using RENRITEC.MES.FW.SQLMAP.Tools;
using Xunit;
using static SqlMapEditor.Tests.Env;

namespace SqlMapEditor.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void StartListsTheStoredStatements()
        {
            Ui(delegate
            {
                string sqlid = Store("select 1");
                ListBox list = Get<ListBox>(formMain.Default, "lstSQL");
                Assert.True(list.Items.Contains(sqlid));
                // SAMPLE.USAGE.SELECT is expected in the list beside the new ID, so the list holds
                // statements already in the store, not only those that Store adds.
                Assert.True(list.Items.Contains("SAMPLE.USAGE.SELECT"));
            });
        }

        [Fact]
        public void OpenShowsViewModeAndNewShowsTheTemplate()
        {
            Ui(delegate
            {
                // The body starts and ends with a line break, so the text is checked with Contains
                // rather than Equal; an editor that has not been edited has NodeText equal to
                // OriginText.
                string sqlid = Store("\r\nselect 1\r\n");
                Editor editor = formMain.Default.OpenEditor(sqlid);
                Assert.Equal(EditMode.View, editor.EditorMode);
                Assert.Equal(sqlid, editor.SQLID);
                Assert.Contains("select 1", editor.NodeText);
                Assert.Equal(editor.NodeText, editor.OriginText);
                editor.Close();

                // NewEditor takes no ID: the template it shows names the statement NewSQLID, both
                // in the SQLID property and in the id attribute.
                Editor created = formMain.Default.NewEditor();
                Assert.Equal(EditMode.Create, created.EditorMode);
                Assert.Equal("NewSQLID", created.SQLID);
                Assert.StartsWith("<sql id=\"NewSQLID\">", created.NodeText);
                created.Close();
            });
        }

        [Fact]
        public void ClosingRemovesTabsAndHidesTheStripAfterTheLast()
        {
            Ui(delegate
            {
                TabControl tabs = Get<TabControl>(formMain.Default, "tabEditors");
                Editor first = formMain.Default.NewEditor();
                Editor second = formMain.Default.NewEditor();
                // Each NewEditor call adds its own tab, even though both editors carry the same
                // template ID.
                Assert.Equal(2, tabs.TabPages.Count);
                first.Close();
                Assert.Equal(1, tabs.TabPages.Count);
                Assert.True(tabs.Visible);
                second.Close();
                Assert.Equal(0, tabs.TabPages.Count);
                // Once the last tab closes, the strip is hidden; for a new editor the test pumps
                // messages with DoEvents before it checks that the strip is visible again.
                Assert.False(tabs.Visible);
                Editor third = formMain.Default.NewEditor();
                Application.DoEvents();
                Assert.True(tabs.Visible);
                third.Close();
            });
        }

        [Fact]
        public void ActivatingAnEditorSelectsItsTabAndSqlId()
        {
            Ui(delegate
            {
                string a = Store("select 1"), b = Store("select 2");
                TabControl tabs = Get<TabControl>(formMain.Default, "tabEditors");
                Editor first = formMain.Default.OpenEditor(a);
                Editor second = formMain.Default.OpenEditor(b);
                // Activating the first editor is expected to select its tab, whose Tag holds the
                // editor, and to set SelectedSQLID. The reverse path, choosing the last tab by
                // index, is expected to activate the second editor. DoEvents lets each change's
                // events run before the asserts.
                first.Activate();
                Application.DoEvents();
                Assert.Same(first, tabs.SelectedTab.Tag);
                Assert.Equal(a, formMain.Default.SelectedSQLID);
                tabs.SelectedIndex = tabs.TabPages.Count - 1;
                Application.DoEvents();
                Assert.Same(second, formMain.Default.ActiveMdiChild);
                Assert.Equal(b, formMain.Default.SelectedSQLID);
                first.Close();
                second.Close();
            });
        }

        [Fact]
        public void ZoomChangesTextSizeUntilTheSmallest()
        {
            Ui(delegate
            {
                Editor editor = formMain.Default.NewEditor();
                SyntaxRichTextBox box = Get<SyntaxRichTextBox>(editor, "txtEditor");
                float size = box.Font.Size;
                // One Up click grows the font and leaves the status empty; five Down clicks from
                // there are expected to reach the smallest zoom, where the status shows a message
                // naming ZoomFactor.
                Click(editor, "btnUp");
                Assert.True(box.Font.Size > size);
                Assert.Equal("", Status(editor));
                for (int i = 0; i < 5; i++) Click(editor, "btnDown");
                Assert.Contains("ZoomFactor", Status(editor));
                editor.Close();
            });
        }

        [Fact]
        public void ParametersReloadCollectsAndClearEmpties()
        {
            Ui(delegate
            {
                // The statement uses three parameter forms, @A, $B$ and a bare $C. Clearing the
                // table first proves that Reload rebuilds it, and the expected order A, B, C is
                // their order in the text.
                Editor editor = formMain.Default.OpenEditor(Store("select * from T where A = @A and B in ($B$) and C=$C"));
                editor.Parameters.Clear();
                Click(editor, "btnParamsReload");
                Assert.Equal(new[] { "A", "B", "C" }, Array.ConvertAll(editor.Parameters.Select(), r => r["name"].ToString()));
                Click(editor, "btnParamsClear");
                Assert.Equal(0, editor.Parameters.Rows.Count);
                editor.Close();
            });
        }

        [Fact]
        public void PublishReachesSubscribersAndIsQuietWithout()
        {
            // Publish with no subscriber must not throw. After subscribing, the same exception
            // object reaches the handler, which is then removed so that later publishes do not
            // reach it.
            ExManager.Publish(new Exception("nobody listens"), this);
            Exception seen = null;
            ExManager.onExceptionHandler handler = delegate (Exception ex, object src) { seen = ex; };
            ExManager.onException += handler;
            Exception error = new Exception("listened");
            ExManager.Publish(error, this);
            ExManager.onException -= handler;
            Assert.Same(error, seen);
        }
    }
}
