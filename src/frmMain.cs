/*
 * Main window that creates the font, bitmap list, bitmap table and message helpers over its tab
 * controls, links them to each other and to the board control axDenkow41, and handles them as one
 * document. Edits reported through the Modified listeners set bModified and add an asterisk to the
 * title, and setDocument clears that flag after New, Save and Open. Saving writes fonts, bitmaps,
 * then messages under one root element, and loading reads them back in that same order, since
 * messages is linked to the font table and bitmap list. confirmSave runs before New, Open and
 * closing, so unsaved edits are not dropped without a prompt.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Denkow4Lib;

namespace DenkowDisp1
{
    /// <summary>
    /// The main window: creates the message, font and bitmap classes on its tabs, joins them, and
    /// reads and writes them as one XML document.
    /// </summary>
    public partial class frmMain : Form
    {
        /// <summary>
        /// Used as the title prefix, the message box caption, the program name in error reports,
        /// and the root element name that saveFile writes, so changing it changes the files this
        /// program produces.
        /// </summary>
        const string progName = "DenkowDisp1";

        Messages messages;
        FontTable fontTable;
        BitmapList bitmapList;
        BitmapEdit2 bitmapEdit2;
        BitmapEdit bitmapEdit;
        BitmapTable bitmapTable;

        // 編集中のファイル名（無題ならnull）
        string fileName = null;
        // 未保存の変更の有無
        bool bModified = false;

        public frmMain()
        {
            InitializeComponent();
            // Set before the ThreadException handler is attached, so every error report shows this
            // name and version.
            InternalError.ProgName = progName;
            InternalError.Version = Ver.text;
            // Unhandled exceptions on the UI thread go to InternalError.show instead of the
            // default WinForms exception dialog.
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);

            // フォント
            fontTable = new FontTable(lvFont);
            // Only fontTable, bitmapList and messages get a Modified listener, so edits in
            // bitmapTable and bitmapEdit never mark the document as changed.
            fontTable.Modified = new ModifiedListener(modified);

            // ビットマップ
            bitmapList = new BitmapList(lvBitmap);
            bitmapList.Modified = new ModifiedListener(modified);
            bitmapList.setViewButtons(rbBigIcon, rbSmallIcon, rbList, rbDetail);
            bitmapEdit2 = new BitmapEdit2(pbBitmapEdit);
            bitmapEdit2.setNameTextBox(tbBitmapName);
            bitmapEdit2.setWidthTextBox(tbBitmapWidth);
            bitmapEdit2.setHeightTextBox(tbBitmapHeight);
            bitmapEdit2.setCommentTextBox(tbBitmapComment);
            bitmapEdit2.setDispButton(btnBitmapDisp);
            bitmapEdit2.setDenkow(axDenkow41);
            bitmapEdit2.setBitmapList(bitmapList);
            // bitmapList and bitmapEdit2 each keep a reference to the other, so both setters have
            // to run before either is used.
            bitmapList.setEditor(bitmapEdit2);

            // ビットマップ表
            bitmapEdit = new BitmapEdit(pbEdit, pbPreview);
            // bitmapTable and bitmapEdit are not part of the saved document; they load and save
            // image files through their own dialogs.
            bitmapTable = new BitmapTable(pbBitmap, bitmapEdit);

            // メッセージ
            messages = new Messages(lvMessages, tbMessage, chkScroll, chkRepeat, chkWait, cbMesNo);
            messages.setDenkow(axDenkow41);
            messages.setDispBtn(btnDisp);
            messages.setFontTable(fontTable);
            messages.setBitmapList(bitmapList);
            messages.Modified = new ModifiedListener(modified);

            // Runs last, once every helper exists; any Modified call made while clearing is undone
            // by setDocument at the end.
            newDocument();
        }

        private void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            InternalError.show(e.Exception);
        }

        // 変更通知
        private void modified()
        {
            bModified = true;
            updateTitle();
        }

        private void updateTitle()
        {
            string name = fileName == null ? "無題" : Path.GetFileName(fileName);
            // Example: fileName "C:\data\a.xml" with unsaved edits gives "DenkowDisp1 - a.xml*",
            // and an untitled clean document gives "DenkowDisp1 - 無題".
            Text = progName + " - " + name + (bModified ? "*" : "");
        }

        // 新しい文書にする
        internal void newDocument()
        {
            fontTable.clear();
            bitmapList.clear();
            messages.clear();
            setDocument(null);
        }

        // 編集中のファイルを設定し、未保存の変更なしにする
        private void setDocument(string file)
        {
            fileName = file;
            bModified = false;
            updateTitle();
        }

        // ファイルに保存する。フォント、ビットマップ、メッセージの順に書く
        internal void saveFile(string file)
        {
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
            XmlElement root = doc.CreateElement(progName);
            root.AppendChild(fontTable.makeXmlElement(doc));
            root.AppendChild(bitmapList.makeXmlElement(doc));
            root.AppendChild(messages.makeXmlElement(doc));
            doc.AppendChild(root);
            // When Save throws, setDocument is skipped, so the file name and modified flag keep
            // their old values; this method catches nothing, and save() is where errors are
            // reported.
            doc.Save(file);
            setDocument(file);
        }

        // ファイルを読み込む。メッセージはフォントとビットマップの後に読む
        internal void loadFile(string file)
        {
            XmlDocument doc = new XmlDocument();
            // Text that is not XML throws here, before any helper has been changed.
            doc.Load(file);
            XmlElement root = doc.DocumentElement;
            // An indexer for a missing element returns null, and that null is passed on to
            // loadFromXml.
            fontTable.loadFromXml(root["fonts"]);
            bitmapList.loadFromXml(root["bitmaps"]);
            messages.loadFromXml(root["messages"]);
            // Runs only when all three loads return, so a load that throws partway leaves the
            // title and file name as they were.
            setDocument(file);
        }

        // 保存する。失敗、またはキャンセルならfalse
        private bool save(bool bAskName)
        {
            // 編集中の入力を、フォーカスを外して反映させる
            ActiveControl = null;
            string file = fileName;
            // Save As, or saving an untitled document, asks for a name; cancelling returns false,
            // which confirmSave passes on so the caller stops.
            if (bAskName || file == null)
            {
                if (saveFileDialog1.ShowDialog() != DialogResult.OK) return false;
                file = saveFileDialog1.FileName;
            }
            try
            {
                saveFile(file);
                return true;
            }
            catch (Exception ex)
            {
                // The error is reported here and false is returned, so a failed save also stops
                // New, Open or closing.
                InternalError.show(ex, "ファイルの書き込みに失敗しました");
                return false;
            }
        }

        // 未保存の変更があれば保存するかを聞く。続けてよければtrue
        private bool confirmSave()
        {
            if (!bModified) return true;
            switch (MessageBox.Show("変更を保存しますか？", progName, MessageBoxButtons.YesNoCancel))
            {
                // Yes continues only if the save works, so a failed write or a cancelled file
                // dialog keeps the current document.
                case DialogResult.Yes: return save(false);
                case DialogResult.No: return true;
                // Cancel, or closing the box, gives false.
                default: return false;
            }
        }

        private void miNew_Click(object sender, EventArgs e)
        {
            if (confirmSave()) newDocument();
        }

        private void miOpen_Click(object sender, EventArgs e)
        {
            // Because of short-circuit evaluation, the open dialog appears only after the save
            // question has been settled.
            if (!confirmSave() || openFileDialog1.ShowDialog() != DialogResult.OK) return;
            try
            {
                loadFile(openFileDialog1.FileName);
            }
            catch (Exception ex)
            {
                InternalError.show(ex, "ファイルの読み込みに失敗しました");
            }
        }

        private void miSave_Click(object sender, EventArgs e)
        {
            save(false);
        }

        private void miSaveAs_Click(object sender, EventArgs e)
        {
            save(true);
        }

        private void miExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Setting e.Cancel keeps the window open when the user cancels or the save fails.
            if (!confirmSave()) e.Cancel = true;
        }

        // 選択したメッセージを表示器に表示する
        private void btnDisp_Click(object sender, EventArgs e)
        {
            MessageItem item = messages.getSelectedItem();
            if (item == null) return;

            //コントローラが稼動中の場合は停止する
            if (axDenkow41.IsRunning())
            {
                axDenkow41.Clear();
                // Clear only requests a stop, so this loop checks every 10 ms until IsRunning is
                // false before the next message is sent.
                while (axDenkow41.IsRunning())
                {
                    Thread.Sleep(10);
                }
            }

            DenkowMessage dm = item.getDenkowMessage();
            axDenkow41.Scroll = item.isScroll();
            // The control's Repeat is an int, so the checkbox becomes 1 or 0.
            axDenkow41.Repeat = item.isRepeat() ? 1 : 0;
            // Wait means a synchronous call, so Async is its opposite; the control stays running
            // only for an async, repeated message.
            axDenkow41.Async = !item.isWait();
            try
            {
                axDenkow41.ShowMessage(dm);
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, "エラー");
            }
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            axDenkow41.Clear();
        }

        private void btnSyntaxCheck_Click(object sender, EventArgs e)
        {
            messages.doSyntaxCheck();
        }

        private void axDenkow41_DispStateChanged(object sender, EventArgs e)
        {
            // The control raises DispStateChanged when its running state changes and at each
            // EEPROM write step, so the message tab's button enables follow it.
            messages.updateEnables();
        }

        // 有効なメッセージをEEPROMに書き込む
        private void miRomWrite_Click(object sender, EventArgs e)
        {
            // Messages are queued in list order, and only enabled ones are queued; all of them
            // must be added before RomWrite, which takes the queued list and clears it.
            for (int i = 0; i < lvMessages.Items.Count; i++)
            {
                MessageItem item = messages.getItem(i);
                if (item.isEnable())
                    axDenkow41.AddRomMessage(item.getDenkowMessage(), item.isScroll(), item.isRepeat(), item.isWait());
            }
            RomWriteStatus dlg = new RomWriteStatus();
            // The dialog gets the control before RomWrite starts, so it can follow progress from
            // the first step; ShowDialog then blocks until it closes.
            dlg.setDenkow(axDenkow41);
            axDenkow41.RomWrite();
            dlg.ShowDialog(this);
        }

        private void miVersion_Click(object sender, EventArgs e)
        {
            new VersionInfoDialog(axDenkow41).ShowDialog(this);
        }

        private void btnFontAdd_Click(object sender, EventArgs e)
        {
            fontTable.FontAddClick(fontDialog1);
        }

        private void btnFontEdit_Click(object sender, EventArgs e)
        {
            fontTable.FontEditClick(fontDialog1);
        }

        private void btnFontDel_Click(object sender, EventArgs e)
        {
            fontTable.FontDelClicked();
        }

        private void lvFont_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            fontTable.AfterLabelEdit(e);
        }

        private void btnBitmapNew_Click(object sender, EventArgs e)
        {
            // Every new bitmap starts at 16 by 16 dots with this fixed name, so repeated clicks
            // make bitmaps that share a name.
            bitmapList.makeNewBitmap("ビットマップ", 16, 16);
        }

        private void btnBitmapCopy_Click(object sender, EventArgs e)
        {
            bitmapList.bitmapCopy();
        }

        private void btnBitmapDel_Click(object sender, EventArgs e)
        {
            bitmapList.bitmapDelete();
        }

        private void pbBitmap_Paint(object sender, PaintEventArgs e)
        {
            bitmapTable.draw(e);
        }

        private void pbBitmap_MouseClick(object sender, MouseEventArgs e)
        {
            bitmapTable.click(e);
        }

        private void pbEdit_MouseDown(object sender, MouseEventArgs e)
        {
            bitmapEdit.mouseDown(e);
        }

        private void pbEdit_MouseMove(object sender, MouseEventArgs e)
        {
            bitmapEdit.mouseMove(e);
        }

        private void pbEdit_MouseUp(object sender, MouseEventArgs e)
        {
            bitmapEdit.mouseUp(e);
        }

        private void btnLoadImage_Click(object sender, EventArgs e)
        {
            if (openImageDialog.ShowDialog() == DialogResult.OK)
                bitmapTable.load(openImageDialog.FileName);
        }

        private void btnSaveImage_Click(object sender, EventArgs e)
        {
            // Runs before the dialog opens, so it runs even when the save dialog is cancelled.
            bitmapEdit.save();
            if (saveImageDialog.ShowDialog() == DialogResult.OK)
                bitmapTable.saveBitmap(saveImageDialog.FileName);
        }
    }
}
