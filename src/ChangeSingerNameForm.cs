/*
 * Shows a small dialog that renames one row of the Singers table in the Songs.dat Jet database.
 * The constructor puts the current name in the text box and keeps a copy for comparison. The
 * button or Return trims the input and writes it only if it differs from that copy; after a
 * successful write it raises SingerNameChanged, and the form then closes. Escape closes without
 * saving, and F1 opens the help window modally.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using DevComponents.DotNetBar;

namespace AkorDefterim
{
    public partial class ChangeSingerNameForm : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// The database path is built once, at construction, from the process's current working
        /// directory, so the file is looked up wherever the process was started.
        /// </summary>
        string OdbConnStr = "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + System.IO.Directory.GetCurrentDirectory() + "\\Songs.dat;Persist Security Info=True;Jet OLEDB:Database Password=YOUR_DB_PASSWORD";
        public ChangeSingerNameForm(int SingerID, string SingerName)
        {
            InitializeComponent();
            singerID = SingerID;
            txtxSingerName.Text = SingerName;
            // The untrimmed original is kept, while the comparison uses the trimmed box text. If
            // the name is "Abc " and the box is left as is, the trimmed "Abc" differs and still
            // triggers an update.
            OldSingerName = SingerName;
        }
        public event SingerNameChanged_EventHandler SingerNameChanged;
        int singerID;
        string OldSingerName;
        private void Common_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            else if (e.KeyCode == Keys.F1)
            {
                HelpForm hf = new HelpForm();
                hf.ShowDialog();
                hf.Dispose();
            }
            else if (e.KeyCode == Keys.Return)
            {
                // Return goes through the same path as a button click, so it saves and then
                // closes.
                btnxChangeName_Click(sender, e);
            }
        }

        private void btnxChangeName_Click(object sender, EventArgs e)
        {
            txtxSingerName.Text = txtxSingerName.Text.Trim();
            if (OldSingerName != txtxSingerName.Text)
            {
                ChangeSingerName();
            }
            // Runs whether or not the update succeeded; any error has already been shown in a
            // message box.
            this.Close();
        }
        void ChangeSingerName()
        {
            OleDbConnection conODB=null;
            OleDbCommand cmdName=null;
            try
            {
                conODB = new OleDbConnection(OdbConnStr);
                conODB.Open();
                // The ID is an int concatenated into the SQL text, while the name is bound to the
                // ? placeholder. OLE DB binds parameters by position, not by name.
                cmdName = new OleDbCommand("UPDATE Singers SET SingerName=? WHERE ID=" + singerID, conODB);
                cmdName.Parameters.AddWithValue("@SingerName", txtxSingerName.Text.Trim());
                cmdName.ExecuteNonQuery();
                // Subscribers are told only after ExecuteNonQuery returns without throwing; an
                // error skips the notification.
                if (SingerNameChanged != null)
                {
                    SingerNameChanged.Invoke();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Sanatçı İsmi Değiştirilirken Hata Meydana Geldi.\n\nHata Açıklaması:" + ex.Message);
            }
            finally
            {
                // The null check covers a failure in the OleDbConnection constructor, before
                // conODB is assigned; any later failure still closes the connection here.
                if (conODB != null)
                {
                    conODB.Close();
                }
            }

        }
    }
}
