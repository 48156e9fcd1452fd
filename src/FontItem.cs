/*
 * Stores one font definition as a list-view row. Column 0 holds the id, and sub-items 1 to 5 hold
 * font name, size, bold, italic and vertical as text. Typed getters parse that text back and
 * setters write it. The same fields round-trip through a "font" XML element.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Denkow4Lib;

namespace DenkowDisp1
{
    class FontItem: ListViewItem 
    {
        /// <summary>
        /// Pads to six columns so the setters' fixed indices exist before loadFromXml fills them.
        /// </summary>
        public FontItem()
        {
            while (SubItems.Count < 6) SubItems.Add(new ListViewSubItem());
        }

        /// <summary>
        /// The base item already has one sub-item for the text, so five additions yield the same
        /// six columns.
        /// </summary>
        public FontItem(string id, string fontName, float fontSize, bool bBold, bool bItalic, bool bVertical)
        {
            setId(id);
            add_subItem(fontName);
            add_subItem(fontSize);
            add_subItem(bBold);
            add_subItem(bItalic);
            add_subItem(bVertical);
        }

        public void setId(string id)
        {
            // Setting Name as well as Text lets ListView.Items.Find locate the row by id.
            Text = Name = id;
        }

        public string getId()
        {
            return Name;
        }

        private void add_subItem(object obj)
        {
            ListViewSubItem sub = new ListViewSubItem();
            sub.Text = obj.ToString();
            SubItems.Add(sub);
        }

        public string getFontName()
        {
            return SubItems[1].Text;
        }

        public void setFontName(string s)
        {
            SubItems[1].Text = s;
        }

        public float getFontSize()
        {
            // Parses with the current culture, the same one setFontSize writes with, so both sides
            // agree. Empty text, as after clear, throws FormatException.
            return float.Parse(SubItems[2].Text);
        }

        public void setFontSize(float size)
        {
            SubItems[2].Text = size.ToString();
        }

        public bool getBold()
        {
            return bool.Parse(SubItems[3].Text);
        }

        public void setBold(bool b)
        {
            SubItems[3].Text = b.ToString();
        }

        public bool getItalic()
        {
            return bool.Parse(SubItems[4].Text);
        }

        public void setItalic(bool b)
        {
            SubItems[4].Text = b.ToString();
        }

        public bool getVertical()
        {
            return bool.Parse(SubItems[5].Text);
        }

        public void setVertical(bool b)
        {
            SubItems[5].Text = b.ToString();
        }

        /// <summary>
        /// Empties every column's text, including the id shown in column 0, but Name keeps the old
        /// id.
        /// </summary>
        public void clear()
        {
            foreach (ListViewSubItem item in SubItems)
            {
                item.Text = "";
            }
        }

        public void setFont(System.Drawing.Font font)
        {
            setFontName(font.Name);
            setFontSize(font.Size);
            setBold(font.Bold);
            setItalic(font.Italic);
            setVertical(font.GdiVerticalFont);
        }

        public XmlElement makeXmlElement(XmlDocument doc)
        {
            XmlElement e = doc.CreateElement("font");
            e.SetAttribute("id", getId());
            e.SetAttribute("fontName", getFontName());
            e.SetAttribute("fontSize", getFontSize().ToString());
            e.SetAttribute("bold", getBold().ToString());
            e.SetAttribute("italic", getItalic().ToString());
            e.SetAttribute("vertical", getVertical().ToString());
            return e;
        }

        public void loadFromXml(XmlElement elem)
        {
            setId(elem.GetAttribute("id"));
            setFontName(elem.GetAttribute("fontName"));
            // Missing attributes come back as empty strings, so a font element lacking fontSize,
            // bold, italic or vertical makes a Parse call throw.
            setFontSize(float.Parse(elem.GetAttribute("fontSize")));
            setBold(bool.Parse(elem.GetAttribute("bold")));
            setItalic(bool.Parse(elem.GetAttribute("italic")));
            setVertical(bool.Parse(elem.GetAttribute("vertical")));
        }
    }
}
