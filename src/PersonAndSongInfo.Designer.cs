namespace AkorDefterim
{
    partial class PersonAndSongInfo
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PersonAndSongInfo));
            this.lblxSinger = new DevComponents.DotNetBar.LabelX();
            this.cBXSingerList = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblxSongTitle = new DevComponents.DotNetBar.LabelX();
            this.txtxSongTitle = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnxSaveInfoAndCloseForm = new DevComponents.DotNetBar.ButtonX();
            this.txtxOtherSinger = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblxOtherSinger = new DevComponents.DotNetBar.LabelX();
            this.btnxAddSinger = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // lblxSinger
            // 
            this.lblxSinger.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblxSinger.Location = new System.Drawing.Point(30, 8);
            this.lblxSinger.Name = "lblxSinger";
            this.lblxSinger.Size = new System.Drawing.Size(46, 24);
            this.lblxSinger.TabIndex = 0;
            this.lblxSinger.Text = "<font color=\"#BA1419\">Sanatçı:</font>";
            this.lblxSinger.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Common_KeyUp);
            // 
            // cBXSingerList
            // 
            this.cBXSingerList.DisplayMember = "Text";
            this.cBXSingerList.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cBXSingerList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBXSingerList.FormattingEnabled = true;
            this.cBXSingerList.ItemHeight = 14;
            this.cBXSingerList.Location = new System.Drawing.Point(82, 12);
            this.cBXSingerList.Name = "cBXSingerList";
            this.cBXSingerList.Size = new System.Drawing.Size(202, 20);
            this.cBXSingerList.TabIndex = 1;
            this.cBXSingerList.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Common_KeyUp);
            // 
            // lblxSongTitle
            // 
            this.lblxSongTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblxSongTitle.Location = new System.Drawing.Point(30, 66);
            this.lblxSongTitle.Name = "lblxSongTitle";
            this.lblxSongTitle.Size = new System.Drawing.Size(254, 21);
            this.lblxSongTitle.TabIndex = 5;
            this.lblxSongTitle.Text = "<font color=\"#BA1419\">Şarkı Başlığı:</font>";
            this.lblxSongTitle.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Common_KeyUp);
            // 
            // txtxSongTitle
            // 
            this.txtxSongTitle.Border.Class = "TextBoxBorder";
            this.txtxSongTitle.Location = new System.Drawing.Point(30, 93);
            this.txtxSongTitle.Name = "txtxSongTitle";
            this.txtxSongTitle.Size = new System.Drawing.Size(254, 20);
            this.txtxSongTitle.TabIndex = 6;
            this.txtxSongTitle.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtxSongTitle_KeyPress);
            this.txtxSongTitle.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Common_KeyUp);
            // 
            // btnxSaveInfoAndCloseForm
            // 
            this.btnxSaveInfoAndCloseForm.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnxSaveInfoAndCloseForm.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnxSaveInfoAndCloseForm.Location = new System.Drawing.Point(30, 142);
            this.btnxSaveInfoAndCloseForm.Name = "btnxSaveInfoAndCloseForm";
            this.btnxSaveInfoAndCloseForm.Size = new System.Drawing.Size(254, 33);
            this.btnxSaveInfoAndCloseForm.TabIndex = 7;
            this.btnxSaveInfoAndCloseForm.Text = "Bilgileri Kaydet ve Pencereyi Kapat";
            this.btnxSaveInfoAndCloseForm.Click += new System.EventHandler(this.btnxSaveInfoAndCloseForm_Click);
            this.btnxSaveInfoAndCloseForm.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Common_KeyUp);
            // 
            // txtxOtherSinger
            // 
            this.txtxOtherSinger.Border.Class = "TextBoxBorder";
            this.txtxOtherSinger.Location = new System.Drawing.Point(82, 40);
            this.txtxOtherSinger.Name = "txtxOtherSinger";
            this.txtxOtherSinger.Size = new System.Drawing.Size(142, 20);
            this.txtxOtherSinger.TabIndex = 3;
            this.txtxOtherSinger.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtxSongTitle_KeyPress);
            this.txtxOtherSinger.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Common_KeyUp);
            // 
            // lblxOtherSinger
            // 
            this.lblxOtherSinger.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblxOtherSinger.Location = new System.Drawing.Point(30, 38);
            this.lblxOtherSinger.Name = "lblxOtherSinger";
            this.lblxOtherSinger.Size = new System.Drawing.Size(46, 21);
            this.lblxOtherSinger.TabIndex = 2;
            this.lblxOtherSinger.Text = "<font color=\"#BA1419\">Yeni:</font>";
            this.lblxOtherSinger.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Common_KeyUp);
            // 
            // btnxAddSinger
            // 
            this.btnxAddSinger.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnxAddSinger.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnxAddSinger.Location = new System.Drawing.Point(230, 40);
            this.btnxAddSinger.Name = "btnxAddSinger";
            this.btnxAddSinger.Size = new System.Drawing.Size(54, 20);
            this.btnxAddSinger.TabIndex = 4;
            this.btnxAddSinger.Text = "Ekle";
            this.btnxAddSinger.Tooltip = "Yeni Sanatçı Eklemek İçin Burayı Kullanabilirsiniz.";
            this.btnxAddSinger.Click += new System.EventHandler(this.btnxAddSinger_Click);
            this.btnxAddSinger.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Common_KeyUp);
            // 
            // PersonAndSongInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(316, 206);
            this.Controls.Add(this.btnxAddSinger);
            this.Controls.Add(this.txtxOtherSinger);
            this.Controls.Add(this.lblxOtherSinger);
            this.Controls.Add(this.btnxSaveInfoAndCloseForm);
            this.Controls.Add(this.txtxSongTitle);
            this.Controls.Add(this.lblxSongTitle);
            this.Controls.Add(this.cBXSingerList);
            this.Controls.Add(this.lblxSinger);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PersonAndSongInfo";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Parça Bilgileri";
            this.Load += new System.EventHandler(this.PersonAndSongInfo_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PersonAndSongInfo_FormClosed);
            this.ResumeLayout(false);

        }

        private DevComponents.DotNetBar.LabelX lblxSinger;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cBXSingerList;
        private DevComponents.DotNetBar.LabelX lblxSongTitle;
        private DevComponents.DotNetBar.Controls.TextBoxX txtxSongTitle;
        private DevComponents.DotNetBar.ButtonX btnxSaveInfoAndCloseForm;
        private DevComponents.DotNetBar.Controls.TextBoxX txtxOtherSinger;
        private DevComponents.DotNetBar.LabelX lblxOtherSinger;
        private DevComponents.DotNetBar.ButtonX btnxAddSinger;
    }
}
