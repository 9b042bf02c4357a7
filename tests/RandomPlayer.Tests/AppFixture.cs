using System.IO;
using System.Windows.Forms;
using RandomPlayer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RandomPlayer.Tests
{
    /// <summary>Starts the player's globals as Program.Main does, from a clean folder.</summary>
    public static class App
    {
        public static void FirstStart()
        {
            string dir = Application.StartupPath;
            foreach (string name in new[] { "SystemConfig.sys", "User.config", "RegisterInfo.xml" })
            {
                File.Delete(Path.Combine(dir, name));
            }
            if (Directory.Exists(Path.Combine(dir, "Icon")))
            {
                Directory.Delete(Path.Combine(dir, "Icon"), true);
            }
            Utility.UtilityInit();
            Globals.s_Options = Utility.AnalysisArgs(new string[0]);
            Globals.s_EtcArgs = (System.Collections.ArrayList)Globals.s_Options["etcArgs"];
            Assert.True(Utility.InitFile());
            if (s_Form != null)
            {
                // the running window keeps its command table, as InitGlobalData made it
                Globals.s_Config.m_Commands = Command.LoadCommands(Globals.s_Config.m_Commands);
            }
        }

        /// <summary>
        /// Runs an action that shows modal message boxes and closes each of them from a timer on
        /// the UI thread; returns how many were closed.
        /// </summary>
        public static int ClosingMessageBoxes(System.Action action)
        {
            int closed = 0;
            using (var timer = new Timer { Interval = 200 })
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (Form form in new System.Collections.ArrayList(Application.OpenForms))
                    {
                        if (form.GetType().Name.Contains("MessageBox"))
                        {
                            form.Close();
                            closed++;
                        }
                    }
                };
                timer.Start();
                action();
            }
            return closed;
        }

        private static MainForm s_Form;

        /// <summary>
        /// The one main window of the test run (the add-on panels are built once per process, as
        /// in the program).
        /// </summary>
        public static MainForm Form
        {
            get
            {
                if (s_Form == null)
                {
                    FirstStart();
                    s_Form = new MainForm();
                    s_Form.Show();
                    Application.DoEvents();
                    // the tests run the timer process themselves
                    Module1.s_ThreadEnd = true;
                }
                return s_Form;
            }
        }

        /// <summary>Pumps the UI thread until the condition holds or the time runs out.</summary>
        public static bool WaitFor(System.Func<bool> condition, int milliseconds = 15000)
        {
            var watch = System.Diagnostics.Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > milliseconds)
                {
                    return false;
                }
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>A short test video made with ffmpeg.</summary>
        public static string MakeVideo(string path, int seconds)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            if (!File.Exists(path))
            {
                var process = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("ffmpeg",
                    "-v error -f lavfi -i testsrc=duration=" + seconds + ":size=160x120:rate=10 -pix_fmt yuv420p \"" + path + "\"") { UseShellExecute = false });
                process.WaitForExit();
            }
            return path;
        }

        /// <summary>Sets the current playlist and starts it the way the Start button does.</summary>
        public static Conversion Play(Playlist playlist)
        {
            MainForm form = Form;
            form.PageMove((int)Globals.Page.Playlist, -1);
            Globals.s_CurrentPlaylist = playlist;
            form.m_StartFlg = "";
            form.MainFormTimerProcess();
            return Globals.s_Conv;
        }

        /// <summary>A designer field of the form.</summary>
        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).GetValue(owner);
        }
    }
}
