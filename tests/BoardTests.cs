/*
 * Checks how frmMain drives the board control, using the control's console output and its
 * properties. The tests cover the EEPROM write and its progress dialog, cancelling that write, the
 * version dialog with its firmware query, and the report shown for an unhandled exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AxDenkow4Lib;
using Xunit;

namespace DenkowDisp1.Tests
{
    public class BoardTests
    {
        [Fact]
        public void WritesTheEnabledMessagesIntoTheEeprom()
        {
            using (frmMain f = UI.open())
            {
                ListView lv = UI.get<ListView>(f, "lvMessages");
                // Unchecks items 3 to 15, so only the first three messages stay enabled; this
                // needs at least 16 messages in a new document.
                for (int i = 3; i < 16; i++) lv.Items[i].Checked = false;
                List<string> progress = new List<string>();
                List<string> boxes = new List<string>();
                string output = UI.console(() => UI.whileOpen(() => UI.menu(f, "miRomWrite"), delegate(Form form)
                {
                    if (form is RomWriteStatus)
                        form.FormClosing += delegate { progress.Add(UI.get<TextBox>(form, "tbStatus").Text); };
                    else
                    {
                        boxes.Add(form.Text);
                        form.DialogResult = DialogResult.OK;
                    }
                }));
                // The control prints one "RomWrite: " line for each queued message, so three
                // enabled items give three lines, and the third is message 2.
                string[] written = output.Split('\n').Where(l => l.StartsWith("RomWrite: ")).ToArray();
                Assert.Equal(3, written.Length);
                Assert.Contains("表示する文字列2", written[2]);
                // The third column of each item holds its length in dots; the control's LineTotal
                // is the sum of those lengths, and each timer tick adds 8 until LineComplete
                // reaches it.
                int total = lv.Items.Cast<ListViewItem>().Take(3).Sum(item => int.Parse(item.SubItems[2].Text));
                Assert.Equal(new[] { total + "/" + total + "ライン書込み終了" }, progress);
                // Besides the progress dialog, only one other form, titled 情報, is expected, and it
                // is accepted with OK.
                Assert.Equal(new[] { "情報" }, boxes);
                Assert.Contains("RomRestart", output);
            }
        }

        [Fact]
        public void CancellingTheEepromWriteStopsIt()
        {
            using (frmMain f = UI.open())
            {
                AxDenkow4 board = UI.get<AxDenkow4>(f, "axDenkow41");
                // button1 on the progress dialog is clicked as soon as the dialog opens, before
                // the timer has written every line.
                string output = UI.console(() => UI.whileOpen(() => UI.menu(f, "miRomWrite"),
                    form => UI.get<Button>(form, "button1").PerformClick()));
                Assert.False(board.IsRunning());
                // Fewer lines done than the total shows the write was stopped early; with no
                // RomRestart printed, the board was not restarted.
                Assert.True(board.LineComplete < board.LineTotal);
                Assert.DoesNotContain("RomRestart", output);
            }
        }

        [Fact]
        public void VersionDialogShowsTheVersionsAndReadsTheFirmware()
        {
            using (frmMain f = UI.open())
            {
                AxDenkow4 board = UI.get<AxDenkow4>(f, "axDenkow41");
                string[] shown = null;
                UI.whileOpen(() => UI.menu(f, "miVersion"), delegate(Form form)
                {
                    TextBox firmware = UI.get<TextBox>(form, "tbFirmVer");
                    // Taken before btnFirmware is clicked, when the firmware box is still expected
                    // to be empty.
                    string before = firmware.Text;
                    UI.get<Button>(form, "btnFirmware").PerformClick();
                    shown = new[] { UI.get<TextBox>(form, "tbAppVer").Text, UI.get<TextBox>(form, "tbOcxVer").Text, before, firmware.Text };
                    form.Close();
                });
                Assert.Equal(new[] { Ver.text, board.Version, "", board.FirmwareVersion }, shown);
                // Guards against the firmware check passing only because both strings are empty.
                Assert.NotEqual("", board.FirmwareVersion);
            }
        }

        [Fact]
        public void InternalErrorDialogShowsTheError()
        {
            using (frmMain f = UI.open())
            {
                Exception ex;
                // Thrown and caught so the exception carries a stack trace, which is expected to
                // include this test method's name.
                try { throw new InvalidOperationException("壊れました"); }
                catch (Exception e) { ex = e; }
                List<string> infos = new List<string>();
                // OnThreadException raises Application.ThreadException, which the frmMain
                // constructor routed to InternalError.show.
                UI.whileOpen(() => Application.OnThreadException(ex), delegate(Form form)
                {
                    infos.Add(UI.get<TextBox>(form, "tbErrorInfo").Text);
                    form.Close();
                });
                string info = infos[0];
                Assert.Contains("プログラム : DenkowDisp1", info);
                Assert.Contains("バージョン : " + Ver.text, info);
                Assert.Contains("エラー内容 :壊れました", info);
                Assert.Contains("InternalErrorDialogShowsTheError", info);
            }
        }
    }
}
