/*
 * Builds Denkow4Lib font and bitmap objects from System.Drawing ones, copying font attributes
 * directly and reducing each bitmap pixel to set or reset, one pixel at a time.
 */
using System;
using Denkow4Lib;

namespace DenkowDisp1
{
    class DenkowUtils
    {
        //  Convert windows.Drawing.Font to DenkowFont
        public static DenkowFont
        makeDenkowFont(System.Drawing.Font font)
        {
            DenkowFont denkowFont = new DenkowFontClass();
            denkowFont.Name = font.Name;
            denkowFont.size = font.Size;
            denkowFont.Bold = font.Bold;
            denkowFont.Italic = font.Italic;
            denkowFont.Vertical = font.GdiVerticalFont;
            return denkowFont;
        }

        //  Convert windows.Drawing.Bitmap to Denkow.Bitmap
        public static DenkowBitmap
        makeDenkowBitmap(System.Drawing.Bitmap bmSrc)
        {
            int sw = bmSrc.Width;
            int sh = bmSrc.Height;
            DenkowBitmap denkowBitmap = new DenkowBitmapClass();
            //  Create DT Denkow Bitmap
            denkowBitmap.width = (ushort)sw;
            // Both dimensions are cast to ushort, so the source must fit 0 to 65535 pixels per
            // side.
            denkowBitmap.height = (ushort)sh;

            //  Convert Windows/Drawing to Denkow.bitmap
            for (int y = 0; y < sh; y++)
            {
                for (int x = 0; x < sw; x++)
                {
                    System.Drawing.Color c;

                    c = bmSrc.GetPixel(x, y);
                    // Only the red channel decides the pixel: red 0 is reset and red 1 to 255 is
                    // set, so cyan (0,255,255) resets while dark red (1,0,0) sets.
                    bool bReset = c.R <= 0;
                    if (!bReset)
                        denkowBitmap.Pset(x, y);
                    else
                        denkowBitmap.Preset(x, y);
                }
            }
            return denkowBitmap;
        }
    }
}
