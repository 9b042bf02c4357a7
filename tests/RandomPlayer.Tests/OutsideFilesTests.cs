using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using RandomPlayer;
using Xunit;

namespace RandomPlayer.Tests
{
    public class OutsideFilesTests
    {
        /// <summary>
        /// The videos are made once per class, five seconds each. The second one sits in another
        /// folder.
        /// </summary>
        private static readonly string s_Video = App.MakeVideo(Path.Combine(Path.GetTempPath(), "RandomPlayerOutside", "in.mp4"), 5);
        private static readonly string s_Other = App.MakeVideo(Path.Combine(Path.GetTempPath(), "RandomPlayerOutside2", "x.mp4"), 5);

        [Fact]
        public void DroppedAndCommandLineFilesPlayInPlaylistZero()
        {
            MainForm form = App.Form;
            // The missing path in the drop is passed over, and the existing file still plays.
            var data = new DataObject(DataFormats.FileDrop, new[] { "/no/such/file.mp4", s_Video });
            form.Form_DragDrop(form, new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
            form.MainFormTimerProcess();
            // Files from outside always play in playlist 0.
            Assert.Same(Globals.s_Config.m_Playlists[0], Globals.s_CurrentPlaylist);
            Assert.Equal(s_Video, Globals.s_Conv.m_Files[Globals.s_Conv.m_VideoParams[0].CS1_FileIndex]);
            form.PageMove(-1, -1);

            Globals.s_EtcArgs = new ArrayList { s_Video };
            form.MainFormTimerProcess();
            // The timer pass empties s_EtcArgs, so the same files do not start twice.
            Assert.Equal(0, Globals.s_EtcArgs.Count);
            Assert.True(App.WaitFor(() => s_Video.Equals(Globals.s_Conv.m_VideoParams[0].filePath)));
            form.PageMove(-1, -1);

            // files from two folders: each tile keeps its own file
            Globals.s_EtcArgs = new ArrayList { s_Video, s_Other };
            form.MainFormTimerProcess();
            Assert.Equal(s_Video, Globals.s_Conv.m_Files[Globals.s_Conv.m_VideoParams[0].CS1_FileIndex]);
            Assert.Equal(s_Other, Globals.s_Conv.m_Files[Globals.s_Conv.m_VideoParams[1].CS1_FileIndex]);
            form.PageMove(-1, -1);

            // a path that does not exist starts nothing
            Globals.s_EtcArgs = new ArrayList { "/no/such/file.mp4" };
            form.MainFormTimerProcess();
            Assert.Null(Globals.s_Conv);
        }

        [Fact]
        public void ASecondStartHandsItsFilesToTheFirst()
        {
            MainForm form = App.Form;
            // This process acts as the first instance. The second start finds the server, hands
            // over its file and exits on its own.
            IpcData.InitIpcServer();
            try
            {
                var start = new ProcessStartInfo("mono", "\"" + typeof(MainForm).Assembly.Location + "\" \"" + s_Video + "\"")
                {
                    UseShellExecute = false
                };
                using (Process second = Process.Start(start))
                {
                    Assert.True(second.WaitForExit(30000));
                }
                Assert.Equal(1, Globals.s_IpcData.m_ArgsAddCount);
                Assert.Equal(s_Video, Globals.s_IpcData.m_Args[0]);

                form.MainFormTimerProcess();
                // The timer pass takes up the handed-over files and resets the count to 0.
                Assert.Equal(0, Globals.s_IpcData.m_ArgsAddCount);
                Assert.Same(Globals.s_Config.m_Playlists[0], Globals.s_CurrentPlaylist);
                form.PageMove(-1, -1);
            }
            finally
            {
                // The channel is closed in finally, so a failed assert does not leave it open for
                // the next test.
                IpcData.CloseChannel();
            }
        }
    }
}
