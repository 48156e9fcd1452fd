/*
 * Compiles markup text into a DenkowMessage. Lines separated by CRLF are scanned left to right,
 * and plain text and escaped characters are appended in the current font. Tags switch fonts,
 * insert named bitmaps or toggle inverted display, looked up in the FontTable and BitmapList set
 * beforehand. A font stack, reset per message, carries font changes across lines. Syntax problems
 * raise BadMessageException only when throwing is enabled; otherwise the offending piece is
 * skipped.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Denkow4Lib;
using System.Drawing;

namespace DenkowDisp1
{
    class MessageMaker
    {

        /// <summary>
        /// Every pattern starts with \G, so Match(src, pos) succeeds only at pos itself. This one
        /// takes a run of text up to the next backslash or '&lt;'.
        /// </summary>
        private static Regex patMessage = new Regex(@"\G[^\\<]+");
        private static Regex patEscapeChar = new Regex(@"\G\\(.)");
        private static Regex patFontCmd = new Regex(@"\G<f\s+([^<>]+?)\s*>");
        private static Regex patFontPopCmd = new Regex(@"\G</f>");
        private static Regex patBitmapCmd = new Regex(@"\G<b\s+([^<>]+?)\s*>");
        /// <summary>
        /// Group 1 is "/" for the closing form, so its length tells "&lt;i&gt;" from "&lt;/i&gt;".
        /// </summary>
        private static Regex patInvertCmd = new Regex(@"\G<(/)?i>");
        private static Regex patBlank = new Regex(@"^\s*$");

        private FontTable fontTable;
        private BitmapList bitmapList;
        private bool bThrowError = false;

        private List<DenkowFont> fontStack = new List<DenkowFont>();

        public DenkowMessage MakeMessage(string src)
        {
            DenkowMessage msg = new DenkowMessageClass();

            fontStack.Clear();
            fontStack.Add(getDefaultFont());
            // Counts consecutive blank lines, which only become output when a non-blank line
            // follows.
            int nBlank = 0;
            int offset = 0;
            while (offset < src.Length)
            {
                int offset2 = src.IndexOf("\r\n", offset);
                if (offset2 < 0) offset2 = src.Length;
                string line = src.Substring(offset, offset2 - offset);
                Match blankMatch = patBlank.Match(line);
                if (blankMatch.Success)
                {
                    // 空行は先送り
                    nBlank++;
                }
                else
                {
                    if (nBlank > 0)
                    {
                        nBlank = 0;
                        // A run of blank lines collapses to one two-space segment: "A", "", "",
                        // "B" yields A, "  ", B, and trailing blank lines add nothing.
                        processLine(msg, "  ", offset);
                    }
                    processLine(msg, line, offset);
                }
                // Skips the two-character CRLF; a lone LF is not a separator and stays in the
                // line.
                offset = offset2 + 2;
            }
            return msg;
        }

        private void processLine(DenkowMessage mes, string src, int offset)
        {
            // Starts from the font left on the stack by earlier lines, so a <f> left open carries
            // over.
            DenkowFont font = fontStack[fontStack.Count - 1];
            int pos = 0;
            while (pos < src.Length)
            {
                Match match = patMessage.Match(src, pos);
                if (match.Success)
                {
                    mes.AppendString(match.Groups[0].ToString(), font);
                    pos += match.Groups[0].Length;
                    continue;
                }
                match = patEscapeChar.Match(src, pos);
                if (match.Success)
                {
                    mes.AppendString(match.Groups[1].ToString(), font);
                    pos += match.Groups[0].Length;
                    continue;
                }
                match = patFontCmd.Match(src, pos);
                if (match.Success)
                {
                    string fontId = match.Groups[1].ToString();
                    DenkowFont newFont = fontTable.getDenkowFont(fontId);
                    if (newFont == null)
                    {
                        // Positions are offsets into the whole source: the line's offset plus the
                        // group's index within the line.
                        syntaxError("フォント \"" + fontId + "\" は未定義です", offset + match.Groups[1].Index, match.Groups[1].Length);
                    }
                    else
                    {
                        font = newFont;
                        fontStack.Add(font);
                    }
                    pos += match.Groups[0].Length;
                    continue;
                }
                match = patFontPopCmd.Match(src, pos);
                if (match.Success)
                {
                    int n = fontStack.Count;
                    // The bottom entry is the default font and is never popped.
                    if (n > 1)
                    {
                        fontStack.RemoveAt(n - 1);
                        font = fontStack[n - 2];
                    }
                    else
                    {
                        syntaxError("対応する <f name>がありません", offset + match.Groups[0].Index, match.Groups[0].Length);
                    }
                    pos += match.Groups[0].Length;
                    continue;
                }
                match = patBitmapCmd.Match(src, pos);
                if (match.Success)
                {
                    string bmId = match.Groups[1].ToString();
                    DenkowBitmap denkowBitmap = bitmapList.getDenkowBitmap(bmId);
                    if (denkowBitmap == null)
                    {
                        syntaxError("ビットマップ \"" + bmId + "\" は未定義です", offset + match.Groups[1].Index, match.Groups[1].Length);
                    }
                    else
                    {
                        mes.AppendMessage(denkowBitmap);
                    }
                    pos += match.Groups[0].Length;
                    continue;
                }
                match = patInvertCmd.Match(src, pos);
                if (match.Success)
                {
                    if (match.Groups[1].Length > 0)
                        mes.InvertedInput = false;
                    else
                        mes.InvertedInput = true;
                    pos += match.Groups[0].Length;
                    continue;
                }

                // Nothing matched, so one character is reported and skipped: "<x>" reports "<",
                // then "x>" is appended as text.
                string s = src.Substring(pos, 1);
                syntaxError("以下の文字列が解釈できません。:「" + s + "」", offset + pos, 1);
                pos++;
            }
        }

        /// <summary>
        /// Tries three ids for a user-defined default, then falls back to a 16-point font built by
        /// DenkowUtils. A null fontTable goes straight to the fallback.
        /// </summary>
        private DenkowFont getDefaultFont()
        {
            DenkowFont f = null;
            if (fontTable != null)
            {
                f = fontTable.getDenkowFont("デフォルト");
                if (f == null) f = fontTable.getDenkowFont("Default");
                if (f == null) f = fontTable.getDenkowFont("default");
            }
            if (f == null)
            {
                Font font = new Font("ＭＳ Ｐゴシック", 16.0f);
                f = DenkowUtils.makeDenkowFont(font);
            }
            return f;
        }

        /// <summary>
        /// With throwing off, callers continue as if the bad piece were absent; e.g. an undefined
        /// font leaves the current font unchanged.
        /// </summary>
        private void syntaxError(string mes, int pos, int len)
        {
            if (bThrowError) throw new BadMessageException(mes, pos, len);
        }

        public void setBitmapList(BitmapList bt)
        {
            bitmapList = bt;
        }

        public void setFontTable(FontTable ft)
        {
            fontTable = ft;
        }

        public void setThrowError(bool b)
        {
            bThrowError = b;
        }
    }
}
