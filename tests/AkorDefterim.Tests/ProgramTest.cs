using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AkorDefterim.Tests
{
    // Each test starts the program in a fresh working folder, where Songs.dat is made from the
    // schema that ships beside the program, and drives its windows as a user would.
    public abstract class ProgramTest : IDisposable
    {
        readonly string previousFolder = Directory.GetCurrentDirectory();
        protected readonly string Folder = Path.Combine(Path.GetTempPath(), "akor-" + Guid.NewGuid().ToString("N"));
        protected MainForm Main;

        // The text of each dialog that Answer handled, in order.
        protected readonly List<string> Shown = new List<string>();

        protected ProgramTest()
        {
            Directory.CreateDirectory(Folder);
            Directory.SetCurrentDirectory(Folder);
        }

        public void Dispose()
        {
            if (Main != null && !Main.IsDisposed)
            {
                Main.Close();
            }
            Directory.SetCurrentDirectory(previousFolder);
            SqliteConnection.ClearAllPools();
            Directory.Delete(Folder, true);
        }

        protected List<object[]> Query(string sql, params object[] values)
        {
            string path = Path.Combine(Folder, "Songs.dat");
            bool isNew = !File.Exists(path);
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + path))
            {
                connection.Open();
                if (isNew)
                {
                    using (SqliteCommand schema = new SqliteCommand(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Songs.sql")), connection))
                    {
                        schema.ExecuteNonQuery();
                    }
                }
                using (SqliteCommand command = new SqliteCommand(sql, connection))
                {
                    foreach (object value in values)
                    {
                        command.Parameters.Add(new SqliteParameter { Value = value });
                    }
                    List<object[]> rows = new List<object[]>();
                    using (SqliteDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            object[] row = new object[reader.FieldCount];
                            reader.GetValues(row);
                            rows.Add(row);
                        }
                    }
                    return rows;
                }
            }
        }

        // How many handles to Songs.dat the program holds open.
        protected static int DatabaseHandles()
        {
            return Directory.GetFiles("/proc/self/fd").Count(fd => (Mono.Unix.UnixPath.TryReadLink(fd) ?? "").EndsWith("Songs.dat"));
        }

        protected int AddSinger(string name)
        {
            return Convert.ToInt32(Query("INSERT INTO Singers(SingerName) VALUES(?); SELECT last_insert_rowid()", name)[0][0]);
        }

        protected int AddSong(int singerID, string title, string page1 = "", string page2 = "")
        {
            return Convert.ToInt32(Query("INSERT INTO Songs(SingerID, SongTitle, Lyrics1, Lyrics2) VALUES(?, ?, ?, ?); SELECT last_insert_rowid()",
                                         singerID, title, Rtf(page1), Rtf(page2))[0][0]);
        }

        protected static byte[] Rtf(string text)
        {
            using (RichTextBox page = new RichTextBox())
            {
                page.Text = text;
                return System.Text.Encoding.ASCII.GetBytes(page.Rtf);
            }
        }

        protected MainForm Start()
        {
            Main = new MainForm();
            Main.Show();
            Application.DoEvents();
            return Main;
        }

        // Picks the singer and its first song, and opens the song with a double-click.
        protected void OpenFirstSong(int singerID)
        {
            Main.lBSingers.SelectedValue = singerID;
            Main.lBSongs.SelectedIndex = 0;
            DoubleClick(Main.lBSongs);
        }

        protected T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        protected SongPageUC Page
        {
            get { return Find<SongPageUC>(Main, "songPageUC"); }
        }

        protected static string[] Items(ListControl list)
        {
            return ((ListBox)list).Items.Cast<object>().Select(list.GetItemText).ToArray();
        }

        // Raises one of the control's own events, as Windows Forms does for a user's key or click.
        protected static void Raise(Control control, string onEvent, EventArgs e)
        {
            control.GetType().GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null)
                             .Invoke(control, new object[] { e });
        }

        protected static void KeyUp(Control control, Keys key)
        {
            Raise(control, "OnKeyUp", new KeyEventArgs(key));
        }

        protected static void DoubleClick(Control control)
        {
            Raise(control, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 1, 1, 0));
        }

        // Presses a key in a control as Windows Forms passes it on before the control's own handling.
        protected static void Press(Control control, Keys keys)
        {
            Message message = Message.Create(control.Handle, 0x0100, (IntPtr)(keys & Keys.KeyCode), IntPtr.Zero);
            typeof(Control).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { message, keys });
        }

        // Types a key into a text box as the keyboard does, through its window procedure.
        protected static void Type(Control box, char key)
        {
            Message message = Message.Create(box.Handle, 0x0102, (IntPtr)key, IntPtr.Zero);
            typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { message });
        }

        // Handles, in order, the modal windows that the next step opens: each handler gets the
        // next one that shows, once its loop runs. The message of each is kept in Shown.
        protected void Answer(params Action<Form>[] handlers)
        {
            Queue<Action<Form>> queue = new Queue<Action<Form>>(handlers);
            HashSet<Form> seen = new HashSet<Form>();
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !seen.Contains(f));
                if (form == null)
                {
                    return;
                }
                seen.Add(form);
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                Shown.Add(text == null ? form.Text : (string)text.GetValue(form));
                Action<Form> handler = queue.Dequeue();
                if (queue.Count == 0)
                {
                    timer.Dispose();
                }
                form.BeginInvoke(handler, form);
            };
            timer.Start();
        }

        // A file, font or colour dialog: its window's owner is the dialog object itself.
        protected static T Dialog<T>(Form form) where T : CommonDialog
        {
            return (T)form.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        // Presses one of the dialog's own buttons: okButton, openSaveButton.
        protected static void Push(CommonDialog dialog, string button)
        {
            Type type = dialog.GetType();
            while (type.GetField(button, BindingFlags.NonPublic | BindingFlags.Instance) == null)
            {
                type = type.BaseType;
            }
            ((Button)type.GetField(button, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).PerformClick();
        }

        // Picks a file in an open or save dialog by its full path. Mono's save dialog starts on the
        // desktop, and refuses to leave one that doesn't exist.
        protected static Action<Form> Pick(string path)
        {
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
            return form =>
            {
                FileDialog dialog = Dialog<FileDialog>(form);
                ComboBox name = (ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
                name.Text = path;
                Push(dialog, "openSaveButton");
            };
        }

        protected static Action<Form> Reply(DialogResult result)
        {
            return form => form.DialogResult = result;
        }
    }
}
