/*
 * Keeps a sheet of 16-pixel square dot bitmaps in one buffer the size of a picture box. The sheet
 * is drawn with a grid and a highlighted selected cell. A click selects a cell, copies it into a
 * new 16×16 bitmap and hands that copy to BitmapEdit.edit with the cell's number. Edits return to
 * the sheet only through saveBitmap(Bitmap, int), which draws the copy back into its cell. Cells
 * are numbered row × 10 + column. getDenkowBitmap reads a cell's lit pixels into a DenkowBitmap.
 * The whole sheet can be loaded from or saved to an image file.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using Denkow4Lib;

namespace DenkowDisp1
{
    class BitmapTable
    {
        // ビットマップのサイズ（正方形）
        const int bitmapSize = 16;
        
        // インプットボックス
        PictureBox pbBitmap;

        // 表示ビットマップ
        Bitmap bmBuffer = null;

        // イメージサイズ
        int width;
        int height;

        // ビットマップ編集
        BitmapEdit bitmapEdit;

        // 常用色
        Color cOn = Color.Red;
        Color cOff = Color.Black;
        // 選択
        Color cSelected = Color.FromArgb(128, Color.Red);

        // 選択したセルの座標
        Point selectedCell;

        // セルを選択しているかどうか
        bool bCellSelected = false;

        public BitmapTable(PictureBox pb, BitmapEdit edit)
        {
            pbBitmap = pb;
            bitmapEdit = edit;
            initBuffer();
        }

        // ビットマップの表示
        internal void draw(PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            g.DrawImage(bmBuffer, 0, 0);
            drawFrame(g);

            if (bCellSelected)
            {
                CompositingMode cm = g.CompositingMode;
                // SourceOver blends the translucent highlight with the cells below. The previous
                // mode is restored afterwards so the caller's Graphics is left as it was.
                g.CompositingMode = CompositingMode.SourceOver;
                using (SolidBrush b = new SolidBrush(cSelected))
                    g.FillRectangle(b, getSelectedRectangle());
                g.CompositingMode = cm;
            }
        }

        // バッファの初期化
        private void initBuffer()
        {
            // The buffer takes the picture box size at construction, so the box must be sized
            // before this object is made.
            width = pbBitmap.Width;
            height = pbBitmap.Height;
            bmBuffer = new Bitmap(width, height);
            Graphics g = Graphics.FromImage(bmBuffer);
            g.FillRectangle(new SolidBrush(cOff), 0, 0, width, height);
        }

        // 選択したセルの矩形を返す
        private Rectangle getSelectedRectangle()
        {
            if (bCellSelected)
            {
                return new Rectangle(selectedCell.X * bitmapSize, selectedCell.Y * bitmapSize,
                    bitmapSize, bitmapSize);
            }
            else
            {
                return new Rectangle(0, 0, 0, 0);
            }
        }
        // 罫線を表示する
        private void drawFrame(Graphics g)
        {
            Pen p = new Pen(Color.Gray);
            for (int l = 0; l <= width; l += bitmapSize)
            {
                // A line at x equal to width would fall outside the image, so it moves to the last
                // column. For width 160, lines land at 0, 16 and so on up to 144, and then at 159.
                if (l == width) l--;
                g.DrawLine(p, l, 0, l, height);
            }
            for (int t = 0; t <= height; t += bitmapSize)
            {
                if (t == height) t--;
                g.DrawLine(p, 0, t, width, t);
            }
            p.Dispose();
        }

        // マウスクリックの底辺を行う
        internal void click(MouseEventArgs e)
        {
            // 選択
            selectCellByPos(e.X, e.Y);

            // 編集中のビットマップ
            Bitmap bm = getSelectedBitmap();
            if (bm != null)
            {
                // 編集対象を登録
                bitmapEdit.edit(bm, getSelectedBitmapNo(), this);
            }
        }

        // 外からのビットマップアクセス

        // 選択したビットマップのNoを得る
        public int getSelectedBitmapNo()
        {
            if (bCellSelected)
            {
                // Cell (3, 2) gives 23. saveBitmap splits it back with % 10 and / 10.
                return selectedCell.Y * 10 + selectedCell.X;
            }
            else
            {
                return -1;
            }
        }

        // xから列を求める
        private int getBitmapColumn(int x) { return x / bitmapSize; }

        // yから行を求める
        private int getBitmapRow(int y) { return y / bitmapSize; }

        // (x,y)から選択する
        public void selectCellByPos(int x, int y)
        {
            // Integer division by 16: point (40, 20) selects column 2, row 1.
            selectedCell = new Point(getBitmapColumn(x), getBitmapRow(y));
            bCellSelected = true;
            // 変化した場合を通知
            pbBitmap.Invalidate();
        }


        // 選択したビットマップを返す
        private Bitmap getSelectedBitmap()
        {
            if (bCellSelected)
            {
                // 保存用バッファを用意する
                Bitmap bm = new Bitmap(bmBuffer, bitmapSize, bitmapSize);
                Graphics g = Graphics.FromImage(bm);
                // ビットマップを取り出す
                g.DrawImage(bmBuffer, new Rectangle(0, 0, bitmapSize, bitmapSize),
                    getSelectedRectangle(), GraphicsUnit.Pixel);
                g.Dispose();
                return bm;
            }
            else
            {
                return null;
            }
        }
        
        // 指定したビットマップに保存する
        public void saveBitmap(Bitmap bm, int code)
        {
            // Inverse of getSelectedBitmapNo: code 23 gives column 3, row 2, drawn at (48, 32).
            int c = code % 10;
            int r = code / 10;
            Graphics g = Graphics.FromImage(bmBuffer);
            g.DrawImage(bm, c * bitmapSize, r * bitmapSize);
            g.Dispose();
            // 変化した場合を通知
            pbBitmap.Invalidate();
        }

        // ビットマップを読み込む
        internal void load(String filename)
        {
            Bitmap bm = new Bitmap(filename);
            Graphics g = Graphics.FromImage(bmBuffer);
            // The file is drawn from the top-left corner. Parts of the buffer it does not cover
            // keep their old pixels.
            g.DrawImage(bm, 0, 0);
            bm.Dispose();
            g.Dispose();
            // The selection and the edit canvas are reset because the cell contents they refer to
            // have been replaced.
            bCellSelected = false;
            pbBitmap.Invalidate();
            bitmapEdit.clear();
        }

        // ビットマップを保存する
        internal void saveBitmap(String filename)
        {
            bmBuffer.Save(filename);
        }

        // Denkowメッセージの作成

        // ビットマップからビットマップオブジェクトを作成する
        internal DenkowBitmap getDenkowBitmap(int n)
        {
            // 行と列
            int c = n % 10;
            int r = n / 10;
            // Rows 0 to 9 only; negative n, also -1 for no selection, gives a negative column.
            if (n < 0 || r > 9) return null;

            // デンコービットマップを作成し、ビットの設定をする
            DenkowBitmap bit = new DenkowBitmap();
            bit.width = bitmapSize;
            bit.height = bitmapSize;
            int left = c * bitmapSize;
            int top = r * bitmapSize;
            for (int t = 0; t < bitmapSize; t++)
            {
                for (int l = 0; l < bitmapSize; l++)
                {
                    Color col = bmBuffer.GetPixel(left + l, top + t);
                    // Every pixel with nonzero red is passed to Pset as lit.
                    if (col.R > 0)
                        bit.Pset(l, t);
                }
            }
            return bit;
        }
    }
}
