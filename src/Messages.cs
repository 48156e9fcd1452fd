/*
 * Binds a list of 16 message slots to the editing controls: a text box, scroll, repeat and wait
 * check boxes, and a slot-number combo box. Selecting a list row copies that MessageItem's
 * settings into the controls. Edits in the controls are written back to the selected item and
 * reported through the Modified delegate. MessageMaker turns the text into a DenkowMessage when
 * the text box loses focus or a syntax check runs. The slots are also written to and read from a
 * messages XML element. setDenkow and setDispBtn must come before clear or loadFromXml, because
 * those reach updateEnables and may change the text box's enabled state.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using Denkow4Lib;

namespace DenkowDisp1
{
    class Messages
    {
        // メッセージ一覧
        ListView lvMessages;

        // メッセージ
        TextBox tbMessage;

        // スクロールの有無
        public CheckBox chkScroll;

        // リピート
        public CheckBox chkRepeat;

        // 終了を待つ
        public CheckBox chkWait;

        // メッセージ番号コンボボックス
        public ComboBox cbMesNo;

        // 選択した項目
        MessageItem selectedItem = null;

        // 一時的なフラグ
        private bool byHand = true;

        // 表示コントローラ
        AxDenkow4Lib.AxDenkow4 cDenkow;

        // メッセージメーカー
        MessageMaker messageMaker;

        // フォントテーブルの設定
        FontTable fontTable;

        // ビットマップリスト
        BitmapList bitmapList;
        // 表示ボタン
        System.Windows.Forms.Button btnDisp;

        // 変更通知
        public ModifiedListener Modified = null;

        // コンストラクタ
        public Messages(ListView lv, TextBox tb,
            CheckBox scroll, CheckBox repeat, CheckBox wait,
            ComboBox mesNo)
        {
            lvMessages = lv;
            lvMessages.LabelEdit = false;
    
            // Tag lets code holding only the ListView reach this object.
            lvMessages.Tag = this;
            tbMessage = tb;

            chkScroll = scroll;
            chkRepeat = repeat;
            chkWait = wait;
            cbMesNo = mesNo;
            messageMaker = new MessageMaker();

            cbMesNo.Items.Clear();
            // Sixteen entries match the 16 items that initList creates, so a combo index equals a
            // list index.
            for (int t = 0; t < 16; t++)
            {
                cbMesNo.Items.Add(String.Format("メッセージ{0}番", t));
            }

            lvMessages.SelectedIndexChanged += new EventHandler(lvMessageSelectedIndexChanged);
            lvMessages.ItemChecked += new ItemCheckedEventHandler(lvMessageItemChecked);

            chkScroll.CheckedChanged += new EventHandler(scrollCheckedChanged);
            chkRepeat.CheckedChanged += new EventHandler(repeatCheckedChanged);
            chkWait.CheckedChanged += new EventHandler(waitCheckedChanged);

            tbMessage.LostFocus += new EventHandler(tbMessageLostFocus);
            tbMessage.EnabledChanged += new EventHandler(tbMessageEnabledChanged);
            cbMesNo.SelectedIndexChanged += new EventHandler(cbMesNoSelectedChanged);
        }

        // Methods
        public void clear()
        {
            // リストにメッセージの初期値を入力する
            initList();
            // Resets the controls first. Adding index 0 then fires lvMessageSelectedIndexChanged,
            // which loads slot 0 into the controls.
            loadMessageFromList(null);
            // 第0番のメッセージを選択する
            lvMessages.SelectedIndices.Add(0);
        }

        // フォントテーブルの設定
        public void setFontTable(FontTable ft)
        {
            fontTable = ft;
            messageMaker.setFontTable(ft);
        }
        //  ビットマップリストの設定
        public void setBitmapList(BitmapList bl)
        {
            bitmapList = bl;
            messageMaker.setBitmapList(bl);
        }
        // 表示ボタンの設定
        public void setDispBtn(Button b)
        {
            btnDisp = b;
        }

        // デンコーを設定する
        public void setDenkow(AxDenkow4Lib.AxDenkow4 d)
        {
            cDenkow = d;
        }

        // スクロールの指定
        private void scrollCheckedChanged(object sender, EventArgs e)
        {
            // Only user changes made while a row is selected are stored. Changes made by
            // loadMessageFromList arrive with byHand false and are skipped.
            if (selectedItem != null && byHand)
            {
                selectedItem.setScroll(chkScroll.Checked);
                modified();
            }
        }

        // リピートの指定
        private void repeatCheckedChanged(object sender, EventArgs e)
        {
            if (selectedItem != null && byHand)
            {
                selectedItem.setRepeat(chkRepeat.Checked);
                modified();
            }
        }

        // 終了を待つ指定
        private void waitCheckedChanged(object sender, EventArgs e)
        {
            if (selectedItem != null && byHand)
            {
                selectedItem.setWait(chkWait.Checked);
                modified();
            }
        }

        // メッセージがフォーカスを失った時
        private void tbMessageLostFocus(object sender, EventArgs e)
        {
            // メッセージを更新する
            updateMessage(false);
            // メッセージを変えた場合、内容を反映する
            if (selectedItem != null && ! selectedItem.getMessage().Equals(tbMessage.Text))
            {
                // The text is saved and reported only when it really changed, so merely leaving
                // the box does not mark the data modified.
                selectedItem.setMessage(tbMessage.Text);
                modified();
            }
        }

        // メッセージが編集可か不可、かの変更
        private void tbMessageEnabledChanged(object sender, EventArgs e)
        {
            // The display button follows the text box: it is enabled only while a row is selected
            // and the display control is not running. btnDisp must be set before this fires.
            btnDisp.Enabled = tbMessage.Enabled;
        }

        // LVMessage が選択した時
        private void lvMessageSelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the first selected item is used.
            if (lvMessages.SelectedItems.Count > 0)
                selectedItem = (MessageItem)lvMessages.SelectedItems[0];
            else
                selectedItem = null;

            loadMessageFromList(selectedItem);
            updateEnables();
        }

        // 項目がチェックされた時
        private void lvMessageItemChecked(object sender, ItemCheckedEventArgs e)
        {
            modified();
        }

        // cbMesNo が選択した時
        private void cbMesNoSelectedChanged(object sender, EventArgs e)
        {
            // メッセージ番号が変わったら、それを選択する
            if (selectedItem == null || selectedItem.Index != cbMesNo.SelectedIndex)
            {
                // Picking a number selects that row, which fires lvMessageSelectedIndexChanged and
                // reloads the controls. The check above skips this when the number already
                // matches, as when loadMessageFromList sets it.
                lvMessages.SelectedIndices.Clear();
                lvMessages.SelectedIndices.Add(cbMesNo.SelectedIndex);
                lvMessages.EnsureVisible(cbMesNo.SelectedIndex);
                lvMessages.Focus();
            }
        }


        // 項目の初期化
        public void initList()
        {

            lvMessages.Items.Clear();
            // Slots 0 to 15 get numbered default texts. loadFromXml relies on all 16 existing
            // before it replaces items by index.
            for (int t = 0; t < 16; t++)
            {
                MessageItem item = new MessageItem(t, "表示する文字列" + t);
                lvMessages.Items.Add(item);
            }

            updateEnables();
        }

        // 一時的なメッセージ編集可否状態にする
        public void updateEnables()
        {
            // 編集部分は、選択してる場合のみ
            bool b0 = (selectedItem != null && ! cDenkow.IsRunning());
            // All four editors share one enabled state. cDenkow must be set through setDenkow
            // first, since IsRunning is called on it.
            tbMessage.Enabled
                = chkScroll.Enabled
                = chkRepeat.Enabled
                = chkWait.Enabled
                = b0;
        }
        
        // データを反映する
        private void loadMessageFromList(MessageItem item)
        {
            // byHand must be set back to true at the end, or later user changes to the check boxes
            // would be ignored.
            byHand = false;
            if (item == null)
            {
                // データがない
                chkScroll.Checked = false;
                chkRepeat.Checked = false;
                chkWait.Checked = false;
                tbMessage.Text = "";
                // With no selection, the combo shows placeholder text instead of an index.
                cbMesNo.Text = "メッセージ未選択";
            }
            else
            {
                chkScroll.Checked = item.isScroll();
                chkRepeat.Checked = item.isRepeat();
                chkWait.Checked = item.isWait();
                tbMessage.Text = item.getMessage();
                // Setting SelectedIndex fires cbMesNoSelectedChanged. That handler does nothing
                // here because the index already equals selectedItem.Index.
                cbMesNo.SelectedIndex = item.Index;
            }
            byHand = true;
        }


        // xml の作成
        public XmlElement makeXmlElement(XmlDocument doc)
        {
            XmlElement elMes = doc.CreateElement("messages");

            // The selected slot is written only when one is selected. loadFromXml treats a missing
            // attribute as no selection.
            if (selectedItem != null)
                elMes.SetAttribute("selected", selectedItem.Index.ToString());

            foreach (ListViewItem a in lvMessages.Items)
            {
                MessageItem item = (MessageItem)a;
                XmlElement elem = item.makeXmlElement(doc);
                elMes.AppendChild(elem);
            }
            return elMes;
        }
        // Xmlファイルからのデータの作成
        public void loadFromXml(XmlElement el)
        {
            initList();
            // Each child reports its own slot number, and the item at that index is replaced.
            // Slots absent from the XML keep their default texts.
            foreach (XmlElement elem in el.ChildNodes)
            {
                MessageItem item = new MessageItem();
                int n = item.loadFromXml(elem);
                lvMessages.Items[n] = item;
            }
            string no = el.GetAttribute("selected");
            // GetAttribute returns an empty string for a missing attribute, so in that case
            // nothing is selected.
            if (no.Length > 0)
            {
                int n = int.Parse(no);
                lvMessages.SelectedIndices.Add(n);
            }
            return;
        }

        // PM から呼ばれる変更通知
        public void modified()
        {
            // Modified is null until it is assigned, so it must be set before any change is
            // reported.
            Modified();
        }

        // 指定した番号のMessageItemを返す
        public MessageItem getItem(int idx)
        {
            // Out-of-range indices, negative ones included, give null.
            if (idx < 0 || idx >= lvMessages.Items.Count)
                return null;
            return (MessageItem)lvMessages.Items[idx];
        }

        // 選択しているMessageItemを返す
        public MessageItem getSelectedItem()
        {
            if (lvMessages.SelectedItems.Count > 0)
                return (MessageItem)lvMessages.SelectedItems[0];
            return null;
        }

        public MessageMaker getMessageMaker() { return messageMaker; }

        internal void doSyntaxCheck ()
        {
	        //チェック中にエラーが見つかったら例外が起こる（ので入力テキストを正規化しなくて済む）
            try {
		        // Passing true asks MessageMaker to throw on errors, so reaching the next line
		        // means the text passed the check.
		        this.updateMessage (true);

		        //エラーが見つからなかったら
		        MessageBox.Show ("文法エラーは見つかりませんでした", "文法チェック結果");
	        } catch (BadMessageException e) {
                //入力テキストボックスの対応箇所をセレクトする
                tbMessage.Select(e.position, e.length);
                //メッセージの長さを-にする
                if (selectedItem != null)
                {
                    // The size column shows - while the text has an error.
                    selectedItem.setSize("-");
                }

		        // The error text from the exception is shown after a fixed heading and a blank
		        // line.
		        System.Text.StringBuilder sb = new System.Text.StringBuilder();
		        sb.Append("以下のエラーが見つかりました。\r\n");
		        sb.Append("\r\n");
		        sb.Append("  ").Append(e.Message);

		        MessageBox.Show(sb.ToString(), "文法チェック結果");

		        //入力テキストボックスにフォーカスを合わせる
		        tbMessage.Focus();
	        }
        }
        public void updateMessage(Boolean bThrowError)
        {
            // メッセージを決める
            messageMaker.setThrowError(bThrowError);
            // The error mode set just before decides whether this call throws. doSyntaxCheck
            // passes true and catches BadMessageException, while the lost-focus path passes false.
            DenkowMessage dm = messageMaker.MakeMessage(tbMessage.Text);
            // 選択してれば、メッセージの長さにも反映させる
            if(selectedItem != null)
            {
                // The built message and its length are stored only on a selected item. Without
                // one, the result is discarded.
                selectedItem.setDenkowMessage(dm);
                selectedItem.setSize(dm.GetLength());
            }

        }
    }
}
