/*
 * A ListView row for one display message. Column 0 holds the numeric id, followed by the flags,
 * size and message text columns. The scroll, repeat and wait flags are kept in fields and written
 * into the flag column as text. The is* methods read them back from that text, not from the
 * fields. Checked serves as the enable flag. getDenkowMessage builds the controller message
 * through the MessageMaker of the Messages object stored in the owning ListView's Tag.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Denkow4Lib;

namespace DenkowDisp1
{
    class MessageItem : ListViewItem
    {
        /// <summary>
        /// These are subitem indexes. Both constructors add three empty subitems so that indexes 1
        /// to 3 exist.
        /// </summary>
        private const int lc_flag = 1;
        private const int lc_size = 2;
        private const int lc_mes = 3;
        private bool bScroll;
        private bool bRepeat;
        private bool bWait;

        private DenkowMessage msg;

        public MessageItem()
        {
            Checked = true;
            for (int i = 0; i < 3; i++)
                SubItems.Add(new ListViewSubItem(this, ""));
        }

        public MessageItem(int idx, string msg)
        {
            Checked = true;
            for (int i = 0; i < 3; i++)
                SubItems.Add(new ListViewSubItem(this, ""));

            setId(idx);
            setSize("-");
            setMessage(msg);
            updateFlags();
        }

        public void setId(int id)
        {
            this.Text = id.ToString();
        }

        public int getId()
        {
            return int.Parse(this.Text);
        }

        private void updateFlags()
        {
            // The format is letter or underscore, separated by underscores. For example, scroll
            // and wait give "S___W", and no flags give "_____".
            string s = String.Format("{0}_{1}_{2}", bScroll ? 'S' : '_', bRepeat ? 'R' : '_', bWait ? 'W' : '_');
            SubItems[lc_flag].Text = s;
        }

        public void setSize(string s)
        {
            SubItems[lc_size].Text = s;
        }

        public void setSize(uint s)
        {
            SubItems[lc_size].Text = s.ToString();
        }

        public string getMessage()
        {
            return SubItems[lc_mes].Text;
        }

        public void setMessage(string mes)
        {
            SubItems[lc_mes].Text = mes;
            // The cached message is dropped because it no longer matches the text.
            msg = null;
        }

        public void setScroll(bool b)
        {
            bScroll = b;
            updateFlags();
        }

        public void setRepeat(bool b)
        {
            bRepeat = b;
            updateFlags();
        }

        public void setWait(bool b)
        {
            bWait = b;
            updateFlags();
        }

        public bool isScroll()
        {
            string s = SubItems[lc_flag].Text;
            // The placeholder is '_', so the letter can only appear when its flag is set.
            return s.Contains('S');
        }

        public bool isRepeat()
        {
            string s = SubItems[lc_flag].Text;
            return s.Contains('R');
        }

        public bool isWait()
        {
            string s = SubItems[lc_flag].Text;
            return s.Contains('W');
        }

        public XmlElement makeXmlElement(XmlDocument doc)
        {
            XmlElement msgElem = doc.CreateElement("message");

            msgElem.SetAttribute("id", getId().ToString());
            msgElem.SetAttribute("enable", isEnable().ToString());
            msgElem.SetAttribute("scroll", isScroll().ToString());
            msgElem.SetAttribute("repeat", isRepeat().ToString());
            msgElem.SetAttribute("wait", isWait().ToString());
            msgElem.AppendChild(doc.CreateTextNode(getMessage()));

            return msgElem;
        }

        public int loadFromXml(XmlElement elem)
        {
            // The id and the scroll, repeat and wait attributes are required, because Parse throws
            // on a missing or empty value. "enable" is optional, and when it is missing Checked
            // keeps the constructor's true.
            int id = int.Parse(elem.GetAttribute("id"));
            setId(id);
            String s;
            s = elem.GetAttribute("enable");
            if (s.Length > 0) Checked = Boolean.Parse(s);
            bScroll = Boolean.Parse(elem.GetAttribute("scroll"));
            bRepeat = Boolean.Parse(elem.GetAttribute("repeat"));
            bWait = Boolean.Parse(elem.GetAttribute("wait"));

            updateFlags();

            // The message text node is optional, and without it the text stays as set by the
            // constructor.
            if (elem.FirstChild != null)
                setMessage(elem.FirstChild.Value);

            return id;
        }

        public bool isEnable()
        {
            return Checked;
        }

        public void setDenkowMessage(DenkowMessage msg)
        {
            this.msg = msg;
        }

        public DenkowMessage getDenkowMessage()
        {
            // The item must already belong to a ListView whose Tag is a Messages object. The
            // message is rebuilt on each call, and its length is written into the size column.
            Messages ml = (Messages)ListView.Tag;
            MessageMaker mm = ml.getMessageMaker();
            mm.setThrowError(false);
            msg = mm.MakeMessage(getMessage());

            setSize(msg.GetLength());
            return msg;

        }
    }
}
