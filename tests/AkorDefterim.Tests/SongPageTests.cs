/*
 * Drives the song page of the running main window through its toolbar, its font, colour and file
 * dialogs, its help forms and its shortcut keys, then checks the rich text, the toggle buttons,
 * the written files, the database rows and the Shown record. Tool finds a toolbar button by
 * tooltip and raises OnButtonClick with it, and Pushed reads a button's toggle state by name. Each
 * test seeds singers and songs before Start. It registers its dialog replies with Answer before
 * the action that opens those dialogs.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Xunit;

namespace AkorDefterim.Tests
{
    public class SongPageTests : ProgramTest
    {
        /// <summary>
        /// Single throws when no button, or more than one, carries the tooltip, so a changed or
        /// duplicated tooltip fails the test at once instead of clicking the wrong button.
        /// </summary>
        void Tool(string toolTip)
        {
            ToolBar toolBar = Find<ToolBar>(Main, "tb1");
            Raise(toolBar, "OnButtonClick", new ToolBarButtonClickEventArgs(toolBar.Buttons.Cast<ToolBarButton>().Single(b => b.ToolTipText == toolTip)));
        }

        /// <summary>
        /// Looks the button up by Name, not by tooltip, so the toggle state is checked
        /// independently of the tooltip text that Tool used.
        /// </summary>
        bool Pushed(string name)
        {
            return Find<ToolBar>(Main, "tb1").Buttons.Cast<ToolBarButton>().Single(b => b.Name == name).Pushed;
        }

        [Fact]
        public void StylesToggleOnTheLastSelectedSheetAndKeepEachOther()
        {
            Start();
            Page.rTBSongLyrics1.Text = "Am Em";
            Page.rTBSongLyrics2.Text = "Dm G";
            Page.rTBSongLyrics1.Select(0, 2);
            // Sheet 2 is selected last, so it becomes the target of the style buttons, while sheet
            // 1 keeps its own selection and stays Regular, as the last assert checks.
            Page.rTBSongLyrics2.Select(0, 2);
            Tool("İtalik");
            // Bold is added after Italic and must keep it, giving Bold | Italic rather than
            // replacing the style.
            Tool("Kalın");
            Assert.Equal(FontStyle.Bold | FontStyle.Italic, Page.rTBSongLyrics2.SelectionFont.Style);
            Assert.True(Pushed("tbbBold"));
            // A second Bold press removes only Bold, leaving Italic and its pushed button in
            // place.
            Tool("Kalın");
            Assert.Equal(FontStyle.Italic, Page.rTBSongLyrics2.SelectionFont.Style);
            Assert.False(Pushed("tbbBold"));
            Assert.True(Pushed("tbbItalic"));
            Tool("Ortalanmış");
            Assert.Equal(HorizontalAlignment.Center, Page.rTBSongLyrics2.SelectionAlignment);
            Assert.True(Pushed("tbbCenter"));
            Assert.Equal(FontStyle.Regular, Page.rTBSongLyrics1.SelectionFont.Style);
        }

        [Fact]
        public void FontAndColourComeFromTheirDialogs()
        {
            Start();
            Page.rTBSongLyrics1.Text = "Am Em";
            Page.rTBSongLyrics1.Select(0, 2);
            // Both replies are queued before their Tool calls. The font reply sets size 20 and the
            // colour reply picks red, each confirmed through its okButton.
            Answer(form =>
            {
                FontDialog dialog = Dialog<FontDialog>(form);
                dialog.Font = new Font(dialog.Font.FontFamily, 20);
                Push(dialog, "okButton");
            });
            Tool("Yazı Tipi");
            Answer(form =>
            {
                ColorDialog dialog = Dialog<ColorDialog>(form);
                dialog.Color = Color.Red;
                Push(dialog, "okButton");
            });
            Tool("Renk");
            Assert.Equal(20, Page.rTBSongLyrics1.SelectionFont.Size);
            // Colours are compared through ToArgb, because a named Color.Red and the same colour
            // read back from the box are not equal by Color equality.
            Assert.Equal(Color.Red.ToArgb(), Page.rTBSongLyrics1.SelectionColor.ToArgb());
        }
    
        [Fact]
        public void OpenLoadsRtfIntoTheFirstSheetAndTextIntoTheSelectedOne()
        {
            Start();
            // The file is saved by a RichTextBox, so it is real RTF.
            using (RichTextBox file = new RichTextBox { Text = "Am Em" })
            {
                file.SaveFile(Path.Combine(Folder, "sarki.rtf"));
            }
            File.WriteAllText(Path.Combine(Folder, "akor.txt"), "Dm G");
            File.WriteAllText(Path.Combine(Folder, "akor.doc"), "C F");
            Answer(Pick(Path.Combine(Folder, "sarki.rtf")));
            Tool("Aç");
            Page.rTBSongLyrics2.Text = "-";
            // Selecting all of sheet 2 makes it the selected sheet, so the .txt text replaces the
            // "-" there rather than going into sheet 1.
            Page.rTBSongLyrics2.SelectAll();
            Answer(Pick(Path.Combine(Folder, "akor.txt")));
            Tool("Aç");
            // The .doc pick is expected to load nothing, so sheet 2 still reads "Dm G" afterwards.
            Answer(Pick(Path.Combine(Folder, "akor.doc")));
            Tool("Aç");
            Assert.Equal("Am Em", Page.rTBSongLyrics1.Text.TrimEnd());
            Assert.Equal("Dm G", Page.rTBSongLyrics2.Text);
        }

        [Fact]
        public void AFileThatCannotBeReadShowsItsName()
        {
            Start();
            string path = Path.Combine(Folder, "kayip.txt");
            File.WriteAllText(path, "Am");
            // The file is deleted after it is picked but before the page reads it, forcing the
            // read to fail. The second reply closes the error box with OK.
            Answer(form =>
                   {
                       Pick(path)(form);
                       File.Delete(path);
                   },
                   Reply(DialogResult.OK));
            Tool("Aç");
            // Index 1 holds the error text because the file dialog's entry comes first.
            Assert.StartsWith("kayip.txt İsimli Dosya Yüklenirken Hata Meydana Geldi.", Shown[1]);
        }

        [Fact]
        public void SaveAsJoinsBothSheetsIntoOneFile()
        {
            Start();
            Page.rTBSongLyrics1.Text = "Am Em";
            Page.rTBSongLyrics2.Text = "Dm G";
            Page.rTBSongLyrics2.SelectAll();
            Page.rTBSongLyrics2.SelectionColor = Color.Red;
            // Sheet 2 gets red 14-point monospace so the test can check that its formatting
            // survives the join.
            Page.rTBSongLyrics2.SelectionFont = new Font(FontFamily.GenericMonospace, 14);
            // The name is read back from the box because GenericMonospace resolves to a different
            // family from machine to machine.
            string font = Page.rTBSongLyrics2.SelectionFont.Name;
            Answer(Pick(Path.Combine(Folder, "sarki.rtf")));
            Tool("Farklı Kaydet");
            Answer(Pick(Path.Combine(Folder, "sarki.txt")));
            Tool("Farklı Kaydet");
            Answer(Pick(Path.Combine(Folder, "sarki.doc")));
            Tool("Farklı Kaydet");
            using (RichTextBox file = new RichTextBox())
            {
                file.LoadFile(Path.Combine(Folder, "sarki.rtf"));
                Assert.Equal("Am Em\nDm G", file.Text.TrimEnd());
                // The sheets are joined with "\n", so "Am Em" takes indexes 0 to 4 and the newline
                // takes index 5. Start 6 with length 4 therefore selects exactly "Dm G".
                file.Select(6, 4);
                Assert.Equal(Color.Red.ToArgb(), file.SelectionColor.ToArgb());
                Assert.Equal(font, file.SelectionFont.Name);
            }
            Assert.Equal("Am Em\nDm G", File.ReadAllText(Path.Combine(Folder, "sarki.txt")).TrimEnd());
            // Saving under .doc must write no file at all.
            Assert.False(File.Exists(Path.Combine(Folder, "sarki.doc")));
        }

        [Fact]
        public void HelpOpensFromF1AndTheHelpButton()
        {
            AddSinger("Tarkan");
            Start();
            string text = null;
            // The first help reply records the label text and closes the form with Escape. The
            // second reply, used by the help button, closes it with its OK button.
            Answer(help =>
            {
                text = Find<LabelX>(help, "lblxInformation").Text;
                KeyUp(help, Keys.Escape);
            });
            KeyUp(Main.lBSongs, Keys.F1);
            Answer(help => Find<ButtonX>(help, "btnxOK").PerformClick());
            Find<ButtonX>(Main, "btnxHelp").PerformClick();
            // The two replies go to the song info form and then to the help form opened from it by
            // F1.
            Answer(info =>
                   {
                       KeyUp(Find<Control>(info, "txtxSongTitle"), Keys.F1);
                       info.Close();
                   },
                   help => help.Close());
            Find<ButtonX>(Main, "btnxNewSong").PerformClick();
            Main.lBSingers.SelectedIndex = 0;
            Answer(rename =>
                   {
                       KeyUp(Find<Control>(rename, "txtxSingerName"), Keys.F1);
                       rename.Close();
                   },
                   help => help.Close());
            DoubleClick(Main.lBSingers);
            // Every help opening is recorded as "Yardım", each following the form it was opened
            // from.
            Assert.Equal(new[] { "Yardım", "Yardım", "Parça Bilgileri", "Yardım", "Sanatçı Adı Değişikliği", "Yardım" }, Shown);
            Assert.Contains("F2", text);
            // Every form opened during the test must be closed again, leaving only Main.
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f != Main);
        }

        [Fact]
        public void ShortcutsWorkFromAnywhereInTheWindow()
        {
            int tarkan = AddSinger("Tarkan");
            AddSong(tarkan, "Kuzu Kuzu", "Am");
            Start();
            OpenFirstSong(tarkan);
            Answer(Reply(DialogResult.OK));
            // F2 pressed in a lyrics sheet saves the content, and F3 pressed in the song list
            // saves the info. Both presses work from outside the control that owns the action.
            Press(Page.rTBSongLyrics2, Keys.F2);
            Page.txtSongName.Text = "Şımarık";
            Answer(Reply(DialogResult.OK));
            Press(Main.lBSongs, Keys.F3);
            Answer(info => info.Close());
            Press(Page.rTBSongLyrics1, Keys.Control | Keys.R);
            Assert.Equal(new[] { "Parça İçeriği Başarıyla Güncellendi.", "Parça Bilgileri Başarıyla Güncellendi.", "Parça Bilgileri" }, Shown);
            // The new title typed before F3 reaches the Songs table.
            Assert.Equal("Şımarık", Query("SELECT SongTitle FROM Songs").Single()[0]);
        }

        [Fact]
        public void ClosingRemovesTheTemporaryPages()
        {
            int tarkan = AddSinger("Tarkan");
            AddSong(tarkan, "Kuzu Kuzu", "Am");
            Start();
            OpenFirstSong(tarkan);
            Answer(Reply(DialogResult.OK));
            // Saving the page writes temp1.rtf into Folder, and closing Main must remove it
            // together with temp2.rtf.
            Find<ButtonX>(Main, "btnxSavePage").PerformClick();
            Assert.True(File.Exists(Path.Combine(Folder, "temp1.rtf")));
            Main.Close();
            Assert.False(File.Exists(Path.Combine(Folder, "temp1.rtf")));
            Assert.False(File.Exists(Path.Combine(Folder, "temp2.rtf")));
        }
    }
}
