/*
 * Drives the font and bitmap tabs of the main form the way a user would. The tests click buttons,
 * raise mouse, label-edit and validation events, and answer any message boxes that open. They then
 * check the list views, the bitmaps kept in item tags, the window title and what MessageMaker
 * accepts. The font test checks that a rename or delete changes which `<f name>` commands compile.
 * The bitmap tests cover dot editing, size and name validation, copying, the XML form of the dots,
 * and a bitmap sheet saved to a PNG by one form and loaded by another.
 */
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace DenkowDisp1.Tests
{
    public class FontBitmapTests
    {
        [Fact]
        public void FontsAreAddedRenamedAndDeleted()
        {
            using (frmMain f = UI.open())
            {
                UI.tab(f, "tpFont");
                ListView lv = UI.get<ListView>(f, "lvFont");
                MessageMaker mm = UI.part<Messages>(f, "messages").getMessageMaker();
                // With this set, a message that does not compile raises BadMessageException. The
                // last assert relies on that to show the deleted font is gone.
                mm.setThrowError(true);
                Denkow4Lib.DenkowFont bold = UI.part<FontTable>(f, "fontTable").getDenkowFont("太字");
                Assert.Equal(new[] { true, false }, new[] { bold.Bold, bold.Italic });

                UI.answering(DialogResult.OK, UI.get<Button>(f, "btnFontAdd").PerformClick);
                UI.answering(DialogResult.OK, UI.get<Button>(f, "btnFontAdd").PerformClick);
                // The form starts with seven fonts at indices 0 to 6, so the two new ones land at
                // 7 and 8. The second one gets the "_[2]" suffix because the default name is
                // already taken.
                Assert.Equal(new[] { "新しいフォント", "新しいフォント_[2]" }, new[] { lv.Items[7].Text, lv.Items[8].Text });
                mm.MakeMessage("<f 新しいフォント_[2]>A");
                Assert.EndsWith("*", f.Text);

                // Renaming item 8 to an existing font's name is refused with exactly one message
                // box, and CancelEdit is set.
                LabelEditEventArgs taken = new LabelEditEventArgs(8, "デフォルト");
                Assert.Equal(new[] { "エラー" }, UI.answering(DialogResult.OK, () => UI.raise(lv, "AfterLabelEdit", taken)));
                Assert.True(taken.CancelEdit);
                // An empty label is also refused, but with no box. This raise is not wrapped in
                // answering, so a modal box would block the test.
                LabelEditEventArgs empty = new LabelEditEventArgs(8, "");
                UI.raise(lv, "AfterLabelEdit", empty);
                Assert.True(empty.CancelEdit);
                // A valid rename changes the item text, and the next line shows the font compiles
                // under its new name.
                UI.raise(lv, "AfterLabelEdit", new LabelEditEventArgs(8, "F2"));
                Assert.Equal("F2", lv.Items[8].Text);
                mm.MakeMessage("<f F2>A");

                lv.Items[8].Selected = true;
                // Answering No to the confirmation keeps all nine items. Answering Yes removes
                // one, after which "<f F2>" no longer compiles.
                Assert.Equal(new[] { "確認" }, UI.answering(DialogResult.No, UI.get<Button>(f, "btnFontDel").PerformClick));
                Assert.Equal(9, lv.Items.Count);
                UI.answering(DialogResult.Yes, UI.get<Button>(f, "btnFontDel").PerformClick);
                Assert.Equal(8, lv.Items.Count);
                Assert.Throws<BadMessageException>(() => mm.MakeMessage("<f F2>A"));
            }
        }

        /// <summary>
        /// Builds mouse arguments with a click count of 1 and a wheel delta of 0 at the given
        /// point.
        /// </summary>
        static MouseEventArgs at(MouseButtons b, int x, int y) { return new MouseEventArgs(b, 1, x, y, 0); }

        /// <summary>
        /// Raises MouseDown then MouseUp at the same point, with no MouseMove in between.
        /// </summary>
        static void click(Control c, MouseButtons b, int x, int y)
        {
            UI.raise(c, "MouseDown", at(b, x, y));
            UI.raise(c, "MouseUp", at(b, x, y));
        }

        /// <summary>
        /// Returns true when no Validating handler set Cancel, meaning the text was accepted.
        /// </summary>
        static bool validate(TextBox tb, string text)
        {
            tb.Text = text;
            CancelEventArgs e = new CancelEventArgs();
            UI.raise(tb, "Validating", e);
            return !e.Cancel;
        }

        [Fact]
        public void BitmapsAreMadeDrawnResizedAndShown()
        {
            using (frmMain f = UI.open())
            {
                UI.tab(f, "tpBitmap");
                ListView lv = UI.get<ListView>(f, "lvBitmap");
                PictureBox pb = UI.get<PictureBox>(f, "pbBitmapEdit");
                // New bitmaps are numbered with a plain "[1]" suffix, unlike the "_[2]" used for
                // fonts.
                UI.get<Button>(f, "btnBitmapNew").PerformClick();
                UI.get<Button>(f, "btnBitmapNew").PerformClick();
                Assert.Equal(new[] { "ビットマップ", "ビットマップ[1]" }, new[] { lv.Items[0].Text, lv.Items[1].Text });

                lv.Items[0].Selected = true;
                // The asserts below fit edit cells ten pixels square. The drag from (5,15) to
                // (15,15) lights dots (0,1) and (1,1), and the left click at (35,5) lights (3,0).
                // A right click there turns (3,0) off again, and a right click at (45,5) turns
                // (4,0) on, so the right button flips a dot.
                UI.raise(pb, "MouseDown", at(MouseButtons.Left, 5, 15));
                UI.raise(pb, "MouseMove", at(MouseButtons.Left, 15, 15));
                UI.raise(pb, "MouseUp", at(MouseButtons.Left, 15, 15));
                click(pb, MouseButtons.Left, 35, 5);
                click(pb, MouseButtons.Right, 35, 5);
                click(pb, MouseButtons.Right, 45, 5);
                Bitmap bm = (Bitmap)lv.Items[0].Tag;
                Assert.Equal(new[] { true, true, false, true }, new[] { lit(bm, 0, 1), lit(bm, 1, 1), lit(bm, 3, 0), lit(bm, 4, 0) });
                // Selecting item 1 rebuilds item 0's small-list thumbnail, which now shows the
                // drawn dot.
                lv.Items[1].Selected = true;
                Assert.True(lit((Bitmap)lv.SmallImageList.Images[lv.Items[0].ImageIndex], 1, 1));
                // With no item selected, a click on the editor leaves item 1's bitmap untouched.
                lv.Items[1].Selected = false;
                click(pb, MouseButtons.Left, 5, 5);
                Assert.False(lit((Bitmap)lv.Items[1].Tag, 0, 0));

                lv.Items[0].Selected = true;
                TextBox width = UI.get<TextBox>(f, "tbBitmapWidth");
                TextBox height = UI.get<TextBox>(f, "tbBitmapHeight");
                // An invalid width is refused with one box, and the text goes back to the current
                // width "16". Width 0, height 17 and a non-number are refused too.
                Assert.Equal(new[] { "エラー" }, UI.answering(DialogResult.OK, () => Assert.False(validate(width, "200"))));
                Assert.Equal("16", width.Text);
                UI.answering(DialogResult.OK, () => Assert.False(validate(width, "0")));
                UI.answering(DialogResult.OK, () => Assert.False(validate(height, "17")));
                UI.answering(DialogResult.OK, () => Assert.False(validate(height, "x")));
                // Width 32 is accepted, the size column becomes "32 x 16", and the dot at (1,1)
                // survives the resize.
                Assert.True(validate(width, "32"));
                Assert.Equal("32 x 16", lv.Items[0].SubItems[1].Text);
                Assert.True(lit((Bitmap)lv.Items[0].Tag, 1, 1));

                TextBox name = UI.get<TextBox>(f, "tbBitmapName");
                Assert.Equal(new[] { "エラー" }, UI.answering(DialogResult.OK, () => Assert.False(validate(name, "ビットマップ[1]"))));
                Assert.True(validate(name, "b"));
                UI.part<Messages>(f, "messages").getMessageMaker().setThrowError(true);
                // A `<b name>` command adds the bitmap's width, so "b" (32 wide) and "ビットマップ[1]"
                // (16 wide) give 48.
                Assert.Equal(32u + 16u, UI.part<Messages>(f, "messages").getMessageMaker().MakeMessage("<b b><b ビットマップ[1]>").GetLength());

                string output = UI.console(UI.get<Button>(f, "btnBitmapDisp").PerformClick);
                Assert.Contains("128 dots", output);
                // Each printed row is 128 characters, '#' for lit and '.' for unlit, with the
                // 32-wide bitmap followed by blanks. Row 0 has only column 4 lit, since (3,0) was
                // flipped off. Row 1 has the dragged columns 0 and 1.
                Assert.Contains("\n....#" + new string('.', 123) + "\n##" + new string('.', 126) + "\n", output.Replace("\r", ""));

                // The copy is appended under the next free name "b[1]", with "bのコピー" in its third
                // column, and is selected. Deleting it leaves two items and disables the name box.
                UI.get<Button>(f, "btnBitmapCopy").PerformClick();
                Assert.Equal(new[] { "b[1]", "bのコピー" }, new[] { lv.Items[2].Text, lv.Items[2].SubItems[2].Text });
                Assert.True(lv.Items[2].Selected);
                Assert.Equal(new[] { "確認" }, UI.answering(DialogResult.Yes, UI.get<Button>(f, "btnBitmapDel").PerformClick));
                Assert.Equal(2, lv.Items.Count);
                Assert.False(name.Enabled);

                UI.get<RadioButton>(f, "rbDetail").Checked = true;
                Assert.Equal(View.Details, lv.View);
            }
        }

        /// <summary>
        /// Any red component above zero counts as a lit dot.
        /// </summary>
        static bool lit(Bitmap bm, int x, int y) { return bm.GetPixel(x, y).R > 0; }

        // A column is four hex digits, the top row in its high bit.
        [Fact]
        public void BitmapXmlHoldsItsDots()
        {
            // Column 0 is fully lit and becomes "FFFF". Column 1 is lit only at the top, so it
            // becomes "8000". The columns are written in order.
            Bitmap bm = new Bitmap(2, 16);
            for (int y = 0; y < 16; y++) bm.SetPixel(0, y, BitmapEdit2.cOn);
            bm.SetPixel(1, 0, BitmapEdit2.cOn);
            XmlElement el = new BitmapItem("b", bm, "c").makeXmlElement(new XmlDocument());
            Assert.Equal("FFFF8000", el.InnerText);
            // An empty item loaded from the element must rebuild the same 2x16 dots in its Tag.
            BitmapItem back = new BitmapItem();
            back.loadFromXml(el);
            Bitmap bm2 = (Bitmap)back.Tag;
            for (int x = 0; x < 2; x++)
                for (int y = 0; y < 16; y++)
                    Assert.Equal(lit(bm, x, y), lit(bm2, x, y));
        }

        [Fact]
        public void BitmapSheetCellIsDrawnSavedAndLoaded()
        {
            string file = Path.Combine(Path.GetTempPath(), "sheet-test.png");
            using (frmMain f = UI.open())
            using (frmMain g = UI.open())
            {
                // This click picks the sheet cell that later reads back as index 1.
                UI.raise(UI.get<PictureBox>(f, "pbBitmap"), "MouseClick", at(MouseButtons.Left, 20, 5));
                PictureBox edit = UI.get<PictureBox>(f, "pbEdit");
                // The clicks at (6,6) and (30,18) fit cells twelve pixels square and light dots
                // (0,0) and (2,1). The preview shows the same dot.
                click(edit, MouseButtons.Left, 6, 6);
                click(edit, MouseButtons.Left, 30, 18);
                Assert.True(lit((Bitmap)UI.get<PictureBox>(f, "pbPreview").Image, 2, 1));
                // save commits the edit into the table before saveBitmap writes the PNG. Without
                // it, the file would lack the new dots.
                UI.part<BitmapEdit>(f, "bitmapEdit").save();
                UI.part<BitmapTable>(f, "bitmapTable").saveBitmap(file);

                // The second form loads the file and must print cell 1 identically: a 16-wide
                // first row with only column 0 lit, then column 2 lit in row 1. Cell 0 stays
                // blank, and index -1 gives null.
                UI.part<BitmapTable>(g, "bitmapTable").load(file);
                string cell = UI.part<BitmapTable>(f, "bitmapTable").getDenkowBitmap(1).ToString();
                Assert.Equal(cell, UI.part<BitmapTable>(g, "bitmapTable").getDenkowBitmap(1).ToString());
                Assert.StartsWith("#" + new string('.', 15) + "\n..#", cell.Replace("\r", ""));
                Assert.DoesNotContain("#", UI.part<BitmapTable>(g, "bitmapTable").getDenkowBitmap(0).ToString());
                Assert.Null(UI.part<BitmapTable>(g, "bitmapTable").getDenkowBitmap(-1));

                // A 200-pixel box leaves an unused strip at its right edge.
                BitmapEdit wide = new BitmapEdit(new PictureBox { Size = new Size(200, 200) }, new PictureBox());
                // Sixteen whole 12-pixel columns cover 192 pixels, so x = 199 lies beyond the last
                // column. The test only requires that mouseDown does not throw there.
                wide.edit(new Bitmap(16, 16), 0, null);
                wide.mouseDown(at(MouseButtons.Left, 199, 5));
            }
            // The file is removed after both forms are disposed by the using blocks.
            File.Delete(file);
        }
    }
}
