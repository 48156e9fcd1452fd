// Stand-in for the LED board's control library (COM library Denkow4Lib): fonts, bitmaps and
// messages as the program builds them, with only the members the program calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;

namespace Denkow4Lib
{
    public interface DenkowFont
    {
        string Name { get; set; }
        float size { get; set; }
        bool Bold { get; set; }
        bool Italic { get; set; }
        bool Vertical { get; set; }
    }

    public class DenkowFontClass : DenkowFont
    {
        public string Name { get; set; }
        public float size { get; set; }
        public bool Bold { get; set; }
        public bool Italic { get; set; }
        public bool Vertical { get; set; }
    }

    [ComImport, Guid("6C1F3E1A-2B4D-4C8E-9A57-3D0B8E6F1A01"), CoClass(typeof(DenkowBitmapClass))]
    public interface DenkowBitmap
    {
        ushort width { get; set; }
        ushort height { get; set; }
        void Pset(int x, int y);
        void Preset(int x, int y);
    }

    // Dots are kept apart from width and height, so a bitmap widened after drawing keeps them.
    public class DenkowBitmapClass : DenkowBitmap
    {
        private readonly HashSet<Point> dots = new HashSet<Point>();
        public ushort width { get; set; }
        public ushort height { get; set; }
        public void Pset(int x, int y) { dots.Add(new Point(x, y)); }
        public void Preset(int x, int y) { dots.Remove(new Point(x, y)); }

        // The dots as rows of '#' (lit) and '.' (dark).
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                    sb.Append(dots.Contains(new Point(x, y)) ? '#' : '.');
                sb.AppendLine();
            }
            return sb.ToString();
        }
    }

    public interface DenkowMessage
    {
        void AppendString(string text, DenkowFont font);
        void AppendMessage(DenkowBitmap bitmap);
        bool InvertedInput { get; set; }
        uint GetLength();
    }

    // The length in dots is the sum of the bitmaps' widths and of each text's width in its font.
    public class DenkowMessageClass : DenkowMessage
    {
        private uint length;
        private readonly StringBuilder text = new StringBuilder();
        public bool InvertedInput { get; set; }

        public void AppendString(string s, DenkowFont font)
        {
            FontStyle style = (font.Bold ? FontStyle.Bold : 0) | (font.Italic ? FontStyle.Italic : 0);
            using (Font f = new Font(font.Name, font.size, style, GraphicsUnit.Pixel))
            using (Bitmap bm = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(bm))
            using (StringFormat sf = (StringFormat)StringFormat.GenericTypographic.Clone())
            {
                sf.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
                length += (uint)Math.Ceiling(g.MeasureString(s, f, PointF.Empty, sf).Width);
            }
            text.Append(s);
        }

        public void AppendMessage(DenkowBitmap bitmap)
        {
            length += bitmap.width;
            text.Append("[").Append(bitmap.width).Append("x").Append(bitmap.height).Append("]");
        }

        public uint GetLength() { return length; }

        public override string ToString() { return text.ToString(); }
    }
}
