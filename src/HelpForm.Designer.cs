namespace AkorDefterim
{
    partial class HelpForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HelpForm));
            this.lblxInformation = new DevComponents.DotNetBar.LabelX();
            this.btnxOK = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // lblxInformation
            // 
            this.lblxInformation.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblxInformation.Font = new System.Drawing.Font("Lucida Calligraphy", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblxInformation.ForeColor = System.Drawing.Color.FromArgb(169, 23, 16);
            this.lblxInformation.Location = new System.Drawing.Point(16, 11);
            this.lblxInformation.Name = "lblxInformation";
            this.lblxInformation.Size = new System.Drawing.Size(758, 463);
            this.lblxInformation.TabIndex = 0;
            this.lblxInformation.Text = resources.GetString("lblxInformation.Text");
            this.lblxInformation.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Common_KeyUp);
            // 
            // btnxOK
            // 
            this.btnxOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnxOK.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnxOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnxOK.Location = new System.Drawing.Point(661, 436);
            this.btnxOK.Name = "btnxOK";
            this.btnxOK.Size = new System.Drawing.Size(108, 35);
            this.btnxOK.TabIndex = 1;
            this.btnxOK.Text = "Tamam";
            this.btnxOK.Click += new System.EventHandler(this.btnxOK_Click);
            this.btnxOK.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Common_KeyUp);
            // 
            // HelpForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(791, 482);
            this.Controls.Add(this.btnxOK);
            this.Controls.Add(this.lblxInformation);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HelpForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Yardım";
            this.TopMost = true;
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Common_KeyUp);
            this.ResumeLayout(false);

        }

        private DevComponents.DotNetBar.LabelX lblxInformation;
        private DevComponents.DotNetBar.ButtonX btnxOK;
    }
}
