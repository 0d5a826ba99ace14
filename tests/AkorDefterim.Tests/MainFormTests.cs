/*
 * Tests that drive the main window the way a user would. Each test fills Songs.dat directly with
 * AddSinger and AddSong, calls Start, and then works the window: it sets list selections, raises
 * key and double-click events, and presses buttons. It then checks the lists, the song page (Page)
 * and the rows that Query reads back. A step that opens a modal window blocks until that window
 * closes, so the handlers that answer it are queued with Answer before the step runs. Shown
 * collects each dialog's title or message in the order they appeared.
 */
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Xunit;

namespace AkorDefterim.Tests
{
    /// <summary>
    /// Each Fact runs in its own working folder from ProgramTest, so every test starts from an
    /// empty database built from Songs.sql.
    /// </summary>
    public class MainFormTests : ProgramTest
    {
        [Fact]
        public void StartShowsTheSingersInNameOrder()
        {
            AddSinger("Sezen Aksu");
            AddSinger("Barış Manço");
            // The lowercase name is expected first. An ordinal comparison would put "a" after "S",
            // so the window is expected to sort without regard to case.
            AddSinger("ahmet Kaya");
            Start();
            Assert.Equal(new[] { "ahmet Kaya", "Barış Manço", "Sezen Aksu" }, Items(Main.lBSingers));
            // Zero open handles after loading means every connection and reader the window used
            // was closed, not left to the garbage collector.
            Assert.Equal(0, DatabaseHandles());
        }

        [Fact]
        public void PickingASingerListsOnlyItsSongsByTitle()
        {
            int sezen = AddSinger("Sezen Aksu");
            int baris = AddSinger("Barış Manço");
            // The songs are inserted out of title order, so the asserts below check sorting by
            // title as well as filtering by singer.
            AddSong(sezen, "Gülümse");
            AddSong(baris, "Dönence");
            AddSong(sezen, "Firuze");
            Start();
            Main.lBSingers.SelectedValue = sezen;
            Assert.Equal(new[] { "Firuze", "Gülümse" }, Items(Main.lBSongs));
            Main.lBSingers.SelectedValue = baris;
            Assert.Equal(new[] { "Dönence" }, Items(Main.lBSongs));
            Assert.Equal(0, DatabaseHandles());
        }

        [Fact]
        public void OpeningASongLoadsBothPagesAndKeepsEditsWhenOpenedAgain()
        {
            int sezen = AddSinger("Sezen Aksu");
            int baris = AddSinger("Barış Manço");
            // Rtf stores each page as RTF bytes. TrimEnd in the asserts drops any trailing
            // whitespace the RTF round trip adds.
            AddSong(baris, "Dönence", "Am Em", "Dm G");
            Start();
            Main.lBSingers.SelectedValue = baris;
            Main.lBSongs.SelectedIndex = 0;
            // Releasing Enter on the song list opens the selected song.
            KeyUp(Main.lBSongs, Keys.Enter);
            Assert.Equal("Am Em", Page.rTBSongLyrics1.Text.TrimEnd());
            Assert.Equal("Dm G", Page.rTBSongLyrics2.Text.TrimEnd());
            Assert.Equal("Barış Manço", Page.cBXSingerList.Text);
            Assert.Equal("Dönence", Page.txtSongName.Text);
            Assert.Equal(0, DatabaseHandles());

            // Page 1 is edited and the same song is opened again. The edit is expected to survive,
            // so reopening the song already shown does not reload it from the database.
            Page.rTBSongLyrics1.Text = "C F";
            DoubleClick(Main.lBSongs);
            Assert.Equal("C F", Page.rTBSongLyrics1.Text);
        }
    
        [Fact]
        public void AddingASingerSelectsItInBothLists()
        {
            AddSinger("Sezen Aksu");
            Start();
            // The sentinels null and -1 can only change if the dialog handler actually ran.
            string selected = null;
            int handles = -1;
            Answer(info =>
            {
                // The spaces around the name check that the stored and selected name is trimmed.
                Find<TextBoxX>(info, "txtxOtherSinger").Text = " Tarkan ";
                Find<ButtonX>(info, "btnxAddSinger").PerformClick();
                // The handle count is read inside the dialog, right after the insert, while the
                // program is still running its modal loop.
                handles = DatabaseHandles();
                selected = Find<ComboBoxEx>(info, "cBXSingerList").Text;
                info.Close();
            });
            Find<ButtonX>(Main, "btnxNewSong").PerformClick();
            // SQLite returns integers as long, hence the double cast. Single also proves the
            // trimmed name was stored exactly once.
            int tarkan = (int)(long)Query("SELECT ID FROM Singers WHERE SingerName='Tarkan'").Single()[0];
            Assert.Equal("Tarkan", selected);
            Assert.Equal(0, handles);
            Assert.Equal(tarkan, Main.lBSingers.SelectedValue);
            Assert.Equal(new[] { "Sezen Aksu", "Tarkan" }, Items(Main.lBSingers));
        }

        [Fact]
        public void StartingANewSongClearsThePageAndMovesToItsSinger()
        {
            int sezen = AddSinger("Sezen Aksu");
            int tarkan = AddSinger("Tarkan");
            AddSong(sezen, "Firuze", "Am");
            Start();
            // Song "Am" is open first, so the later empty page proves that a new song clears what
            // was shown.
            OpenFirstSong(sezen);
            Answer(info =>
            {
                // The singer is chosen by typing its name into the combo box rather than by
                // setting a value.
                Find<ComboBoxEx>(info, "cBXSingerList").Text = "Tarkan";
                // The trailing space in the title checks that it is trimmed on the page.
                Find<TextBoxX>(info, "txtxSongTitle").Text = "Kuzu Kuzu ";
                Find<ButtonX>(info, "btnxSaveInfoAndCloseForm").PerformClick();
            });
            Find<ButtonX>(Main, "btnxNewSong").PerformClick();
            Assert.Equal("", Page.rTBSongLyrics1.Text);
            Assert.Equal("Tarkan", Page.cBXSingerList.Text);
            Assert.Equal("Kuzu Kuzu", Page.txtSongName.Text);
            Assert.Equal(tarkan, Main.lBSingers.SelectedValue);
        }

        [Fact]
        public void ANewSongNeedsASinger()
        {
            Start();
            bool stayedOpen = false;
            // The first handler answers the new-song dialog. Pressing save there without a singer
            // opens a warning, which the second handler closes. The click returns only after that,
            // so Visible then tells whether the dialog stayed open.
            Answer(info =>
                   {
                       Find<ButtonX>(info, "btnxSaveInfoAndCloseForm").PerformClick();
                       stayedOpen = info.Visible;
                       info.Close();
                   },
                   warning => warning.Close());
            Find<ButtonX>(Main, "btnxNewSong").PerformClick();
            // Shown[0] is the new-song dialog's title and Shown[1] is the warning's message box
            // text.
            Assert.Equal("Lütfen Öncelikle Sanatçı Seçimini Yapın.", Shown[1]);
            Assert.True(stayedOpen);
            Assert.Empty(Query("SELECT * FROM Songs"));
        }
    
        [Fact]
        public void SavingANewSongStoresItOnceThenUpdatesIt()
        {
            int tarkan = AddSinger("Tarkan");
            Start();
            Answer(info =>
            {
                Find<TextBoxX>(info, "txtxSongTitle").Text = "Kuzu Kuzu";
                Find<ButtonX>(info, "btnxSaveInfoAndCloseForm").PerformClick();
            });
            Find<ButtonX>(Main, "btnxNewSong").PerformClick();
            Assert.Equal(tarkan, Main.lBSingers.SelectedValue);
            Page.rTBSongLyrics1.Text = "Am Em";
            Page.rTBSongLyrics2.Text = "Dm G";
            // This OK answers the message box that confirms the save.
            Answer(Reply(DialogResult.OK));
            Find<ButtonX>(Main, "btnxSavePage").PerformClick();
            // After the first save, the new song is expected to be selected in the song list.
            Assert.Equal("Kuzu Kuzu", Main.lBSongs.Text);

            Page.rTBSongLyrics2.Text = "C F";
            Answer(Reply(DialogResult.OK));
            Find<ButtonX>(Main, "btnxSavePage").PerformClick();
            // Skip(1) drops the new-song dialog's title. The first save reports that the song was
            // stored and the second that it was updated.
            Assert.Equal(new[] { "Parça İçeriği Başarıyla Kaydedildi.", "Parça İçeriği Başarıyla Güncellendi." }, Shown.Skip(1));
            object[] song = Query("SELECT SingerID, SongTitle FROM Songs").Single();
            // SingerID comes back from SQLite as long, so tarkan is cast to compare. Single proves
            // the second save updated the row rather than adding one.
            Assert.Equal(new object[] { (long)tarkan, "Kuzu Kuzu" }, song);

            // Closing and starting again proves that both pages reached the database and were not
            // just held in the window.
            Main.Close();
            Start();
            OpenFirstSong(tarkan);
            Assert.Equal("Am Em", Page.rTBSongLyrics1.Text.TrimEnd());
            Assert.Equal("C F", Page.rTBSongLyrics2.Text.TrimEnd());
        }

        [Fact]
        public void SavingAnOpenedSongUpdatesItsPages()
        {
            int sezen = AddSinger("Sezen Aksu");
            int firuze = AddSong(sezen, "Firuze", "Am", "Em");
            Start();
            OpenFirstSong(sezen);
            Page.rTBSongLyrics1.Text = "Dm";
            Answer(Reply(DialogResult.OK));
            Find<ButtonX>(Main, "btnxSavePage").PerformClick();
            // Only the success message shows. Opening a saved song asks for no new-song details.
            Assert.Equal("Parça İçeriği Başarıyla Güncellendi.", Shown.Single());
            byte[] page1 = (byte[])Query("SELECT Lyrics1 FROM Songs WHERE ID=?", firuze).Single()[0];
            // Pages are stored as RTF bytes, so the check only looks for the plain text inside the
            // ASCII-decoded RTF.
            Assert.Contains("Dm", System.Text.Encoding.ASCII.GetString(page1));
            Assert.Single(Query("SELECT * FROM Songs"));
        }

        [Fact]
        public void SavingWithNoSongDoesNothing()
        {
            AddSinger("Sezen Aksu");
            Start();
            Page.rTBSongLyrics1.Text = "Am";
            Find<ButtonX>(Main, "btnxSavePage").PerformClick();
            Assert.Empty(Query("SELECT * FROM Songs"));
            // No song is open, so neither a row nor a temporary page file in the working folder is
            // expected.
            Assert.False(System.IO.File.Exists("temp1.rtf"));
        }

        [Fact]
        public void ChangingTheDetailsMovesTheSongToItsNewSinger()
        {
            int sezen = AddSinger("Sezen Aksu");
            int tarkan = AddSinger("Tarkan");
            int song = AddSong(sezen, "Simarik");
            AddSong(tarkan, "Kuzu Kuzu");
            Start();
            OpenFirstSong(sezen);
            // The singer combo is set by ID and the title is given Turkish letters, to check that
            // both reach the row unchanged.
            Page.cBXSingerList.SelectedValue = tarkan;
            Page.txtSongName.Text = "Şımarık";
            Answer(Reply(DialogResult.OK));
            Find<ButtonX>(Main, "btnxChangeInfo").PerformClick();
            Assert.Equal(new object[] { (long)tarkan, "Şımarık" }, Query("SELECT SingerID, SongTitle FROM Songs WHERE ID=?", song).Single());
            Assert.Equal(tarkan, Main.lBSingers.SelectedValue);
            // After the move the list shows the new singer's songs sorted by title, with the moved
            // song selected.
            Assert.Equal(new[] { "Kuzu Kuzu", "Şımarık" }, Items(Main.lBSongs));
            Assert.Equal(song, Main.lBSongs.SelectedValue);
        }

        [Fact]
        public void ChangingTheTitleUnderTheSameSingerShowsIt()
        {
            int sezen = AddSinger("Sezen Aksu");
            AddSinger("Tarkan");
            int song = AddSong(sezen, "Firuze");
            Start();
            OpenFirstSong(sezen);
            Page.txtSongName.Text = "Gülümse";
            Answer(Reply(DialogResult.OK));
            Find<ButtonX>(Main, "btnxChangeInfo").PerformClick();
            // With the singer unchanged, the list keeps the same singer and shows the new title in
            // place of the old one.
            Assert.Equal(new[] { "Gülümse" }, Items(Main.lBSongs));
            Assert.Equal(song, Main.lBSongs.SelectedValue);
        }

        [Fact]
        public void ChangingTheDetailsOfAnUnsavedSongDoesNothing()
        {
            int sezen = AddSinger("Sezen Aksu");
            AddSong(sezen, "Firuze");
            Start();
            Answer(info =>
            {
                Find<TextBoxX>(info, "txtxSongTitle").Text = "Gülümse";
                Find<ButtonX>(info, "btnxSaveInfoAndCloseForm").PerformClick();
            });
            Find<ButtonX>(Main, "btnxNewSong").PerformClick();
            // No handler is queued. Changing the details of a song never saved must open nothing
            // and leave the stored title alone.
            Find<ButtonX>(Main, "btnxChangeInfo").PerformClick();
            Assert.Equal("Firuze", Query("SELECT SongTitle FROM Songs").Single()[0]);
        }

        [Fact]
        public void RenamingASingerKeepsItSelected()
        {
            AddSinger("Sezen Aksu");
            // The misspelled name is the one the rename below corrects.
            int tarkan = AddSinger("Tarkn");
            Start();
            Main.lBSingers.SelectedValue = tarkan;
            Answer(rename =>
            {
                TextBoxX name = Find<TextBoxX>(rename, "txtxSingerName");
                name.Text = " Tarkan ";
                // Enter released in the name box confirms the rename, with the surrounding spaces
                // trimmed away.
                KeyUp(name, Keys.Enter);
            });
            DoubleClick(Main.lBSingers);
            Assert.Equal("Tarkan", Query("SELECT SingerName FROM Singers WHERE ID=?", tarkan).Single()[0]);
            Assert.Equal("Tarkan", Main.lBSingers.Text);
            Assert.Equal(tarkan, Main.lBSingers.SelectedValue);
        }

        [Fact]
        public void AnUnchangedNameWritesNothingAndEscCloses()
        {
            int tarkan = AddSinger("Tarkan");
            // A trigger logs every UPDATE on Singers into Writes, so an empty Writes proves that
            // no update ran, not even one writing the same value.
            Query("CREATE TABLE Writes(ID); CREATE TRIGGER Renamed AFTER UPDATE ON Singers BEGIN INSERT INTO Writes VALUES(NEW.ID); END");
            Start();
            Main.lBSingers.SelectedValue = tarkan;
            Answer(rename =>
            {
                // Only trailing spaces differ, so the trimmed name equals the stored one.
                Find<TextBoxX>(rename, "txtxSingerName").Text = "Tarkan  ";
                Find<ButtonX>(rename, "btnxChangeNameAndClose").PerformClick();
            });
            DoubleClick(Main.lBSingers);
            // Escape released in the name box closes the second rename window without any prompt.
            Answer(rename => KeyUp(Find<TextBoxX>(rename, "txtxSingerName"), Keys.Escape));
            DoubleClick(Main.lBSingers);
            // Both entries are the rename window's title. No message box followed either rename.
            Assert.Equal(new[] { "Sanatçı Adı Değişikliği", "Sanatçı Adı Değişikliği" }, Shown);
            Assert.Empty(Query("SELECT * FROM Writes"));
        }

        [Fact]
        public void DeletingASongAsksFirst()
        {
            int sezen = AddSinger("Sezen Aksu");
            AddSong(sezen, "Firuze");
            AddSong(sezen, "Gülümse");
            Start();
            Main.lBSingers.SelectedValue = sezen;
            Main.lBSongs.SelectedIndex = 0;
            // Answering No keeps both rows. The Yes that follows deletes the selected first song,
            // Firuze.
            Answer(Reply(DialogResult.No));
            KeyUp(Main.lBSongs, Keys.Delete);
            Assert.Equal(2, Query("SELECT * FROM Songs").Count);
            Answer(Reply(DialogResult.Yes));
            KeyUp(Main.lBSongs, Keys.Delete);
            // Shown[1] is the second delete prompt; both prompts carry this same text.
            Assert.Equal("Seçili Parçayı Silmek İstediğinize Emin misiniz?", Shown[1]);
            Assert.Equal(new[] { "Gülümse" }, Items(Main.lBSongs));
            Assert.Equal("Gülümse", Query("SELECT SongTitle FROM Songs").Single()[0]);
        }

        [Fact]
        public void DeletingSingersRemovesTheirSongsAndMovesToTheFirst()
        {
            int sezen = AddSinger("Sezen Aksu");
            int tarkan = AddSinger("Tarkan");
            int baris = AddSinger("Barış Manço");
            AddSong(sezen, "Firuze");
            AddSong(tarkan, "Kuzu Kuzu");
            AddSong(baris, "Dönence");
            Start();
            // Tarkan sits in the middle of the sorted list. After its deletion the first singer,
            // Barış Manço, is selected and its song is shown.
            Main.lBSingers.SelectedValue = tarkan;
            Answer(Reply(DialogResult.Yes));
            KeyUp(Main.lBSingers, Keys.Delete);
            Assert.Equal(new[] { "Barış Manço", "Sezen Aksu" }, Items(Main.lBSingers));
            Assert.Equal("Barış Manço", Main.lBSingers.Text);
            Assert.Equal(new[] { "Dönence" }, Items(Main.lBSongs));
            Assert.Empty(Query("SELECT * FROM Songs WHERE SingerID=?", tarkan));

            // Two more deletions remove every singer, and with them every song and every list
            // entry.
            Answer(Reply(DialogResult.Yes));
            KeyUp(Main.lBSingers, Keys.Delete);
            Answer(Reply(DialogResult.Yes));
            KeyUp(Main.lBSingers, Keys.Delete);
            Assert.Empty(Items(Main.lBSingers));
            Assert.Empty(Items(Main.lBSongs));
            Assert.Empty(Query("SELECT * FROM Songs"));
        }

        [Fact]
        public void TypedApostrophesBecomeBackticks()
        {
            AddSinger("Sezen Aksu");
            Start();
            // Type sends WM_CHAR through WndProc, so the text box's own handling of a typed
            // character runs.
            Type(Page.txtSongName, '\'');
            string typed = null;
            Answer(info =>
            {
                TextBoxX name = Find<TextBoxX>(info, "txtxOtherSinger");
                Type(name, '\'');
                typed = name.Text;
                info.Close();
            });
            Find<ButtonX>(Main, "btnxNewSong").PerformClick();
            Assert.Equal("`", Page.txtSongName.Text);
            // Both the page's title box and the dialog's singer box are expected to turn the
            // apostrophe into a backtick.
            Assert.Equal("`", typed);
        }
    }
}
