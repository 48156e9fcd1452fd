/*
 * Keeps a ListView of named bitmap items in step with two image lists. Each item has a 16x16
 * thumbnail and a 3x-scaled 48x48 copy, and both share the item's ImageIndex. Selection changes
 * forward the chosen item to the attached editor. Every change raises the Modified delegate, which
 * must be set before the first edit. The whole list round-trips through a "bitmaps" XML element.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;
using Denkow4Lib;

namespace DenkowDisp1
{
    class BitmapList
    {
        private ListView lvBitmap;
        private BitmapEdit2 editor = null;
        private RadioButton rbBigIcon;
        private RadioButton rbSmallIcon;
        private RadioButton rbList;
        private RadioButton rbDetail;

        private ImageList ilSmall;
        private ImageList ilLarge;

        public ModifiedListener Modified = null;

        /// <summary>
        /// When true, new bitmaps get a checkerboard of on pixels where x+y is even, instead of
        /// being all off.
        /// </summary>
        private bool bNewBitmapPat1 = false;

        public BitmapList(ListView lv)
        {
            lvBitmap = lv;
            lvBitmap.LabelEdit = false;
            ilSmall = new ImageList();
            ilSmall.ImageSize = new Size(16,16);
            ilLarge = new ImageList();
            ilLarge.ImageSize = new Size(48,48);
            lvBitmap.SmallImageList = ilSmall;
            lvBitmap.LargeImageList = ilLarge;
        }

        public void clear()
        {
            lvBitmap.Items.Clear();
        }

        /// <summary>
        /// Each call subscribes the selection handler again, so call it once, before the user can
        /// select anything.
        /// </summary>
        public void setEditor(BitmapEdit2 e)
        {
            editor= e;
            lvBitmap.SelectedIndexChanged += new EventHandler(lvBitmap_SelectedIndexChanged);
        }

        /// <summary>
        /// Expects at least four buttons, in the order large icon, small icon, list, details. Each
        /// Tag stores its View, so one handler serves all four. Checking the large-icon button
        /// fires that handler and switches to large icons, unless the button was already checked.
        /// </summary>
        public void setViewButtons(params RadioButton[] btn)
        {
            rbBigIcon = btn[0];
            rbSmallIcon = btn[1];
            rbList = btn[2];
            rbDetail = btn[3];
            rbBigIcon.Tag = View.LargeIcon;
            rbSmallIcon.Tag = View.SmallIcon;
            rbList.Tag = View.List;
            rbDetail.Tag = View.Details;
            rbBigIcon.CheckedChanged += new EventHandler(rbtn_CheckChanged);
            rbSmallIcon.CheckedChanged += new EventHandler(rbtn_CheckChanged);
            rbList.CheckedChanged += new EventHandler(rbtn_CheckChanged);
            rbDetail.CheckedChanged += new EventHandler(rbtn_CheckChanged);
            rbBigIcon.Checked = true;
        }

        private void lvBitmap_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvBitmap.SelectedItems.Count > 0)
            {
                editor.edit((BitmapItem)lvBitmap.SelectedItems[0]);
            }
            else
            {
                editor.edit(null);
            }
        }

        private void rbtn_CheckChanged(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;
            lvBitmap.View = (View)rb.Tag;
        }

        /// <summary>
        /// Rebuilds both thumbnails in place, at the item's existing ImageIndex, from the bitmap in
        /// its Tag.
        /// </summary>
        public void updateItem(ListViewItem item)
        {
            setToImageList((Bitmap)item.Tag, item.ImageIndex);
            lvBitmap.Invalidate();
            modified();
        }

        public void makeNewBitmap(string name0, int width, int height)
        {
            string name = makeNewBitmapName(name0);
            Bitmap bitmap = new Bitmap(width, height);
            for (int x = 0; x < width; x++)
            {
                for (int y = 0; y < height; y++)
                {
                    bitmap.SetPixel(x, y, BitmapEdit2.cOff);
                    if (bNewBitmapPat1 && ((x+y) & 1) == 0) bitmap.SetPixel(x, y, BitmapEdit2.cOn);
                }
            }
            ListViewItem item = new BitmapItem(name, bitmap, "新規作成");
            item.ImageIndex = setToImageList(bitmap, -1);
            lvBitmap.Items.Add(item);
            modified();
        }

        /// <summary>
        /// Appends an increasing counter until the name is free: if "logo" and "logo[1]" exist, the
        /// result is "logo[2]".
        /// </summary>
        private string makeNewBitmapName(string name0)
        {
            string name = name0;
            int n = 1;
            while (findBitmap(name) != null)
            {
                name = string.Format("{0}[{1}]", name0, n++);
            }
            return name;
        }

        /// <summary>
        /// Pass -1 to append a new thumbnail pair and get its index, or pass an existing index to
        /// replace that pair. Both lists change together, so one index addresses both.
        /// </summary>
        private int setToImageList(Bitmap bmSrc, int idx)
        {
            Bitmap bm16 = makeBitmapForImageList(bmSrc);
            Bitmap bm48 = new Bitmap(48, 48);
            for (int y = 0; y < 16; y++)
            {
                for (int x = 0; x < 16; x++)
                {
                    Color col = bm16.GetPixel(x, y);
                    // Each 16x16 pixel becomes a 3x3 block, so pixel (2,5) fills x 6..8, y 15..17
                    // of the large image.
                    for (int j = 0; j < 3; j++) for (int i = 0; i < 3; i++) bm48.SetPixel(i + x * 3, j + y * 3, col);
                }
            }
            if (idx < 0)
            {
                ilSmall.Images.Add(bm16);
                ilLarge.Images.Add(bm48);
                return ilSmall.Images.Count - 1;
            }
            else
            {
                ilSmall.Images[idx] = bm16;
                ilLarge.Images[idx] = bm48;
                return idx;
            }
        }

        /// <summary>
        /// Copies only the top-left 16x16 corner: a 40x8 bitmap contributes x 0..15, y 0..7. Pixels
        /// outside the source keep the new bitmap's initial value.
        /// </summary>
        private Bitmap makeBitmapForImageList(Bitmap bmSrc)
        {
            Bitmap bm16 = new Bitmap(16, 16);
            int w = bmSrc.Width;
            int h = bmSrc.Height;
            for (int y = 0; y < 16; y++)
            {
                for (int x = 0; x < 16; x++)
                {
                    if (y < h && x < w)
                    {
                        Color col = bmSrc.GetPixel(x, y);
                        bm16.SetPixel(x, y, col);
                    }
                }
            }
            return bm16;
        }

        public Bitmap findBitmap(string name)
        {
            // Searches by each item's Name key, not its displayed text, and returns the first hit.
            ListViewItem[] itemArray = lvBitmap.Items.Find(name, false);
            if (itemArray.Length > 0) return (Bitmap)itemArray[0].Tag;
            return null;
        }

        public XmlElement makeXmlElement(XmlDocument doc)
        {
            XmlElement tbl = doc.CreateElement("bitmaps");
            foreach (ListViewItem item0 in lvBitmap.Items)
            {
                BitmapItem item = (BitmapItem)item0;
                XmlElement elem = item.makeXmlElement(doc);
                tbl.AppendChild(elem);
            }
            return tbl;
        }

        public void loadFromXml(XmlElement elem)
        {
            lvBitmap.Items.Clear();
            // Both image lists are emptied along with the items, so thumbnail indices restart at
            // zero and line up with the reloaded items.
            ilSmall.Images.Clear();
            ilLarge.Images.Clear();
            // Every child node must be an element; any other node type fails the cast.
            foreach (XmlElement e in elem.ChildNodes)
            {
                BitmapItem item = new BitmapItem();
                item.loadFromXml(e);
                lvBitmap.Items.Add(item);
                item.ImageIndex = setToImageList((Bitmap)item.Tag, -1);
            }
            lvBitmap.Invalidate();
        }

        public void modified()
        {
            Modified();
        }

        public DenkowBitmap getDenkowBitmap(string name)
        {
            Bitmap bm = findBitmap(name);
            if (bm == null) return null;
            return DenkowUtils.makeDenkowBitmap(bm);
        }

        internal void bitmapDelete()
        {
            if (lvBitmap.SelectedItems.Count > 0)
            {
                ListViewItem item = lvBitmap.SelectedItems[0];
                DialogResult r = MessageBox.Show("ビットマップ " + item.Text + "を削除しますか？", "確認", MessageBoxButtons.YesNo);
                if (r == DialogResult.Yes)
                {
                    // Clearing the selection first raises the selection change, so the editor is
                    // given null before the item goes away.
                    lvBitmap.SelectedItems.Clear();
                    lvBitmap.Items.Remove(item);
                    Modified();
                }
            }
        }

        internal void bitmapCopy()
        {
            if (lvBitmap.SelectedItems.Count > 0)
            {
                ListViewItem item = lvBitmap.SelectedItems[0];
                Bitmap bmSrc = (Bitmap)item.Tag;
                // The copy constructor gives the new item its own pixels, so editing the copy
                // leaves the source unchanged.
                Bitmap bmCopy = new Bitmap(bmSrc);

                // The copy's name derives from the source's text, e.g. "logo" becomes "logo[1]"
                // when that is free.
                string name = makeNewBitmapName(item.Text);
                ListViewItem item2 = new BitmapItem(name, bmCopy, item.Text + "のコピー");
                item2.ImageIndex = setToImageList(bmCopy, -1);
                lvBitmap.Items.Add(item2);

                // Selecting only the new item triggers the selection handler, which opens the copy
                // in the editor.
                lvBitmap.SelectedIndices.Clear();
                lvBitmap.SelectedIndices.Add(item2.Index);
                modified();
            }
        }
    }
}
