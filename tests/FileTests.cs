/*
 * Exercises frmMain's document handling: a file saved from one window loads into a second window
 * and saves again unchanged, bad or unwritable files throw without changing the title, and unsaved
 * edits prompt before New and Close.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace DenkowDisp1.Tests
{
    public class FileTests
    {
        static string temp(string name) { return Path.Combine(Path.GetTempPath(), name); }

        [Fact]
        public void ADocumentComesBackAsSaved()
        {
            string first = temp("doc-test1.xml"), second = temp("doc-test2.xml");
            using (frmMain f = UI.open())
            using (frmMain g = UI.open())
            {
                ((FontItem)UI.get<ListView>(f, "lvFont").Items[1]).setFontSize(14);
                UI.tab(f, "tpBitmap");
                UI.get<Button>(f, "btnBitmapNew").PerformClick();
                UI.get<Button>(f, "btnBitmapNew").PerformClick();
                ListView bitmaps = UI.get<ListView>(f, "lvBitmap");
                ((Bitmap)bitmaps.Items[0].Tag).SetPixel(2, 3, BitmapEdit2.cOn);
                ((Bitmap)bitmaps.Items[1].Tag).SetPixel(15, 15, BitmapEdit2.cOn);
                UI.tab(f, "tpMessages");
                ListView lv = UI.get<ListView>(f, "lvMessages");
                TextBox tb = UI.get<TextBox>(f, "tbMessage");
                tb.Focus();
                tb.Text = "<b ビットマップ>保存";
                // Focus leaves the text box after its text is set, just as save() clears
                // ActiveControl so pending input is applied.
                UI.get<CheckBox>(f, "chkScroll").Focus();
                UI.get<CheckBox>(f, "chkScroll").Checked = true;
                UI.get<CheckBox>(f, "chkWait").Checked = true;
                lv.Items[2].Checked = false;
                // Selects message 5, and the selection is expected to survive the round trip.
                UI.get<ComboBox>(f, "cbMesNo").SelectedIndex = 5;
                f.saveFile(first);
                Assert.Equal("DenkowDisp1 - doc-test1.xml", f.Text);

                g.loadFile(first);
                Assert.Equal("DenkowDisp1 - doc-test1.xml", g.Text);
                ListView lv2 = UI.get<ListView>(g, "lvMessages");
                Assert.Equal(new[] { "S___W", "<b ビットマップ>保存" }, new[] { lv2.Items[0].SubItems[1].Text, lv2.Items[0].SubItems[3].Text });
                Assert.False(lv2.Items[2].Checked);
                Assert.Equal(5, lv2.SelectedIndices[0]);
                Assert.Equal("14", UI.get<ListView>(g, "lvFont").Items[1].SubItems[2].Text);
                Assert.True(((Bitmap)UI.get<ListView>(g, "lvBitmap").Items[1].Tag).GetPixel(15, 15).R > 0);
                g.saveFile(second);
                // The file saved after loading must match the first file exactly, so loading and
                // saving again lose nothing.
                Assert.Equal(File.ReadAllText(first), File.ReadAllText(second));
            }
            File.Delete(first);
            File.Delete(second);
        }

        [Fact]
        public void ABadFileIsRefusedAndTheDocumentKept()
        {
            string bad = temp("doc-bad.xml");
            using (frmMain f = UI.open())
            {
                File.WriteAllText(bad, "not xml");
                // Load rejects text that is not XML with an XmlException.
                Assert.Throws<XmlException>(() => f.loadFile(bad));
                File.WriteAllText(bad, "<DenkowDisp1><fonts/></DenkowDisp1>");
                // A root with only a fonts element still throws, and the title stays untitled
                // because setDocument never runs.
                Assert.ThrowsAny<System.Exception>(() => f.loadFile(bad));
                Assert.Equal("DenkowDisp1 - 無題", f.Text);
                // doc.Save throws when the directory does not exist; saveFile does not catch, and
                // the title stays the same.
                Assert.Throws<DirectoryNotFoundException>(() => f.saveFile(temp("no-such-dir/x.xml")));
                Assert.Equal("DenkowDisp1 - 無題", f.Text);
            }
            File.Delete(bad);
        }

        [Fact]
        public void UnsavedEditsAreAskedAboutBeforeTheyAreLost()
        {
            frmMain f = UI.open();
            UI.get<ListView>(f, "lvMessages").Items[1].Checked = false;
            // confirmSave's prompt uses progName as its caption; Cancel makes it return false, so
            // newDocument does not run and the edit is kept.
            Assert.Equal(new[] { "DenkowDisp1" }, UI.answering(DialogResult.Cancel, () => UI.menu(f, "miNew")));
            Assert.False(UI.get<ListView>(f, "lvMessages").Items[1].Checked);
            // Cancel at closing sets e.Cancel, so the form is not disposed.
            UI.answering(DialogResult.Cancel, f.Close);
            Assert.False(f.IsDisposed);
            UI.answering(DialogResult.No, () => UI.menu(f, "miNew"));
            // No discards the edit, and newDocument restores the new document, where item 1 is
            // checked.
            Assert.True(UI.get<ListView>(f, "lvMessages").Items[1].Checked);
            // After New the document is clean, so no prompt is expected, and Close disposes the
            // form.
            Assert.Empty(UI.answering(DialogResult.No, f.Close));
            Assert.True(f.IsDisposed);
        }
    }
}
