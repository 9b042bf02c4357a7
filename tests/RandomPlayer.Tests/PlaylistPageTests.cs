using System;
using System.ComponentModel;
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
            int index = Config.AddPlaylist();
            Playlist playlist = Globals.s_Config.m_Playlists[index];
            playlist.m_Style = (int)Globals.Style.Split;
            playlist.m_VideoLength = 4;
            playlist.m_PlayTerget = (int)Globals.PlayTerget.File;
            playlist.folders = new[] { new FolderParam { select = true, sub = true, path = "/videos/a" }, new FolderParam { path = "/videos/b" }, null };
            playlist.files = new[] { new FolderParam { select = true, order = 2, path = "/videos/x.mp4" }, null };

            form.PageMove((int)Globals.Page.Tab1, index);
            form.PageMove((int)Globals.Page.Tab1, 1);
            form.PageMove((int)Globals.Page.Tab1, index);

            Playlist saved = Globals.s_Config.m_Playlists[index];
            Assert.Equal(3, saved.folders.Length);
            Assert.True(saved.folders[0].select && saved.folders[0].sub);
            Assert.False(saved.folders[1].select || saved.folders[1].sub);
            Assert.Equal("/videos/b", saved.folders[1].path);
            Assert.Equal(2, saved.files[0].order);
            Assert.Equal("/videos/x.mp4", saved.files[0].path);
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
            var box = new TextBox { Tag = "0,100000", Text = "30" };
            form.TextBox_Enter(box, EventArgs.Empty);
            Assert.True(Globals.s_TextInput);
            box.Text = "150000";
            form.TextBoxInt_Validating(box, new CancelEventArgs());
            Assert.Equal("100000", box.Text);
            box.Text = "ten";
            form.TextBoxInt_Validating(box, new CancelEventArgs());
            Assert.Equal("30", box.Text);
            form.TextBox_Leave(box, EventArgs.Empty);
            Assert.False(Globals.s_TextInput);
        }

        [Fact]
        public void TheRestartArgumentsOpenTheSettingsPage()
        {
            MainForm form = App.Form;
            form.PageMove((int)Globals.Page.Config, -1);
            AddControls addControls = Globals.s_AddControls;
            var options = Globals.s_Options;
            try
            {
                // what ui_Tab3_Adapt_Click and ui_Tab3_InitializeAll_Click hand to the next start
                Globals.s_Options = Utility.AnalysisArgs("-P 2".Split(' '));
                Globals.InitGlobalData(form);
                Assert.Equal((int)Globals.Page.Config, Globals.s_Page);
            }
            finally
            {
                Globals.s_AddControls = addControls;
                Globals.s_Options = options;
                form.PageMove((int)Globals.Page.Tab1, 1);
            }
        }
    }
}
