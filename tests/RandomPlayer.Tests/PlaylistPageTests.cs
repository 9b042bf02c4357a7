/*
 * Exercises MainForm's settings side and its start-up handover. A playlist is written into the
 * page grids, saved by moving between playlists, and checked field by field. Number text boxes are
 * checked for clamping to the range in their Tag and for putting back the text they had on entry.
 * A second player process started on the settings page receives a file over IPC, and the
 * User.config it saves must still say fullscreen. The first two tests use the shared App.Form and
 * Globals; the third shares User.config beside the player assembly with that process and resets
 * the IPC client afterwards.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using RandomPlayer;
using Xunit;

namespace RandomPlayer.Tests
{
    public class PlaylistPageTests
    {
        [Fact]
        public void APlaylistsGridsRoundTripThroughSetConfigAndLoadPlaylist()
        {
            MainForm form = App.Form;
            // Works on a new playlist and deletes it at the end, so the shipped playlists keep
            // their contents.
            int index = Config.AddPlaylist();
            Playlist playlist = Globals.s_Config.m_Playlists[index];
            playlist.m_Style = (int)Globals.Style.Split;
            playlist.m_VideoLength = 4;
            playlist.m_PlayTerget = (int)Globals.PlayTerget.File;
            // The second folder sets only a path, so select and sub stay false. Each array ends
            // with a null entry.
            playlist.folders = new[] { new FolderParam { select = true, sub = true, path = "/videos/a" }, new FolderParam { path = "/videos/b" }, null };
            playlist.files = new[] { new FolderParam { select = true, order = 2, path = "/videos/x.mp4" }, null };

            // Opening the page for this playlist loads it into the grids.
            form.PageMove((int)Globals.Page.Tab1, index);
            // a file typed into a row whose order was never set is kept with the last order
            DataGridView files = App.Field<DataGridView>(form, "ui_Files");
            int typed = files.Rows.Add();
            files.Rows[typed].Cells[1].Value = "/videos/y.mp4";
            // Moving to another playlist and back stores the grids into the config and reloads
            // them, so saved reflects what the grids held.
            form.PageMove((int)Globals.Page.Tab1, 1);
            form.PageMove((int)Globals.Page.Tab1, index);

            Playlist saved = Globals.s_Config.m_Playlists[index];
            // Length 3 matches the three entries passed in, the null one included.
            Assert.Equal(3, saved.folders.Length);
            Assert.True(saved.folders[0].select && saved.folders[0].sub);
            Assert.False(saved.folders[1].select || saved.folders[1].sub);
            Assert.Equal("/videos/b", saved.folders[1].path);
            Assert.Equal(2, saved.files[0].order);
            Assert.Equal("/videos/x.mp4", saved.files[0].path);
            Assert.Equal(15, saved.files[typed].order);
            Assert.Equal("/videos/y.mp4", saved.files[typed].path);
            Assert.Equal((int)Globals.PlayTerget.File, saved.m_PlayTerget);
            Assert.Equal(4, saved.m_VideoLength);

            Globals.s_Config.m_SelectedPlaylist = index;
            Config.DeletePlaylist();
            form.PageMove((int)Globals.Page.Tab1, 1);
        }

        [Fact]
        public void NumberBoxesAreBroughtIntoRangeAndTextIsPutBack()
        {
            MainForm form = App.Form;
            // Tag holds the allowed range as "min,max"; the box starts at 30.
            var box = new TextBox { Tag = "0,100000", Text = "30" };
            form.TextBox_Enter(box, EventArgs.Empty);
            Assert.True(Globals.s_TextInput);
            // A value over the max is clamped to 100000.
            box.Text = "150000";
            form.TextBoxInt_Validating(box, new CancelEventArgs());
            Assert.Equal("100000", box.Text);
            // Text that is not a number is replaced by the text held on entry, 30.
            box.Text = "ten";
            form.TextBoxInt_Validating(box, new CancelEventArgs());
            Assert.Equal("30", box.Text);
            // Leaving the box clears the text-input flag that Enter set.
            form.TextBox_Leave(box, EventArgs.Empty);
            Assert.False(Globals.s_TextInput);
        }

        [Fact]
        public void ARestartToTheSettingsPageKeepsFullscreen()
        {
            MainForm form = App.Form;
            // The running player's own path, so the new process runs the same build and uses the
            // same User.config beside it.
            string player = new Uri(typeof(MainForm).Assembly.CodeBase).LocalPath;
            string userConfig = Path.Combine(Path.GetDirectoryName(player), "User.config");
            // the earlier run closed in fullscreen
            Globals.s_Config.m_Fullscreen = true;
            // Written as the earlier run would leave it; its timestamp shows when the new process
            // saves.
            Config.WriteConfig(Globals.s_Config, userConfig, typeof(Config));
            DateTime written = File.GetLastWriteTimeUtc(userConfig);
            // what ui_Tab3_Adapt_Click and ui_Tab3_InitializeAll_Click hand to the next start
            var start = new ProcessStartInfo("mono", "\"" + player + "\" -P 2") { UseShellExecute = false };
            using (Process restarted = Process.Start(start))
            {
                try
                {
                    // a file handed to it leaves the settings page, which saves the window state
                    string video = App.MakeVideo(Path.Combine(Path.GetTempPath(), "RandomPlayerOutside", "in.mp4"), 5);
                    // HandOver fails until the new process accepts IPC connections, so it is
                    // retried for up to 30 s.
                    Assert.True(App.WaitFor(() => HandOver(video), 30000));
                    Assert.True(App.WaitFor(() => File.GetLastWriteTimeUtc(userConfig) != written, 30000));
                    // Gives the write time to finish before the file is read back.
                    System.Threading.Thread.Sleep(500);
                    Assert.True(((Config)Config.ReadConfig(userConfig, typeof(Config))).m_Fullscreen);
                }
                finally
                {
                    // Runs even when an assertion fails: the process is killed, and the client
                    // channel and shared IPC object are dropped so a later connection starts
                    // fresh.
                    restarted.Kill();
                    IpcData.CloseChannel();
                    Globals.s_IpcData = null;
                }
            }
        }

        /// <summary>
        /// Connects as an IPC client and passes the file as if it came on a command line. Any
        /// exception, such as no server yet, returns false so the caller retries.
        /// </summary>
        private static bool HandOver(string file)
        {
            try
            {
                IpcData.InitIpcClient();
                Globals.s_IpcData.AddArgs(new System.Collections.ArrayList { file });
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
