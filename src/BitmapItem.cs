/*
 * A list row for one named bitmap: the Bitmap itself is held in Tag, and two sub-items show its
 * size and a comment. makeXmlElement and loadFromXml turn the row into a bitmap element and back.
 * The name, width, height and comment go into attributes. The pixels become one text node with
 * four hex digits per column. Both methods must agree on bit order, which puts the top pixel of a
 * column in the highest bit.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;

namespace DenkowDisp1
{
    class BitmapItem : ListViewItem
    {
        /// <summary>
        /// The item's own text is SubItems[0]. The two sub-items added here become index 1 (size)
        /// and index 2 (comment), which updateSize and the comment accessors rely on.
        /// </summary>
        public BitmapItem()
        {
            // サブアイテムセットする
            for (int t = 0; t < 2; t++ )
                this.SubItems.Add(new ListViewItem.ListViewSubItem());
        }

        public BitmapItem(String text, Bitmap bm, String comment)
        {
            // サブアイテムセットする
            for (int t = 0; t < 2; t++)
                this.SubItems.Add(new ListViewItem.ListViewSubItem());
            // Tag must hold the bitmap before updateSize runs, because updateSize casts Tag to
            // read the width and height.
            Tag = bm;
            setName(text);
            // サイズを更新する
            updateSize();
            setComment(comment);
        }
        public void updateSize()
        {
            Bitmap bm = (Bitmap)Tag;
            SubItems[1].Text = String.Format("{0} x {1}", bm.Width, bm.Height);
       }

        public void setComment(String comment)
        {
            SubItems[2].Text = comment;
        }
        public String getComment()
        {
            return SubItems[2].Text;
        }

        // 名前の更新
        public void setName(String name)
        {
            Text = name;
            // Name is set as well so getName can return it. ListView also uses Name as the key for
            // lookups by key.
            Name = name;
        }

        // 名前の取得
        public String getName() { return Name; }

        // Xmlエレメントを作成する
        public XmlElement makeXmlElement(XmlDocument doc)
        {
            XmlElement elBitmap = doc.CreateElement("bitmap");
        
            Bitmap bm = (Bitmap)Tag;
            int width = bm.Width;
            int height = bm.Height;

            elBitmap.SetAttribute("name", getName());
            elBitmap.SetAttribute("width", width.ToString());
            elBitmap.SetAttribute("height", height.ToString());
            elBitmap.SetAttribute("comment", getComment());
            // 16進数で 2^Widthｘビットが書かれる。ただし最上位17ビットは使わないので
            // ４桁にする
            StringBuilder sb = new StringBuilder();

            for (int l = 0; l < width; l++)
            {
                int n = 0;
                for (int t = 0; t < height; t++)
                {
                    // The shift comes before the bit is set. With height 16, a column with only
                    // the top dot lit writes 8000, and one with only the bottom dot lit writes
                    // 0001.
                    n <<= 1;
                    Color c = bm.GetPixel(l, t);
                    // Any nonzero red counts as a lit dot.
                    if (c.R > 0)
                        n |= 0x01;
                }
                sb.AppendFormat("{0:X4}", n);
            }
            elBitmap.AppendChild(doc.CreateTextNode(sb.ToString()));
            return elBitmap;
        }
        public void loadFromXml(XmlElement elem)
        {
            // ビットマップ名とコメントを取得
            setName(elem.GetAttribute("name"));
            setComment(elem.GetAttribute("comment"));
            // 幅と高さを取得
            int width = int.Parse(elem.GetAttribute("width"));
            int height = int.Parse(elem.GetAttribute("height"));

            // ビットマップを作成
            Bitmap bm = new Bitmap(width, height);
            // The new bitmap replaces Tag before updateSize reads it.
            Tag = bm;

            // サイズを更新する
            updateSize();

            // ビットマップを復元する
            string str = elem.FirstChild.Value;

            // 1列ごとに 
            int idx=0;
            // Reads four hex digits per column and fills the column from the bottom pixel up,
            // taking the lowest bit first. This undoes the order that makeXmlElement wrote.
            for(int l=0;idx<str.Length;l++)
            {
                // N桁ごとに読み込む
                string val = str.Substring(idx,4);
                int n = int.Parse(val, System.Globalization.NumberStyles.HexNumber);
                for (int t = height - 1; t >= 0; t--)
                {
                    // Digit groups beyond the width are read but not drawn.
                    if (l < width && t < height)
                        bm.SetPixel(l, t, ((n & 0x01) != 0) ? BitmapEdit2.cOn : BitmapEdit2.cOff);
                    n >>= 1;
                }
                idx += 4;
            }
        }
    }
}
