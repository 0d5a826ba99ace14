using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Xunit;

namespace AkorDefterim.Tests
{
    public class MainFormTests : ProgramTest
    {
        [Fact]
        public void StartShowsTheSingersInNameOrder()
        {
            AddSinger("Sezen Aksu");
            AddSinger("Barış Manço");
            AddSinger("ahmet Kaya");
            Start();
            Assert.Equal(new[] { "ahmet Kaya", "Barış Manço", "Sezen Aksu" }, Items(Main.lBSingers));
        }

        [Fact]
        public void PickingASingerListsOnlyItsSongsByTitle()
        {
            int sezen = AddSinger("Sezen Aksu");
            int baris = AddSinger("Barış Manço");
            AddSong(sezen, "Gülümse");
            AddSong(baris, "Dönence");
            AddSong(sezen, "Firuze");
            Start();
            Main.lBSingers.SelectedValue = sezen;
            Assert.Equal(new[] { "Firuze", "Gülümse" }, Items(Main.lBSongs));
            Main.lBSingers.SelectedValue = baris;
            Assert.Equal(new[] { "Dönence" }, Items(Main.lBSongs));
        }

        [Fact]
        public void OpeningASongLoadsBothPagesAndKeepsEditsWhenOpenedAgain()
        {
            int sezen = AddSinger("Sezen Aksu");
            int baris = AddSinger("Barış Manço");
            AddSong(baris, "Dönence", "Am Em", "Dm G");
            Start();
            Main.lBSingers.SelectedValue = baris;
            Main.lBSongs.SelectedIndex = 0;
            KeyUp(Main.lBSongs, Keys.Enter);
            Assert.Equal("Am Em", Page.rTBSongLyrics1.Text.TrimEnd());
            Assert.Equal("Dm G", Page.rTBSongLyrics2.Text.TrimEnd());
            Assert.Equal("Barış Manço", Page.cBXSingerList.Text);
            Assert.Equal("Dönence", Page.txtSongName.Text);

            Page.rTBSongLyrics1.Text = "C F";
            DoubleClick(Main.lBSongs);
            Assert.Equal("C F", Page.rTBSongLyrics1.Text);
        }
    
        [Fact]
        public void AddingASingerSelectsItInBothLists()
        {
            AddSinger("Sezen Aksu");
            Start();
            string selected = null;
            Answer(info =>
            {
                Find<TextBoxX>(info, "txtxOtherSinger").Text = " Tarkan ";
                Find<ButtonX>(info, "btnxAddSinger").PerformClick();
                selected = Find<ComboBoxEx>(info, "cBXSingerList").Text;
                info.Close();
            });
            Find<ButtonX>(Main, "btnxNewSong").PerformClick();
            int tarkan = (int)(long)Query("SELECT ID FROM Singers WHERE SingerName='Tarkan'").Single()[0];
            Assert.Equal("Tarkan", selected);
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
            Main.lBSingers.SelectedValue = sezen;
            Main.lBSongs.SelectedIndex = 0;
            KeyUp(Main.lBSongs, Keys.Enter);
            Answer(info =>
            {
                Find<ComboBoxEx>(info, "cBXSingerList").Text = "Tarkan";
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
            Answer(info =>
                   {
                       Find<ButtonX>(info, "btnxSaveInfoAndCloseForm").PerformClick();
                       stayedOpen = info.Visible;
                       info.Close();
                   },
                   warning => warning.Close());
            Find<ButtonX>(Main, "btnxNewSong").PerformClick();
            Assert.Equal("Lütfen Öncelikle Sanatçı Seçimini Yapın.", Shown[1]);
            Assert.True(stayedOpen);
            Assert.Empty(Query("SELECT * FROM Songs"));
        }
    }
}
