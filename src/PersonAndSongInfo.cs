/*
 * Collects a singer and a song title for a new song. On load it reads all singers, ordered by
 * name, into a DataTable bound to the combo box and selects the first row. The Add button inserts
 * a new singer, rebinds the list, selects the new name and raises NewSingerAdded with its ID. The
 * save button raises NewSongAdded with the selected singer ID and the trimmed title, then closes.
 * The form disposes itself once closed.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using DevComponents.DotNetBar;
using System.Threading;
using AkorDefterim.Properties;
using System.IO;

namespace AkorDefterim
{
    public partial class PersonAndSongInfo : DevComponents.DotNetBar.Office2007Form
    {
        string OdbConnStr = "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + System.IO.Directory.GetCurrentDirectory() + "\\Songs.dat;Persist Security Info=True;Jet OLEDB:Database Password=YOUR_DB_PASSWORD";
        public PersonAndSongInfo()
        {
            InitializeComponent();
            
        }
        /// <summary>
        /// Backing delegate for the explicit add/remove accessors below; the class invokes this
        /// field directly, because the event itself can't be invoked.
        /// </summary>
        NewSongAdded_EventHandler NewSongAddedEvent;
        public event NewSongAdded_EventHandler NewSongAdded
        {
            add
            {
                
                NewSongAddedEvent += value;
            }
            remove
            {
                NewSongAddedEvent -= value;
            }
        }
        NewSingerAdded_EventHandler NewSingerAddedEvent;
        public event NewSingerAdded_EventHandler NewSingerAdded
        {
            add
            {

                NewSingerAddedEvent += value;
            }
            remove
            {
                NewSingerAddedEvent -= value;
            }
        }
        public string Person;
        /// <summary>
        /// Holds the ID and SingerName rows. Column 0 becomes the combo box's value member and
        /// column 1 its display member.
        /// </summary>
        DataTable dtPersons;
        private void PersonAndSongInfo_Load(object sender, EventArgs e)
        {
            GetListOfSinger();
            // With an empty Singers table nothing is selected, SelectedIndex stays -1, and the
            // save button refuses to proceed.
            if (this.cBXSingerList.Items.Count > 0)
            {
                this.cBXSingerList.SelectedIndex = 0;
            }
            

        }
        void GetListOfSinger()
        {
            string strGetPersons = "SELECT ID, SingerName FROM Singers ORDER BY SingerName";
            OleDbConnection conOdb = new OleDbConnection(OdbConnStr);
            OleDbDataAdapter daFillperson = new OleDbDataAdapter(strGetPersons, conOdb);
            conOdb.Open();
            dtPersons = new DataTable();
            daFillperson.Fill(dtPersons);
            conOdb.Close();
            // Each call binds a freshly filled table, replacing the previous list rather than
            // appending to it.
            this.cBXSingerList.DataSource = dtPersons;
            this.cBXSingerList.DisplayMember = dtPersons.Columns[1].ToString();
            this.cBXSingerList.ValueMember = dtPersons.Columns[0].ToString();
        }
        private void txtxSongTitle_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Shared by the title and new-singer boxes: a typed apostrophe is replaced with a
            // backtick before it reaches the text.
            if (e.KeyChar.ToString() == "'")
            {
                e.KeyChar = '`';
            }
        }
        private void btnxSaveInfoAndCloseForm_Click(object sender, EventArgs e)
        {
            // A singer must be selected; otherwise a warning is shown and the form stays open.
            if (this.cBXSingerList.Items.Count > 0 && this.cBXSingerList.SelectedIndex > -1)
            {
                if (NewSongAddedEvent != null)
                {
                    // SelectedValue is the ID column of the selected row, unboxed to int.
                    NewSongAddedEvent.Invoke((int)cBXSingerList.SelectedValue, txtxSongTitle.Text.Trim());
                }
                this.Close();
            }
            else
            {
                MessageBox.Show("Lütfen Öncelikle Sanatçı Seçimini Yapın.", "Dikkat", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// The ? placeholders bind by position, so the parameters must be added in the order
        /// PersonID, SongTitle, ID. All three values are passed as strings.
        /// </summary>
        void UpdatePersonAndSongTitle(string PersonID, string SongTitle, string LyricID)
        {
            string strLyricUpdateCommand = "UPDATE Lyrics SET PersonID=?, SongTitle=? WHERE ID=?";
            OleDbConnection conOdb = new OleDbConnection(OdbConnStr);
            OleDbCommand cmdLyricUpdate = new OleDbCommand(strLyricUpdateCommand, conOdb);
            cmdLyricUpdate.Parameters.AddWithValue("@PersonID", PersonID);
            cmdLyricUpdate.Parameters.AddWithValue("@SongTitle", SongTitle);
            cmdLyricUpdate.Parameters.AddWithValue("@ID", LyricID);
            conOdb.Open();
            cmdLyricUpdate.ExecuteNonQuery();
            conOdb.Close();
        }
        private void PersonAndSongInfo_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.Dispose();
        }

        private void btnxAddSinger_Click(object sender, EventArgs e)
        {
            // The text is not checked, so an empty box inserts an empty name.
            string InsertCommand = "INSERT INTO Singers(SingerName) VALUES(?)";
            OleDbConnection conODB = new OleDbConnection(OdbConnStr);
            OleDbCommand cmdSingerInsert = new OleDbCommand(InsertCommand, conODB);
            cmdSingerInsert.Parameters.AddWithValue("@SingerName", txtxOtherSinger.Text.Trim());
            conODB.Open();
            cmdSingerInsert.ExecuteNonQuery();
            conODB.Close();
            // Blocks the UI thread for one second before the list is read again.
            System.Threading.Thread.Sleep(1000);
            GetListOfSinger();
            // On a DropDownList combo box, setting Text selects an item whose display text
            // matches. For example, "Abc" becomes selected once a row named "Abc" is in the
            // reloaded list.
            this.cBXSingerList.Text = this.txtxOtherSinger.Text.Trim();
            // Cleared only after its value has been used for the insert and the selection.
            this.txtxOtherSinger.Text = "";
            if (NewSingerAddedEvent != null && cBXSingerList.SelectedValue != null)
            {
                // SelectedValue is the ID of whichever singer the text match selected. When the
                // text selects none, there is no ID to pass on.
                NewSingerAddedEvent.Invoke((int)cBXSingerList.SelectedValue);
            }
            // Moves the cursor to the title so entry can continue right after adding a singer.
            this.txtxSongTitle.Focus();
        }
        private void Common_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            else if (e.KeyCode == Keys.F1)
            {
                // Unlike the rename dialog, this form has no Return shortcut; only Escape and F1
                // are handled.
                HelpForm hf = new HelpForm();
                hf.ShowDialog();
                hf.Dispose();
            }
        }
        
    }
}
