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

        /// <summary>A designer field of the form.</summary>
        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).GetValue(owner);
        }
    }
}
