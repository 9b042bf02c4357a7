/*
 * Drives the player through App.Play with playlists built on a temporary folder of generated
 * two-second videos, then checks the Conversion it returns. The checks cover which files are
 * gathered and in what order, how many tiles are made, how a tile moves on at its end, how pause
 * and the seek bar act on its clock, and how tiles are laid out by style and split mode. All tests
 * share one folder, and Folders rewrites its videos on every call. Each test stops playback with
 * PageMove(-1, -1) before returning.
 */
using System.IO;
using System.Linq;
using RandomPlayer;
using Xunit;

namespace RandomPlayer.Tests
{
    public class PlaybackTests
    {
        /// <summary>
        /// One fixed folder under the system temp path, reused and overwritten on every call rather
        /// than made unique per run.
        /// </summary>
        private static readonly string s_Folder = Path.Combine(Path.GetTempPath(), "RandomPlayerTests");

        /// <summary>
        /// Builds a folder-target playlist in sequential order over s_Folder: videos a and b at the
        /// top, c in "sub", which is reached only when sub is true, and a text file that the
        /// expected lists show is skipped. The trailing null in folders is passed in as is.
        /// </summary>
        private static Playlist Folders(bool sub, int style, int videoLength)
        {
            App.MakeVideo(Path.Combine(s_Folder, "a.mp4"), 2);
            App.MakeVideo(Path.Combine(s_Folder, "b.mp4"), 2);
            App.MakeVideo(Path.Combine(s_Folder, "sub", "c.mp4"), 2);
            File.WriteAllText(Path.Combine(s_Folder, "notes.txt"), "not a video");
            var playlist = new Playlist { m_Style = style, m_VideoLength = videoLength, m_Randam = false };
            playlist.folders = new[] { new FolderParam { select = true, sub = sub, path = s_Folder }, null };
            return playlist;
        }

        [Fact]
        public void StartingAPlaylistBuildsItsFileListAndTiles()
        {
            // Split with sub folders finds a, b and c in name order, makes four tiles and gives
            // the all-video control id -1. Tile 0 reports a 2-second source once its video is
            // open.
            Conversion conv = App.Play(Folders(true, (int)Globals.Style.Split, 2));
            Assert.Equal(new[] { "a.mp4", "b.mp4", "c.mp4" }, conv.m_Files.Cast<string>().Select(Path.GetFileName).ToArray());
            Assert.Equal(4, conv.m_VideoParams.Length);
            Assert.Equal(-1, conv.m_AllVideoControl.m_Id);
            Assert.True(App.WaitFor(() => conv.m_VideoParams[0].CS1_SorceSecond == 2));

            // Without sub, c is left out, and the normal style makes a single tile whose control
            // is the main video control.
            conv = App.Play(Folders(false, (int)Globals.Style.Nomal, 2));
            Assert.Equal(2, conv.m_Files.Count);
            Assert.Single(conv.m_VideoParams);
            Assert.Same(conv.m_VideoParams[0].videoControl, conv.m_MainVideoControl);

            // In file-target mode the unselected b and the nonexistent missing.mp4 drop out, and
            // the rest sort by order, so c (0) comes before a (1). Chroma key makes two tiles
            // here.
            var files = new Playlist { m_PlayTerget = (int)Globals.PlayTerget.File, m_Style = (int)Globals.Style.ChromaKey };
            files.files = new[]
            {
                new FolderParam { select = true, order = 1, path = Path.Combine(s_Folder, "a.mp4") },
                new FolderParam { select = false, order = 0, path = Path.Combine(s_Folder, "b.mp4") },
                new FolderParam { select = true, order = 0, path = Path.Combine(s_Folder, "sub", "c.mp4") },
                new FolderParam { select = true, order = 2, path = Path.Combine(s_Folder, "missing.mp4") },
            };
            conv = App.Play(files);
            Assert.Equal(new[] { "c.mp4", "a.mp4" }, conv.m_Files.Cast<string>().Select(Path.GetFileName).ToArray());
            Assert.Equal(2, conv.m_VideoParams.Length);
            Globals.s_MainForm.PageMove(-1, -1);
        }

        [Fact]
        public void ATileAtItsEndGoesOnByTheOrderOrRandomRuleAndABrokenFileIsPassedOver()
        {
            // This file sorts ahead of a.mp4 but cannot be played, so the tile tries it first,
            // counts one error, moves on to a and then, in order, to b.
            File.WriteAllText(Path.Combine(s_Folder, "0broken.mp4"), "not a video");
            Conversion conv = App.Play(Folders(false, (int)Globals.Style.Nomal, 0));
            VideoParam tile = conv.m_VideoParams[0];
            Assert.True(App.WaitFor(() => tile.filePath != null && tile.filePath.EndsWith("a.mp4")));
            Assert.Equal(1, tile.ErrorCount);
            Assert.True(App.WaitFor(() => tile.filePath.EndsWith("b.mp4")));
            Globals.s_MainForm.PageMove(-1, -1);
            // Removed so that later Folders playlists hold only playable files.
            File.Delete(Path.Combine(s_Folder, "0broken.mp4"));

            // in random order the tile at its end takes a random file and starts it from the top
            Playlist random = Folders(false, (int)Globals.Style.Nomal, 0);
            random.m_Randam = true;
            tile = App.Play(random).m_VideoParams[0];
            // The clock passing 1500 ms and then dropping under 500 ms shows the 2-second clip
            // reached its end and restarted at the top, with no error counted.
            Assert.True(App.WaitFor(() => tile.CS1_PosTime > 1500));
            Assert.True(App.WaitFor(() => tile.CS1_PosTime < 500));
            Assert.Equal(0, tile.ErrorCount);
            Globals.s_MainForm.PageMove(-1, -1);
        }

        [Fact]
        public void PauseStopsTheClockAndTheSeekBarMovesIt()
        {
            Conversion conv = App.Play(Folders(false, (int)Globals.Style.Nomal, 0));
            VideoParam tile = conv.m_VideoParams[0];
            // A source length of 2 means the video is loaded before the controls are used.
            Assert.True(App.WaitFor(() => tile.CS1_SorceSecond == 2));
            // After VideoControl_Start, bit 0x10 of m_State is set, and the checks below show the
            // clock standing still while it is.
            VideoControl.VideoControl_Start(0);
            Assert.NotEqual(0, tile.videoControl.m_State & 0x10);
            // The seek bar takes a fraction of the length: 0.5 of a 2-second clip is 1000 ms.
            VideoControl.VideoControl_SeekBar(0, 0.5);
            Assert.True(App.WaitFor(() => tile.CS1_PosTime == 1000));
            // Still 1000 after 300 ms shows the clock is stopped, not just read early.
            System.Threading.Thread.Sleep(300);
            Assert.Equal(1000, tile.CS1_PosTime);
            // Pause(0, -1) clears bit 0x10 again, and the clock moves on from 1000.
            conv.Pause(0, -1);
            Assert.Equal(0, tile.videoControl.m_State & 0x10);
            Assert.True(App.WaitFor(() => tile.CS1_PosTime > 1000));
            Globals.s_MainForm.PageMove(-1, -1);
        }

        [Fact]
        public void ResetSizeLaysTheTilesOutByStyleAndSplitMode()
        {
            Playlist playlist = Folders(false, (int)Globals.Style.Split, 1);
            Conversion conv = App.Play(playlist);
            int width = Globals.s_Canvas.Width, height = Globals.s_Canvas.Height;
            // The expected grid for three files comes from CalcSmallVideoSize: each cell is canvas
            // height / rows tall, and tile 1 starts one column width in.
            SplitInfo grid = Conversion.CalcSmallVideoSize(3, width, height);
            Assert.Equal(height / grid.row, conv.m_VideoParams[0].CS1_height);
            Assert.Equal(width / grid.col, conv.m_VideoParams[1].X);

            // HORIZONTAL_UP puts tile 1 at the top, across the full width, with the
            // m_SplitHorizontal_Up share of the height, and shows the split control.
            VideoControl.VideoControl_Resize(1, SC_SPLIT_MODE.HORIZONTAL_UP);
            Assert.Equal(0, conv.m_VideoParams[1].Y);
            Assert.Equal(width, conv.m_VideoParams[1].CS1_width);
            Assert.Equal((int)(height * playlist.m_SplitHorizontal_Up), conv.m_VideoParams[1].CS1_height);
            Assert.True(Globals.s_AddControls.m_SplitControl.Visible);

            VideoControl.VideoControl_Resize(1, SC_SPLIT_MODE.VERTICAL_RIGHT);
            // With VERTICAL_RIGHT, tile 1 takes (1 - ratio) of the width at the right edge. For
            // example, a ratio of 0.3 on a width of 1000 gives main 700 at X 300.
            int main = (int)((1 - playlist.m_SplitVertical_Right) * width);
            Assert.Equal(width - main, conv.m_VideoParams[1].X);
            Assert.Equal(main, conv.m_VideoParams[1].CS1_width);

            // the resize button of the split tile goes back to the normal grid
            VideoControl.VideoControl_Resize(1, -1);
            // The reset is written into the playlist's own m_SplitMode, and the split control is
            // hidden.
            Assert.Equal(SC_SPLIT_MODE.NORMAL, playlist.m_SplitMode);
            Assert.False(Globals.s_AddControls.m_SplitControl.Visible);

            // A chroma-key playlist with no folders or files still makes tiles, each as wide as
            // the canvas, and tile 0 has bit 0x100 of its state set.
            conv = App.Play(new Playlist { m_Style = (int)Globals.Style.ChromaKey });
            Assert.All(conv.m_VideoParams, tile => Assert.Equal(width, tile.CS1_width));
            Assert.NotEqual(0, conv.m_VideoParams[0].videoControl.m_State & 0x100);
            Globals.s_MainForm.PageMove(-1, -1);
        }
    }
}
