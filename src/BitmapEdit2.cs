/*
 * Lets the user edit a small dot bitmap with the mouse and shows it enlarged, with each dot drawn
 * as a filled circle in a PictureBox. edit() loads an item: it takes the item's Tag bitmap as the
 * working bitmap (bmEditing) and builds a display bitmap (bmEdit) that is nScale times larger. The
 * mouse handlers then write dots into the working bitmap and redraw the matching circles. The
 * setters attach optional text boxes and a button, whose handlers rename the item, change its
 * comment, resize it or send it to the display controller. When edit() switches items, the
 * previous item is first passed to the BitmapList's updateItem.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Denkow4Lib;

namespace DenkowDisp1
{
    /// <summary>
    /// ビットマップ編集クラス（マウス処理担当）
    /// </summary>
    class BitmapEdit2
    {
        PictureBox pbEdit;
        /// <summary>
        /// The enlarged display image: one nScale×nScale cell per dot. It is rebuilt whenever the
        /// dot size changes.
        /// </summary>
        Bitmap bmEdit;
        BitmapList blist;
        TextBox tbName;
        TextBox tbWidth;
        TextBox tbHeight;
        TextBox tbComment;
        Button btnDisp;

        /// <summary>
        /// The same object as item.Tag, with one pixel per dot, so every SetPixel here changes the
        /// item's bitmap directly. While it is null, all mouse handlers return at once.
        /// </summary>
        Bitmap bmEditing;


        /// <summary>
        /// These are shared by every instance. invertColor tells lit from unlit by comparing
        /// against cOn.
        /// </summary>
        public static Color cOn = Color.Red;
        public static Color cOff = Color.Black;
        Color cNoEdit = Color.Gray;

        /// <summary>
        /// These are replaced by the bitmap's real size in edit() and resizeBitmap(). nScale is the
        /// number of display pixels per dot.
        /// </summary>
        int nRow = 16;
        int nCol = 16;
        int nScale = 10;

        /// <summary>
        /// These hold the cell under the mouse press and its colour before it was painted, so that
        /// mouseUp can recognise a click made without moving.
        /// </summary>
        int c0, r0;
        Color color0;
        /// <summary>
        /// The display size in pixels, for example 16×16 dots at scale 10 gives 160×160.
        /// </summary>
        int width, height;



        BitmapItem item = null;


        AxDenkow4Lib.AxDenkow4 cDenkow;

        /// <summary>
        /// The mouse handlers are attached here once, and they stay inert until edit() supplies a
        /// bitmap.
        /// </summary>
        public BitmapEdit2(PictureBox pb)
        {
            pbEdit = pb;
            pbEdit.MouseDown += new MouseEventHandler(mouseDown);
            pbEdit.MouseMove += new MouseEventHandler(mouseMove);
            pbEdit.MouseUp += new MouseEventHandler(mouseUp);
        }

        /// <summary>
        /// BitmapListクラスを関連付け。双方向アクセス
        /// </summary>
        /// <param name="bl"></param>
        public void setBitmapList(BitmapList bl)
        {
            blist = bl;
        }

        public void setNameTextBox(TextBox tb)
        {
            tbName = tb;
            tbName.Validating += new System.ComponentModel.CancelEventHandler(this.tbName_Validating);
        }

        public void setWidthTextBox(TextBox tb)
        {
            tbWidth = tb;
            tbWidth.Validating += new CancelEventHandler(this.tbWidth_Validating);
        }

        public void setHeightTextBox(TextBox tb)
        {
            tbHeight = tb;
            tbHeight.Validating += new CancelEventHandler(this.tbHeight_Validating);
        }

        public void setCommentTextBox(TextBox tb)
        {
            tbComment = tb;
            tbComment.Validating += new CancelEventHandler(this.tbComment_Validating);
        }

        public void setDispButton(Button btn)
        {
            btnDisp = btn;
            // The button stays disabled until edit() loads an item.
            btnDisp.Enabled = false;
            btnDisp.Click += new EventHandler(this.btnDisp_Clicked);
        }

        public void setDenkow(AxDenkow4Lib.AxDenkow4 d)
        {
            cDenkow = d;
        }

        internal void mouseDown(object sender, MouseEventArgs e)
        {
            if (bmEditing == null) return;

            // Integer division maps a pixel to a cell, for example X=37 at scale 10 gives column
            // 3. The left button paints cOn, and any other button paints cOff.
            c0 = e.X / nScale;
            r0 = e.Y / nScale;
            color0 = bmEditing.GetPixel(c0, r0);

            if (e.Button == MouseButtons.Left)
                bitmapSet(c0, r0, cOn);
            else
                bitmapSet(c0, r0, cOff);
        }

        internal void mouseMove(object sender, MouseEventArgs e)
        {
            if (bmEditing == null) return;

            int c, r;
            c = e.X / nScale;
            r = e.Y / nScale;
            // When no button is held, a move paints nothing. Only left and right drags paint.
            if (e.Button == MouseButtons.Left)
                bitmapSet(c, r, cOn);
            else if (e.Button == MouseButtons.Right)
                bitmapSet(c, r, cOff);
        }

        internal void mouseUp(object sender, MouseEventArgs e)
        {
            if (bmEditing == null) return;
            int c, r;
            c = e.X / nScale;
            r = e.Y / nScale;
            // A release on the press cell sets the opposite of that cell's original colour, so a
            // click toggles the dot whatever the button. For example, a left click on a black dot
            // paints red on press, and on release invertColor(black) gives red again. A left click
            // on a red dot paints red, then black.
            if (c == c0 && r == r0)
                bitmapSet(c, r, invertColor(color0));
        }



        private void tbName_Validating(object sender, CancelEventArgs e)
        {
            // The form validates every box when it closes, also with no bitmap being edited.
            if (item == null) return;
            string s = tbName.Text;
            string org = item.getName();
            // Only an actual change is checked. A name held by another bitmap restores the old
            // name and cancels, so focus stays in the box.
            if (!org.Equals(s))
            {
                if (blist.findBitmap(s) != null)
                {
                    MessageBox.Show("同じ名前のビットマップが既に存在します", "エラー");
                    tbName.Text = org;
                    e.Cancel = true;

                }
                else
                {
                    item.setName(s);
                    e.Cancel = false;
                    blist.modified();
                }

            }

        }

        private void tbComment_Validating(object sender, CancelEventArgs e)
        {
            if (item == null) return;
            // The comment is stored on each validation, without calling blist.modified().
            item.setComment(tbComment.Text);
        }

        private void tbWidth_Validating(object sender, CancelEventArgs e)
        {
            if (item == null) return;
            try
            {
                // A non-numeric entry makes int.Parse throw, and it lands in the same catch as the
                // range error. The box is then reset to the current width. The height is kept.
                int w = int.Parse(tbWidth.Text);
                if (w < 1 || w > 128)
                    throw new Exception("ビットマップの幅は1〜128の範囲にしてください");
                resizeBitmap(w, nRow);

            }
            catch (Exception ex)
            {
                MessageBox.Show("ビットマップ幅の指定が不適切です。:" + ex.Message, "エラー");
                tbWidth.Text = nCol.ToString();
                e.Cancel = true;
            }
        }

        private void tbHeight_Validating(object sender, CancelEventArgs e)
        {
            if (item == null) return;
            try
            {
                int h = int.Parse(tbHeight.Text);
                // Heights outside 1 to 16 are rejected in the same way, and the width is kept.
                if (h < 1 || h > 16)
                    throw new Exception("ビットマップの高さは1〜16の範囲にしてください");
                resizeBitmap(nCol, h);

            }
            catch (Exception ex)
            {
                MessageBox.Show("ビットマップ高さの指定が不適切です。:" + ex.Message, "エラー");
                tbHeight.Text = nRow.ToString();
                e.Cancel = true;
            }
        }

        private void btnDisp_Clicked(object sender, EventArgs e)
        {
            //コントローラが稼動中の場合は停止する
            if (cDenkow.IsRunning())
            {
                cDenkow.Clear();
                while (cDenkow.IsRunning())
                {
                    Thread.Sleep(10);
                }
            }

            DenkowBitmap b = DenkowUtils.makeDenkowBitmap(bmEditing);
            // The message width is always set to 128, the largest width the width box accepts,
            // whatever the bitmap's own width.
            b.width = 128;

            cDenkow.Scroll = false;
            cDenkow.Async = false;
            cDenkow.Repeat = 0;
            cDenkow.ClearBeforeShow = 0;
            try
            {
                cDenkow.ShowMessage(b);
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, "エラー");
            }

        }

        /// <summary>
        /// ビットマップの編集を開始する
        /// </summary>
        /// <param name="item"></param>
        public void edit(BitmapItem item)
        {
            // The previous item is committed before the field is overwritten. Passing null also
            // commits it.
            if (this.item != null)
                updateItem();
            this.item = item;

            //テキストボックスの動作管理
            bool bEdit = item != null;
            TextBox[] tbs = { tbName, tbWidth, tbHeight, tbComment };
            // Disabling the boxes also clears their text.
            setTextBoxEnable(bEdit, tbs);

            if (item == null)
            {
                // With no bitmap, the mouse handlers do nothing.
                bmEditing = null;
                pbEdit.Image = null;
            }
            else
            {
                //編集用オブジェクトを作成
                bmEditing = (Bitmap)item.Tag;
                nCol = bmEditing.Size.Width;
                nRow = bmEditing.Size.Height;

                width = nCol * nScale;
                height = nRow * nScale;
                // A fresh display bitmap is needed because the dot count can differ from the
                // previous item.
                bmEdit = new Bitmap(width, height);

                //画面表示用PictureBoxに編集用オブジェクトを設定
                pbEdit.Image = bmEdit;

                //選択ビットマップを編集用オブジェクトにロードする
                pbEdit.Size = new Size(width, height);
                loadBitmap();

                //各テキストボックスにアイテムの情報を設定
                if (tbName != null) tbName.Text = item.getName();
                if (tbWidth != null) tbWidth.Text = nCol.ToString();
                if (tbHeight != null) tbHeight.Text = nRow.ToString();
                if (tbComment != null) tbComment.Text = item.getComment();
            }

            if (btnDisp != null) btnDisp.Enabled = (item != null);
        }

        /// <summary>
        /// テキストボックス群の動作を制御する
        /// Enableプロパティを変更
        /// 編集不能にする場合は、同時にテキストボックスの内容もクリアする
        /// </summary>
        /// <param name="b">この値に従って、動作設定</param>
        /// <param name="list">テキストボックス群</param>
        public static void setTextBoxEnable(bool b, params TextBox[] list)
        {
            // Null entries are skipped, so boxes that were never set are allowed.
            foreach (TextBox tb in list)
            {
                if (tb != null)
                {
                    tb.Enabled = b;
                    if(!b)
                        tb.Text = "";
                        
                }
            }

        }

        /// <summary>
        /// ビットマップをコントロール上に展開する
        /// </summary>
        private void loadBitmap()
        {
            // The whole image is filled with cOff first. Each dot's circle is then drawn, so the
            // corners between circles stay black.
            Graphics g = Graphics.FromImage(bmEdit);
            
            //黒背景
            using (SolidBrush b = new SolidBrush(cOff))
                g.FillRectangle(b, 0, 0, width, height);

            for (int r = 0; r < nRow; r++)
            {
                for (int c = 0; c < nCol; c++)
                {
                    Color color = bmEditing.GetPixel(c, r);
                    drawPixel(g, c, r, color);
                }
            }
            g.Dispose();

            pbEdit.Invalidate();
        }

        private void drawPixel(Graphics g, int col, int row, Color color)
        {

            using (SolidBrush b = new SolidBrush(color))
                g.FillEllipse(b, nScale * col, nScale * row, nScale, nScale);
            pbEdit.Invalidate();
        }

        /// <summary>
        /// ビットマップの指定座標に表示を設定する
        /// </summary>
        /// <param name="c"></param>
        /// <param name="r"></param>
        /// <param name="color">表示色</param>
        public void bitmapSet(int c, int r, Color color)
        {
            // The range check makes drags outside the grid do nothing. Without it, Bitmap.SetPixel
            // would throw for coordinates outside the bitmap.
            if (c >= 0 && c < nCol && r >= 0 && r < nRow)
            {
                bmEditing.SetPixel(c, r, color);

                Graphics g = Graphics.FromImage(bmEdit);
                drawPixel(g, c, r, color);
                g.Dispose();
            }
        }

        /// <summary>
        /// 指定色を点灯色と消灯色で反転する。点灯色以外は点灯色にする
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        private Color invertColor(Color c)
        {
            // ARGB values are compared because Color equality also compares named-colour state,
            // and GetPixel returns an unnamed colour. Any colour other than cOn counts as unlit.
            if (c.ToArgb() == cOn.ToArgb()) return cOff;
            return cOn;
        }

        /// <summary>
        /// 編集中のデータでアイテムの内容を更新する。画面表示は更新しない
        /// </summary>
        private void updateItem()
        {
            if(blist!=null) blist.updateItem(item);
        }

        private void resizeBitmap(int newWidth, int newHeight)
        {
            Bitmap newBitmap = new Bitmap(newWidth, newHeight);
            // The overlapping area is copied and new cells become cOff. For example, 16×16 resized
            // to 20×8 adds black columns 16 to 19 and drops rows 8 to 15.
            for (int r = 0; r < newHeight; r++)
            {
                for (int c = 0; c < newWidth; c++)
                {
                    Color color;
                    if (c < nCol && r < nRow)
                        color = bmEditing.GetPixel(c, r);
                    else
                        color = cOff;
                    newBitmap.SetPixel(c, r, color);
                }
            }
            bmEditing = newBitmap;
            nCol = newWidth;
            nRow = newHeight;

            //アイテムを更新
            item.Tag = newBitmap;
            item.updateSize();

            //編集画面を更新
            width = nCol * nScale;
            height = nRow * nScale;
            bmEdit = new Bitmap(width, height);

            //画面表示用PictureBoxに編集用オブジェクトを設定
            pbEdit.Image = bmEdit;

            //選択ビットマップを編集用オブジェクトにロードする
            pbEdit.Size = new Size(width, height);
            loadBitmap();

        }


    }
}
