/*
 * Exercises the message tab of the main form. The tests check the starting contents, and that
 * edits to the text and flag boxes are stored into the selected row and mark the title. They check
 * that the syntax check selects the faulty span, and where MessageMaker places its errors and how
 * it sizes blank lines and escapes. They also check what the display button prints to standard
 * output and how it locks the inputs while the board runs.
 */
using System;
using System.Windows.Forms;
using AxDenkow4Lib;
using Xunit;

namespace DenkowDisp1.Tests
{
    public class MessageTests
    {
        [Fact]
        public void StartsWithSixteenMessagesSevenFontsAndNoBitmaps()
        {
            using (frmMain f = UI.open())
            {
                ListView lv = UI.get<ListView>(f, "lvMessages");
                // Column 3 of each of the sixteen rows holds the default text followed by the row
                // index. The title starts without the "*" change mark.
                Assert.Equal(16, lv.Items.Count);
                for (int i = 0; i < 16; i++)
                    Assert.Equal("表示する文字列" + i, lv.Items[i].SubItems[3].Text);
                Assert.Equal(7, UI.get<ListView>(f, "lvFont").Items.Count);
                Assert.Empty(UI.get<ListView>(f, "lvBitmap").Items);
                Assert.Equal("DenkowDisp1 - 無題", f.Text);
            }
        }

        [Fact]
        public void EditsAreKeptPerMessageAndMarkTheDocument()
        {
            using (frmMain f = UI.open())
            {
                ListView lv = UI.get<ListView>(f, "lvMessages");
                TextBox tb = UI.get<TextBox>(f, "tbMessage");
                CheckBox scroll = UI.get<CheckBox>(f, "chkScroll");
                ComboBox cb = UI.get<ComboBox>(f, "cbMesNo");

                // The message-number combo box and the list selection are linked, so choosing 3
                // selects row 3.
                cb.SelectedIndex = 3;
                Assert.Equal(3, lv.SelectedIndices[0]);
                // Each control is focused before it changes, as a user's edit would be.
                tb.Focus();
                tb.Text = "ABC";
                scroll.Focus();
                scroll.Checked = true;
                ListViewItem row = lv.Items[3];
                // The row takes the text in column 3, the flags in column 1 (scroll as a leading
                // "S") and a compiled length in column 2.
                Assert.Equal("ABC", row.SubItems[3].Text);
                Assert.Equal("S____", row.SubItems[1].Text);
                Assert.True(uint.Parse(row.SubItems[2].Text) > 0);
                Assert.Equal("DenkowDisp1 - 無題*", f.Text);

                // Moving to another row loads that row's text and flags. Returning to row 3 brings
                // back its own edits.
                lv.Items[0].Selected = true;
                Assert.Equal("表示する文字列0", tb.Text);
                Assert.False(scroll.Checked);
                cb.SelectedIndex = 3;
                Assert.Equal("ABC", tb.Text);
                Assert.True(scroll.Checked);

                // After a new document, unchecking a list item is enough to mark the title again.
                f.newDocument();
                lv.Items[5].Checked = false;
                Assert.Equal("DenkowDisp1 - 無題*", f.Text);
            }
        }

        [Fact]
        public void SyntaxCheckSelectsTheBadSpan()
        {
            using (frmMain f = UI.open())
            {
                TextBox tb = UI.get<TextBox>(f, "tbMessage");
                Button check = UI.get<Button>(f, "btnSyntaxCheck");
                ListViewItem row = UI.get<ListView>(f, "lvMessages").Items[0];

                // An unknown font shows one result box, selects the bad name in the text box, and
                // puts "-" in the length column.
                tb.Text = "<f nofont>A";
                Assert.Equal(new[] { "文法チェック結果" }, UI.answering(DialogResult.OK, check.PerformClick));
                Assert.Equal("nofont", tb.SelectedText);
                Assert.Equal("-", row.SubItems[2].Text);

                tb.Text = "<f 太字>A</f>";
                Assert.Equal(new[] { "文法チェック結果" }, UI.answering(DialogResult.OK, check.PerformClick));
                Assert.True(uint.Parse(row.SubItems[2].Text) > 0);
            }
        }

        // Where MessageMaker reports an error, and how it reads blank lines and escapes.
        [Fact]
        public void MessageMakerRules()
        {
            using (frmMain f = UI.open())
            {
                MessageMaker mm = UI.part<Messages>(f, "messages").getMessageMaker();
                mm.setThrowError(true);
                Func<string, BadMessageException> error = src => Assert.Throws<BadMessageException>(() => mm.MakeMessage(src));

                // Position 5 is where "nofont" begins after "AB<f ", and the length 6 covers the
                // name.
                BadMessageException e = error("AB<f nofont>A");
                Assert.Equal(new[] { 5, 6 }, new[] { e.position, e.length });
                // "\r\n" counts as two characters, so "nobitmap" starts at 6 and spans 8.
                e = error("A\r\n<b nobitmap>");
                Assert.Equal(new[] { 6, 8 }, new[] { e.position, e.length });
                // The second "</f>" closes no open font, so it is flagged at 10 with length 4.
                e = error("<f 小>A</f></f>");
                Assert.Equal(new[] { 10, 4 }, new[] { e.position, e.length });
                // An unfinished command reports just its "<" at position 1, quoted in the message.
                e = error("A<x");
                Assert.Equal(new[] { 1, 1 }, new[] { e.position, e.length });
                Assert.Contains("「<」", e.Message);

                // A line of two spaces gives the same length as two empty lines. One empty line
                // between text adds length, and trailing empty lines add none.
                Assert.Equal(mm.MakeMessage("A\r\n  \r\nB").GetLength(), mm.MakeMessage("A\r\n\r\n\r\nB").GetLength());
                Assert.True(mm.MakeMessage("A\r\n\r\nB").GetLength() > mm.MakeMessage("A\r\nB").GetLength());
                Assert.Equal(mm.MakeMessage("A").GetLength(), mm.MakeMessage("A\r\n\r\n").GetLength());

                // An escaped character is text, even one that starts a command.
                Assert.True(mm.MakeMessage("\\<b x>\\\\").GetLength() > 0);
            }
        }

        [Fact]
        public void ShowsAMessageOnTheBoardWithItsFlags()
        {
            using (frmMain f = UI.open())
            {
                TextBox tb = UI.get<TextBox>(f, "tbMessage");
                CheckBox repeat = UI.get<CheckBox>(f, "chkRepeat");
                CheckBox wait = UI.get<CheckBox>(f, "chkWait");
                Button disp = UI.get<Button>(f, "btnDisp");
                AxDenkow4 board = UI.get<AxDenkow4>(f, "axDenkow41");

                tb.Focus();
                // The font tags are stripped and "\<" prints as "<", giving "ABC<x" in the output.
                tb.Text = "<f 太字>ABC</f>\\<x";
                repeat.Focus();
                repeat.Checked = true;
                string output = UI.console(disp.PerformClick);
                // Repeat prints as 1, and async stays True because the wait box is off.
                Assert.Contains("scroll=False, repeat=1, async=True", output);
                Assert.Contains("ABC<x", output);
                Assert.True(board.IsRunning());
                Assert.False(tb.Enabled);
                Assert.False(disp.Enabled);

                // Stop halts the board and re-enables the text box and the display button.
                UI.get<Button>(f, "btnStop").PerformClick();
                Assert.False(board.IsRunning());
                Assert.True(tb.Enabled);
                Assert.True(disp.Enabled);

                // With wait checked, the display runs with async=False, and the board is no longer
                // running once the click returns.
                wait.Checked = true;
                Assert.Contains("async=False", UI.console(disp.PerformClick));
                Assert.False(board.IsRunning());
            }
        }
    }
}
