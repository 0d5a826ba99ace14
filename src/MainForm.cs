/*
 * Shows a chord notebook: a singer list and a song list are docked on the left, and a SongPageUC
 * panel fills the rest of the form. Singers and songs are read through OleDb; picking a singer
 * reloads its songs, and a double-click or Enter on a song loads its two RTF lyric columns into
 * the panel. The panel raises events when songs or singers are created, saved or changed, and the
 * handlers here reread the lists and reselect by ID. SelectedSingerID and LoadedSongID remember
 * the singer and song last shown, so choosing the same one again skips the database. The Delete
 * key removes a song, or a singer with all its songs, after the user confirms.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using DevComponents.DotNetBar;
using System.Threading;
using System.IO;
using System.Text;

namespace AkorDefterim
{
	/// <summary>
	/// Summary description for MainForm.
	/// </summary>
	public class MainForm : DevComponents.DotNetBar.Office2007Form
	{
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// The database is Songs.dat in the process's current working directory, not necessarily
		/// the executable's folder, so starting the program from another directory looks for a
		/// different file.
		/// </summary>
		string OdbConnStr = "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + System.IO.Directory.GetCurrentDirectory() + "\\Songs.dat;Persist Security Info=True;Jet OLEDB:Database Password=YOUR_DB_PASSWORD";
      

		public System.Data.DataTable dtSingers;
		public System.Data.DataTable dtSongs;
		/// <summary>
		/// ID of the singer whose songs lBSongs shows; it stays 0 until the first selection, and
		/// the Delete and double-click handlers on lBSingers act only when it is above 0.
		/// </summary>
		private int SelectedSingerID;
		private DotNetBarManager dNBM;
		private DockSite dockSite4;
        private DockSite dSLeft;
        private Bar dNBM_BPersons;
        private PanelDockContainer pDCPersons;
        private DockContainerItem dCIPersons;
        private DockSite dockSite2;
        private DockSite dockSite3;
        private DockSite dockSite5;
        private DockSite dockSite6;
        private DockSite dockSite7;
        private DockSite dockSite8;
        private Bar dNBM_BSongs;
        private PanelDockContainer pDCSongs;
        private DockContainerItem dCISongs;
        public ListBox lBSingers;
        public ListBox lBSongs;
		private SongPageUC songPageUC;
		/// <summary>
		/// ID of the song whose lyrics the panel holds; OpenSongLyrics skips the query when the
		/// selected song equals it, and it is reset to 0 on a read failure so the next attempt
		/// reads again.
		/// </summary>
		private int LoadedSongID;
		/// <summary>
		/// Set by the rename dialog's event and checked after the dialog closes, so the list is
		/// reloaded at most once per dialog.
		/// </summary>
		private bool isRefreshList;

		public MainForm()
		{
			InitializeComponent();
			Office2007ColorTable=DevComponents.DotNetBar.Rendering.eOffice2007ColorScheme.Black;
			// The handlers are attached after InitializeComponent because songPageUC is created
			// there.
			songPageUC.ChangeSongInformations+=new ChangeSongInformations_EventHandler(songPageUC_ChangeSongInformations);
			songPageUC.NewSongCreated+=new NewSongCreated_EventHandler(songPageUC_NewSongCreated);
			songPageUC.NewSingerAdded+=new NewSingerAdded_EventHandler(songPageUC_NewSingerAdded);
			songPageUC.NewSongSaved+=new NewSongSaved_EventHandler(songPageUC_NewSongSaved);
		}

		/// <summary>
		/// Reads all singers sorted by name into a new dtSingers, binds it to lBSingers and gives
		/// the panel a copy for its singer combo box; any error shows a message box and leaves the
		/// earlier binding in place.
		/// </summary>
		public void GetListOfSinger()
		{
			try
			{
				string Sql="SELECT ID, SingerName FROM Singers ORDER BY SingerName" ;
				
				OleDbConnection conn=new OleDbConnection(OdbConnStr);
				OleDbDataAdapter da=new OleDbDataAdapter(Sql,conn);
				conn.Open();

                dtSingers = new DataTable();
				da.Fill(dtSingers);
				conn.Close();
				// The handler is detached while DataSource, DisplayMember and ValueMember are set
				// one by one, so it does not run on a half-set binding; it is run once explicitly
				// after rebinding.
				lBSingers.SelectedIndexChanged-=new System.EventHandler(this.lBSingers_SelectedIndexChanged);
				lBSingers.DataSource=dtSingers;
				// Columns[1] is SingerName and Columns[0] is ID, following the column order of the
				// SELECT.
				lBSingers.DisplayMember=dtSingers.Columns[1].ToString();
				lBSingers.ValueMember=dtSingers.Columns[0].ToString();
				lBSingers.SelectedIndexChanged+=new System.EventHandler(this.lBSingers_SelectedIndexChanged);
				songPageUC.dtListOfSinger=dtSingers.Copy();
				songPageUC.SetListOfSingerDataSource();
				// The singer that the rebinding selected gets its songs and becomes SelectedSingerID,
				// as a user's pick would.
				lBSingers_SelectedIndexChanged(lBSingers, EventArgs.Empty);

			}
			catch(Exception exc)
			{
                MessageBoxEx.Show("Hata Meydana Geldi. Şarkıcı Listesi Oluşturulamıyor.\nHata : " + exc.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Loads the songs of the singer now selected in lBSingers, which is not necessarily
		/// SelectedSingerID, sorted by title; it has no try/catch, so errors reach the caller.
		/// OleDb parameters bind by position to each ?, so the name is only a label.
		/// </summary>
		public void GetListOfSongTitle()
		{
			string Sql="SELECT ID, SongTitle FROM Songs WHERE SingerID=? ORDER BY SongTitle" ;
				
			OleDbConnection conn=new OleDbConnection(OdbConnStr);
			OleDbDataAdapter da=new OleDbDataAdapter(Sql,conn);
			da.SelectCommand.Parameters.AddWithValue("@SingerID", lBSingers.SelectedValue);
			conn.Open();

			dtSongs=new DataTable();
			da.Fill(dtSongs);
			conn.Close();
			lBSongs.DataSource=dtSongs;
			lBSongs.DisplayMember=dtSongs.Columns[1].ToString();
			lBSongs.ValueMember=dtSongs.Columns[0].ToString();		
		}

		private void OpenSongLyrics()
		{
			// The cast needs a selected song; WantItSong returns before this when SelectedValue is
			// null.
			if(LoadedSongID!=((int)lBSongs.SelectedValue))
			{
				// Both editors are cleared first so that a NULL column leaves its editor empty
				// instead of showing the previous song's text.
				songPageUC.rTBSongLyrics1.Clear();
				songPageUC.rTBSongLyrics2.Clear();
				OleDbConnection myConnection = null;
				OleDbCommand myCommand = null;
				OleDbDataReader myReader = null;

				try
				{
					myConnection = new OleDbConnection(OdbConnStr);
					myConnection.Open();


					// *** The command object with the SELECT command.

					myCommand = new OleDbCommand("SELECT Lyrics1, Lyrics2 FROM Songs WHERE ID=?", myConnection);
					myCommand.Parameters.AddWithValue("@ID", lBSongs.SelectedValue);

	
					myReader = myCommand.ExecuteReader();
					myReader.Read();
					if(myReader.HasRows)
					{
						if(!myReader.IsDBNull(0))
						{
							// GetBytes with a null buffer returns the field's full length; the
							// second call copies that many bytes, so a 2048-byte column gives a
							// 2048-byte array and myRetVal of 2048.
							int myFileSize = Convert.ToInt32(myReader.GetBytes(0, 0, null, 0, Int32.MaxValue));
							byte[] mybyteArray = new byte[myFileSize];
							long myRetVal = myReader.GetBytes(0, 0, mybyteArray, 0, mybyteArray.Length);
							// ASCII decoding turns every byte above 127 into '?', so stored RTF
							// keeps its text readable only when non-ASCII characters are written
							// as RTF escapes.
							ASCIIEncoding myASCIIEncoding = new ASCIIEncoding();
							songPageUC.rTBSongLyrics1.Rtf=myASCIIEncoding.GetString(mybyteArray, 0, (int)myRetVal);
						}
						if(!myReader.IsDBNull(1))
						{
							int myFileSize = Convert.ToInt32(myReader.GetBytes(1, 0, null, 0, Int32.MaxValue));
							byte[] mybyteArray = new byte[myFileSize];
							long myRetVal = myReader.GetBytes(1, 0, mybyteArray, 0, mybyteArray.Length);
							ASCIIEncoding myASCIIEncoding = new ASCIIEncoding();
							songPageUC.rTBSongLyrics2.Rtf=myASCIIEncoding.GetString(mybyteArray, 0, (int)myRetVal);
						}					
						
					}
					// Recorded only after both columns have loaded without an exception.
					LoadedSongID=((int)lBSongs.SelectedValue);
				}


				catch (Exception myE)
				{
					MessageBox.Show(myE.Message);
					LoadedSongID=0;
					
				}
				finally
				{
					if (myReader != null)
						myReader.Close();
					if(myConnection != null)
						myConnection.Close();
				}
			}


		}

		/// <summary>
		/// Deletes by SelectedSingerID, the singer's songs first and then the singer row. If the
		/// song delete fails the singer delete is not attempted; if the singer delete fails the
		/// songs are already gone. Then it reloads the singer list.
		/// </summary>
		private void DeleteSelectedSingerAndSongs()
		{	
			OleDbConnection myConnection = null;
			OleDbCommand myCommand = null;

			try
			{
				myConnection = new OleDbConnection(OdbConnStr);
				myConnection.Open();
				try
				{
					myCommand = new OleDbCommand("DELETE FROM Songs WHERE  SingerID=?", myConnection);	
					myCommand.Parameters.AddWithValue("@SingerID", SelectedSingerID);
					myCommand.ExecuteNonQuery();
					try
					{
						myCommand = new OleDbCommand("DELETE FROM Singers WHERE ID=?", myConnection);	
						myCommand.Parameters.AddWithValue("@ID", SelectedSingerID);
						myCommand.ExecuteNonQuery();
					}
					catch(Exception myexs)
					{
						MessageBox.Show("Sanatçıya Ait Parça Kayıtları Silindi Ancak Sanatçı Kaydı Silinirken Hata Meydana Geldi.\n\nHata Açıklaması:"+myexs.Message);
					}
				}
				catch(Exception myexc)
				{
					MessageBox.Show("Sanatçıya Ait Parça Kayıtları Silinirken Hata Meydana Geldi. Bu Yüzden Sanatçı Kaydı Silinmedi.\n\nHata Açıklaması:"+myexc.Message);
				}

				System.Threading.Thread.Sleep(1000);
				GetListOfSinger();            

				// When singers remain, the first one is selected and its songs read; otherwise
				// lBSongs is unbound before Items.Clear, since a ListBox refuses to change Items
				// while DataSource is set.
				if (this.lBSingers.Items.Count>0)
				{
					lBSingers.SelectedIndex=0;
					GetListOfSongTitle();
				}
				else
				{
					lBSongs.DataSource=null;
					lBSongs.Items.Clear();
				}

			}
			catch (Exception myE)
			{
				MessageBox.Show(myE.Message);
			}
			finally
			{
				if(myConnection != null)
					myConnection.Close();
			}
			
		}		

		/// <summary>
		/// Deletes the song selected in lBSongs and rereads the selected singer's songs;
		/// LoadedSongID is left as it was.
		/// </summary>
		private void DeleteSelectedSong()
		{	
			OleDbConnection myConnection = null;
			OleDbCommand myCommand = null;

			try
			{
				myConnection = new OleDbConnection(OdbConnStr);
				myConnection.Open();
				myCommand = new OleDbCommand("DELETE FROM Songs WHERE  ID=?", myConnection);	
				myCommand.Parameters.AddWithValue("@ID", lBSongs.SelectedValue);
				myCommand.ExecuteNonQuery(); 

				System.Threading.Thread.Sleep(1000);           
				GetListOfSongTitle();
			}
			catch(Exception myexc)
			{
				MessageBox.Show("Seçili Parça Silinirken Hata Meydana Geldi.\n\nHata Açıklaması:"+myexc.Message);
			}
			finally
			{
				if(myConnection != null)
					myConnection.Close();
			}
			
		}		

		/// <summary>
		/// Copies the selected singer and title into the panel, loads the lyrics and sets SongID
		/// last; the empty catch ends the sequence without a message at whichever step fails.
		/// </summary>
		private void WantItSong()
		{
			try
			{
				// With no song picked the panel keeps the song that it shows.
				if(lBSongs.SelectedValue==null)
					return;
				songPageUC.cBXSingerList.SelectedValue=lBSingers.SelectedValue;
				songPageUC.txtSongName.Text=lBSongs.Text;
				OpenSongLyrics();
				songPageUC.SongID=(int)lBSongs.SelectedValue;
			}
			catch(Exception exs)
			{
			}
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.dNBM = new DevComponents.DotNetBar.DotNetBarManager(this.components);
			this.dockSite4 = new DevComponents.DotNetBar.DockSite();
            this.dSLeft = new DevComponents.DotNetBar.DockSite();
            this.dNBM_BPersons = new DevComponents.DotNetBar.Bar();
            this.lBSingers = new System.Windows.Forms.ListBox();
            this.pDCPersons = new DevComponents.DotNetBar.PanelDockContainer();
            this.dCIPersons = new DevComponents.DotNetBar.DockContainerItem();
            this.dNBM_BSongs = new DevComponents.DotNetBar.Bar();
            this.lBSongs = new System.Windows.Forms.ListBox();
            this.pDCSongs = new DevComponents.DotNetBar.PanelDockContainer();
            this.dCISongs = new DevComponents.DotNetBar.DockContainerItem();
            this.dockSite2 = new DevComponents.DotNetBar.DockSite();
            this.dockSite8 = new DevComponents.DotNetBar.DockSite();
            this.dockSite5 = new DevComponents.DotNetBar.DockSite();
            this.dockSite6 = new DevComponents.DotNetBar.DockSite();
            this.dockSite7 = new DevComponents.DotNetBar.DockSite();
            this.dockSite3 = new DevComponents.DotNetBar.DockSite();
			this.songPageUC = new AkorDefterim.SongPageUC();
			this.dSLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dNBM_BPersons)).BeginInit();
            this.dNBM_BPersons.SuspendLayout();
            this.pDCPersons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dNBM_BSongs)).BeginInit();
            this.dNBM_BSongs.SuspendLayout();
            this.pDCSongs.SuspendLayout();
			this.SuspendLayout();
			// 
			// dNBM
			// 
			this.dNBM.AutoDispatchShortcuts.AddRange(new DevComponents.DotNetBar.eShortcut[] {
																								 DevComponents.DotNetBar.eShortcut.F1,
																								 DevComponents.DotNetBar.eShortcut.CtrlC,
																								 DevComponents.DotNetBar.eShortcut.CtrlA,
																								 DevComponents.DotNetBar.eShortcut.CtrlV,
																								 DevComponents.DotNetBar.eShortcut.CtrlX,
																								 DevComponents.DotNetBar.eShortcut.CtrlZ,
																								 DevComponents.DotNetBar.eShortcut.CtrlY,
																								 DevComponents.DotNetBar.eShortcut.Del,
																								 DevComponents.DotNetBar.eShortcut.Ins});
			this.dNBM.BottomDockSite = this.dockSite4;
			this.dNBM.DefinitionName = "";
			this.dNBM.EnableFullSizeDock = false;
            this.dNBM.LeftDockSite = this.dSLeft;
            this.dNBM.ParentForm = this;
            this.dNBM.RightDockSite = this.dockSite2;
			this.dNBM.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.dNBM.ToolbarBottomDockSite = this.dockSite8;
			this.dNBM.ToolbarLeftDockSite = this.dockSite5;
			this.dNBM.ToolbarRightDockSite = this.dockSite6;
			this.dNBM.ToolbarTopDockSite = this.dockSite7;
			this.dNBM.TopDockSite = this.dockSite3;
			// 
			// dockSite4
			// 
			this.dockSite4.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
			this.dockSite4.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.dockSite4.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
			this.dockSite4.Location = new System.Drawing.Point(0, 664);
			this.dockSite4.Name = "dockSite4";
			this.dockSite4.Size = new System.Drawing.Size(1198, 0);
			this.dockSite4.TabIndex = 2;
			this.dockSite4.TabStop = false;
			// 
            // dSLeft
			// 
            this.dSLeft.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dSLeft.Controls.Add(this.dNBM_BPersons);
            this.dSLeft.Controls.Add(this.dNBM_BSongs);
            this.dSLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.dSLeft.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer(new DevComponents.DotNetBar.DocumentBaseContainer[] {
            new DevComponents.DotNetBar.DocumentBarContainer(this.dNBM_BPersons, 110, 664),
            new DevComponents.DotNetBar.DocumentBarContainer(this.dNBM_BSongs, 119, 664)}, DevComponents.DotNetBar.eOrientation.Horizontal);
            this.dSLeft.Location = new System.Drawing.Point(0, 0);
            this.dSLeft.Name = "dSLeft";
            this.dSLeft.Size = new System.Drawing.Size(235, 664);
            this.dSLeft.TabIndex = 0;
            this.dSLeft.TabStop = false;
            this.dSLeft.KeyUp += new System.Windows.Forms.KeyEventHandler (this.Common_KeyUp);
            // 
            // dNBM_BPersons
            // 
            this.dNBM_BPersons.AccessibleDescription = "DotNetBar Bar (dNBM_BPersons)";
            this.dNBM_BPersons.AccessibleName = "DotNetBar Bar";
            this.dNBM_BPersons.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.dNBM_BPersons.AutoSyncBarCaption = true;
            this.dNBM_BPersons.CanDockBottom = false;
            this.dNBM_BPersons.CanDockRight = false;
            this.dNBM_BPersons.CanDockTop = false;
            this.dNBM_BPersons.CanUndock = false;
            this.dNBM_BPersons.CloseSingleTab = true;
            this.dNBM_BPersons.Controls.Add(this.pDCPersons);
            this.dNBM_BPersons.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.ResizeHandle;
            this.dNBM_BPersons.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.dCIPersons});
            this.dNBM_BPersons.LayoutType = DevComponents.DotNetBar.eLayoutType.DockContainer;
            this.dNBM_BPersons.Location = new System.Drawing.Point(0, 0);
            this.dNBM_BPersons.Name = "dNBM_BPersons";
            this.dNBM_BPersons.Size = new System.Drawing.Size(110, 664);
            this.dNBM_BPersons.Stretch = true;
            this.dNBM_BPersons.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.dNBM_BPersons.TabIndex = 0;
            this.dNBM_BPersons.TabStop = false;
            this.dNBM_BPersons.Text = "Sanatçılar";
            this.dNBM_BPersons.KeyUp += new System.Windows.Forms.KeyEventHandler (this.Common_KeyUp);
            // 
            // pDCPersons
            // 
            this.pDCPersons.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.pDCPersons.Controls.Add(this.lBSingers);
            this.pDCPersons.Location = new System.Drawing.Point(3, 23);
            this.pDCPersons.Name = "pDCPersons";
            this.pDCPersons.Size = new System.Drawing.Size(104, 638);
            // 
            // 
            // 
            this.pDCPersons.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pDCPersons.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.pDCPersons.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.pDCPersons.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.pDCPersons.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.pDCPersons.Style.GradientAngle = 90;
            this.pDCPersons.TabIndex = 0;
            // 
            // lBSingers
            // 
            this.lBSingers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lBSingers.FormattingEnabled = true;
            this.lBSingers.ItemHeight = 15;
            this.lBSingers.Location = new System.Drawing.Point(0, 0);
            this.lBSingers.Name = "lBSingers";
            this.lBSingers.Size = new System.Drawing.Size(104, 634);
            this.lBSingers.TabIndex = 0;
            this.lBSingers.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lBSingers_MouseDoubleClick);
            this.lBSingers.SelectedIndexChanged += new System.EventHandler(this.lBSingers_SelectedIndexChanged);
            this.lBSingers.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lBSingers_KeyUp);
            // 
            // dCIPersons
            // 
            this.dCIPersons.Control = this.pDCPersons;
            this.dCIPersons.Name = "dCIPersons";
            this.dCIPersons.Text = "Sanatçılar";
            // 
            // dNBM_BSongs
            // 
            this.dNBM_BSongs.AccessibleDescription = "DotNetBar Bar (dNBM_BSongs)";
            this.dNBM_BSongs.AccessibleName = "DotNetBar Bar";
            this.dNBM_BSongs.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.dNBM_BSongs.AutoSyncBarCaption = true;
            this.dNBM_BSongs.CloseSingleTab = true;
            this.dNBM_BSongs.Controls.Add(this.pDCSongs);
            this.dNBM_BSongs.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.ResizeHandle;
            this.dNBM_BSongs.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.dCISongs});
            this.dNBM_BSongs.LayoutType = DevComponents.DotNetBar.eLayoutType.DockContainer;
            this.dNBM_BSongs.Location = new System.Drawing.Point(113, 0);
            this.dNBM_BSongs.Name = "dNBM_BSongs";
            this.dNBM_BSongs.Size = new System.Drawing.Size(119, 664);
            this.dNBM_BSongs.Stretch = true;
            this.dNBM_BSongs.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.dNBM_BSongs.TabIndex = 1;
            this.dNBM_BSongs.TabStop = false;
            this.dNBM_BSongs.Text = "Şarkılar";
            this.dNBM_BSongs.KeyUp += new System.Windows.Forms.KeyEventHandler (this.Common_KeyUp);
            // 
            // lBSongs
            // 
            this.lBSongs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lBSongs.FormattingEnabled = true;
            this.lBSongs.ItemHeight = 15;
            this.lBSongs.Location = new System.Drawing.Point(0, 0);
            this.lBSongs.Name = "lBSongs";
            this.lBSongs.Size = new System.Drawing.Size(113, 634);
            this.lBSongs.TabIndex = 0;
            this.lBSongs.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lBSongs_MouseDoubleClick);
            this.lBSongs.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lBSongs_KeyUp);
            // 
            // pDCSongs
            // 
            this.pDCSongs.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.pDCSongs.Controls.Add(this.lBSongs);
            this.pDCSongs.Location = new System.Drawing.Point(3, 23);
            this.pDCSongs.Name = "pDCSongs";
            this.pDCSongs.Size = new System.Drawing.Size(113, 638);
            // 
            // 
            // 
            this.pDCSongs.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pDCSongs.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.pDCSongs.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.pDCSongs.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.pDCSongs.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.pDCSongs.Style.GradientAngle = 90;
            this.pDCSongs.TabIndex = 0;
            // 
            // dCISongs
            // 
            this.dCISongs.Control = this.pDCSongs;
            this.dCISongs.Name = "dCISongs";
            this.dCISongs.Text = "Şarkılar";
			// 
			// dockSite2
			// 
			this.dockSite2.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
			this.dockSite2.Dock = System.Windows.Forms.DockStyle.Right;
			this.dockSite2.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
			this.dockSite2.Location = new System.Drawing.Point(1198, 0);
			this.dockSite2.Name = "dockSite2";
			this.dockSite2.Size = new System.Drawing.Size(0, 664);
			this.dockSite2.TabIndex = 5;
			this.dockSite2.TabStop = false;
			// 
			// dockSite8
			// 
			this.dockSite8.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
			this.dockSite8.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.dockSite8.Location = new System.Drawing.Point(0, 664);
			this.dockSite8.Name = "dockSite8";
			this.dockSite8.Size = new System.Drawing.Size(1198, 0);
			this.dockSite8.TabIndex = 3;
			this.dockSite8.TabStop = false;
			// 
			// dockSite5
			// 
			this.dockSite5.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
			this.dockSite5.Dock = System.Windows.Forms.DockStyle.Left;
			this.dockSite5.Location = new System.Drawing.Point(0, 0);
			this.dockSite5.Name = "dockSite5";
			this.dockSite5.Size = new System.Drawing.Size(0, 664);
			this.dockSite5.TabIndex = 8;
			this.dockSite5.TabStop = false;
			// 
			// dockSite6
			// 
			this.dockSite6.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
			this.dockSite6.Dock = System.Windows.Forms.DockStyle.Right;
			this.dockSite6.Location = new System.Drawing.Point(1198, 0);
			this.dockSite6.Name = "dockSite6";
			this.dockSite6.Size = new System.Drawing.Size(0, 664);
			this.dockSite6.TabIndex = 9;
			this.dockSite6.TabStop = false;
			// 
			// dockSite7
			// 
			this.dockSite7.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
			this.dockSite7.Dock = System.Windows.Forms.DockStyle.Top;
			this.dockSite7.Location = new System.Drawing.Point(0, 0);
			this.dockSite7.Name = "dockSite7";
			this.dockSite7.Size = new System.Drawing.Size(1198, 0);
			this.dockSite7.TabIndex = 1;
			this.dockSite7.TabStop = false;
			// 
			// dockSite3
			// 
			this.dockSite3.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
			this.dockSite3.Dock = System.Windows.Forms.DockStyle.Top;
			this.dockSite3.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
			this.dockSite3.Location = new System.Drawing.Point(0, 0);
			this.dockSite3.Name = "dockSite3";
			this.dockSite3.Size = new System.Drawing.Size(1198, 0);
			this.dockSite3.TabIndex = 6;
			this.dockSite3.TabStop = false;
			// 
			// songPageUC
			// 
			this.songPageUC.BackColor = System.Drawing.Color.Silver;
			this.songPageUC.Dock = System.Windows.Forms.DockStyle.Fill;
			this.songPageUC.Location = new System.Drawing.Point(235, 0);
			this.songPageUC.Name = "songPageUC";
			this.songPageUC.Size = new System.Drawing.Size(963, 664);
			this.songPageUC.TabIndex = 1;
			this.songPageUC.KeyUp += new System.Windows.Forms.KeyEventHandler (this.Common_KeyUp);
			// 
			// MainForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.Silver;
			this.ClientSize = new System.Drawing.Size(1198, 664);
			this.Controls.Add(this.songPageUC);
			this.Controls.Add(this.dockSite2);
			this.Controls.Add(this.dSLeft);
			this.Controls.Add(this.dockSite3);
			this.Controls.Add(this.dockSite4);
			this.Controls.Add(this.dockSite5);
			this.Controls.Add(this.dockSite6);
			this.Controls.Add(this.dockSite7);
			this.Controls.Add(this.dockSite8);
            this.DoubleBuffered = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(1000, 700);
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Akor Defterim";
			this.TitleText = "<font color=\"#BA1419\"><i><b>Akor Defterim</b></i></font>";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler (this.Common_KeyUp);
			this.FormClosing+=new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.dSLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dNBM_BPersons)).EndInit();
            this.dNBM_BPersons.ResumeLayout(false);
            this.pDCPersons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dNBM_BSongs)).EndInit();
            this.dNBM_BSongs.ResumeLayout(false);
            this.pDCSongs.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Only raises the flag; the reload runs in lBSingers_MouseDoubleClick after ShowDialog
		/// returns.
		/// </summary>
		private void SingerNameChanged()
		{
			isRefreshList=true;
		}

		/// <summary>
		/// Keeps the selected singer across a reload: GetListOfSinger moves the selection to the
		/// new first row, the saved ID is selected again, and the last call rereads songs even when
		/// the selection handler skipped it because SelectedSingerID already matched.
		/// </summary>
		private void RefreshSingerList()
		{
			int selectedID=(int)lBSingers.SelectedValue;
			GetListOfSinger();  
			lBSingers.SelectedValue=selectedID;
			System.Threading.Thread.Sleep(1000);
			GetListOfSongTitle();
		}
		/// <summary>
		/// SelectedSinger.Equals compares with the boxed value, so a null or non-int SelectedValue
		/// counts as different; setting SelectedValue raises SelectedIndexChanged, which loads that
		/// singer's songs.
		/// </summary>
		private void songPageUC_NewSongCreated(int SelectedSinger)
		{
			try
			{
				// Jump to the singer the new song belongs to, also when no singer is selected yet.
				// Lists that are not ready are ignored.
				if(!SelectedSinger.Equals(lBSingers.SelectedValue))
				lBSingers.SelectedValue=SelectedSinger;
			}
			catch
			{
			}
		}

		/// <summary>
		/// When the saved song belongs to another singer, possibly a new one, the singers are
		/// reloaded and that singer selected; the songs are then reread and the new song picked by
		/// its title, so with two equal titles the first in sort order wins.
		/// </summary>
		private void songPageUC_NewSongSaved(int SingerID, string SongName)
		{
			if(!SingerID.Equals(lBSingers.SelectedValue))
			{
				GetListOfSinger();
				lBSingers.SelectedValue=SingerID;
			}
			System.Threading.Thread.Sleep(1000);           
			GetListOfSongTitle();
			lBSongs.Text=SongName;
			// Marking the song as loaded keeps a later double-click on it from rereading lyrics
			// over the panel's text.
			LoadedSongID=((int)lBSongs.SelectedValue);
			songPageUC.SongID=LoadedSongID;

		}

		/// <summary>
		/// Reloads the singers so the new one appears, then selects it by ID, which makes the
		/// selection handler load its songs.
		/// </summary>
		private void songPageUC_NewSingerAdded(int SingerID)
		{
			GetListOfSinger();
			lBSingers.SelectedValue=SingerID;
		}

		/// <summary>
		/// Selecting a different singer rereads songs through the selection handler; for the same
		/// singer they are reread here so a changed title shows. The panel combo is then synced and
		/// the song reselected by ID.
		/// </summary>
		private void songPageUC_ChangeSongInformations(int singerID, int SongID)
		{
			if((int)lBSingers.SelectedValue!=singerID)
			{
				lBSingers.SelectedValue=singerID;
			}
			else
			{
				GetListOfSongTitle();
			}

			songPageUC.cBXSingerList.SelectedValue=lBSingers.SelectedValue;
			lBSongs.SelectedValue=SongID;
		}


		#region Event Handlers

		private void MainForm_Load(object sender, System.EventArgs e)
		{       
			GetListOfSinger();
		}

		private void lBSingers_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The panel's combo box gets its data source first if it has none yet.
			if(songPageUC.cBXSingerList.DataSource==null)
			{
				songPageUC.SetListOfSingerDataSource();
			}
			try
			{

				// The cast throws when SelectedValue is null or not yet an int, as with an empty
				// list, and the empty catch ignores that; songs are reread only when the ID
				// differs from SelectedSingerID.
				if(SelectedSingerID!=(int)lBSingers.SelectedValue)
				{

					SelectedSingerID=(int)lBSingers.SelectedValue;
					GetListOfSongTitle();
				}
			}
			catch
			{
			}
		}		

		private void lBSongs_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			WantItSong();
		}

		/// <summary>
		/// Enter opens the song; Delete asks with No as the default button and acts only on a
		/// positive ID; every other key, and Delete with nothing selected, goes to Common_KeyUp.
		/// </summary>
		private void lBSongs_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyData==Keys.Enter)
			{
				WantItSong();
			}
			else
			if(e.KeyData==Keys.Delete&&lBSongs.SelectedValue!=null)
			{
				if((int)lBSongs.SelectedValue>0&&System.Windows.Forms.DialogResult.Yes==System.Windows.Forms.MessageBox.Show("Seçili Parçayı Silmek İstediğinize Emin misiniz?", "Silme Onayı",System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question,System.Windows.Forms.MessageBoxDefaultButton.Button2))
				{
					DeleteSelectedSong(); 
				}
			}
			else
			{
				Common_KeyUp(sender,e);
			}

		}

		private void MainForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			this.Dispose();
		}

		private void MainForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Removes temp1.rtf and temp2.rtf from the current working directory when they exist.
			if(System.IO.File.Exists(System.IO.Directory.GetCurrentDirectory()+"\\temp1.rtf"))
			{
				System.IO.File.Delete(System.IO.Directory.GetCurrentDirectory()+"\\temp1.rtf");
			}
			if(System.IO.File.Exists(System.IO.Directory.GetCurrentDirectory()+"\\temp2.rtf"))
			{
				System.IO.File.Delete(System.IO.Directory.GetCurrentDirectory()+"\\temp2.rtf");
			}
		}

		private void lBSingers_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Delete acts only while the list has rows and a singer has been loaded; other keys
			// fall through to Common_KeyUp for F1.
			if(this.lBSingers.Items.Count>0&&SelectedSingerID>0&&e.KeyCode==Keys.Delete)
			{
				if(System.Windows.Forms.DialogResult.Yes==System.Windows.Forms.MessageBox.Show("Seçili Sanatçıyı ve Parçalarını Silmek İstediğinize Emin misiniz?", "Silme Onayı",System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question,System.Windows.Forms.MessageBoxDefaultButton.Button2))
				{
					DeleteSelectedSingerAndSongs(); 
				}
			}
			else
			{
				Common_KeyUp(sender,e);
			}
		}

		private void lBSingers_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(this.lBSingers.Items.Count>0&&SelectedSingerID>0)
			{
				AkorDefterim.ChangeSingerNameForm singerNameChangeForm = new AkorDefterim.ChangeSingerNameForm((int)lBSingers.SelectedValue,this.lBSingers.Text);
				singerNameChangeForm.SingerNameChanged+=new AkorDefterim.SingerNameChanged_EventHandler(SingerNameChanged);
				// The dialog is modal, so isRefreshList is checked only after it closes; the
				// handler is detached before Dispose.
				singerNameChangeForm.ShowDialog();
				singerNameChangeForm.SingerNameChanged-=new AkorDefterim.SingerNameChanged_EventHandler(SingerNameChanged);
				singerNameChangeForm.Dispose();
				if(isRefreshList)
				{
					RefreshSingerList();
					isRefreshList=false;
				}
			}
		}
		
		private void Common_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Any control wired to this handler opens the help form modally on F1 and disposes it
			// when it closes.
			if(e.KeyCode==Keys.F1)
			{
				AkorDefterim.HelpForm helpCenter = new AkorDefterim.HelpForm();
				helpCenter.ShowDialog();
				helpCenter.Dispose();
			}
		}

		#endregion		
	}
}
