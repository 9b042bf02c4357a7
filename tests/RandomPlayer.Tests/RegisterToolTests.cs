/*
 * Checks the registration tool against the RegisterInfo.xml beside the player. Register writes the
 * default-program keys under HKLM and Delete removes them, each showing one message box. CheckData
 * needs different fields for registering (mode 0) and deleting (mode 1).
 */
using Microsoft.Win32;
using ST;
using Xunit;

namespace RandomPlayer.Tests
{
    public class RegisterToolTests
    {
        private static RegisteredApplications ShippedInfo()
        {
            // Runs FirstStart before reading RegisterInfo.xml from the player's folder. The
            // application path is then replaced, so the command string checked below is known in
            // advance.
            App.FirstStart();
            var applications = new RegisteredApplications();
            applications.ReadInfo(RandomPlayer.Utility.GetCurrentPath("RegisterInfo.xml"));
            Assert.NotNull(applications.m_Info);
            applications.m_Info.ApplicationPath = "/opt/player/RandomPlayer.exe";
            return applications;
        }

        [Fact]
        public void RegisterWritesTheDefaultProgramKeysAndDeleteRemovesThem()
        {
            var applications = ShippedInfo();
            // ClosingMessageBoxes returns how many message boxes it dismissed: one for Register
            // and one for Delete.
            Assert.Equal(1, App.ClosingMessageBoxes(applications.Register));
            using (var key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\RegisteredApplications"))
            {
                Assert.Equal(@"SOFTWARE\Clients\Media\RandomPlayer\Capabilities\", key.GetValue("RandomPlayer"));
            }
            using (var key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Classes\RandomPlayer.mp4\shell\open\command"))
            {
                Assert.Equal("\"/opt/player/RandomPlayer.exe\" \"%1\"", key.GetValue(""));
            }

            Assert.Equal(1, App.ClosingMessageBoxes(applications.Delete));
            using (var key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\RegisteredApplications"))
            {
                Assert.Null(key.GetValue("RandomPlayer"));
            }
            Assert.Null(Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Classes\RandomPlayer.mp4"));
            Assert.Null(Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Clients\Media\RandomPlayer"));
        }

        [Fact]
        public void RequiredFieldsDependOnTheMode()
        {
            var applications = ShippedInfo();
            // Without an application path registering fails, while deleting still passes.
            applications.m_Info.ApplicationPath = null;
            bool register = true, delete = false;
            App.ClosingMessageBoxes(() => register = applications.CheckData(0));
            App.ClosingMessageBoxes(() => delete = applications.CheckData(1));
            Assert.False(register);
            Assert.True(delete);

            // A name of one space counts as missing, so deleting fails too.
            applications.m_Info.CanonicalName = " ";
            App.ClosingMessageBoxes(() => delete = applications.CheckData(1));
            Assert.False(delete);
        }
    }
}
