/*
 * Shows one 16×16 dot bitmap enlarged in an edit picture box and lets the mouse paint or toggle
 * its dots. Each dot is drawn as a filled ellipse. The table hands over a bitmap through edit.
 * Before switching, edit calls save, which writes the previous bitmap back into its table cell
 * through the table's saveBitmap. Clicks and drags then change the handed-over bitmap with
 * SetPixel and redraw the matching enlarged dot. The preview box shows that same bitmap object, so
 * invalidating it is enough to show each change. After clear, no bitmap is being edited and every
 * mouse handler returns at once.
 */
using System.Windows.Forms;
using System.Drawing;

namespace DenkowDisp1
{
    class BitmapEdit
    {
        // 描画先
        PictureBox pbEdit;
        // 表示先
        PictureBox pbPreview;
        // 編集用のビットマップ
        Bitmap bmEdit;

        // 表示ウインドウのサイズ
        int width;
        int height;

        // 編集中のビットマップ
        Bitmap bmEditing = null;

        // 編集中のビットマップの番号
        int nEditing;
        BitmapTable bitmapTable;

        // 編集地のドット 表示 色
        Color cOn = Color.Red;

        // 編集地のドット 非表示 色
        Color cOff = Color.Black;

        // 編集無し 色
        Color cNoEdit = Color.Gray;

        // ドットのサイズ
        int px;
        int py;

        /// <summary>
        /// Grid of 16 by 16 dots. loadBitmap reads this many pixels from the source bitmap, so the
        /// source must be at least that large.
        /// </summary>
        int nRow = 16;
        int nCol = 16;

        // Editのコンストラクタ
        public BitmapEdit(PictureBox pb,PictureBox preview)
        {
            pbEdit = pb;
            pbPreview = preview;

            width = pb.Width;
            height = pb.Height;

            // ビットマップの大きさ
            px = width / nCol;
            // Integer division: a 250-pixel-wide box gives px 15, so the dots cover 240 pixels and
            // a 10-pixel strip stays unused.
            py = height / nRow;

            // 必要なビットマップ
            bmEdit = new Bitmap(width, height);

            // 表示ビットマップの設定
            pbEdit.Image = bmEdit;

            // 初期化
            clear();
        }

        // グラフィックを編集する場合に呼出される
        public void edit(Bitmap bm,int no,BitmapTable bitmapTable)
        {
            // 編集中のビットマップであれば、内容をセーブする
            save();
            // 編集中ビットマップとその番号を保存する
            bmEditing = bm;
            // The slot number and the table are kept so that save can later write this bitmap back
            // to the same cell.
            nEditing = no;
            this.bitmapTable = bitmapTable;
            // 表示する
            loadBitmap(bm);
            // プレビュー
            pbPreview.Image = bmEditing;
            pbPreview.Invalidate();
        }
        // 渡されたビットマップを編集用に拡大して表示する
        private void loadBitmap(Bitmap bm)
        {
            Graphics g = Graphics.FromImage(bmEdit);
            // 背景を塗りつぶす
            using (SolidBrush b = new SolidBrush(cOff))
                g.FillRectangle(b, 0, 0, width, height);

            for (int t = 0; t < nRow; t++)
            {
                for (int l = 0; l < nCol; l++)
                {
                    Color c = bm.GetPixel(l, t);
                    drawPixel(g, l, t, c);
                 }
            }
            g.Dispose();
            pbEdit.Invalidate();
        }

        // 倍率付き描画
        private void drawPixel(Graphics g,int col,int row,Color color)
        {
            using (SolidBrush b = new SolidBrush(color))
                g.FillEllipse(b, px * col, py * row, px, py);
        }
        // ドットを塗る
        public void bitmapSet(int c,int r,Color color)
        {
            if( (c<0 || c>=nCol) || (r<0) || (r>=nRow) ) return;

            // 編集対象に登録
            bmEditing.SetPixel(c, r, color);

            // 編集中ビットマップに登録
            Graphics g = Graphics.FromImage(bmEdit);
            drawPixel(g, c, r, color);
            g.Dispose();
            // Both boxes need repainting: the canvas shows the enlarged dot, and the preview shows
            // bmEditing itself.
            pbEdit.Invalidate();
            pbPreview.Invalidate();
        }
        // ドットを反転させる
        Color color0;
        int c0, r0;

        // マウスが押された時に呼ばれる
        internal void mouseDown(MouseEventArgs e)
        {
            // bmEditing is null until edit runs, and again after clear.
            if (bmEditing == null) return;
            // ドットの座標を求める
            c0 = e.X / px;
            // A click in the unused strip gives 16 here, past the 16-wide bitmap, and is ignored.
            r0 = e.Y / py;
            if (c0 >= nCol || r0 >= nRow) return;
 
            // 元の色を保持しておく
            color0 = bmEditing.GetPixel(c0, r0);
 
            // 右クリックか、左クリックか？
            if (e.Button == MouseButtons.Left)
                bitmapSet(c0,r0,cOn);
            else
                bitmapSet(c0,r0,cOff);
        }
        // マウスが動いたときに呼ばれる
        internal void mouseMove(MouseEventArgs e)
        {
            if (bmEditing == null) return;

            int c = e.X / px;
            int r = e.Y / py;

            // Dragging paints dots on with the left button and off with the right. Positions
            // outside the grid are dropped by the range check in bitmapSet.
            if (e.Button == MouseButtons.Left)
                bitmapSet(c,r,cOn);
            else if( e.Button == MouseButtons.Right)
                bitmapSet(c,r,cOff);
        }
        // マウスが離された時に呼ばれる
        internal void mouseUp(MouseEventArgs e)
        {
            // Releasing on the dot that was pressed sets the opposite of the color that dot had
            // before the press. This overwrites what mouseDown set, so a plain click toggles the
            // dot whatever the button.
            if (bmEditing == null) return;
            // ドットの座標を求める
            int c = e.X / px;
            int r = e.Y / py;

            // 元のドットで、セットされていなければ、反転する
            if (c==c0 && r==r0)
                bitmapSet(c, r, invertColor(color0));
        }

        // 色を反転する
        private Color invertColor(Color c)
        {
            // Compares ARGB values, so any color other than cOn, gray included, turns into cOn.
            if (c.ToArgb() == cOn.ToArgb())
                return cOff;
            else
                return cOn;
        }
        // 編集中のビットマップを保存する
        public void save()
        {
            // edit sets bitmapTable together with bmEditing, so the table is available whenever
            // this branch runs.
            if( bmEditing!=null )
                bitmapTable.saveBitmap(bmEditing,nEditing);
        }

        // 編集中のビットマップをクリアする
        internal void clear()
        {
            // クリアする物が無ければ、何にもしない
            if (bmEditing != null)
            {
                // 作業中ビットマップをクリアする
                bmEditing = null;
                // The bitmap is dropped without calling save, so dot changes not yet saved never
                // reach the table.
                pbPreview.Image = null;
            }
            // 編集用ビットマップをクリアする
            Graphics g = Graphics.FromImage(bmEdit);
            g.FillRectangle(new SolidBrush(cNoEdit), 0, 0, width, height);
            pbEdit.Invalidate();
            pbPreview.Invalidate();
        }
    }
}
