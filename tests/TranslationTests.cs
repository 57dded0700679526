/*
 * Checks how statements become runnable SQL: SqlTranslator on its own, SQLQueryProvider given an
 * unknown ID, and the editor's compile and execute buttons. Editor tests set parameter values
 * through SetParameter, which writes the value column of the editor's Parameters table, and then
 * press btnCompile or btnExec through Click. The bind view keeps @ parameters and fills in $...$
 * ones, while the static view also puts in the @ values as quoted literals. Execution runs against
 * the database that Env started, and the expected result lists its SAMPLE usage rows.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using RENRITEC.MES.FW.Configuration;
using RENRITEC.MES.FW.SQLMAP;
using RENRITEC.MES.FW.SQLMAP.Tools;
using Xunit;
using static SqlMapEditor.Tests.Env;

namespace SqlMapEditor.Tests
{
    public class TranslationTests
    {
        static void SetParameter(Editor editor, string name, string value)
        {
            // Select with a name filter followed by [0] needs the parameter to be listed already,
            // which opening the editor does; a name that is not listed makes [0] throw
            // IndexOutOfRangeException.
            editor.Parameters.Select("name = '" + name + "'")[0]["value"] = value;
        }

        [Fact]
        public void TranslateDropsCommentsAndReplacesDollarParameters()
        {
            XmlDocument doc = new XmlDocument();
            // Traced: the comment is dropped, $A becomes 1 and $B$ becomes T.B, @C stays as a bind
            // marker, and $D stays as written because D has no entry in the table.
            doc.LoadXml("<sql id=\"X\"><!-- $A -->select $A, $B$ from T where C = @C and D = $D</sql>");
            Hashtable parameters = new Hashtable { { "A", "1" }, { "B", "T.B" }, { "C", "3" } };
            Assert.Equal("select 1, T.B from T where C = @C and D = $D", SqlTranslator.TransLate(doc.DocumentElement, parameters));
        }

        [Fact]
        public void GetQueryNamesAnUnknownSqlId()
        {
            // Any exception type is accepted; only its message must name the missing ID.
            Exception error = Assert.ThrowsAny<Exception>(() => SQLQueryProvider.GetQuery("NO.SUCH.ID", new Hashtable()));
            Assert.Contains("NO.SUCH.ID", error.Message);
        }

        [Fact]
        public void OpenAndReCompileShowBindAndStaticSql()
        {
            Ui(delegate
            {
                // With no values set, $B$ becomes empty in both views and @A becomes '' in the
                // static view. After setting A=1 and B=2 and compiling, B is filled in both views,
                // A appears only as '1' in the static view, and the status bar gains a message.
                Editor editor = formMain.Default.OpenEditor(Store("<!-- c -->select * from T where A = @A and B = $B$"));
                RichTextBox bind = Get<RichTextBox>(editor, "txtTransLate");
                RichTextBox stat = Get<RichTextBox>(editor, "txtStaticSqlView");
                Assert.Equal("select * from T where A = @A and B = ", bind.Text);
                Assert.Equal("select * from T where A = '' and B = ", stat.Text);
                SetParameter(editor, "A", "1");
                SetParameter(editor, "B", "2");
                Click(editor, "btnCompile");
                Assert.Equal("select * from T where A = @A and B = 2", bind.Text);
                Assert.Equal("select * from T where A = '1' and B = 2", stat.Text);
                Assert.NotEqual("", Status(editor));
                editor.Close();
            });
        }

        [Fact]
        public void ReCompileAndExecRefuseOutsideViewMode()
        {
            Ui(delegate
            {
                // A new editor is in Create mode, and an editor after typing is in Update mode. In
                // each case the button is expected to show one dialog, answered OK, and do no
                // work: the bind view and the status both stay empty.
                Editor created = formMain.Default.NewEditor();
                Click(created, "btnCompile", Ok);
                Assert.Equal("", Get<RichTextBox>(created, "txtTransLate").Text);
                created.Close();

                Editor editor = formMain.Default.OpenEditor(Store("select 1"));
                Type(editor, box => box.AppendText(" "));
                Click(editor, "btnExec", Ok);
                Assert.Equal("", Status(editor));
                editor.Close();
            });
        }

        [Fact]
        public void ExecShowsTheRowsOrTheError()
        {
            Ui(delegate
            {
                // @ID binds SAMPLE.USAGE.SELECT and $ORDER$ puts in PGM_ID desc, giving the three
                // sample rows in descending order; the result dialog's grid is read before the
                // dialog closes. A missing table opens no dialog and puts the database error in
                // the status bar instead.
                Editor editor = formMain.Default.OpenEditor(Store("select SQLID, PGM_ID from SS_SQLMAPSTORE_USAGE where SQLID = @ID order by $ORDER$"));
                SetParameter(editor, "ID", "SAMPLE.USAGE.SELECT");
                SetParameter(editor, "ORDER", "PGM_ID desc");
                DataTable rows = null;
                Click(editor, "btnExec", dialog =>
                {
                    rows = (DataTable)Get<DataGridView>(dialog, "gridResult").DataSource;
                    return DialogResult.OK;
                });
                Assert.Equal(new object[] { "PGM0300", "PGM0200", "PGM0100" }, Array.ConvertAll(rows.Select(), r => r["PGM_ID"]));
                editor.Close();

                editor = formMain.Default.OpenEditor(Store("select * from NO_SUCH_TABLE"));
                Click(editor, "btnExec");
                Assert.Contains("NO_SUCH_TABLE", Status(editor));
                editor.Close();
            });
        }

        [Fact]
        public void ConnStrChangesTheExecConnectionAndKeepsIt()
        {
            // The static connection string is saved here and restored in finally, because the test
            // changes it for every editor that follows.
            string stored = Editor.ExeConnectionString;
            try
            {
                Ui(delegate
                {
                    Editor editor = formMain.Default.OpenEditor(Store("select 1"));
                    TextBox box = Get<TextBox>(editor, "txtConnectionString");
                    Click(editor, "btnConnStr", Cancel);
                    Assert.Equal(stored, box.Text);

                    string unreachable = "Data Source=127.0.0.1,1;Connect Timeout=2";
                    // Cancelling the dialog leaves the box unchanged. Pressing the dialog's btnOK
                    // inside the answer closes it with its own result, and the asserts expect the
                    // new string both in the box and in Config.xml under SQLMAPEDITOREXEC.
                    Click(editor, "btnConnStr", dialog =>
                    {
                        Get<TextBox>(dialog, "txtConnectionString").Text = unreachable;
                        Get<Button>(dialog, "btnOK").PerformClick();
                        return dialog.DialogResult;
                    });
                    Assert.Equal(unreachable, box.Text);
                    Assert.Equal(unreachable, new ConfigManager(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config.xml"))
                        .ReadConfig("CONNECTIONSTRINGS", "SQLMAPEDITOREXEC", true));
                    // Click fails when the result dialog opens.
                    Click(editor, "btnExec");
                    // The failed connection leaves a message in the status bar.
                    Assert.NotEqual("", Status(editor));
                    editor.Close();
                });
            }
            finally
            {
                Editor.ExeConnectionString = stored;
            }
        }
    }
}
