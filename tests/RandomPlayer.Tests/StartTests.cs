/*
 * Covers start-up. FirstStart writes the system config, icons and a default config of four
 * playlists, which survives a write and reload. The marshalling context frees a string it holds
 * exactly once, however often it is disposed. The main window built by App.Form shows its menu,
 * hotkey and playlist pages and writes User.config when everything stops.
 */
using System.IO;
using System.Windows.Forms;
using RandomPlayer;
using Xunit;

namespace RandomPlayer.Tests
{
    public class StartTests
    {
        [Fact]
        public void FirstStartWritesAssetsAndADefaultConfigThatLoadsBack()
        {
            App.FirstStart();
            string dir = Application.StartupPath;
            Assert.True(File.Exists(Path.Combine(dir, "SystemConfig.sys")));
            Assert.True(File.Exists(Path.Combine(dir, "Icon", "Kaeru_02.png")));
            Assert.Equal(20171020, Globals.s_SystemConfig.m_Version);
            Assert.Equal(4, Globals.s_Config.m_Playlists.Length);

            // A non-default selection shows that the reload reads the written file.
            Globals.s_Config.m_SelectedPlaylist = 2;
            Assert.True(Config.WriteUserConfig(Globals.s_Config));
            Assert.True(Utility.InitFile());
            Assert.Equal(2, Globals.s_Config.m_SelectedPlaylist);
            // The playlist name comes back as the key string rs_Playlist2_Title.
            Assert.Equal("rs_Playlist2_Title", Globals.s_Config.m_Playlists[2].m_PlaylistName);

            // the start's marshalling context frees a string it holds once, however often it and
            // the string are disposed
            unsafe
            {
                char* text;
                var node = new msclr.interop.UnmanagedString(&text, "x");
                // The node is handed to the context, disposed through it twice and once more
                // directly. The list ends empty, and none of the three calls throws.
                Utility.s_Marshal._clean_up_list.AddLast(node);
                Utility.s_Marshal.Dispose();
                Utility.s_Marshal.Dispose();
                node.Dispose();
                Assert.Empty(Utility.s_Marshal._clean_up_list);
            }
            // Starts again, since the context above has been disposed.
            App.FirstStart();
        }

        [Fact]
        public void MainWindowOpensItsPagesAndSavesOnClose()
        {
            MainForm form = App.Form;
            // three playlists and the add button
            Assert.Equal(4, System.Array.FindAll(Globals.s_AddControls.m_MenuButtons, b => b != null).Length);

            // The hotkey page lists 36 command rows.
            form.PageMove((int)Globals.Page.HotKey, -1);
            Assert.Equal(36, App.Field<DataGridView>(form, "ui_Commands").RowCount);
            // Playlist 3 is the chroma-key one, shown by its title.
            form.PageMove((int)Globals.Page.Tab1, 3);
            Assert.Equal("Chroma key", App.Field<TextBox>(form, "ui_Tab1_Title").Text);

            // Deleted first, so the file read back can only come from StopAll.
            File.Delete(Utility.GetCurrentPath("User.config"));
            form.StopAll();
            var saved = (Config)Config.ReadConfig(Utility.GetCurrentPath("User.config"), typeof(Config));
            // The last playlist opened, 3, is saved as the selected one.
            Assert.Equal(3, saved.m_SelectedPlaylist);
        }
    }
}
