using RandomPlayer;
using Xunit;

namespace RandomPlayer.Tests
{
    public class CommandTests
    {
        /// <summary>
        /// Touching App.Form makes the shared form and globals exist before any table is loaded.
        /// </summary>
        public CommandTests()
        {
            Assert.NotNull(App.Form);
        }

        [Fact]
        public void DefaultTableBindsEachCommandPair()
        {
            // A null table means nothing was saved, so every slot takes its default binding.
            Command[] table = Command.LoadCommands(null);
            Assert.Equal(Globals.COMMAND_MAX, table.Length);
            // Each command has a main slot and an _S slot, and both carry the same control id.
            Assert.Equal(Globals.CONTROL_START, table[Globals.COMMAND_START].id);
            Assert.Equal(Globals.CONTROL_START, table[Globals.COMMAND_START_S].id);
            Assert.Equal("P", table[Globals.COMMAND_START].text);
            Assert.Equal("Shift + →", table[Globals.COMMAND_FOR_1].text);
            // search combines the virtual key with the COMMAND_SHIFT flag bit.
            Assert.Equal(Globals.VK_RIGHT | Globals.COMMAND_SHIFT, table[Globals.COMMAND_FOR_1].search);
            Assert.Equal("XBUTTON2 (Mouse)", table[Globals.COMMAND_FOR_3_S].text);
            Assert.True(table[Globals.COMMAND_VOLUME_MUTE].individual);
        }

        [Fact]
        public void SavedTableKeepsItsBindingsAndFillsTheRest()
        {
            // Saved entries with the same id fill that command's main slot and then its second
            // slot, in order.
            var saved = new[]
            {
                new Command { id = Globals.CONTROL_START, key = Globals.VK_R, ctrl = true },
                new Command { id = Globals.CONTROL_START, key = Globals.CONTROL_MOUSE_MID },
                new Command { id = Globals.CONTROL_CLOSE, key = 0x7FFF },
            };
            Command[] table = Command.LoadCommands(saved);
            Assert.Equal("Ctrl + R", table[Globals.COMMAND_START].text);
            Assert.Equal("MBUTTON (Mouse)", table[Globals.COMMAND_START_S].text);
            // a code the key table does not know loads unbound
            Assert.Equal("", table[Globals.COMMAND_CLOSE].text);
            Assert.Equal(0, table[Globals.COMMAND_CLOSE].key);
            // commands that were not saved keep their defaults
            Assert.Equal("F11", table[Globals.COMMAND_FULLSCREEN].text);
        }
    }
}
