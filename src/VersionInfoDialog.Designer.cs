namespace DenkowDisp1
{
    partial class VersionInfoDialog
    {
        private System.Windows.Forms.Label lblAppVersion;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label lblOcxVersion;
        private System.Windows.Forms.TextBox tbAppVer;
        private System.Windows.Forms.TextBox tbOcxVer;
        private System.Windows.Forms.TextBox tbFirmVer;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnFirmware;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VersionInfoDialog));
            this.lblAppVersion = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.lblOcxVersion = new System.Windows.Forms.Label();
            this.tbAppVer = new System.Windows.Forms.TextBox();
            this.tbOcxVer = new System.Windows.Forms.TextBox();
            this.tbFirmVer = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnFirmware = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblAppVersion
            // 
            this.lblAppVersion.AutoSize = true;
            this.lblAppVersion.Location = new System.Drawing.Point(15, 20);
            this.lblAppVersion.Name = "lblAppVersion";
            this.lblAppVersion.Size = new System.Drawing.Size(95, 12);
            this.lblAppVersion.TabIndex = 0;
            this.lblAppVersion.Text = "プログラムバージョン";
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(294, 108);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "閉じる";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // lblOcxVersion
            // 
            this.lblOcxVersion.AutoSize = true;
            this.lblOcxVersion.Location = new System.Drawing.Point(15, 47);
            this.lblOcxVersion.Name = "lblOcxVersion";
            this.lblOcxVersion.Size = new System.Drawing.Size(73, 12);
            this.lblOcxVersion.TabIndex = 2;
            this.lblOcxVersion.Text = "OCXバージョン";
            // 
            // tbAppVer
            // 
            this.tbAppVer.Location = new System.Drawing.Point(135, 17);
            this.tbAppVer.Name = "tbAppVer";
            this.tbAppVer.ReadOnly = true;
            this.tbAppVer.Size = new System.Drawing.Size(280, 19);
            this.tbAppVer.TabIndex = 4;
            // 
            // tbOcxVer
            // 
            this.tbOcxVer.Location = new System.Drawing.Point(135, 44);
            this.tbOcxVer.Name = "tbOcxVer";
            this.tbOcxVer.ReadOnly = true;
            this.tbOcxVer.Size = new System.Drawing.Size(280, 19);
            this.tbOcxVer.TabIndex = 5;
            // 
            // tbFirmVer
            // 
            this.tbFirmVer.Location = new System.Drawing.Point(135, 69);
            this.tbFirmVer.Name = "tbFirmVer";
            this.tbFirmVer.ReadOnly = true;
            this.tbFirmVer.Size = new System.Drawing.Size(280, 19);
            this.tbFirmVer.TabIndex = 7;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 72);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(116, 12);
            this.label1.TabIndex = 6;
            this.label1.Text = "ファームウェア・バージョン";
            // 
            // btnFirmware
            // 
            this.btnFirmware.Location = new System.Drawing.Point(40, 108);
            this.btnFirmware.Name = "btnFirmware";
            this.btnFirmware.Size = new System.Drawing.Size(183, 23);
            this.btnFirmware.TabIndex = 8;
            this.btnFirmware.Text = "ファームウェアのバージョンを取得";
            this.btnFirmware.UseVisualStyleBackColor = true;
            this.btnFirmware.Click += new System.EventHandler(this.btnFirmware_Click);
            // 
            // VersionInfoDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(427, 138);
            this.Controls.Add(this.btnFirmware);
            this.Controls.Add(this.tbFirmVer);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbOcxVer);
            this.Controls.Add(this.tbAppVer);
            this.Controls.Add(this.lblOcxVersion);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lblAppVersion);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VersionInfoDialog";
            this.Text = "バージョン情報";
            this.Load += new System.EventHandler(this.VersionInfoDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
