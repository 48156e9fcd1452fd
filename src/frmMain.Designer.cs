namespace DenkowDisp1
{
    partial class frmMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.chMessages0 = new System.Windows.Forms.ColumnHeader();
            this.chMessages1 = new System.Windows.Forms.ColumnHeader();
            this.chMessages2 = new System.Windows.Forms.ColumnHeader();
            this.chMessages3 = new System.Windows.Forms.ColumnHeader();
            this.lvMessages = new System.Windows.Forms.ListView();
            this.lblMesNo = new System.Windows.Forms.Label();
            this.cbMesNo = new System.Windows.Forms.ComboBox();
            this.chkScroll = new System.Windows.Forms.CheckBox();
            this.chkRepeat = new System.Windows.Forms.CheckBox();
            this.chkWait = new System.Windows.Forms.CheckBox();
            this.tbMessage = new System.Windows.Forms.TextBox();
            this.btnDisp = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnSyntaxCheck = new System.Windows.Forms.Button();
            this.chFont0 = new System.Windows.Forms.ColumnHeader();
            this.chFont1 = new System.Windows.Forms.ColumnHeader();
            this.chFont2 = new System.Windows.Forms.ColumnHeader();
            this.chFont3 = new System.Windows.Forms.ColumnHeader();
            this.chFont4 = new System.Windows.Forms.ColumnHeader();
            this.chFont5 = new System.Windows.Forms.ColumnHeader();
            this.lvFont = new System.Windows.Forms.ListView();
            this.btnFontAdd = new System.Windows.Forms.Button();
            this.btnFontEdit = new System.Windows.Forms.Button();
            this.btnFontDel = new System.Windows.Forms.Button();
            this.chBitmap0 = new System.Windows.Forms.ColumnHeader();
            this.chBitmap1 = new System.Windows.Forms.ColumnHeader();
            this.chBitmap2 = new System.Windows.Forms.ColumnHeader();
            this.lvBitmap = new System.Windows.Forms.ListView();
            this.rbBigIcon = new System.Windows.Forms.RadioButton();
            this.rbSmallIcon = new System.Windows.Forms.RadioButton();
            this.rbList = new System.Windows.Forms.RadioButton();
            this.rbDetail = new System.Windows.Forms.RadioButton();
            this.btnBitmapNew = new System.Windows.Forms.Button();
            this.btnBitmapCopy = new System.Windows.Forms.Button();
            this.btnBitmapDel = new System.Windows.Forms.Button();
            this.pbBitmapEdit = new System.Windows.Forms.PictureBox();
            this.panelBitmapEdit = new System.Windows.Forms.Panel();
            this.lblBitmapName = new System.Windows.Forms.Label();
            this.tbBitmapName = new System.Windows.Forms.TextBox();
            this.lblBitmapWidth = new System.Windows.Forms.Label();
            this.tbBitmapWidth = new System.Windows.Forms.TextBox();
            this.lblBitmapHeight = new System.Windows.Forms.Label();
            this.tbBitmapHeight = new System.Windows.Forms.TextBox();
            this.lblBitmapComment = new System.Windows.Forms.Label();
            this.tbBitmapComment = new System.Windows.Forms.TextBox();
            this.btnBitmapDisp = new System.Windows.Forms.Button();
            this.pbBitmap = new System.Windows.Forms.PictureBox();
            this.pbEdit = new System.Windows.Forms.PictureBox();
            this.pbPreview = new System.Windows.Forms.PictureBox();
            this.btnLoadImage = new System.Windows.Forms.Button();
            this.btnSaveImage = new System.Windows.Forms.Button();
            this.tpMessages = new System.Windows.Forms.TabPage();
            this.tpFont = new System.Windows.Forms.TabPage();
            this.tpBitmap = new System.Windows.Forms.TabPage();
            this.tpBitmapTable = new System.Windows.Forms.TabPage();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.axDenkow41 = new AxDenkow4Lib.AxDenkow4();
            this.miNew = new System.Windows.Forms.ToolStripMenuItem();
            this.miOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.miSave = new System.Windows.Forms.ToolStripMenuItem();
            this.miSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.miExit = new System.Windows.Forms.ToolStripMenuItem();
            this.miFile = new System.Windows.Forms.ToolStripMenuItem();
            this.miRomWrite = new System.Windows.Forms.ToolStripMenuItem();
            this.miVersion = new System.Windows.Forms.ToolStripMenuItem();
            this.miDisplay = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openImageDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveImageDialog = new System.Windows.Forms.SaveFileDialog();
            this.menuStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tpMessages.SuspendLayout();
            this.tpFont.SuspendLayout();
            this.tpBitmap.SuspendLayout();
            this.panelBitmapEdit.SuspendLayout();
            this.tpBitmapTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbBitmapEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBitmap)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // chMessages0
            // 
            this.chMessages0.Text = "番号";
            this.chMessages0.Width = 40;
            // 
            // chMessages1
            // 
            this.chMessages1.Text = "設定";
            this.chMessages1.Width = 60;
            // 
            // chMessages2
            // 
            this.chMessages2.Text = "長さ";
            this.chMessages2.Width = 50;
            // 
            // chMessages3
            // 
            this.chMessages3.Text = "メッセージ";
            this.chMessages3.Width = 440;
            // 
            // lvMessages
            // 
            this.lvMessages.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chMessages0,
            this.chMessages1,
            this.chMessages2,
            this.chMessages3});
            this.lvMessages.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lvMessages.CheckBoxes = true;
            this.lvMessages.View = System.Windows.Forms.View.Details;
            this.lvMessages.FullRowSelect = true;
            this.lvMessages.HideSelection = false;
            this.lvMessages.Location = new System.Drawing.Point(6, 6);
            this.lvMessages.MultiSelect = false;
            this.lvMessages.Size = new System.Drawing.Size(620, 230);
            this.lvMessages.TabIndex = 1;
            this.lvMessages.UseCompatibleStateImageBehavior = false;
            this.lvMessages.Name = "lvMessages";
            // 
            // lblMesNo
            // 
            this.lblMesNo.AutoSize = true;
            this.lblMesNo.Location = new System.Drawing.Point(6, 247);
            this.lblMesNo.TabIndex = 2;
            this.lblMesNo.Text = "メッセージ番号";
            this.lblMesNo.Name = "lblMesNo";
            // 
            // cbMesNo
            // 
            this.cbMesNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMesNo.Location = new System.Drawing.Point(90, 244);
            this.cbMesNo.Size = new System.Drawing.Size(150, 20);
            this.cbMesNo.TabIndex = 3;
            this.cbMesNo.Name = "cbMesNo";
            // 
            // chkScroll
            // 
            this.chkScroll.AutoSize = true;
            this.chkScroll.Location = new System.Drawing.Point(260, 246);
            this.chkScroll.TabIndex = 4;
            this.chkScroll.Text = "スクロール";
            this.chkScroll.UseVisualStyleBackColor = true;
            this.chkScroll.Name = "chkScroll";
            // 
            // chkRepeat
            // 
            this.chkRepeat.AutoSize = true;
            this.chkRepeat.Location = new System.Drawing.Point(350, 246);
            this.chkRepeat.TabIndex = 5;
            this.chkRepeat.Text = "リピート";
            this.chkRepeat.UseVisualStyleBackColor = true;
            this.chkRepeat.Name = "chkRepeat";
            // 
            // chkWait
            // 
            this.chkWait.AutoSize = true;
            this.chkWait.Location = new System.Drawing.Point(430, 246);
            this.chkWait.TabIndex = 6;
            this.chkWait.Text = "終了を待つ";
            this.chkWait.UseVisualStyleBackColor = true;
            this.chkWait.Name = "chkWait";
            // 
            // tbMessage
            // 
            this.tbMessage.AcceptsReturn = true;
            this.tbMessage.Location = new System.Drawing.Point(6, 272);
            this.tbMessage.Multiline = true;
            this.tbMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbMessage.Size = new System.Drawing.Size(620, 110);
            this.tbMessage.TabIndex = 7;
            this.tbMessage.Name = "tbMessage";
            // 
            // btnDisp
            // 
            this.btnDisp.Location = new System.Drawing.Point(6, 395);
            this.btnDisp.Size = new System.Drawing.Size(75, 23);
            this.btnDisp.TabIndex = 8;
            this.btnDisp.Text = "表示";
            this.btnDisp.UseVisualStyleBackColor = true;
            this.btnDisp.Name = "btnDisp";
            this.btnDisp.Click += new System.EventHandler(this.btnDisp_Click);
            // 
            // btnStop
            // 
            this.btnStop.Location = new System.Drawing.Point(90, 395);
            this.btnStop.Size = new System.Drawing.Size(75, 23);
            this.btnStop.TabIndex = 9;
            this.btnStop.Text = "停止";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Name = "btnStop";
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnSyntaxCheck
            // 
            this.btnSyntaxCheck.Location = new System.Drawing.Point(174, 395);
            this.btnSyntaxCheck.Size = new System.Drawing.Size(100, 23);
            this.btnSyntaxCheck.TabIndex = 10;
            this.btnSyntaxCheck.Text = "文法チェック";
            this.btnSyntaxCheck.UseVisualStyleBackColor = true;
            this.btnSyntaxCheck.Name = "btnSyntaxCheck";
            this.btnSyntaxCheck.Click += new System.EventHandler(this.btnSyntaxCheck_Click);
            // 
            // chFont0
            // 
            this.chFont0.Text = "ID";
            this.chFont0.Width = 100;
            // 
            // chFont1
            // 
            this.chFont1.Text = "フォント名";
            this.chFont1.Width = 200;
            // 
            // chFont2
            // 
            this.chFont2.Text = "サイズ";
            this.chFont2.Width = 60;
            // 
            // chFont3
            // 
            this.chFont3.Text = "太字";
            this.chFont3.Width = 60;
            // 
            // chFont4
            // 
            this.chFont4.Text = "斜体";
            this.chFont4.Width = 60;
            // 
            // chFont5
            // 
            this.chFont5.Text = "縦書き";
            this.chFont5.Width = 60;
            // 
            // lvFont
            // 
            this.lvFont.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chFont0,
            this.chFont1,
            this.chFont2,
            this.chFont3,
            this.chFont4,
            this.chFont5});
            this.lvFont.View = System.Windows.Forms.View.Details;
            this.lvFont.FullRowSelect = true;
            this.lvFont.HideSelection = false;
            this.lvFont.Location = new System.Drawing.Point(6, 6);
            this.lvFont.MultiSelect = false;
            this.lvFont.Size = new System.Drawing.Size(620, 375);
            this.lvFont.TabIndex = 11;
            this.lvFont.UseCompatibleStateImageBehavior = false;
            this.lvFont.Name = "lvFont";
            this.lvFont.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.lvFont_AfterLabelEdit);
            // 
            // btnFontAdd
            // 
            this.btnFontAdd.Location = new System.Drawing.Point(6, 395);
            this.btnFontAdd.Size = new System.Drawing.Size(75, 23);
            this.btnFontAdd.TabIndex = 12;
            this.btnFontAdd.Text = "追加";
            this.btnFontAdd.UseVisualStyleBackColor = true;
            this.btnFontAdd.Name = "btnFontAdd";
            this.btnFontAdd.Click += new System.EventHandler(this.btnFontAdd_Click);
            // 
            // btnFontEdit
            // 
            this.btnFontEdit.Location = new System.Drawing.Point(90, 395);
            this.btnFontEdit.Size = new System.Drawing.Size(75, 23);
            this.btnFontEdit.TabIndex = 13;
            this.btnFontEdit.Text = "変更";
            this.btnFontEdit.UseVisualStyleBackColor = true;
            this.btnFontEdit.Name = "btnFontEdit";
            this.btnFontEdit.Click += new System.EventHandler(this.btnFontEdit_Click);
            // 
            // btnFontDel
            // 
            this.btnFontDel.Location = new System.Drawing.Point(174, 395);
            this.btnFontDel.Size = new System.Drawing.Size(75, 23);
            this.btnFontDel.TabIndex = 14;
            this.btnFontDel.Text = "削除";
            this.btnFontDel.UseVisualStyleBackColor = true;
            this.btnFontDel.Name = "btnFontDel";
            this.btnFontDel.Click += new System.EventHandler(this.btnFontDel_Click);
            // 
            // chBitmap0
            // 
            this.chBitmap0.Text = "名前";
            this.chBitmap0.Width = 100;
            // 
            // chBitmap1
            // 
            this.chBitmap1.Text = "サイズ";
            this.chBitmap1.Width = 60;
            // 
            // chBitmap2
            // 
            this.chBitmap2.Text = "コメント";
            this.chBitmap2.Width = 120;
            // 
            // lvBitmap
            // 
            this.lvBitmap.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chBitmap0,
            this.chBitmap1,
            this.chBitmap2});
            this.lvBitmap.FullRowSelect = true;
            this.lvBitmap.HideSelection = false;
            this.lvBitmap.Location = new System.Drawing.Point(6, 6);
            this.lvBitmap.MultiSelect = false;
            this.lvBitmap.Size = new System.Drawing.Size(300, 335);
            this.lvBitmap.TabIndex = 15;
            this.lvBitmap.UseCompatibleStateImageBehavior = false;
            this.lvBitmap.Name = "lvBitmap";
            // 
            // rbBigIcon
            // 
            this.rbBigIcon.AutoSize = true;
            this.rbBigIcon.Location = new System.Drawing.Point(6, 350);
            this.rbBigIcon.TabIndex = 16;
            this.rbBigIcon.Text = "大きいアイコン";
            this.rbBigIcon.UseVisualStyleBackColor = true;
            this.rbBigIcon.Name = "rbBigIcon";
            // 
            // rbSmallIcon
            // 
            this.rbSmallIcon.AutoSize = true;
            this.rbSmallIcon.Location = new System.Drawing.Point(120, 350);
            this.rbSmallIcon.TabIndex = 17;
            this.rbSmallIcon.Text = "小さいアイコン";
            this.rbSmallIcon.UseVisualStyleBackColor = true;
            this.rbSmallIcon.Name = "rbSmallIcon";
            // 
            // rbList
            // 
            this.rbList.AutoSize = true;
            this.rbList.Location = new System.Drawing.Point(6, 372);
            this.rbList.TabIndex = 18;
            this.rbList.Text = "一覧";
            this.rbList.UseVisualStyleBackColor = true;
            this.rbList.Name = "rbList";
            // 
            // rbDetail
            // 
            this.rbDetail.AutoSize = true;
            this.rbDetail.Location = new System.Drawing.Point(120, 372);
            this.rbDetail.TabIndex = 19;
            this.rbDetail.Text = "詳細";
            this.rbDetail.UseVisualStyleBackColor = true;
            this.rbDetail.Name = "rbDetail";
            // 
            // btnBitmapNew
            // 
            this.btnBitmapNew.Location = new System.Drawing.Point(6, 395);
            this.btnBitmapNew.Size = new System.Drawing.Size(75, 23);
            this.btnBitmapNew.TabIndex = 20;
            this.btnBitmapNew.Text = "新規";
            this.btnBitmapNew.UseVisualStyleBackColor = true;
            this.btnBitmapNew.Name = "btnBitmapNew";
            this.btnBitmapNew.Click += new System.EventHandler(this.btnBitmapNew_Click);
            // 
            // btnBitmapCopy
            // 
            this.btnBitmapCopy.Location = new System.Drawing.Point(90, 395);
            this.btnBitmapCopy.Size = new System.Drawing.Size(75, 23);
            this.btnBitmapCopy.TabIndex = 21;
            this.btnBitmapCopy.Text = "コピー";
            this.btnBitmapCopy.UseVisualStyleBackColor = true;
            this.btnBitmapCopy.Name = "btnBitmapCopy";
            this.btnBitmapCopy.Click += new System.EventHandler(this.btnBitmapCopy_Click);
            // 
            // btnBitmapDel
            // 
            this.btnBitmapDel.Location = new System.Drawing.Point(174, 395);
            this.btnBitmapDel.Size = new System.Drawing.Size(75, 23);
            this.btnBitmapDel.TabIndex = 22;
            this.btnBitmapDel.Text = "削除";
            this.btnBitmapDel.UseVisualStyleBackColor = true;
            this.btnBitmapDel.Name = "btnBitmapDel";
            this.btnBitmapDel.Click += new System.EventHandler(this.btnBitmapDel_Click);
            // 
            // pbBitmapEdit
            // 
            this.pbBitmapEdit.Location = new System.Drawing.Point(0, 0);
            this.pbBitmapEdit.Size = new System.Drawing.Size(160, 160);
            this.pbBitmapEdit.TabIndex = 23;
            this.pbBitmapEdit.TabStop = false;
            this.pbBitmapEdit.Name = "pbBitmapEdit";
            // 
            // panelBitmapEdit
            // 
            this.panelBitmapEdit.Controls.Add(this.pbBitmapEdit);
            this.panelBitmapEdit.AutoScroll = true;
            this.panelBitmapEdit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelBitmapEdit.Location = new System.Drawing.Point(315, 6);
            this.panelBitmapEdit.Size = new System.Drawing.Size(311, 260);
            this.panelBitmapEdit.TabIndex = 24;
            this.panelBitmapEdit.Name = "panelBitmapEdit";
            // 
            // lblBitmapName
            // 
            this.lblBitmapName.AutoSize = true;
            this.lblBitmapName.Location = new System.Drawing.Point(315, 283);
            this.lblBitmapName.TabIndex = 25;
            this.lblBitmapName.Text = "名前";
            this.lblBitmapName.Name = "lblBitmapName";
            // 
            // tbBitmapName
            // 
            this.tbBitmapName.Enabled = false;
            this.tbBitmapName.Location = new System.Drawing.Point(370, 280);
            this.tbBitmapName.Size = new System.Drawing.Size(150, 19);
            this.tbBitmapName.TabIndex = 26;
            this.tbBitmapName.Name = "tbBitmapName";
            // 
            // lblBitmapWidth
            // 
            this.lblBitmapWidth.AutoSize = true;
            this.lblBitmapWidth.Location = new System.Drawing.Point(315, 308);
            this.lblBitmapWidth.TabIndex = 27;
            this.lblBitmapWidth.Text = "幅";
            this.lblBitmapWidth.Name = "lblBitmapWidth";
            // 
            // tbBitmapWidth
            // 
            this.tbBitmapWidth.Enabled = false;
            this.tbBitmapWidth.Location = new System.Drawing.Point(370, 305);
            this.tbBitmapWidth.Size = new System.Drawing.Size(50, 19);
            this.tbBitmapWidth.TabIndex = 28;
            this.tbBitmapWidth.Name = "tbBitmapWidth";
            // 
            // lblBitmapHeight
            // 
            this.lblBitmapHeight.AutoSize = true;
            this.lblBitmapHeight.Location = new System.Drawing.Point(440, 308);
            this.lblBitmapHeight.TabIndex = 29;
            this.lblBitmapHeight.Text = "高さ";
            this.lblBitmapHeight.Name = "lblBitmapHeight";
            // 
            // tbBitmapHeight
            // 
            this.tbBitmapHeight.Enabled = false;
            this.tbBitmapHeight.Location = new System.Drawing.Point(480, 305);
            this.tbBitmapHeight.Size = new System.Drawing.Size(50, 19);
            this.tbBitmapHeight.TabIndex = 30;
            this.tbBitmapHeight.Name = "tbBitmapHeight";
            // 
            // lblBitmapComment
            // 
            this.lblBitmapComment.AutoSize = true;
            this.lblBitmapComment.Location = new System.Drawing.Point(315, 333);
            this.lblBitmapComment.TabIndex = 31;
            this.lblBitmapComment.Text = "コメント";
            this.lblBitmapComment.Name = "lblBitmapComment";
            // 
            // tbBitmapComment
            // 
            this.tbBitmapComment.Enabled = false;
            this.tbBitmapComment.Location = new System.Drawing.Point(370, 330);
            this.tbBitmapComment.Size = new System.Drawing.Size(250, 19);
            this.tbBitmapComment.TabIndex = 32;
            this.tbBitmapComment.Name = "tbBitmapComment";
            // 
            // btnBitmapDisp
            // 
            this.btnBitmapDisp.Location = new System.Drawing.Point(370, 360);
            this.btnBitmapDisp.Size = new System.Drawing.Size(75, 23);
            this.btnBitmapDisp.TabIndex = 33;
            this.btnBitmapDisp.Text = "表示";
            this.btnBitmapDisp.UseVisualStyleBackColor = true;
            this.btnBitmapDisp.Name = "btnBitmapDisp";
            // 
            // pbBitmap
            // 
            this.pbBitmap.Location = new System.Drawing.Point(6, 6);
            this.pbBitmap.Size = new System.Drawing.Size(160, 160);
            this.pbBitmap.TabIndex = 34;
            this.pbBitmap.TabStop = false;
            this.pbBitmap.Name = "pbBitmap";
            this.pbBitmap.Paint += new System.Windows.Forms.PaintEventHandler(this.pbBitmap_Paint);
            this.pbBitmap.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pbBitmap_MouseClick);
            // 
            // pbEdit
            // 
            this.pbEdit.Location = new System.Drawing.Point(180, 6);
            this.pbEdit.Size = new System.Drawing.Size(192, 192);
            this.pbEdit.TabIndex = 35;
            this.pbEdit.TabStop = false;
            this.pbEdit.Name = "pbEdit";
            this.pbEdit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbEdit_MouseDown);
            this.pbEdit.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbEdit_MouseMove);
            this.pbEdit.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbEdit_MouseUp);
            // 
            // pbPreview
            // 
            this.pbPreview.Location = new System.Drawing.Point(390, 6);
            this.pbPreview.Size = new System.Drawing.Size(16, 16);
            this.pbPreview.TabIndex = 36;
            this.pbPreview.TabStop = false;
            this.pbPreview.Name = "pbPreview";
            // 
            // btnLoadImage
            // 
            this.btnLoadImage.Location = new System.Drawing.Point(6, 210);
            this.btnLoadImage.Size = new System.Drawing.Size(90, 23);
            this.btnLoadImage.TabIndex = 37;
            this.btnLoadImage.Text = "画像を開く";
            this.btnLoadImage.UseVisualStyleBackColor = true;
            this.btnLoadImage.Name = "btnLoadImage";
            this.btnLoadImage.Click += new System.EventHandler(this.btnLoadImage_Click);
            // 
            // btnSaveImage
            // 
            this.btnSaveImage.Location = new System.Drawing.Point(102, 210);
            this.btnSaveImage.Size = new System.Drawing.Size(90, 23);
            this.btnSaveImage.TabIndex = 38;
            this.btnSaveImage.Text = "画像を保存";
            this.btnSaveImage.UseVisualStyleBackColor = true;
            this.btnSaveImage.Name = "btnSaveImage";
            this.btnSaveImage.Click += new System.EventHandler(this.btnSaveImage_Click);
            // 
            // tpMessages
            // 
            this.tpMessages.Controls.Add(this.btnSyntaxCheck);
            this.tpMessages.Controls.Add(this.btnStop);
            this.tpMessages.Controls.Add(this.btnDisp);
            this.tpMessages.Controls.Add(this.tbMessage);
            this.tpMessages.Controls.Add(this.chkWait);
            this.tpMessages.Controls.Add(this.chkRepeat);
            this.tpMessages.Controls.Add(this.chkScroll);
            this.tpMessages.Controls.Add(this.cbMesNo);
            this.tpMessages.Controls.Add(this.lblMesNo);
            this.tpMessages.Controls.Add(this.lvMessages);
            this.tpMessages.Location = new System.Drawing.Point(4, 22);
            this.tpMessages.Padding = new System.Windows.Forms.Padding(3);
            this.tpMessages.Size = new System.Drawing.Size(632, 430);
            this.tpMessages.TabIndex = 1;
            this.tpMessages.Text = "メッセージ";
            this.tpMessages.UseVisualStyleBackColor = true;
            this.tpMessages.Name = "tpMessages";
            // 
            // tpFont
            // 
            this.tpFont.Controls.Add(this.btnFontDel);
            this.tpFont.Controls.Add(this.btnFontEdit);
            this.tpFont.Controls.Add(this.btnFontAdd);
            this.tpFont.Controls.Add(this.lvFont);
            this.tpFont.Location = new System.Drawing.Point(4, 22);
            this.tpFont.Padding = new System.Windows.Forms.Padding(3);
            this.tpFont.Size = new System.Drawing.Size(632, 430);
            this.tpFont.TabIndex = 2;
            this.tpFont.Text = "フォント";
            this.tpFont.UseVisualStyleBackColor = true;
            this.tpFont.Name = "tpFont";
            // 
            // tpBitmap
            // 
            this.tpBitmap.Controls.Add(this.btnBitmapDisp);
            this.tpBitmap.Controls.Add(this.tbBitmapComment);
            this.tpBitmap.Controls.Add(this.lblBitmapComment);
            this.tpBitmap.Controls.Add(this.tbBitmapHeight);
            this.tpBitmap.Controls.Add(this.lblBitmapHeight);
            this.tpBitmap.Controls.Add(this.tbBitmapWidth);
            this.tpBitmap.Controls.Add(this.lblBitmapWidth);
            this.tpBitmap.Controls.Add(this.tbBitmapName);
            this.tpBitmap.Controls.Add(this.lblBitmapName);
            this.tpBitmap.Controls.Add(this.panelBitmapEdit);
            this.tpBitmap.Controls.Add(this.btnBitmapDel);
            this.tpBitmap.Controls.Add(this.btnBitmapCopy);
            this.tpBitmap.Controls.Add(this.btnBitmapNew);
            this.tpBitmap.Controls.Add(this.rbDetail);
            this.tpBitmap.Controls.Add(this.rbList);
            this.tpBitmap.Controls.Add(this.rbSmallIcon);
            this.tpBitmap.Controls.Add(this.rbBigIcon);
            this.tpBitmap.Controls.Add(this.lvBitmap);
            this.tpBitmap.Location = new System.Drawing.Point(4, 22);
            this.tpBitmap.Padding = new System.Windows.Forms.Padding(3);
            this.tpBitmap.Size = new System.Drawing.Size(632, 430);
            this.tpBitmap.TabIndex = 3;
            this.tpBitmap.Text = "ビットマップ";
            this.tpBitmap.UseVisualStyleBackColor = true;
            this.tpBitmap.Name = "tpBitmap";
            // 
            // tpBitmapTable
            // 
            this.tpBitmapTable.Controls.Add(this.btnSaveImage);
            this.tpBitmapTable.Controls.Add(this.btnLoadImage);
            this.tpBitmapTable.Controls.Add(this.pbPreview);
            this.tpBitmapTable.Controls.Add(this.pbEdit);
            this.tpBitmapTable.Controls.Add(this.pbBitmap);
            this.tpBitmapTable.Location = new System.Drawing.Point(4, 22);
            this.tpBitmapTable.Padding = new System.Windows.Forms.Padding(3);
            this.tpBitmapTable.Size = new System.Drawing.Size(632, 430);
            this.tpBitmapTable.TabIndex = 4;
            this.tpBitmapTable.Text = "ビットマップ表";
            this.tpBitmapTable.UseVisualStyleBackColor = true;
            this.tpBitmapTable.Name = "tpBitmapTable";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tpMessages);
            this.tabControl1.Controls.Add(this.tpFont);
            this.tabControl1.Controls.Add(this.tpBitmap);
            this.tabControl1.Controls.Add(this.tpBitmapTable);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 24);
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(640, 456);
            this.tabControl1.TabIndex = 1;
            this.tabControl1.Name = "tabControl1";
            // 
            // axDenkow41
            // 
            this.axDenkow41.Location = new System.Drawing.Point(600, 0);
            this.axDenkow41.Size = new System.Drawing.Size(32, 24);
            this.axDenkow41.TabIndex = 2;
            this.axDenkow41.Visible = false;
            this.axDenkow41.Name = "axDenkow41";
            this.axDenkow41.DispStateChanged += new System.EventHandler(this.axDenkow41_DispStateChanged);
            // 
            // miNew
            // 
            this.miNew.Name = "miNew";
            this.miNew.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.miNew.Text = "新規作成(&N)";
            this.miNew.Click += new System.EventHandler(this.miNew_Click);
            // 
            // miOpen
            // 
            this.miOpen.Name = "miOpen";
            this.miOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.miOpen.Text = "開く(&O)...";
            this.miOpen.Click += new System.EventHandler(this.miOpen_Click);
            // 
            // miSave
            // 
            this.miSave.Name = "miSave";
            this.miSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.miSave.Text = "上書き保存(&S)";
            this.miSave.Click += new System.EventHandler(this.miSave_Click);
            // 
            // miSaveAs
            // 
            this.miSaveAs.Name = "miSaveAs";
            this.miSaveAs.Text = "名前を付けて保存(&A)...";
            this.miSaveAs.Click += new System.EventHandler(this.miSaveAs_Click);
            // 
            // miExit
            // 
            this.miExit.Name = "miExit";
            this.miExit.Text = "終了(&X)";
            this.miExit.Click += new System.EventHandler(this.miExit_Click);
            // 
            // miFile
            // 
            this.miFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miNew,
            this.miOpen,
            this.miSave,
            this.miSaveAs,
            this.toolStripSeparator1,
            this.miExit});
            this.miFile.Name = "miFile";
            this.miFile.Text = "ファイル(&F)";
            // 
            // miRomWrite
            // 
            this.miRomWrite.Name = "miRomWrite";
            this.miRomWrite.Text = "EEPROMへ書き込み(&W)";
            this.miRomWrite.Click += new System.EventHandler(this.miRomWrite_Click);
            // 
            // miVersion
            // 
            this.miVersion.Name = "miVersion";
            this.miVersion.Text = "バージョン情報(&V)";
            this.miVersion.Click += new System.EventHandler(this.miVersion_Click);
            // 
            // miDisplay
            // 
            this.miDisplay.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miRomWrite,
            this.miVersion});
            this.miDisplay.Name = "miDisplay";
            this.miDisplay.Text = "表示器(&D)";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miFile,
            this.miDisplay});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(640, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "XMLファイル (*.xml)|*.xml|すべてのファイル (*.*)|*.*";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "xml";
            this.saveFileDialog1.Filter = "XMLファイル (*.xml)|*.xml|すべてのファイル (*.*)|*.*";
            // 
            // openImageDialog
            // 
            this.openImageDialog.Filter = "画像ファイル (*.png;*.bmp)|*.png;*.bmp|すべてのファイル (*.*)|*.*";
            // 
            // saveImageDialog
            // 
            this.saveImageDialog.DefaultExt = "png";
            this.saveImageDialog.Filter = "PNGファイル (*.png)|*.png";
            // 
            // frmMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.axDenkow41);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmMain";
            this.Text = "DenkowDisp1";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pbBitmapEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBitmap)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPreview)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tpMessages.ResumeLayout(false);
            this.tpMessages.PerformLayout();
            this.tpFont.ResumeLayout(false);
            this.tpBitmap.ResumeLayout(false);
            this.tpBitmap.PerformLayout();
            this.panelBitmapEdit.ResumeLayout(false);
            this.tpBitmapTable.ResumeLayout(false);
            this.tpBitmapTable.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ColumnHeader chMessages0;
        private System.Windows.Forms.ColumnHeader chMessages1;
        private System.Windows.Forms.ColumnHeader chMessages2;
        private System.Windows.Forms.ColumnHeader chMessages3;
        private System.Windows.Forms.ListView lvMessages;
        private System.Windows.Forms.Label lblMesNo;
        private System.Windows.Forms.ComboBox cbMesNo;
        private System.Windows.Forms.CheckBox chkScroll;
        private System.Windows.Forms.CheckBox chkRepeat;
        private System.Windows.Forms.CheckBox chkWait;
        private System.Windows.Forms.TextBox tbMessage;
        private System.Windows.Forms.Button btnDisp;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Button btnSyntaxCheck;
        private System.Windows.Forms.ColumnHeader chFont0;
        private System.Windows.Forms.ColumnHeader chFont1;
        private System.Windows.Forms.ColumnHeader chFont2;
        private System.Windows.Forms.ColumnHeader chFont3;
        private System.Windows.Forms.ColumnHeader chFont4;
        private System.Windows.Forms.ColumnHeader chFont5;
        private System.Windows.Forms.ListView lvFont;
        private System.Windows.Forms.Button btnFontAdd;
        private System.Windows.Forms.Button btnFontEdit;
        private System.Windows.Forms.Button btnFontDel;
        private System.Windows.Forms.ColumnHeader chBitmap0;
        private System.Windows.Forms.ColumnHeader chBitmap1;
        private System.Windows.Forms.ColumnHeader chBitmap2;
        private System.Windows.Forms.ListView lvBitmap;
        private System.Windows.Forms.RadioButton rbBigIcon;
        private System.Windows.Forms.RadioButton rbSmallIcon;
        private System.Windows.Forms.RadioButton rbList;
        private System.Windows.Forms.RadioButton rbDetail;
        private System.Windows.Forms.Button btnBitmapNew;
        private System.Windows.Forms.Button btnBitmapCopy;
        private System.Windows.Forms.Button btnBitmapDel;
        private System.Windows.Forms.PictureBox pbBitmapEdit;
        private System.Windows.Forms.Panel panelBitmapEdit;
        private System.Windows.Forms.Label lblBitmapName;
        private System.Windows.Forms.TextBox tbBitmapName;
        private System.Windows.Forms.Label lblBitmapWidth;
        private System.Windows.Forms.TextBox tbBitmapWidth;
        private System.Windows.Forms.Label lblBitmapHeight;
        private System.Windows.Forms.TextBox tbBitmapHeight;
        private System.Windows.Forms.Label lblBitmapComment;
        private System.Windows.Forms.TextBox tbBitmapComment;
        private System.Windows.Forms.Button btnBitmapDisp;
        private System.Windows.Forms.PictureBox pbBitmap;
        private System.Windows.Forms.PictureBox pbEdit;
        private System.Windows.Forms.PictureBox pbPreview;
        private System.Windows.Forms.Button btnLoadImage;
        private System.Windows.Forms.Button btnSaveImage;
        private System.Windows.Forms.TabPage tpMessages;
        private System.Windows.Forms.TabPage tpFont;
        private System.Windows.Forms.TabPage tpBitmap;
        private System.Windows.Forms.TabPage tpBitmapTable;
        private System.Windows.Forms.TabControl tabControl1;
        private AxDenkow4Lib.AxDenkow4 axDenkow41;
        private System.Windows.Forms.ToolStripMenuItem miNew;
        private System.Windows.Forms.ToolStripMenuItem miOpen;
        private System.Windows.Forms.ToolStripMenuItem miSave;
        private System.Windows.Forms.ToolStripMenuItem miSaveAs;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem miExit;
        private System.Windows.Forms.ToolStripMenuItem miFile;
        private System.Windows.Forms.ToolStripMenuItem miRomWrite;
        private System.Windows.Forms.ToolStripMenuItem miVersion;
        private System.Windows.Forms.ToolStripMenuItem miDisplay;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.FontDialog fontDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.OpenFileDialog openImageDialog;
        private System.Windows.Forms.SaveFileDialog saveImageDialog;
    }
}
