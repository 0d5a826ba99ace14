namespace AkorDefterim
{
    partial class ChangeSingerNameForm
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
            this.lblxSingerName = new DevComponents.DotNetBar.LabelX();
            this.txtxSingerName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnxChangeNameAndClose = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // lblxSingerName
            // 
            this.lblxSingerName.Location = new System.Drawing.Point(12, 12);
            this.lblxSingerName.Name = "lblxSingerName";
            this.lblxSingerName.Size = new System.Drawing.Size(75, 23);
            this.lblxSingerName.TabIndex = 0;
            this.lblxSingerName.Text = "Yeni İsim:";
            this.lblxSingerName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Common_KeyUp);
            // 
            // txtxSingerName
            // 
            this.txtxSingerName.Border.Class = "TextBoxBorder";
            this.txtxSingerName.Location = new System.Drawing.Point(12, 41);
            this.txtxSingerName.Name = "txtxSingerName";
            this.txtxSingerName.Size = new System.Drawing.Size(195, 20);
            this.txtxSingerName.TabIndex = 1;
            this.txtxSingerName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Common_KeyUp);
            // 
            // btnxChangeNameAndClose
            // 
            this.btnxChangeNameAndClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnxChangeNameAndClose.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnxChangeNameAndClose.Location = new System.Drawing.Point(12, 67);
            this.btnxChangeNameAndClose.Name = "btnxChangeNameAndClose";
            this.btnxChangeNameAndClose.Size = new System.Drawing.Size(195, 38);
            this.btnxChangeNameAndClose.TabIndex = 2;
            this.btnxChangeNameAndClose.Text = "<font color=\"#BA1419\">İsmi Değiştir ve Kapat</font>";
            this.btnxChangeNameAndClose.Click += new System.EventHandler(this.btnxChangeName_Click);
            this.btnxChangeNameAndClose.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Common_KeyUp);
            // 
            // ChangeSingerNameForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(220, 117);
            this.Controls.Add(this.btnxChangeNameAndClose);
            this.Controls.Add(this.txtxSingerName);
            this.Controls.Add(this.lblxSingerName);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChangeSingerNameForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sanatçı Adı Değişikliği";
            this.ResumeLayout(false);

        }

        private DevComponents.DotNetBar.LabelX lblxSingerName;
        private DevComponents.DotNetBar.Controls.TextBoxX txtxSingerName;
        private DevComponents.DotNetBar.ButtonX btnxChangeNameAndClose;
    }
}
