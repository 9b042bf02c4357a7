using System;
using System.Windows.Forms;
using RandomPlayer;
using Xunit;

namespace RandomPlayer.Tests
{
    public class CommandInputTests
    {
        /// <summary>
        /// Builds a window message with no target window and passes it through the form's message
        /// filter. The return value says whether the filter consumed the message.
        /// </summary>
        private static bool Send(int msg, long wParam)
        {
            Message m = Message.Create(IntPtr.Zero, msg, new IntPtr(wParam), IntPtr.Zero);
            return new FormMessageFilter().PreFilterMessage(ref m);
        }

        [Fact]
        public void AKeyOrAWheelBecomesTheBindingOfTheWaitingSlot()
        {
            MainForm form = App.Form;
            form.PageMove((int)Globals.Page.HotKey, -1);
            var grid = App.Field<DataGridView>(form, "ui_Commands");
            // Clicking column 2 of row 1 on the hot key page makes that command wait for input.
            // s_CommandInput holds the waiting command index, or -1 when nothing waits.
            form.ui_Commands_CellClick(grid, new DataGridViewCellEventArgs(2, 1));
            Assert.Equal(Globals.COMMAND_FULLSCREEN, Globals.s_CommandInput);

            // While a slot waits, the next key is consumed and becomes its binding, in the config
            // and in the grid cell alike.
            Assert.True(Send(Globals.WM_KEYDOWN, Globals.VK_R));
            Assert.Equal("R", Globals.s_Config.m_Commands[Globals.COMMAND_FULLSCREEN].text);
            Assert.Equal("R", grid[2, 1].Value);
            // WM_MOUSEWHEEL carries the wheel delta in the high word of wParam. A negative delta
            // binds as the wheel-down control.
            Assert.True(Send(Globals.WM_MOUSEWHEEL, unchecked((int)0xFF880000)));
            Assert.Equal(Globals.CONTROL_MOUSE_WHEEL_DOWN, Globals.s_Config.m_Commands[Globals.COMMAND_FULLSCREEN].key);
            // a plain left click is left to the buttons
            Assert.False(Send(Globals.WM_LBUTTONDOWN, 0));

            // Cancel drops the edits: the binding returns to its stored F11 and no slot waits any
            // more.
            form.ui_Tab2_Cancel_Click(null, EventArgs.Empty);
            Assert.Equal("F11", Globals.s_Config.m_Commands[Globals.COMMAND_FULLSCREEN].text);
            Assert.Equal(-1, Globals.s_CommandInput);
        }

        [Fact]
        public void AnIndividualCommandActsOnTheActiveTileElseOnAll()
        {
            Conversion conv = App.Play(new Playlist { m_Style = (int)Globals.Style.Split, m_VideoLength = 2 });
            // m_ActiveVid picks the tile an individual command acts on.
            conv.m_ActiveVid = 2;
            Assert.True(Send(Globals.WM_KEYDOWN, Globals.VK_N));
            Assert.True(Globals.s_CurrentPlaylist.m_MVP[2].m_SoundMute);
            Assert.False(Globals.s_CurrentPlaylist.m_MVP[1].m_SoundMute);

            conv.m_ActiveVid = -1;
            // With no active tile, mute flips the base mute of the whole mix. It is put back
            // afterwards so later tests start from the same state.
            bool mute = Globals.s_Config.m_SoundBaseMute;
            Assert.True(Send(Globals.WM_KEYDOWN, Globals.VK_N));
            Assert.NotEqual(mute, Globals.s_Config.m_SoundBaseMute);
            Module1.ApplyBaseMute(mute, false);

            // a tile unmuted while the mix is muted is heard again once the mix is unmuted
            Module1.ApplyBaseMute(true, false);
            conv.m_ActiveVid = 2;
            // Tile 2 is still muted from the first press, so this press unmutes it while the mix
            // stays muted.
            Assert.True(Send(Globals.WM_KEYDOWN, Globals.VK_N));
            conv.m_ActiveVid = -1;
            Assert.True(Send(Globals.WM_KEYDOWN, Globals.VK_N));
            unsafe
            {
                Assert.Equal(Globals.s_CurrentPlaylist.m_MVP[2].m_SoundVolume, conv.m_VideoParams[2].soundComponent->volume);
            }
            Module1.ApplyBaseMute(mute, false);

            // an unbound key is not consumed, nor is a key typed into a text box
            Assert.False(Send(Globals.WM_KEYDOWN, 0x5A));
            Globals.s_TextInput = true;
            Assert.False(Send(Globals.WM_KEYDOWN, Globals.VK_N));
            Globals.s_TextInput = false;
            Globals.s_MainForm.PageMove(-1, -1);
        }

        [Fact]
        public void JumpAndFileCommandsGoThroughTheDispatcher()
        {
            string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "RandomPlayerCommands");
            for (int i = 0; i < 5; i++)
            {
                App.MakeVideo(System.IO.Path.Combine(folder, i + ".mp4"), 10);
            }
            var playlist = new Playlist { m_Style = (int)Globals.Style.Split, m_VideoLength = 0, m_Randam = false };
            playlist.folders = new[] { new FolderParam { select = true, path = folder } };
            Conversion conv = App.Play(playlist);
            Assert.True(App.WaitFor(() => conv.m_VideoParams[0].CS1_SorceSecond == 10 && conv.m_VideoParams[1].CS1_SorceSecond == 10));
            // The tiles are already playing, so this toggles all of them (-1) into pause and keeps
            // positions still for exact comparison.
            VideoControl.VideoControl_Start(-1);
            conv.SetSeekTime(1, 5000);
            Assert.True(App.WaitFor(() => conv.m_VideoParams[1].CS1_PosTime == 5000));
            // Tile 0's position is kept to show the jump moved only the active tile.
            int other = conv.m_VideoParams[0].CS1_PosTime;

            conv.m_ActiveVid = 1;
            FormMessageFilter.RunCommand(Globals.CONTROL_BACK1, true);
            Assert.True(App.WaitFor(() => conv.m_VideoParams[1].CS1_PosTime == 0));
            Assert.Equal(other, conv.m_VideoParams[0].CS1_PosTime);

            // With files in order and tiles on files 0 and 1, file-next moves the tiles on to
            // files 2 and 3.
            FormMessageFilter.RunCommand(Globals.CONTROL_FILE_NEXT, false);
            Assert.Equal(2, conv.m_VideoParams[0].CS1_FileIndex);
            Assert.Equal(3, conv.m_VideoParams[1].CS1_FileIndex);
            Globals.s_MainForm.PageMove(-1, -1);
        }
    }
}
