/*
 * A two-page lyrics editor control: a singer combo box and title box sit on top, and two
 * side-by-side rich text pages sit below, with a toolbar that formats whichever page last raised
 * SelectionChanged and loads or saves files. Lyrics are stored in a Songs table through OLE DB.
 * Each page's RTF is written to a temporary file, read back as bytes and sent as a binary
 * parameter: by INSERT when isNewSong is set, otherwise by UPDATE keyed on SongID. The
 * PersonAndSongInfo dialog starts a new song by setting singerID and isNewSong, and a save that
 * finishes without an exception clears isNewSong again. The host gets four events, and must fill
 * dtListOfSinger and call SetListOfSingerDataSource before the combo box lists any singers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevComponents.DotNetBar;
using System.Data.OleDb;
using System.IO;

namespace AkorDefterim
{
    public class SongPageUC : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;

        // EVENT DEFINITIONS
        #region ChangeSongInformations EVENT

        public event ChangeSongInformations_EventHandler ChangeSongInformations;

        #endregion

        #region NewSingerAdded Event

        /// <summary>
        /// Raised from PaSI_NewSingerAdded, which passes on the singer ID reported by the
        /// PersonAndSongInfo dialog.
        /// </summary>
        public event NewSingerAdded_EventHandler NewSingerAdded;

        #endregion

        #region NewSongSaved Event

        /// <summary>
        /// Raised only after an INSERT changes at least one row, with the combo box's selected
        /// value and the trimmed title.
        /// </summary>
        public event NewSongSaved_EventHandler NewSongSaved;

        #endregion

        #region NewSongCreated Event

        /// <summary>
        /// Raised as soon as the dialog reports a new song, before anything is written to the
        /// database; it carries the new singer ID.
        /// </summary>
        public event NewSongCreated_EventHandler NewSongCreated;

        #endregion


        public TextBox txtSongName;
        private DevComponents.DotNetBar.ButtonX btnxChangeInfo;
        private DevComponents.DotNetBar.LabelX lblxSong;
        private DevComponents.DotNetBar.LabelX lblxPerson;
        public RichTextBox rTBSongLyrics1;
        public RichTextBox rTBSongLyrics2;
        private DevComponents.DotNetBar.ButtonX btnxSavePage;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cBXSingerList;
        //============VARIABLES===============
        public DataTable dtListOfSinger;
        /// <summary>
        /// Built once, when the control is constructed, from the current working directory, so the
        /// database file is looked up wherever the process was running at that moment.
        /// </summary>
        private string OdbConnStr = "Provider=Microsoft.Jet.OLEDB.4.0; "
                                + "Data Source=" + Directory.GetCurrentDirectory() + @"\Songs.dat;"
                                + "Persist Security Info=True;"
                                + "Jet OLEDB:Database Password=YOUR_DB_PASSWORD";
        /// <summary>
        /// Singer of the page being edited; set by the new-song dialog and by a successful info
        /// change. Together with SongID it gates btnxSavePage_Click.
        /// </summary>
        private int singerID;
        /// <summary>
        /// Chooses INSERT over UPDATE in SaveSongLyrics and blocks btnxChangeInfo_Click while a new
        /// song is unsaved.
        /// </summary>
        private bool isNewSong;
        /// <summary>
        /// Row ID used by the UPDATE statements. This class reads it but never assigns it, so it
        /// stays 0 unless set from outside.
        /// </summary>
        public int SongID;
        //====================================
        private TableLayoutPanel tLPLyrics;
        private ToolBar tb1;
        private ToolBarButton tbbSeparator0;
        private ToolBarButton tbbOpen;
        private ToolBarButton tbbSave;
        private ToolBarButton tbbSeparator1;
        private ToolBarButton tbbLeft;
        private ToolBarButton tbbRight;
        private ToolBarButton tbbCenter;
        private ToolBarButton tbbSeparator3;
        private ToolBarButton tbbBold;
        private ToolBarButton tbbItalic;
        private ToolBarButton tbbUnderline;
        private ToolBarButton tbbSeparator4;
        private ToolBarButton tbbStrikeout;
        private ToolBarButton tbbSeparator5;
        private ToolBarButton tbbSuperScript;
        private ToolBarButton tbbSubScript;
        private ToolBarButton tbbSeparator6;
        private ToolBarButton tbbFont;
        private ToolBarButton tbbColor;
        private ImageList imgList1;
        /// <summary>
        /// Target of every toolbar command. It is switched by the two SelectionChanged handlers, so
        /// it is whichever page last had its caret or selection moved.
        /// </summary>
        private RichTextBox SelectedRichTextBox;
        private DevComponents.DotNetBar.ButtonX btnxNewSong;
        private DevComponents.DotNetBar.ButtonX btnxHelp;

        public SongPageUC()
        {
            InitializeComponent();
            // Gives the toolbar a target before either page has raised SelectionChanged.
            SelectedRichTextBox = rTBSongLyrics1;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Events

        /// <summary>
        /// The dialog is modal, so both handlers can only fire during ShowDialog. Unsubscribing
        /// with new delegate instances still removes them, because delegates compare equal by
        /// target and method.
        /// </summary>
        private void btnxNewSong_Click(object sender, EventArgs e)
        {
            PersonAndSongInfo paSi = new PersonAndSongInfo();

            paSi.NewSongAdded +=new NewSongAdded_EventHandler(PaSI_NewSongAdded);
            paSi.NewSingerAdded += new NewSingerAdded_EventHandler(PaSI_NewSingerAdded);

            paSi.ShowDialog();

            paSi.NewSongAdded -= new NewSongAdded_EventHandler(PaSI_NewSongAdded);
            paSi.NewSingerAdded -= new NewSingerAdded_EventHandler(PaSI_NewSingerAdded);
        }

        private void PaSI_NewSingerAdded(int SingerID)
        {
            if (NewSingerAdded != null)
            {
                NewSingerAdded(SingerID);
            }
        }

        /// <summary>
        /// Switches the page into new-song mode: the combo box follows the new singer, both pages
        /// are emptied, and the next save performs an INSERT rather than an UPDATE.
        /// </summary>
        private void PaSI_NewSongAdded(int SingerID, string AddedSongName)
        {
            singerID = SingerID;
            this.cBXSingerList.SelectedValue = this.singerID;
            this.txtSongName.Text = AddedSongName;
            this.rTBSongLyrics1.Clear();
            this.rTBSongLyrics2.Clear();
            this.isNewSong = true;

            if (NewSongCreated != null)
            {
                NewSongCreated(singerID);
            }
        }

        #region OTHER__Methods

        /// <summary>
        /// Clearing DataSource first forces a rebind even when dtListOfSinger is the same table
        /// object as before. The table must be non-null and have at least two columns: column 0
        /// supplies the value, used later as an int singer ID, and column 1 supplies the shown
        /// text.
        /// </summary>
        public void SetListOfSingerDataSource()
        {
            this.cBXSingerList.DataSource = null;
            this.cBXSingerList.DataSource = dtListOfSinger;
            this.cBXSingerList.DisplayMember = dtListOfSinger.Columns[1].ToString();
            this.cBXSingerList.ValueMember = dtListOfSinger.Columns[0].ToString();
        }

        #region Save Methods

        /// <summary>
        /// Saves both pages through files in the working directory, because RichTextBox.SaveFile
        /// writes to a path. The files are then read back as byte arrays for the Lyrics1 and
        /// Lyrics2 binary parameters.
        /// </summary>
        private void SaveSongLyrics()
        {
            FileStream fs1 = null;
            FileStream fs2 = null;
            OleDbConnection con = null;
            OleDbCommand saveCmd = null;

            try
            {
                rTBSongLyrics1.SaveFile("temp1.rtf");
                rTBSongLyrics2.SaveFile("temp2.rtf");

                fs1 = new FileStream("temp1.rtf", FileMode.Open, FileAccess.Read);
                // Convert.ToInt32 throws OverflowException for a file over int.MaxValue bytes; the
                // catch below reports that as a message box.
                int Len1 = System.Convert.ToInt32(fs1.Length);
                byte[] LyricFirstPage = new byte[Len1];
                fs1.Read(LyricFirstPage, 0, Len1);

                fs2 = new FileStream("temp2.rtf", FileMode.Open, FileAccess.Read);
                int Len2 = System.Convert.ToInt32(fs2.Length);
                byte[] LyricSecondPage = new byte[Len2];
                fs2.Read(LyricSecondPage, 0, Len2);

                con = new OleDbConnection(OdbConnStr);
                con.Open();

                if (isNewSong)
                {
                    saveCmd = new OleDbCommand("INSERT INTO Songs(SingerID, SongTitle, Lyrics1, Lyrics2) "
                                              + "VALUES(@SingerID, @SongTitle, @Lyrics1, @Lyrics2)", con); 
                }
                else
                {
                    saveCmd = new OleDbCommand("UPDATE Songs SET Lyrics1=@Lyrics1, Lyrics2=@Lyrics2 WHERE ID=@ID", con);
                }

                // Both lyric parameters are sized to their own byte count, for example 2048 for a
                // 2 KB RTF page, and carry the bytes as their value.
                OleDbParameter param3 = new OleDbParameter("@Lyrics1",
                                                            OleDbType.Binary,
                                                            LyricFirstPage.Length,
                                                            ParameterDirection.Input,
                                                            false,
                                                            (byte)0,
                                                            (byte)0,
                                                            null,
                                                            DataRowVersion.Current,
                                                            LyricFirstPage);

                OleDbParameter param4 = new OleDbParameter("@Lyrics2",
                                                            OleDbType.Binary,
                                                            LyricSecondPage.Length,
                                                            ParameterDirection.Input,
                                                            false,
                                                            (byte)0,
                                                            (byte)0,
                                                            null,
                                                            DataRowVersion.Current,
                                                            LyricSecondPage);

                // OLE DB binds parameters by position, not by name, so the order of Add calls must
                // match the order of the placeholders. INSERT needs SingerID, SongTitle, Lyrics1,
                // Lyrics2; UPDATE needs Lyrics1, Lyrics2, ID. That is why the ID is added after
                // the lyrics.
                if (isNewSong)
                {
                    OleDbParameter param1 = new OleDbParameter("@SingerID",OleDbType.Integer);
                    param1.Value = this.singerID;

                    OleDbParameter param2 = new OleDbParameter("@SongTitle",OleDbType.VarChar);
                    param2.Value = this.txtSongName.Text.Trim();
                    
                    saveCmd.Parameters.Add(param1);
                    saveCmd.Parameters.Add(param2);
                }
                
                saveCmd.Parameters.Add(param3);
                saveCmd.Parameters.Add(param4);

                if (!isNewSong)
                {
                    OleDbParameter paramID = new OleDbParameter("@ID", OleDbType.Integer);
                    paramID.Value = SongID;
                    saveCmd.Parameters.Add(paramID);
                }

                int records = saveCmd.ExecuteNonQuery();

                if (records > 0)
                {
                    if (isNewSong)
                    {
                        MessageBox.Show("Parça İçeriği Başarıyla Kaydedildi.");
                    }
                    else
                    {
                        MessageBox.Show("Parça İçeriği Başarıyla Güncellendi.");
                    }

                    // The event reads the singer from the combo box rather than from singerID; the
                    // two agree after PaSI_NewSongAdded sets SelectedValue.
                    if (isNewSong && NewSongSaved != null)
                    {
                        NewSongSaved((int)this.cBXSingerList.SelectedValue, this.txtSongName.Text.Trim());
                    }

                }
                else
                {
                    MessageBox.Show("Bir Sorun Oluştuğu İçin Herhangi Bir İşlem Yapılmadı.",
                                        "İşlem Yapılmadı",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Information);
                }

                // Runs whether or not a row changed, but is skipped if anything above throws, so a
                // failed insert is retried as an insert.
                isNewSong = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (fs1 != null)
                {
                    fs1.Close();
                }

                if (fs2 != null)
                {
                    fs2.Close();
                }

                if (saveCmd != null)
                {
                    // Clearing detaches the parameter objects from the command before the
                    // connection closes.
                    saveCmd.Parameters.Clear();
                }

                if (con != null)
                {
                    con.Close();
                }
            }
        }

        #endregion
        
        #endregion


        #endregion

        /// <summary>
        /// Designer layout. Every child control and the control itself route KeyUp to Common_KeyUp,
        /// so F1 opens help wherever the focus is. The buttons carry F2 (save), F3 (change info),
        /// Ctrl+R (new song) and F1 (help) shortcuts. The two pages share a 50/50 table layout, and
        /// each toolbar button's ToolTipText doubles as the command key that tb1_ButtonClick
        /// switches on. The superscript, subscript and last separator buttons are hidden, and no
        /// case handles them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SongPageUC));
            this.txtSongName = new System.Windows.Forms.TextBox();
            this.btnxChangeInfo = new DevComponents.DotNetBar.ButtonX();
            this.lblxSong = new DevComponents.DotNetBar.LabelX();
            this.lblxPerson = new DevComponents.DotNetBar.LabelX();
            this.rTBSongLyrics1 = new System.Windows.Forms.RichTextBox();
            this.rTBSongLyrics2 = new System.Windows.Forms.RichTextBox();
            this.btnxSavePage = new DevComponents.DotNetBar.ButtonX();
            this.tLPLyrics = new System.Windows.Forms.TableLayoutPanel();
            this.tb1 = new System.Windows.Forms.ToolBar();
            this.tbbSeparator0 = new System.Windows.Forms.ToolBarButton();
            this.tbbOpen = new System.Windows.Forms.ToolBarButton();
            this.tbbSave = new System.Windows.Forms.ToolBarButton();
            this.tbbSeparator1 = new System.Windows.Forms.ToolBarButton();
            this.tbbLeft = new System.Windows.Forms.ToolBarButton();
            this.tbbCenter = new System.Windows.Forms.ToolBarButton();
            this.tbbRight = new System.Windows.Forms.ToolBarButton();
            this.tbbSeparator3 = new System.Windows.Forms.ToolBarButton();
            this.tbbBold = new System.Windows.Forms.ToolBarButton();
            this.tbbItalic = new System.Windows.Forms.ToolBarButton();
            this.tbbUnderline = new System.Windows.Forms.ToolBarButton();
            this.tbbSeparator4 = new System.Windows.Forms.ToolBarButton();
            this.tbbStrikeout = new System.Windows.Forms.ToolBarButton();
            this.tbbSeparator5 = new System.Windows.Forms.ToolBarButton();
            this.tbbSuperScript = new System.Windows.Forms.ToolBarButton();
            this.tbbSubScript = new System.Windows.Forms.ToolBarButton();
            this.tbbSeparator6 = new System.Windows.Forms.ToolBarButton();
            this.tbbFont = new System.Windows.Forms.ToolBarButton();
            this.tbbColor = new System.Windows.Forms.ToolBarButton();
            this.imgList1 = new System.Windows.Forms.ImageList(this.components);
            this.btnxNewSong = new DevComponents.DotNetBar.ButtonX();
            this.cBXSingerList = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.btnxHelp = new DevComponents.DotNetBar.ButtonX();
            this.tLPLyrics.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtSongName
            // 
            this.txtSongName.Location = new System.Drawing.Point(228, 6);
            this.txtSongName.Name = "txtSongName";
            this.txtSongName.Size = new System.Drawing.Size(130, 20);
            this.txtSongName.TabIndex = 4;
            this.txtSongName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Common_KeyUp);
            this.txtSongName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSongName_KeyPress);
            // 
            // btnxChangeInfo
            // 
            this.btnxChangeInfo.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnxChangeInfo.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnxChangeInfo.Location = new System.Drawing.Point(364, 6);
            this.btnxChangeInfo.Name = "btnxChangeInfo";
            this.btnxChangeInfo.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.F3);
            this.btnxChangeInfo.Size = new System.Drawing.Size(89, 20);
            this.btnxChangeInfo.TabIndex = 5;
            this.btnxChangeInfo.Text = "Bilgileri Değiştir";
            this.btnxChangeInfo.Tooltip = "Bu Parça Sahibini ve İsmini Buradan Değiştirebilirsiniz.";
            this.btnxChangeInfo.Click += new System.EventHandler(this.btnxChangeInfo_Click);
            this.btnxChangeInfo.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Common_KeyUp);
            // 
            // lblxSong
            // 
            this.lblxSong.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblxSong.Location = new System.Drawing.Point(184, 5);
            this.lblxSong.Name = "lblxSong";
            this.lblxSong.Size = new System.Drawing.Size(45, 21);
            this.lblxSong.TabIndex = 3;
            this.lblxSong.Text = "<i><b><font color=\"#BA1419\">Parça:</font></b></i>";
            this.lblxSong.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Common_KeyUp);
            // 
            // lblxPerson
            // 
            this.lblxPerson.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblxPerson.Location = new System.Drawing.Point(3, 6);
            this.lblxPerson.Name = "lblxPerson";
            this.lblxPerson.Size = new System.Drawing.Size(56, 20);
            this.lblxPerson.TabIndex = 1;
            this.lblxPerson.Text = "<i><b><font color=\"#BA1419\">Sanatçı:</font></b></i>";
            this.lblxPerson.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Common_KeyUp);
            // 
            // rTBSongLyrics1
            // 
            this.rTBSongLyrics1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rTBSongLyrics1.Location = new System.Drawing.Point(3, 3);
            this.rTBSongLyrics1.Name = "rTBSongLyrics1";
            this.rTBSongLyrics1.Size = new System.Drawing.Size(473, 571);
            this.rTBSongLyrics1.TabIndex = 0;
            this.rTBSongLyrics1.Text = "";
            this.rTBSongLyrics1.SelectionChanged += new System.EventHandler(this.rTBSongLyrics1_SelectionChanged);
            this.rTBSongLyrics1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Common_KeyUp);
            // 
            // rTBSongLyrics2
            // 
            this.rTBSongLyrics2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rTBSongLyrics2.Location = new System.Drawing.Point(482, 3);
            this.rTBSongLyrics2.Name = "rTBSongLyrics2";
            this.rTBSongLyrics2.Size = new System.Drawing.Size(474, 571);
            this.rTBSongLyrics2.TabIndex = 1;
            this.rTBSongLyrics2.Text = "";
            this.rTBSongLyrics2.SelectionChanged += new System.EventHandler(this.rTBSongLyrics2_SelectionChanged);
            this.rTBSongLyrics2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Common_KeyUp);
            // 
            // btnxSavePage
            // 
            this.btnxSavePage.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnxSavePage.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnxSavePage.Location = new System.Drawing.Point(459, 6);
            this.btnxSavePage.Name = "btnxSavePage";
            this.btnxSavePage.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.F2);
            this.btnxSavePage.Size = new System.Drawing.Size(83, 20);
            this.btnxSavePage.TabIndex = 6;
            this.btnxSavePage.Text = "Sayfayı Kaydet";
            this.btnxSavePage.Tooltip = "Üzerinde Çalıştığınız Parçayı Buradan Kaydedebilir ya da Güncelleyebilirsiniz.";
            this.btnxSavePage.Click += new System.EventHandler(this.btnxSavePage_Click);
            this.btnxSavePage.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Common_KeyUp);
            // 
            // tLPLyrics
            // 
            this.tLPLyrics.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
            this.tLPLyrics.ColumnCount = 2;
            this.tLPLyrics.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tLPLyrics.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tLPLyrics.Controls.Add(this.rTBSongLyrics2, 1, 0);
            this.tLPLyrics.Controls.Add(this.rTBSongLyrics1, 0, 0);
            this.tLPLyrics.Location = new System.Drawing.Point(0, 32);
            this.tLPLyrics.Name = "tLPLyrics";
            this.tLPLyrics.RowCount = 1;
            this.tLPLyrics.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tLPLyrics.Size = new System.Drawing.Size(959, 577);
            this.tLPLyrics.TabIndex = 0;
            // 
            // tb1
            // 
            this.tb1.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.tb1.AutoSize = false;
            this.tb1.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.tbbSeparator0,
            this.tbbOpen,
            this.tbbSave,
            this.tbbSeparator1,
            this.tbbLeft,
            this.tbbCenter,
            this.tbbRight,
            this.tbbSeparator3,
            this.tbbBold,
            this.tbbItalic,
            this.tbbUnderline,
            this.tbbSeparator4,
            this.tbbStrikeout,
            this.tbbSeparator5,
            this.tbbSuperScript,
            this.tbbSubScript,
            this.tbbSeparator6,
            this.tbbFont,
            this.tbbColor});
            this.tb1.ButtonSize = new System.Drawing.Size(16, 16);
            this.tb1.Divider = false;
            this.tb1.Dock = System.Windows.Forms.DockStyle.None;
            this.tb1.DropDownArrows = true;
            this.tb1.ImageList = this.imgList1;
            this.tb1.Location = new System.Drawing.Point(544, 5);
            this.tb1.Name = "tb1";
            this.tb1.ShowToolTips = true;
            this.tb1.Size = new System.Drawing.Size(294, 26);
            this.tb1.TabIndex = 7;
            this.tb1.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tb1_ButtonClick);
            this.tb1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Common_KeyUp);
            // 
            // tbbSeparator0
            // 
            this.tbbSeparator0.Name = "tbbSeparator0";
            this.tbbSeparator0.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tbbOpen
            // 
            this.tbbOpen.ImageIndex = 10;
            this.tbbOpen.Name = "tbbOpen";
            this.tbbOpen.ToolTipText = "Aç";
            // 
            // tbbSave
            // 
            this.tbbSave.ImageIndex = 11;
            this.tbbSave.Name = "tbbSave";
            this.tbbSave.ToolTipText = "Farklı Kaydet";
            // 
            // tbbSeparator1
            // 
            this.tbbSeparator1.Name = "tbbSeparator1";
            this.tbbSeparator1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tbbLeft
            // 
            this.tbbLeft.ImageIndex = 0;
            this.tbbLeft.Name = "tbbLeft";
            this.tbbLeft.ToolTipText = "Sola Dayalı";
            // 
            // tbbCenter
            // 
            this.tbbCenter.ImageIndex = 2;
            this.tbbCenter.Name = "tbbCenter";
            this.tbbCenter.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
            this.tbbCenter.ToolTipText = "Ortalanmış";
            // 
            // tbbRight
            // 
            this.tbbRight.ImageIndex = 1;
            this.tbbRight.Name = "tbbRight";
            this.tbbRight.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
            this.tbbRight.ToolTipText = "Sağa Dayalı";
            // 
            // tbbSeparator3
            // 
            this.tbbSeparator3.Name = "tbbSeparator3";
            this.tbbSeparator3.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tbbBold
            // 
            this.tbbBold.ImageIndex = 3;
            this.tbbBold.Name = "tbbBold";
            this.tbbBold.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
            this.tbbBold.ToolTipText = "Kalın";
            // 
            // tbbItalic
            // 
            this.tbbItalic.ImageIndex = 4;
            this.tbbItalic.Name = "tbbItalic";
            this.tbbItalic.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
            this.tbbItalic.ToolTipText = "İtalik";
            // 
            // tbbUnderline
            // 
            this.tbbUnderline.ImageIndex = 5;
            this.tbbUnderline.Name = "tbbUnderline";
            this.tbbUnderline.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
            this.tbbUnderline.ToolTipText = "Altı Çizili";
            // 
            // tbbSeparator4
            // 
            this.tbbSeparator4.Name = "tbbSeparator4";
            this.tbbSeparator4.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tbbStrikeout
            // 
            this.tbbStrikeout.ImageIndex = 6;
            this.tbbStrikeout.Name = "tbbStrikeout";
            this.tbbStrikeout.ToolTipText = "Üstü Çizili";
            // 
            // tbbSeparator5
            // 
            this.tbbSeparator5.Name = "tbbSeparator5";
            this.tbbSeparator5.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tbbSuperScript
            // 
            this.tbbSuperScript.ImageIndex = 12;
            this.tbbSuperScript.Name = "tbbSuperScript";
            this.tbbSuperScript.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
            this.tbbSuperScript.ToolTipText = "Super";
            this.tbbSuperScript.Visible = false;
            // 
            // tbbSubScript
            // 
            this.tbbSubScript.ImageIndex = 13;
            this.tbbSubScript.Name = "tbbSubScript";
            this.tbbSubScript.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
            this.tbbSubScript.ToolTipText = "Sub";
            this.tbbSubScript.Visible = false;
            // 
            // tbbSeparator6
            // 
            this.tbbSeparator6.Name = "tbbSeparator6";
            this.tbbSeparator6.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            this.tbbSeparator6.Visible = false;
            // 
            // tbbFont
            // 
            this.tbbFont.ImageIndex = 8;
            this.tbbFont.Name = "tbbFont";
            this.tbbFont.ToolTipText = "Yazı Tipi";
            // 
            // tbbColor
            // 
            this.tbbColor.ImageIndex = 9;
            this.tbbColor.Name = "tbbColor";
            this.tbbColor.ToolTipText = "Renk";
            // 
            // imgList1
            // 
            this.imgList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList1.ImageStream")));
            this.imgList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList1.Images.SetKeyName(0, "");
            this.imgList1.Images.SetKeyName(1, "");
            this.imgList1.Images.SetKeyName(2, "");
            this.imgList1.Images.SetKeyName(3, "");
            this.imgList1.Images.SetKeyName(4, "");
            this.imgList1.Images.SetKeyName(5, "");
            this.imgList1.Images.SetKeyName(6, "");
            this.imgList1.Images.SetKeyName(7, "");
            this.imgList1.Images.SetKeyName(8, "");
            this.imgList1.Images.SetKeyName(9, "");
            this.imgList1.Images.SetKeyName(10, "");
            this.imgList1.Images.SetKeyName(11, "");
            this.imgList1.Images.SetKeyName(12, "");
            this.imgList1.Images.SetKeyName(13, "");
            // 
            // btnxNewSong
            // 
            this.btnxNewSong.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnxNewSong.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnxNewSong.Location = new System.Drawing.Point(837, 6);
            this.btnxNewSong.Name = "btnxNewSong";
            this.btnxNewSong.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlR);
            this.btnxNewSong.Size = new System.Drawing.Size(75, 20);
            this.btnxNewSong.TabIndex = 8;
            this.btnxNewSong.Text = "Yeni Parça";
            this.btnxNewSong.Tooltip = "Yeni Parça Eklemek İçin Burayı Kullanabilirsiniz.";
            this.btnxNewSong.Click += new System.EventHandler(this.btnxNewSong_Click);
            this.btnxNewSong.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Common_KeyUp);
            // 
            // cBXSingerList
            // 
            this.cBXSingerList.DisplayMember = "Text";
            this.cBXSingerList.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cBXSingerList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBXSingerList.FormattingEnabled = true;
            this.cBXSingerList.ItemHeight = 14;
            this.cBXSingerList.Location = new System.Drawing.Point(57, 6);
            this.cBXSingerList.Name = "cBXSingerList";
            this.cBXSingerList.Size = new System.Drawing.Size(125, 20);
            this.cBXSingerList.TabIndex = 2;
            this.cBXSingerList.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Common_KeyUp);
            // 
            // btnxHelp
            // 
            this.btnxHelp.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnxHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnxHelp.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnxHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnxHelp.Image")));
            this.btnxHelp.Location = new System.Drawing.Point(926, 3);
            this.btnxHelp.Name = "btnxHelp";
            this.btnxHelp.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.F1);
            this.btnxHelp.Size = new System.Drawing.Size(29, 26);
            this.btnxHelp.TabIndex = 9;
            this.btnxHelp.Tooltip = "Yardım Bölümüne Buradan Ulaşabilirsiniz.";
            this.btnxHelp.Click += new System.EventHandler(this.btnxHelp_Click);
            this.btnxHelp.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Common_KeyUp);
            // 
            // SongPageUC
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Silver;
            this.Controls.Add(this.btnxHelp);
            this.Controls.Add(this.cBXSingerList);
            this.Controls.Add(this.btnxNewSong);
            this.Controls.Add(this.tb1);
            this.Controls.Add(this.tLPLyrics);
            this.Controls.Add(this.btnxSavePage);
            this.Controls.Add(this.txtSongName);
            this.Controls.Add(this.btnxChangeInfo);
            this.Controls.Add(this.lblxSong);
            this.Controls.Add(this.lblxPerson);
            this.Name = "SongPageUC";
            this.Size = new System.Drawing.Size(959, 609);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Common_KeyUp);
            this.tLPLyrics.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private void tb1_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            // Case labels must match the ToolTipText strings set in InitializeComponent character
            // for character; a button whose text matches no case does nothing except refresh the
            // toolbar.
            switch (e.Button.ToolTipText)
            {
                case "Kalın":
                    // SelectionFont is null when the selection spans more than one font, so style
                    // toggles are skipped for mixed selections.
                    if (SelectedRichTextBox.SelectionFont != null)
                    {
                        // XOR flips only the bold bit and keeps the others. For example,
                        // Bold|Italic ^ Bold gives Italic, and Italic ^ Bold gives Bold|Italic.
                        SelectedRichTextBox.SelectionFont = new Font(
                        SelectedRichTextBox.SelectionFont,
                        SelectedRichTextBox.SelectionFont.Style ^ FontStyle.Bold);
                    }
                    break;
                case "İtalik":
                    if (SelectedRichTextBox.SelectionFont != null)
                    {
                        SelectedRichTextBox.SelectionFont = new Font(
                        SelectedRichTextBox.SelectionFont,
                        SelectedRichTextBox.SelectionFont.Style ^ FontStyle.Italic);
                    }
                    break;
                case "Altı Çizili":
                    if (SelectedRichTextBox.SelectionFont != null)
                    {
                        SelectedRichTextBox.SelectionFont = new Font(
                        SelectedRichTextBox.SelectionFont,
                        SelectedRichTextBox.SelectionFont.Style ^ FontStyle.Underline);
                    }
                    break;
                case "Üstü Çizili":
                    if (SelectedRichTextBox.SelectionFont != null)
                    {
                        SelectedRichTextBox.SelectionFont = new Font(
                        SelectedRichTextBox.SelectionFont,
                        SelectedRichTextBox.SelectionFont.Style ^ FontStyle.Strikeout);
                    }
                    break;
                case "Sola Dayalı":
                    SelectedRichTextBox.SelectionAlignment = HorizontalAlignment.Left;
                    break;
                case "Sağa Dayalı":
                    SelectedRichTextBox.SelectionAlignment = HorizontalAlignment.Right;
                    break;
                case "Ortalanmış":
                    SelectedRichTextBox.SelectionAlignment = HorizontalAlignment.Center;
                    break;
                case "Aç":
                    OpenFileDialog ofd = new OpenFileDialog();
                    try
                    {
                        // The filter order decides the dialog's default type: RTF first, then
                        // plain text, then both.
                        ofd.Filter = "Zengin Metin Belgeleri|*.rtf|Metin Belgesi|*.txt|Desteklenen Tüm Türler|*.rtf;*.txt";

                        if (ofd.ShowDialog() == DialogResult.OK && ofd.FileName.Length > 0)
                        {
                            // Compared in lower case, so ".RTF" and ".Txt" are handled too; any
                            // other extension loads nothing.
                            string extension = Path.GetExtension(ofd.FileName).ToLower();
                            if (extension == ".rtf")
                            {
                                this.rTBSongLyrics1.LoadFile(ofd.FileName, RichTextBoxStreamType.RichText);
                            }
                            else if (extension == ".txt")
                            {
                                this.SelectedRichTextBox.LoadFile(ofd.FileName, RichTextBoxStreamType.PlainText);
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ofd.SafeFileName + " İsimli Dosya Yüklenirken Hata Meydana Geldi.\nHata Açıklaması:\n" + ex.Message);
                    }

                    break;
                case "Farklı Kaydet":
                    try
                    {
                        SaveFileDialog sfd = new SaveFileDialog();
                        sfd.Filter = "Zengin Metin Belgesi|*.rtf|Metin Belgesi|*.txt";
                        sfd.Title = "Farklı Kaydet";
                        if (sfd.ShowDialog() == DialogResult.OK && sfd.FileName.Length > 0)
                        {
                            string extension = Path.GetExtension(sfd.FileName).ToLower();

                            RichTextBox rtbTemp = new RichTextBox();
                            // This joins the two sheets into one RTF document: sheet 2 goes in at
                            // the end of sheet 1 as SelectedRtf, which reads sheet 2's own font and
                            // colour tables and keeps the groups of its body.
                            rtbTemp.Rtf = this.rTBSongLyrics1.Rtf;
                            rtbTemp.Select(rtbTemp.TextLength, 0);
                            rtbTemp.SelectedRtf = this.rTBSongLyrics2.Rtf;

                            // A name ending in neither .rtf nor .txt writes no file; .txt keeps
                            // only the text of both pages and drops all formatting.
                            if (extension == ".rtf")
                            {

                                rtbTemp.SaveFile(sfd.FileName);
                            }
                            else if (extension == ".txt")
                            {

                                rtbTemp.SaveFile(sfd.FileName, RichTextBoxStreamType.PlainText);
                            }
                            rtbTemp.Dispose();

                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("kayıt İşlemi Sırasında Hata Meydana Geldi.\nHata Açıklaması:\n" + ex.Message);
                    }

                    break;
                case "Yazı Tipi":
                    FontDialog dialogFont = new FontDialog();
                    // For a mixed-font selection the dialog starts from the control's base font,
                    // and a chosen font then replaces the Font of the whole page instead of the
                    // selection.
                    if (SelectedRichTextBox.SelectionFont != null)
                    {
                        dialogFont.Font = SelectedRichTextBox.SelectionFont;
                    }
                    else
                    {
                        dialogFont.Font = SelectedRichTextBox.Font;
                    }

                    try
                    {
                        if (dialogFont.ShowDialog() == DialogResult.OK)
                        {
                            if (SelectedRichTextBox.SelectionFont != null)
                            {
                                SelectedRichTextBox.SelectionFont = dialogFont.Font;
                            }
                            else
                            {
                                SelectedRichTextBox.Font = dialogFont.Font;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }

                    break;
                case "Renk":
                    ColorDialog dialogColor = new ColorDialog();
                    // The dialog opens on the selection's current colour, so cancelling leaves the
                    // text unchanged.
                    dialogColor.Color = SelectedRichTextBox.SelectionColor;
                    if (dialogColor.ShowDialog() == DialogResult.OK)
                    {
                        SelectedRichTextBox.SelectionColor = dialogColor.Color;
                    }
                    break;
            }
            // Runs after every command so the toggle buttons reflect the new formatting, including
            // after dialogs that were cancelled.
            UpdateToolbar();
        }
        /// <summary>
        /// Mirrors the target page's formatting on the toggle buttons. For example, a caret in
        /// centred bold text pushes Bold and Center and releases Italic, Underline, Strikeout, Left
        /// and Right. For a mixed-font selection the page's base font decides the style buttons.
        /// Any exception is swallowed and leaves the buttons as they were.
        /// </summary>
        public void UpdateToolbar()
        {
            try
            {
                Font selectionFont;
                if (this.SelectedRichTextBox.SelectionFont != null)
                {
                    selectionFont = this.SelectedRichTextBox.SelectionFont;
                }
                else
                {
                    selectionFont = this.SelectedRichTextBox.Font;
                }

                this.tbbBold.Pushed = selectionFont.Bold;
                this.tbbItalic.Pushed = selectionFont.Italic;
                this.tbbUnderline.Pushed = selectionFont.Underline;
                this.tbbStrikeout.Pushed = selectionFont.Strikeout;
                this.tbbLeft.Pushed = this.SelectedRichTextBox.SelectionAlignment == HorizontalAlignment.Left;
                this.tbbCenter.Pushed = this.SelectedRichTextBox.SelectionAlignment == HorizontalAlignment.Center;
                this.tbbRight.Pushed = this.SelectedRichTextBox.SelectionAlignment == HorizontalAlignment.Right;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Moving the caret or selection in page one makes it the toolbar target and refreshes the
        /// toggle states.
        /// </summary>
        private void rTBSongLyrics1_SelectionChanged(object sender, System.EventArgs e)
        {
            SelectedRichTextBox = rTBSongLyrics1;
            UpdateToolbar();
        }

        private void rTBSongLyrics2_SelectionChanged(object sender, System.EventArgs e)
        {
            SelectedRichTextBox = rTBSongLyrics2;
            UpdateToolbar();
        }

        /// <summary>
        /// Every typed apostrophe becomes a backtick before it reaches the title box. Pasted text
        /// does not pass through KeyPress, so it is left as is.
        /// </summary>
        private void txtSongName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar.ToString() == "'")
            {
                e.KeyChar = '`';
            }
        }

        private void btnxHelp_Click(object sender, EventArgs e)
        {
            HelpForm hf = new HelpForm();
            hf.ShowDialog();
            hf.Dispose();
        }

        /// <summary>
        /// Applies only to a song that already has a row, meaning not a new one and SongID above 0.
        /// It rewrites the singer and title from the current controls. Parameters are added in the
        /// SQL's placeholder order (SingerID, SongTitle, ID) because OLE DB binds by position.
        /// </summary>
        private void btnxChangeInfo_Click(object sender, EventArgs e)
        {
            if (!isNewSong && SongID > 0)
            {
                OleDbConnection con = null;
                OleDbCommand saveCmd = null;

                try
                {
                    con = new OleDbConnection(OdbConnStr);
                    con.Open();

                    saveCmd = new OleDbCommand("UPDATE Songs SET SingerID=@SingerID, SongTitle=@SongTitle WHERE ID=@ID",
                                               con);

                    OleDbParameter param1 = new OleDbParameter("@SingerID", OleDbType.Integer);
                    param1.Value = this.cBXSingerList.SelectedValue;

                    OleDbParameter param2 = new OleDbParameter("@SongTitle", OleDbType.VarChar);
                    param2.Value = this.txtSongName.Text.Trim();

                    OleDbParameter param3 = new OleDbParameter("@ID", OleDbType.Integer);
                    param3.Value = SongID;

                    saveCmd.Parameters.Add(param1);
                    saveCmd.Parameters.Add(param2);
                    saveCmd.Parameters.Add(param3);

                    saveCmd.ExecuteNonQuery();

                    // Shown once ExecuteNonQuery returns without throwing, whatever row count it
                    // reports.
                    MessageBox.Show("Parça Bilgileri Başarıyla Güncellendi.");

                    if (ChangeSongInformations != null)
                    {
                        ChangeSongInformations((int)(this.cBXSingerList.SelectedValue), SongID);
                    }

                    // Updated only after the event handlers return, so they still see the previous
                    // singerID.
                    singerID = (int)(this.cBXSingerList.SelectedValue);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                finally
                {
                    if (saveCmd != null)
                    {
                        saveCmd.Parameters.Clear();
                    }
                    if (con != null)
                    {
                        con.Close();
                    }
                }

            }
        }

        private void btnxSavePage_Click(object sender, EventArgs e)
        {
            // With both IDs at 0, as they are at construction, the button does nothing until a
            // song is created through the dialog or SongID is set.
            if (SongID > 0 || singerID > 0)
            {
                this.SaveSongLyrics();
            }
        }

        /// <summary>
        /// Shared KeyUp handler for every control on the page: F1 opens the help form modally and
        /// disposes it once it closes; other keys are ignored.
        /// </summary>
        private void Common_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                HelpForm hf = new HelpForm();
                hf.ShowDialog();
                hf.Dispose();
            }
        }
    }
}
