/*
 * Checks how the editor reacts to typed text: syntax colours, the switch between View and Update,
 * the link between the id attribute and the SQL ID box, and the question asked when closing
 * unsaved text. Edits go through Env.Type so they arrive between a KeyDown and a KeyUp, and
 * colours are read back by selecting text in the box.
 */
using System.Drawing;
using System.Windows.Forms;
using RENRITEC.MES.FW.SQLMAP.Tools;
using Xunit;
using static SqlMapEditor.Tests.Env;

namespace SqlMapEditor.Tests
{
    public class TypingTests
    {
        /// <summary>
        /// Selects the last match of text and returns its colour; the text must be present, because
        /// LastIndexOf gives -1 otherwise.
        /// </summary>
        static Color ColorOf(RichTextBox box, string text)
        {
            // From the end: the random SQL ID before the body may hold the same digits.
            box.Select(box.Text.LastIndexOf(text), text.Length);
            return box.SelectionColor;
        }

        [Fact]
        public void OpenedStatementShowsItsColours()
        {
            Ui(delegate
            {
                // Keywords are expected in blue, the comment in green, the quoted string in dark
                // red and a number in red; the digit in T3, part of a name, must not be coloured
                // as a number.
                Editor editor = formMain.Default.OpenEditor(Store("\n<!-- from 7 -->\nSELECT DISTINCT 'a b', 42 from T3 where x = 1"));
                RichTextBox box = Get<RichTextBox>(editor, "txtEditor");
                Assert.Equal(Color.Blue, ColorOf(box, "SELECT"));
                Assert.Equal(Color.Blue, ColorOf(box, "DISTINCT"));
                Assert.Equal(Color.Green, ColorOf(box, "from 7"));
                Assert.Equal(Color.DarkRed, ColorOf(box, "'a b'"));
                Assert.Equal(Color.Red, ColorOf(box, "42"));
                Assert.NotEqual(Color.Red, ColorOf(box, "T3"));
                editor.Close();
            });
        }

        [Fact]
        public void TypingSwitchesBetweenViewAndUpdate()
        {
            Ui(delegate
            {
                Editor editor = formMain.Default.OpenEditor(Store("select 1"));
                // Changing the text back to the stored version returns the editor to View, so the
                // mode follows a comparison with the original text rather than the mere fact of an
                // edit.
                Type(editor, box => box.Text = box.Text.Replace("select 1", "select 12"));
                Assert.Equal(EditMode.Update, editor.EditorMode);
                Type(editor, box => box.Text = box.Text.Replace("select 12", "select 1"));
                Assert.Equal(EditMode.View, editor.EditorMode);
                editor.Close();
            });
        }

        [Fact]
        public void IdAttributeAndSqlIdBoxFollowEachOther()
        {
            Ui(delegate
            {
                string sqlid = Store("select 1");
                Editor editor = formMain.Default.OpenEditor(sqlid);
                TextBox sqlidBox = Get<TextBox>(editor, "txtSQLID");
                // The link works both ways: an id typed into the text fills the box, and a value
                // set in the box is written into the id attribute.
                Type(editor, box => box.Text = box.Text.Replace(sqlid, "TYPED.ID"));
                Assert.Equal("TYPED.ID", sqlidBox.Text);
                sqlidBox.Text = "BOX.ID";
                Assert.StartsWith("<sql id=\"BOX.ID\">", editor.NodeText);
                editor.Close();
            });
        }

        [Fact]
        public void CloseAfterTypingAsksAndCancelKeepsTheEditor()
        {
            Ui(delegate
            {
                // After typing, btnClose opens one question; Cancel keeps the editor open and OK
                // disposes it.
                Editor editor = formMain.Default.OpenEditor(Store("select 1"));
                Type(editor, box => box.AppendText(" "));
                Click(editor, "btnClose", Cancel);
                Assert.False(editor.IsDisposed);
                Click(editor, "btnClose", Ok);
                Assert.True(editor.IsDisposed);
            });
        }
    }
}
