using System.Windows.Forms;
using RandomPlayer;
using Xunit;

namespace RandomPlayer.Tests
{
    public class FilterPanelTests
    {
        private static Conversion PlayFourTiles()
        {
            var playlist = new Playlist { m_Style = (int)Globals.Style.Split, m_VideoLength = 2 };
            return App.Play(playlist);
        }

        [Fact]
        public void ASliderAndATemplateChangeOnlyThatTilesWorkingConfig()
        {
            Conversion conv = PlayFourTiles();
            AddControls panel = Globals.s_AddControls;
            // Opens the panel for tile 1, so the selects below change only tile 1.
            panel.ConfigShow(1);
            // The select handler updates both the playlist entry and the running tile's working
            // copy. Tile 0 keeps filter 110.
            panel.m_ConfigSelect.SelectedValue = 111;
            Assert.Equal(111, Globals.s_CurrentPlaylist.m_MVP[1].m_FilterId);
            Assert.Equal(111, conv.m_VideoParams[1].CS1_FilterConfig.m_FilterId);
            Assert.Equal(110, conv.m_VideoParams[0].CS1_FilterConfig.m_FilterId);

            // the Blur slider multiplies its parameter
            panel.m_ConfigTrackBarsF[0].Value = 10;
            Assert.Equal(10, conv.m_VideoParams[1].CS1_FilterConfig.m_Methods[0].param1);

            // template 0 raises the first colour attribute by one: its method adds the slider to 1
            panel.m_ConfigColorSelect.SelectedValue = 0;
            // Template 0 sets the first colour slider to 1. Tile 1's variable method then gives 1
            // + 1 = 2, while tile 0 stays at 1.
            Assert.Equal(1, Globals.s_CurrentPlaylist.m_MVP[1].m_FilterTrackBarC[0]);
            Assert.Equal(2, conv.m_VideoParams[1].CS1_FilterConfig.m_VariableMethods[0].param1);
            Assert.Equal(1, conv.m_VideoParams[0].CS1_FilterConfig.m_VariableMethods[0].param1);

            // a new template is added in edit mode, saved under its name and deleted again
            int templates = Globals.s_Config.m_ColorTemplates == null ? 0 : Globals.s_Config.m_ColorTemplates.Length;
            panel.m_ConfigAdd.PerformClick();
            Assert.True(panel.m_ConfigName.Visible);
            panel.m_ConfigName.Text = "Mine";
            panel.m_ConfigSave.PerformClick();
            Assert.Equal("Mine", Globals.s_Config.m_ColorTemplates[templates].m_Name);
            // The colour list shows six entries before the saved templates, so saved template n
            // has value n + 6.
            panel.m_ConfigColorSelect.SelectedValue = templates + 6;
            // Delete works in edit mode, so edit is pressed first.
            panel.m_ConfigEdit.PerformClick();
            panel.m_ConfigDelete.PerformClick();
            Assert.Equal(templates, Globals.s_Config.m_ColorTemplates.Length);
            Globals.s_MainForm.PageMove(-1, -1);
        }

        [Fact]
        public unsafe void UpdateHsvBoundsTheTransmissionColour()
        {
            Assert.NotNull(App.Form);
            var param = new MemoryVideoParam();
            // With the default transmission colour, a range of 5 gives a lower hue bound of 115
            // and an upper bound of 125, which is 120 ± 5.
            param.UpdateHsv(5f);
            Assert.Equal(115, param.m_FilterLower->v0);
            Assert.Equal(250, param.m_FilterLower->v1);
            Assert.Equal(125, param.m_FilterUpper->v0);
            Assert.Equal(255, param.m_FilterUpper->v2);

            param.m_FilterTransmissionR = 1f;
            param.m_FilterTransmissionB = 0f;
            // With R at 1 and B at 0, the hue centre is 0. The lower bound is held at 0 instead of
            // going to -10.
            param.UpdateHsv(10f);
            Assert.Equal(0, param.m_FilterLower->v0);
            Assert.Equal(10, param.m_FilterUpper->v0);
            // a closed parameter set frees nothing twice when it is disposed later
            param.Close();
            Assert.True(param.m_FilterLower == null && param.m_FilterUpper == null);
            param.Dispose();
        }

        [Fact]
        public void TheEditorGridRoundTripsAFilter()
        {
            Assert.NotNull(App.Form);
            SystemConfig config = Globals.s_SystemConfig;
            // The editor grids exist only while the filter control is shown. The control is
            // toggled again at the end.
            if (config.m_FilterControl == null || !config.m_FilterControl.Visible)
            {
                config.FilterDisplaySwitch();
            }
            FilterConfig source = config.m_FilterConfigs[3];
            SystemConfig.LoadFilterConfig(config.m_FilterMethods, source.m_Methods);
            SystemConfig.LoadFilterConfig(config.m_FilterVariable, source.m_VariableMethods);
            var copy = new FilterConfig();
            // Each call reads its own grid into the empty copy, one for plain methods and one for
            // variable methods.
            SystemConfig.SetFilterConfig(config.m_FilterMethods, copy);
            SystemConfig.SetFilterConfig(config.m_FilterVariable, copy);
            Assert.Equal(source.m_Methods.Length, copy.m_Methods.Length);
            Assert.Equal(source.m_Methods[0].methodId, copy.m_Methods[0].methodId);
            Assert.Equal(source.m_Methods[0].param1, copy.m_Methods[0].param1);
            Assert.Equal(source.m_VariableMethods[0].text, copy.m_VariableMethods[0].text);
            Assert.Equal(source.m_VariableMethods[0].input2, copy.m_VariableMethods[0].input2);
            config.FilterDisplaySwitch();
        }
    }
}
