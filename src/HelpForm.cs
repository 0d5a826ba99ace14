/*
 * Displays a fixed-size, topmost help window whose text and icon come from resources. Escape on
 * any control, or the OK button, closes it; both callers here show it modally and dispose it
 * afterwards.
 */
using System;
using System.Windows.Forms;

namespace AkorDefterim
{
    public partial class HelpForm : DevComponents.DotNetBar.Office2007Form
    {
        public HelpForm()
        {
            InitializeComponent();
        }
        private void Common_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void btnxOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
