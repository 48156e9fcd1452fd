/*
 * Keeps the font table as FontItem rows in a ListView, and finds rows by id through
 * ListView.Items.Find, which matches each item's Name key. Button and label-edit events come in
 * through the public methods. Each edit, add, delete or rename ends in modified(), which calls the
 * Modified delegate directly, so Modified must be assigned before any such change. The table can
 * be reset to seven built-in fonts, saved to and loaded from a "fonts" XML element, and looked up
 * by id to build a DenkowFont.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Denkow4Lib;

namespace DenkowDisp1
{
    class FontTable
    {
        private ListView lvFont;
        public ModifiedListener Modified = null;

        public FontTable(ListView list)
        {
            lvFont = list;
            // Rows can be renamed in place, and each new label is checked in AfterLabelEdit.
            lvFont.LabelEdit = true;
            clear();
        }

        public void clear()
        {
            initFontTable();
        }

        internal void FontEditClick(FontDialog dlg)
        {

            if (lvFont.SelectedIndices.Count < 1) return;

            FontItem fi = (FontItem)lvFont.SelectedItems[0];

            //選択されたフォントの情報を持ってくる
            FontStyle fstyle = FontStyle.Regular;
            string fname = fi.getFontName();
            if (fname != "")
            {
                if (fi.getBold()) fstyle |= FontStyle.Bold;
                if (fi.getItalic()) fstyle |= FontStyle.Italic;

                // An "@" prefix asks Windows for the vertical form of the font.
                if (fi.getVertical()) fname = "@" + fname;


                //フォントダイアログのデフォルトフォントとして使用
                dlg.Font = new Font(fname, fi.getFontSize(), fstyle);
            }
            else
            {
                //フォント名が空なら、選択項目の位置からIDを設定
                int idx = lvFont.SelectedIndices[0];
                fi.setId(string.Format("f{0:d}", idx));
            }

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                fi.setFont(dlg.Font);
                modified();
            }


        }

        internal void FontAddClick(FontDialog dlg)
        {

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                FontItem fi = new FontItem();
                fi.setFont(dlg.Font);


                // makeNewFontName keeps the new id unique among the rows.
                fi.setId(makeNewFontName("新しいフォント"));

                //選択された位置があれば、その位置に追加
                if (lvFont.SelectedIndices.Count > 0)
                {
                    int idx = lvFont.SelectedIndices[0];
                    // The new font is inserted before the selected row, which moves that row down
                    // by one.
                    lvFont.Items.Insert(idx, fi);
                }
                else
                {
                    //無ければ最後に追加
                    lvFont.Items.Add(fi);
                }
                modified();
            }

        }

        internal void FontDelClicked()
        {
            if (lvFont.SelectedIndices.Count < 1) return;
            FontItem fi = (FontItem)lvFont.SelectedItems[0];
            if (MessageBox.Show("フォント " + fi.Text + " を削除しますか？", "確認",
                MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                lvFont.Items.Remove(fi);
                modified();
            }
        }

        public void initFontTable()
        {
            // Any existing rows are discarded, so the table ends with exactly these seven rows.
            lvFont.Items.Clear();
            add_font("デフォルト", "ＭＳ ゴシック", 16, false, false, false);
            add_font("小", "ＭＳ ゴシック", 12, false, false, false);
            add_font("極小", "ＭＳ ゴシック", 8, false, false, false);
            add_font("明朝", "ＭＳ Ｐ明朝", 16, false, false, false);
            add_font("太字", "ＭＳ ゴシック", 16, true, false, false);
            add_font("イタリック", "ＭＳ ゴシック", 16, false, true, false);
            add_font("縦", "ＭＳ ゴシック", 16, false, false, true);
        }

        private void add_font(string id, string fontName, float fontSize, bool bBold, bool bItalic, bool bVertical)
        {
            FontItem fi = new FontItem(id, fontName, fontSize, bBold, bItalic, bVertical);
            lvFont.Items.Add(fi);
        }

        public XmlElement makeXmlElement(XmlDocument doc)
        {
            XmlElement fontsElem = doc.CreateElement("fonts");
            foreach (ListViewItem lvi in lvFont.Items)
            {
                FontItem fi = (FontItem)lvi;
                XmlElement fontElem = fi.makeXmlElement(doc);
                fontsElem.AppendChild(fontElem);
            }

            return fontsElem;
        }

        public void loadFromXml(XmlElement node)
        {
            // The whole list is replaced. Each child node becomes one FontItem, in document order.
            lvFont.Items.Clear();
            foreach (XmlElement elem in node.ChildNodes)
            {
                FontItem fi = new FontItem();
                fi.loadFromXml(elem);
                lvFont.Items.Add(fi);
            }
        }

        public void modified()
        {
            Modified();
        }

        private DenkowFont makeDenkowFont(FontItem item)
        {
            DenkowFont font = new DenkowFontClass();
            font.Name = item.getFontName();
            font.size = item.getFontSize();
            font.Bold = item.getBold();
            font.Italic = item.getItalic();
            font.Vertical = item.getVertical();
            return font;
        }

        public DenkowFont getDenkowFont(string fn)
        {
            // The first row whose key matches is used, and the method returns null when none does.
            ListViewItem[] lvi = lvFont.Items.Find(fn, false);
            if (lvi.Length > 0)
                return makeDenkowFont((FontItem)lvi[0]);
            else
                return null;
        }

        public void AfterLabelEdit(LabelEditEventArgs e)
        {

            //無効な名前なら編集をキャンセル
            if (e.Label == null || e.Label.Length == 0)
            {
                e.CancelEdit = true;
                return;
            }
            //入力された名前がリスト内に存在するなら、編集をキャンセル
            if (lvFont.Items.Find(e.Label, false).Length > 0)
            {
                MessageBox.Show("フォント名:" + e.Label + "は既に使用されています。", "エラー");
                e.CancelEdit = true;
                return;
            }
            FontItem item = (FontItem)lvFont.Items[e.Item];
            item.setId(e.Label);
            modified();

        }

        public string makeNewFontName(string baseName)
        {

            // When the base name is taken, numbers are tried from 2 up, for example "name_[2]",
            // then "name_[3]", until one is free.
            if (lvFont.Items.Find(baseName, false).Length == 0)
                return baseName;

            int i = 2;
            string name;
            do
            {
                name = String.Format("{0}_[{1}]", baseName, i++);
            } while (lvFont.Items.Find(name, false).Length > 0);
            return name;
        }
    }
}
