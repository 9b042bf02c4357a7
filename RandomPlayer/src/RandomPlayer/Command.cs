/*
 * Holds keyboard and mouse bindings for player commands and turns them into display labels and
 * packed lookup codes. GetCommandDefine builds the default table. LoadCommands treats that table
 * as primary/secondary pairs sharing one id and merges bindings read back from XML over it, pair
 * by pair. InputCommand reads a raw window message plus the live modifier state into one shared
 * work instance. SetCommandText derives display text and a search code from key and modifiers
 * through the lazily built key-name table. JumpTimeCalculation and SwitchFilters act on playback
 * state held in Globals when a jump or filter command fires.
 */
using System;
using System.Collections;
using System.Windows;
using System.Windows.Forms;
using System.Xml.Serialization;
using Microsoft.Win32;

namespace RandomPlayer
{
    /// <summary>
    /// One binding: which command it triggers (id) and which key or mouse input, with which
    /// modifiers, fires it. XmlSerializer writes only id, key, shift, ctrl and alt; name,
    /// individual, search and text are XmlIgnore. After loading, those four must be refilled, which
    /// LoadCommands does through CopyCommandId and SetCommandText.
    /// </summary>
    [Serializable()]
    public class Command
    {
        /// <summary>
        /// Command identifier compared against the Globals.CONTROL_* values; in LoadCommands it is
        /// the only field used to match a loaded binding to its default.
        /// </summary>
        public int id;
        /// <summary>
        /// Either a virtual-key code taken from WM_KEYDOWN or one of the Globals.CONTROL_MOUSE_*
        /// codes; 0 means unbound, and SetCommandText forces it back to 0 when GetKeyText has no
        /// label for it.
        /// </summary>
        public int key;
        /// <summary>
        /// Modifier flags for this and the next two fields; InputCommand sets them from the
        /// modifier keys held when the message arrives, and SetCommandText folds them into text and
        /// search.
        /// </summary>
        public bool shift;
        public bool ctrl;
        public bool alt;
        /// <summary>
        /// Localized display name from Utility.GetString; not serialized, so on load it is restored
        /// from the default table.
        /// </summary>
        [XmlIgnore]
        public string name;
        /// <summary>
        /// Flag copied with the identity fields; GetCommandDefine sets it for the volume, filter,
        /// jump, random, move and delete commands and leaves it false for the rest.
        /// </summary>
        [XmlIgnore]
        public bool individual;
        /// <summary>
        /// Key code OR'd with the Globals.COMMAND_ALT, COMMAND_SHIFT and COMMAND_CONTROL bits, so
        /// key and modifiers sit in one integer; 0 when unbound.
        /// </summary>
        [XmlIgnore]
        public int search;
        /// <summary>
        /// Label such as "Shift + →", built by SetCommandText; empty when unbound.
        /// </summary>
        [XmlIgnore]
        public string text;

        /// <summary>
        /// Lazily created Hashtable from key code to label, filled on the first GetKeyText call and
        /// kept afterwards; it is typed as object, so GetKeyText casts it back.
        /// </summary>
        public static object s_KeyText;
        /// <summary>
        /// Shared instance that InputCommand clears, fills and returns on every call; it must be
        /// assigned before InputCommand first runs, and a caller that keeps a result must copy it
        /// out before the next call overwrites it.
        /// </summary>
        public static Command s_WorkCommand;
        /// <summary>
        /// Cached default table from GetCommandDefine, created on the first LoadCommands call and
        /// reused by later calls.
        /// </summary>
        public static Command[] s_Define;



        /// <summary>
        /// Starts with no command id, individual false and an unbound input through Clear; name
        /// stays null until assigned.
        /// </summary>
        public Command()
        {
            this.id = 0;
            this.individual = false;
            Clear(this);
        }



        /// <summary>
        /// Computes a new seek position for video vId from a jump command and hands it to
        /// SetSeekTime. It starts from the current position; relative jumps add or subtract the
        /// configured step (in seconds, times 1000), while HOME and MID set absolute positions. A
        /// result below 0 becomes 0. An id matching no case leaves jt at the current position, so
        /// the video is sought to where it already is.
        /// </summary>
        public static void JumpTimeCalculation(int vId, int commandId)
        {
            VideoParam vp;
            int jt;

            // vId indexes m_VideoParams directly, so it has to be a valid index into that array.
            vp = Globals.s_Conv.m_VideoParams[vId];
            // jt stays in the unit of CS1_PosTime throughout; the * 1000 conversions of second
            // values show that unit to be milliseconds.
            jt = vp.CS1_PosTime;

            switch (commandId)
            {
                case Globals.CONTROL_HOME:
                    jt = 0;
                    break;

                case Globals.CONTROL_MID:
                    // Half the source length: a 90 second source gives 90 * 1000 / 2 = 45000.
                    // Multiplying before dividing keeps the half second for odd lengths: 91 gives
                    // 45500.
                    jt = vp.CS1_SorceSecond * 1000 / 2;
                    break;

                case Globals.CONTROL_FOR1:
                    // Example: at 30000 with m_JumpForward_1 = 10, jt becomes 40000. The sum is
                    // passed on as is, without comparing it to the source length.
                    jt = jt + Globals.s_Config.m_JumpForward_1 * 1000;
                    break;

                case Globals.CONTROL_FOR2:
                    jt = jt + Globals.s_Config.m_JumpForward_2 * 1000;
                    break;

                case Globals.CONTROL_FOR3:
                    jt = jt + Globals.s_Config.m_JumpForward_3 * 1000;
                    break;

                case Globals.CONTROL_FOR4:
                    jt = jt + Globals.s_Config.m_JumpForward_4 * 1000;
                    break;

                case Globals.CONTROL_FOR5:
                    jt = jt + Globals.s_Config.m_JumpForward_5 * 1000;
                    break;


                case Globals.CONTROL_BACK1:
                    // Example: at 5000 with m_JumpBackward_1 = 10, jt becomes -5000, which the
                    // check below turns into 0.
                    jt = jt - Globals.s_Config.m_JumpBackward_1 * 1000;
                    break;

                case Globals.CONTROL_BACK2:
                    jt = jt - Globals.s_Config.m_JumpBackward_2 * 1000;
                    break;

                case Globals.CONTROL_BACK3:
                    jt = jt - Globals.s_Config.m_JumpBackward_3 * 1000;
                    break;

                case Globals.CONTROL_BACK4:
                    jt = jt - Globals.s_Config.m_JumpBackward_4 * 1000;
                    break;

                case Globals.CONTROL_BACK5:
                    jt = jt - Globals.s_Config.m_JumpBackward_5 * 1000;
                    break;


            }

            // Backward jumps near the start would otherwise hand a negative time to SetSeekTime.
            if (jt < 0)
            {
                jt = 0;
            }

            // Every path ends here, including ids that matched no case.
            Globals.s_Conv.SetSeekTime(vId, jt);
        }



        /// <summary>
        /// Resets only the binding part (key, modifiers, search, text) and leaves id, name and
        /// individual alone, so a cleared entry still belongs to the same command.
        /// </summary>
        public static void Clear(Command command)
        {
            command.search = 0;
            command.key = 0;
            command.shift = false;
            command.ctrl = false;
            command.alt = false;
            command.text = "";
        }

        /// <summary>
        /// Copies the binding part from source to destination, including the already computed
        /// search and text. A destination copied from a default therefore needs no SetCommandText
        /// call; identity fields are not touched.
        /// </summary>
        public static void CopyCommand(Command source, Command destination)
        {
            destination.key = source.key;
            destination.shift = source.shift;
            destination.ctrl = source.ctrl;
            destination.alt = source.alt;
            destination.search = source.search;
            destination.text = source.text;
        }

        /// <summary>
        /// Copies the identity part (id, name, individual) and none of the binding; together with
        /// CopyCommand it covers every field.
        /// </summary>
        public static void CopyCommandId(Command source, Command destination)
        {
            destination.id = source.id;
            destination.name = source.name;
            destination.individual = source.individual;
        }

        /// <summary>
        /// Builds a fresh COMMAND_MAX table from bindings read back from XML, falling back to the
        /// defaults for anything missing. Slot i takes the first loaded entry whose id equals
        /// s_Define[i].id, slot i + 1 takes the second, and any later entry with that id is
        /// ignored. Identity fields always come from s_Define, since name and individual are not
        /// serialized. A null loadData yields a copy of the defaults.
        /// </summary>
        public static Command[] LoadCommands(Command[] loadData)
        {
            Command[] ret;
            int i;
            int j;
            Command secondary;
            Command primary;
            Command loaded;
            Command definition;

            // Every slot gets a new Command, so editing the result never changes s_Define.
            ret = new Command[Globals.COMMAND_MAX];
            // Built on first use only; later calls reuse it, so the names from Utility.GetString
            // stay as they were at that first call.
            if (Command.s_Define == null)
            {
                Command.s_Define = GetCommandDefine();
            }

            i = 0;
            // The do-while runs once before testing and each pass fills two slots, so COMMAND_MAX
            // has to be even and at least 2, or ret[i + 1] would be out of range.
            do
            {
                ret[i] = new Command();
                ret[i + 1] = new Command();

                // The secondary slot takes its identity from the primary, not from s_Define[i +
                // 1]. This relies on the pair's secondary default sharing the primary's id, which
                // GetCommandDefine gives it through CopyCommandId.
                ret[i].id = s_Define[i].id;
                ret[i].name = s_Define[i].name;
                ret[i].individual = s_Define[i].individual;
                CopyCommandId(ret[i], ret[i + 1]);

                // Reset for every pair so a match found for the previous command cannot carry over
                // to this one.
                primary = null;
                secondary = null;

                if (loadData != null)
                {
                    j = 0;

                    // Scans the loaded array in order. With entries A (id 5), B (id 7), C (id 5)
                    // and D (id 5), and s_Define[i].id = 5, A becomes primary, C becomes
                    // secondary, and the break stops the scan before D.
                    while (j < loadData.Length)
                    {
                        definition = s_Define[i];
                        loaded = loadData[j];

                        // Only id is compared; the loaded entry's key and modifiers play no part
                        // in the match.
                        if (loaded.id == definition.id)
                        {
                            if (primary == null)
                            {
                                primary = loaded;
                            }
                            else
                            {
                                secondary = loadData[j];
                                break;
                            }
                        }
                        j = j + 1;
                    }
                }

                if (primary != null)
                {
                    // A deserialized entry has text "" and search 0 as left by the constructor,
                    // because those fields are not serialized, so SetCommandText recomputes them
                    // here. A loaded key with no label is reset to 0 at that point.
                    CopyCommand(primary, ret[i]);
                    SetCommandText(ret[i]);
                }
                else
                {
                    // No saved binding for this command: the default key, modifiers and their
                    // precomputed text are used.
                    CopyCommand(s_Define[i], ret[i]);
                }

                if (secondary != null)
                {
                    CopyCommand(secondary, ret[i + 1]);
                    SetCommandText(ret[i + 1]);
                }
                else
                {
                    // The default for the secondary slot; in GetCommandDefine only a few
                    // secondaries are given a key, the rest stay unbound.
                    CopyCommand(s_Define[i + 1], ret[i + 1]);
                }

                i = i + 2;
            } while (i < Globals.COMMAND_MAX);
            return ret;
        }

        /// <summary>
        /// Turns one window message into a binding on the shared s_WorkCommand and returns that
        /// same instance. Modifiers come from the live key state at the time of the call, not from
        /// the message; the key comes from the message type and its wParam. A message of another
        /// type, or one that is filtered out, leaves key 0 with empty text, though modifier flags
        /// may still be set.
        /// </summary>
        public static Command InputCommand(ref System.Windows.Forms.Message m)
        {
            int button;
            IntPtr v;

            // Clearing first keeps values from the previous message from carrying over.
            Clear(s_WorkCommand);

            // A negative GetKeyState result is taken as the key being held down.
            if (Module1.GetKeyState(Globals.VK_SHIFT) < 0)
            {
                s_WorkCommand.shift = true;
            }

            if (Module1.GetKeyState(Globals.VK_CONTROL) < 0)
            {
                s_WorkCommand.ctrl = true;
            }

            if (Module1.GetKeyState(Globals.VK_MENU) < 0)
            {
                s_WorkCommand.alt = true;
            }

            if (m.Msg == Globals.WM_KEYDOWN)
            {
                // Only codes 2 to 254 are taken; 0, 1 and 255 or higher leave key 0, and
                // SetCommandText later drops any accepted code GetKeyText has no label for.
                if ((m.WParam.ToInt32() > 1) && (m.WParam.ToInt32() < 255))
                {
                    s_WorkCommand.key = (int)m.WParam;
                }
            }
            else if (m.Msg == Globals.WM_LBUTTONDOWN)
            {
                // A plain left click leaves key 0; only a left click with Shift, Ctrl or Alt held
                // produces CONTROL_MOUSE_LEFT.
                if ((s_WorkCommand.shift == true) || (s_WorkCommand.ctrl == true) || (s_WorkCommand.alt == true))
                {
                    s_WorkCommand.key = Globals.CONTROL_MOUSE_LEFT;
                }
            }
            else if (m.Msg == Globals.WM_RBUTTONDOWN)
            {
                s_WorkCommand.key = Globals.CONTROL_MOUSE_RIGHT;
            }
            else if (m.Msg == Globals.WM_MBUTTONDOWN)
            {
                s_WorkCommand.key = Globals.CONTROL_MOUSE_MID;
            }
            else if (m.Msg == Globals.WM_XBUTTONDOWN)
            {
                // The high word of wParam tells which extra button was pressed; any value other
                // than XBUTTON1 or XBUTTON2 leaves key 0.
                button = (ushort)(m.WParam.ToInt32() >> 16);

                if (button == Globals.XBUTTON1)
                {
                    s_WorkCommand.key = Globals.CONTROL_MOUSE_X1;
                }
                else if (button == Globals.XBUTTON2)
                {
                    s_WorkCommand.key = Globals.CONTROL_MOUSE_X2;
                }
            }
            else if (m.Msg == Globals.WM_MOUSEWHEEL)
            {
                v = m.WParam;
                // The high word of wParam is the signed wheel delta, read through the short cast:
                // 0x0078 gives 120, so wheel up; 0xFF88 gives -120, so wheel down. A delta of 0
                // counts as down.
                if ((short)(v.ToInt64() >> 16) > 0)
                {
                    s_WorkCommand.key = Globals.CONTROL_MOUSE_WHEEL_UP;
                }
                else
                {
                    s_WorkCommand.key = Globals.CONTROL_MOUSE_WHEEL_DOWN;
                }
            }
            else if (m.Msg == Globals.WM_MOUSEHWHEEL)
            {
                // Same delta rule for the horizontal wheel: positive maps to right, zero or
                // negative to left.
                v = m.WParam;
                if ((short)(v.ToInt64() >> 16) > 0)
                {
                    s_WorkCommand.key = Globals.CONTROL_MOUSE_WHEEL_RIGHT;
                }
                else
                {
                    s_WorkCommand.key = Globals.CONTROL_MOUSE_WHEEL_LEFT;
                }
            }

            // With key 0, the empty text and zero search left by Clear are kept.
            if (s_WorkCommand.key != 0)
            {
                SetCommandText(s_WorkCommand);
            }
            // The same object is returned on every call.
            return s_WorkCommand;
        }

        /// <summary>
        /// Builds the default binding table, as a new array on each call. Each command gets a
        /// primary slot with its id, a name from Utility.GetString and usually a default key, plus
        /// a secondary slot that copies the primary's id, name and individual flag. Secondaries
        /// start unbound from the constructor unless a mouse input is assigned, as for forward 3
        /// and 5, back 2 and 5, and next and previous file.
        /// </summary>
        public static Command[] GetCommandDefine()
        {
            Command[] defCommands;

            defCommands = new Command[Globals.COMMAND_MAX];

            // Close
            defCommands[Globals.COMMAND_CLOSE] = new Command();
            defCommands[Globals.COMMAND_CLOSE].id = Globals.CONTROL_CLOSE;
            defCommands[Globals.COMMAND_CLOSE].name = Utility.GetString("rs_Command_Close");
            defCommands[Globals.COMMAND_CLOSE].key = Globals.VK_F1;
            // SetCommandText reads key and modifiers once, so it has to run after they are set;
            // changing them later would leave text and search stale.
            SetCommandText(defCommands[Globals.COMMAND_CLOSE]);

            defCommands[Globals.COMMAND_CLOSE_S] = new Command();
            CopyCommandId(defCommands[Globals.COMMAND_CLOSE], defCommands[Globals.COMMAND_CLOSE_S]);
            // With key 0, GetKeyText finds no label, so this leaves text empty and search 0.
            SetCommandText(defCommands[Globals.COMMAND_CLOSE_S]);

            // Full Screen
            defCommands[Globals.COMMAND_FULLSCREEN] = new Command();
            defCommands[Globals.COMMAND_FULLSCREEN].id = Globals.CONTROL_FULLSCREEN;
            defCommands[Globals.COMMAND_FULLSCREEN].name = Utility.GetString("rs_Command_Full");
            defCommands[Globals.COMMAND_FULLSCREEN].key = Globals.VK_F11;
            SetCommandText(defCommands[Globals.COMMAND_FULLSCREEN]);

            defCommands[Globals.COMMAND_FULLSCREEN_S] = new Command();
            CopyCommandId(defCommands[Globals.COMMAND_FULLSCREEN], defCommands[Globals.COMMAND_FULLSCREEN_S]);
            SetCommandText(defCommands[Globals.COMMAND_FULLSCREEN_S]);

            // Unfull Screen
            defCommands[Globals.COMMAND_FULLSCREEN_OFF] = new Command();
            defCommands[Globals.COMMAND_FULLSCREEN_OFF].id = Globals.CONTROL_FULLSCREEN_OFF;
            defCommands[Globals.COMMAND_FULLSCREEN_OFF].name = Utility.GetString("rs_Command_Fullscreen_Off");
            defCommands[Globals.COMMAND_FULLSCREEN_OFF].key = Globals.VK_ESCAPE;
            SetCommandText(defCommands[Globals.COMMAND_FULLSCREEN_OFF]);

            defCommands[Globals.COMMAND_FULLSCREEN_OFF_S] = new Command();
            CopyCommandId(defCommands[Globals.COMMAND_FULLSCREEN_OFF], defCommands[Globals.COMMAND_FULLSCREEN_OFF_S]);
            SetCommandText(defCommands[Globals.COMMAND_FULLSCREEN_OFF_S]);

            // Minimize
            defCommands[Globals.COMMAND_MINIMIZE] = new Command();
            defCommands[Globals.COMMAND_MINIMIZE].id = Globals.CONTROL_MINIMIZE;
            defCommands[Globals.COMMAND_MINIMIZE].name = Utility.GetString("rs_Command_Minimize");
            defCommands[Globals.COMMAND_MINIMIZE].key = Globals.VK_1;
            SetCommandText(defCommands[Globals.COMMAND_MINIMIZE]);

            defCommands[Globals.COMMAND_MINIMIZE_S] = new Command();
            CopyCommandId(defCommands[Globals.COMMAND_MINIMIZE], defCommands[Globals.COMMAND_MINIMIZE_S]);
            SetCommandText(defCommands[Globals.COMMAND_MINIMIZE_S]);

            // Normal
            defCommands[Globals.COMMAND_NORMAL] = new Command();
            defCommands[Globals.COMMAND_NORMAL].id = Globals.CONTROL_NORMAL;
            defCommands[Globals.COMMAND_NORMAL].name = Utility.GetString("rs_Command_Normal");
            defCommands[Globals.COMMAND_NORMAL].key = Globals.VK_2;
            SetCommandText(defCommands[Globals.COMMAND_NORMAL]);

            defCommands[Globals.COMMAND_NORMAL_S] = new Command();
            CopyCommandId(defCommands[Globals.COMMAND_NORMAL], defCommands[Globals.COMMAND_NORMAL_S]);
            SetCommandText(defCommands[Globals.COMMAND_NORMAL_S]);

            // Maximize
            defCommands[Globals.COMMAND_MAXIMIZE] = new Command();
            defCommands[Globals.COMMAND_MAXIMIZE].id = Globals.CONTROL_MAXIMIZE;
            defCommands[Globals.COMMAND_MAXIMIZE].name = Utility.GetString("rs_Command_Maximize");
            defCommands[Globals.COMMAND_MAXIMIZE].key = Globals.VK_3;
            SetCommandText(defCommands[Globals.COMMAND_MAXIMIZE]);

            defCommands[Globals.COMMAND_MAXIMIZE_S] = new Command();
            CopyCommandId(defCommands[Globals.COMMAND_MAXIMIZE], defCommands[Globals.COMMAND_MAXIMIZE_S]);
            SetCommandText(defCommands[Globals.COMMAND_MAXIMIZE_S]);


            // Start
            defCommands[Globals.COMMAND_START] = new Command();
            defCommands[Globals.COMMAND_START].id = Globals.CONTROL_START;
            defCommands[Globals.COMMAND_START].name = Utility.GetString("rs_Command_Start");
            defCommands[Globals.COMMAND_START].key = Globals.VK_P;
            SetCommandText(defCommands[Globals.COMMAND_START]);

            defCommands[Globals.COMMAND_START_S] = new Command();
            CopyCommandId(defCommands[Globals.COMMAND_START], defCommands[Globals.COMMAND_START_S]);
            SetCommandText(defCommands[Globals.COMMAND_START_S]);


            // Stop
            defCommands[Globals.COMMAND_STOP] = new Command();
            defCommands[Globals.COMMAND_STOP].id = Globals.CONTROL_STOP;
            defCommands[Globals.COMMAND_STOP].name = Utility.GetString("rs_Command_Stop");
            defCommands[Globals.COMMAND_STOP].key = Globals.VK_S;
            SetCommandText(defCommands[Globals.COMMAND_STOP]);

            defCommands[Globals.COMMAND_STOP_S] = new Command();
            CopyCommandId(defCommands[Globals.COMMAND_STOP], defCommands[Globals.COMMAND_STOP_S]);
            SetCommandText(defCommands[Globals.COMMAND_STOP_S]);


            // Mute
            defCommands[Globals.COMMAND_VOLUME_MUTE] = new Command();
            defCommands[Globals.COMMAND_VOLUME_MUTE].id = Globals.CONTROL_VOLUME_MUTE;
            defCommands[Globals.COMMAND_VOLUME_MUTE].name = Utility.GetString("rs_Command_Volume_Mute");
            defCommands[Globals.COMMAND_VOLUME_MUTE].individual = true;
            defCommands[Globals.COMMAND_VOLUME_MUTE].key = Globals.VK_N;
            SetCommandText(defCommands[Globals.COMMAND_VOLUME_MUTE]);

            defCommands[Globals.COMMAND_VOLUME_MUTE_S] = new Command();
            CopyCommandId(defCommands[Globals.COMMAND_VOLUME_MUTE], defCommands[Globals.COMMAND_VOLUME_MUTE_S]);
            SetCommandText(defCommands[Globals.COMMAND_VOLUME_MUTE_S]);


            // Max
            defCommands[Globals.COMMAND_VOLUME_MAX] = new Command();
            defCommands[Globals.COMMAND_VOLUME_MAX].id = Globals.CONTROL_VOLUME_MAX;
            defCommands[Globals.COMMAND_VOLUME_MAX].name = Utility.GetString("rs_Command_Volume_Max");
            defCommands[Globals.COMMAND_VOLUME_MAX].individual = true;
            defCommands[Globals.COMMAND_VOLUME_MAX].key = Globals.VK_M;
            SetCommandText(defCommands[Globals.COMMAND_VOLUME_MAX]);

            defCommands[Globals.COMMAND_VOLUME_MAX_S] = new Command();
            CopyCommandId(defCommands[Globals.COMMAND_VOLUME_MAX], defCommands[Globals.COMMAND_VOLUME_MAX_S]);
            SetCommandText(defCommands[Globals.COMMAND_VOLUME_MAX_S]);


            // Up
            defCommands[Globals.COMMAND_VOLUME_UP] = new Command();
            defCommands[Globals.COMMAND_VOLUME_UP].id = Globals.CONTROL_VOLUME_UP;
            defCommands[Globals.COMMAND_VOLUME_UP].name = Utility.GetString("rs_Command_Volume_Up");
            defCommands[Globals.COMMAND_VOLUME_UP].individual = true;
            defCommands[Globals.COMMAND_VOLUME_UP].key = Globals.VK_UP;
            SetCommandText(defCommands[Globals.COMMAND_VOLUME_UP]);

            defCommands[Globals.COMMAND_VOLUME_UP_S] = new Command();
            CopyCommandId(defCommands[Globals.COMMAND_VOLUME_UP], defCommands[Globals.COMMAND_VOLUME_UP_S]);
            SetCommandText(defCommands[Globals.COMMAND_VOLUME_UP_S]);

            // Down
            defCommands[Globals.COMMAND_VOLUME_DOWN] = new Command();
            defCommands[Globals.COMMAND_VOLUME_DOWN].id = Globals.CONTROL_VOLUME_DOWN;
            defCommands[Globals.COMMAND_VOLUME_DOWN].name = Utility.GetString("rs_Command_Volume_Down");
            defCommands[Globals.COMMAND_VOLUME_DOWN].individual = true;
            defCommands[Globals.COMMAND_VOLUME_DOWN].key = Globals.VK_DOWN;
            SetCommandText(defCommands[Globals.COMMAND_VOLUME_DOWN]);

            defCommands[Globals.COMMAND_VOLUME_DOWN_S] = new Command();
            CopyCommandId(defCommands[Globals.COMMAND_VOLUME_DOWN], defCommands[Globals.COMMAND_VOLUME_DOWN_S]);
            SetCommandText(defCommands[Globals.COMMAND_VOLUME_DOWN_S]);



            // Split Normal
            defCommands[Globals.COMMAND_SPLIT_NORMAL] = new Command();
            // The split commands have no default key on either slot; they get a binding only from
            // loaded data.
            defCommands[Globals.COMMAND_SPLIT_NORMAL].id = Globals.CONTROL_SPLIT_NONE;
            defCommands[Globals.COMMAND_SPLIT_NORMAL].name = Utility.GetString("rs_Command_Split_Normal");
            SetCommandText(defCommands[Globals.COMMAND_SPLIT_NORMAL]);

            defCommands[Globals.COMMAND_SPLIT_NORMAL_S] = new Command();
            CopyCommandId(defCommands[Globals.COMMAND_SPLIT_NORMAL], defCommands[Globals.COMMAND_SPLIT_NORMAL_S]);
            SetCommandText(defCommands[Globals.COMMAND_SPLIT_NORMAL_S]);


            // Split Horizontal (Up)
            defCommands[Globals.COMMAND_SPLIT_H_UP] = new Command();
            defCommands[Globals.COMMAND_SPLIT_H_UP].id = Globals.CONTROL_SPLIT_H_UP;
            defCommands[Globals.COMMAND_SPLIT_H_UP].name = Utility.GetString("rs_Command_Split_H_Up");
            SetCommandText(defCommands[Globals.COMMAND_SPLIT_H_UP]);

            defCommands[Globals.COMMAND_SPLIT_H_UP_S] = new Command();
            CopyCommandId(defCommands[Globals.COMMAND_SPLIT_H_UP], defCommands[Globals.COMMAND_SPLIT_H_UP_S]);
            SetCommandText(defCommands[Globals.COMMAND_SPLIT_H_UP_S]);



            // Split Horizontal (Under)
            defCommands[Globals.COMMAND_SPLIT_H_UNDER] = new Command();
            defCommands[Globals.COMMAND_SPLIT_H_UNDER].id = Globals.CONTROL_SPLIT_H_UNDER;
            defCommands[Globals.COMMAND_SPLIT_H_UNDER].name = Utility.GetString("rs_Command_Split_H_Under");
            SetCommandText(defCommands[Globals.COMMAND_SPLIT_H_UNDER]);

            defCommands[Globals.COMMAND_SPLIT_H_UNDER_S] = new Command();
            CopyCommandId(defCommands[Globals.COMMAND_SPLIT_H_UNDER], defCommands[Globals.COMMAND_SPLIT_H_UNDER_S]);
            SetCommandText(defCommands[Globals.COMMAND_SPLIT_H_UNDER_S]);


            // Split Vertical (Left)
            defCommands[Globals.COMMAND_SPLIT_V_LEFT] = new Command();
            defCommands[Globals.COMMAND_SPLIT_V_LEFT].id = Globals.CONTROL_SPLIT_V_LEFT;
            defCommands[Globals.COMMAND_SPLIT_V_LEFT].name = Utility.GetString("rs_Command_Split_V_Left");
            SetCommandText(defCommands[Globals.COMMAND_SPLIT_V_LEFT]);

            defCommands[Globals.COMMAND_SPLIT_V_LEFT_S] = new Command();
            CopyCommandId(defCommands[Globals.COMMAND_SPLIT_V_LEFT], defCommands[Globals.COMMAND_SPLIT_V_LEFT_S]);
            SetCommandText(defCommands[Globals.COMMAND_SPLIT_V_LEFT_S]);


            // Split Vertical (Right)
            defCommands[Globals.COMMAND_SPLIT_V_RIGHT] = new Command();
            defCommands[Globals.COMMAND_SPLIT_V_RIGHT].id = Globals.CONTROL_SPLIT_V_RIGHT;
            defCommands[Globals.COMMAND_SPLIT_V_RIGHT].name = Utility.GetString("rs_Command_Split_V_Right");
            SetCommandText(defCommands[Globals.COMMAND_SPLIT_V_RIGHT]);

            defCommands[Globals.COMMAND_SPLIT_V_RIGHT_S] = new Command();
            CopyCommandId(defCommands[Globals.COMMAND_SPLIT_V_RIGHT], defCommands[Globals.COMMAND_SPLIT_V_RIGHT_S]);
            SetCommandText(defCommands[Globals.COMMAND_SPLIT_V_RIGHT_S]);



            // Controls
            defCommands[Globals.COMMAND_CONTROLS] = new Command();
            defCommands[Globals.COMMAND_CONTROLS].id = Globals.CONTROL_CONTROLS;
            defCommands[Globals.COMMAND_CONTROLS].name = Utility.GetString("rs_Command_Controls");
            defCommands[Globals.COMMAND_CONTROLS].key = Globals.VK_TAB;
            SetCommandText(defCommands[Globals.COMMAND_CONTROLS]);

            defCommands[Globals.COMMAND_CONTROLS_S] = new Command();
            CopyCommandId(defCommands[Globals.COMMAND_CONTROLS], defCommands[Globals.COMMAND_CONTROLS_S]);
            SetCommandText(defCommands[Globals.COMMAND_CONTROLS_S]);



            // Filter
            defCommands[Globals.COMMAND_FILTER] = new Command();
            defCommands[Globals.COMMAND_FILTER].id = Globals.CONTROL_FILTER;
            defCommands[Globals.COMMAND_FILTER].name = Utility.GetString("rs_Command_Filter");
            defCommands[Globals.COMMAND_FILTER].individual = true;
            defCommands[Globals.COMMAND_FILTER].key = Globals.VK_F;
            SetCommandText(defCommands[Globals.COMMAND_FILTER]);

            defCommands[Globals.COMMAND_FILTER_S] = new Command();
            CopyCommandId(defCommands[Globals.COMMAND_FILTER], defCommands[Globals.COMMAND_FILTER_S]);
            SetCommandText(defCommands[Globals.COMMAND_FILTER_S]);



            // Jump
            defCommands[Globals.COMMAND_HOME] = new Command();
            defCommands[Globals.COMMAND_HOME].id = Globals.CONTROL_HOME;
            defCommands[Globals.COMMAND_HOME].name = Utility.GetString("rs_Command_Jump_First");
            defCommands[Globals.COMMAND_HOME].individual = true;
            defCommands[Globals.COMMAND_HOME].key = Globals.VK_HOME;
            SetCommandText(defCommands[Globals.COMMAND_HOME]);

            defCommands[Globals.COMMAND_HOME_S] = new Command();
            CopyCommandId(defCommands[Globals.COMMAND_HOME], defCommands[Globals.COMMAND_HOME_S]);
            SetCommandText(defCommands[Globals.COMMAND_HOME_S]);


            defCommands[Globals.COMMAND_MID] = new Command();
            defCommands[Globals.COMMAND_MID].id = Globals.CONTROL_MID;
            defCommands[Globals.COMMAND_MID].name = Utility.GetString("rs_Command_Jump_Middle");
            defCommands[Globals.COMMAND_MID].individual = true;
            defCommands[Globals.COMMAND_MID].key = Globals.VK_END;
            SetCommandText(defCommands[Globals.COMMAND_MID]);

            defCommands[Globals.COMMAND_MID_S] = new Command();
            CopyCommandId(defCommands[Globals.COMMAND_MID], defCommands[Globals.COMMAND_MID_S]);
            SetCommandText(defCommands[Globals.COMMAND_MID_S]);


            defCommands[Globals.COMMAND_FOR_1] = new Command();
            defCommands[Globals.COMMAND_FOR_1].id = Globals.CONTROL_FOR1;
            // Jump names are a localized prefix plus the step number, which matches the
            // m_JumpForward_n or m_JumpBackward_n setting JumpTimeCalculation uses for that id.
            defCommands[Globals.COMMAND_FOR_1].name = Utility.GetString("rs_Command_JumpFor") + "1";
            defCommands[Globals.COMMAND_FOR_1].individual = true;
            defCommands[Globals.COMMAND_FOR_1].key = Globals.VK_RIGHT;
            // Forward 1 is Shift + →, forward 3 is → alone and forward 4 is Ctrl + →. The three
            // share one key and differ only by modifiers, which their search codes tell apart.
            defCommands[Globals.COMMAND_FOR_1].shift = true;
            SetCommandText(defCommands[Globals.COMMAND_FOR_1]);

            defCommands[Globals.COMMAND_FOR_1_S] = new Command();
            CopyCommandId(defCommands[Globals.COMMAND_FOR_1], defCommands[Globals.COMMAND_FOR_1_S]);
            SetCommandText(defCommands[Globals.COMMAND_FOR_1_S]);



            defCommands[Globals.COMMAND_FOR_2] = new Command();
            defCommands[Globals.COMMAND_FOR_2].id = Globals.CONTROL_FOR2;
            defCommands[Globals.COMMAND_FOR_2].name = Utility.GetString("rs_Command_JumpFor") + "2";
            defCommands[Globals.COMMAND_FOR_2].individual = true;
            // Forward 2 has no default key on either slot.
            SetCommandText(defCommands[Globals.COMMAND_FOR_2]);

            defCommands[Globals.COMMAND_FOR_2_S] = new Command();
            CopyCommandId(defCommands[Globals.COMMAND_FOR_2], defCommands[Globals.COMMAND_FOR_2_S]);
            SetCommandText(defCommands[Globals.COMMAND_FOR_2_S]);




            defCommands[Globals.COMMAND_FOR_3] = new Command();
            defCommands[Globals.COMMAND_FOR_3].id = Globals.CONTROL_FOR3;
            defCommands[Globals.COMMAND_FOR_3].name = Utility.GetString("rs_Command_JumpFor") + "3";
            defCommands[Globals.COMMAND_FOR_3].individual = true;
            defCommands[Globals.COMMAND_FOR_3].key = Globals.VK_RIGHT;
            SetCommandText(defCommands[Globals.COMMAND_FOR_3]);

            defCommands[Globals.COMMAND_FOR_3_S] = new Command();
            CopyCommandId(defCommands[Globals.COMMAND_FOR_3], defCommands[Globals.COMMAND_FOR_3_S]);
            // The key is set after CopyCommandId and before SetCommandText, so this secondary's
            // text becomes the mouse label.
            defCommands[Globals.COMMAND_FOR_3_S].key = Globals.CONTROL_MOUSE_X2;
            SetCommandText(defCommands[Globals.COMMAND_FOR_3_S]);



            defCommands[Globals.COMMAND_FOR_4] = new Command();
            defCommands[Globals.COMMAND_FOR_4].id = Globals.CONTROL_FOR4;
            defCommands[Globals.COMMAND_FOR_4].name = Utility.GetString("rs_Command_JumpFor") + "4";
            defCommands[Globals.COMMAND_FOR_4].individual = true;
            defCommands[Globals.COMMAND_FOR_4].key = Globals.VK_RIGHT;
            defCommands[Globals.COMMAND_FOR_4].ctrl = true;
            SetCommandText(defCommands[Globals.COMMAND_FOR_4]);

            defCommands[Globals.COMMAND_FOR_4_S] = new Command();
            CopyCommandId(defCommands[Globals.COMMAND_FOR_4], defCommands[Globals.COMMAND_FOR_4_S]);
            SetCommandText(defCommands[Globals.COMMAND_FOR_4_S]);



            defCommands[Globals.COMMAND_FOR_5] = new Command();
            defCommands[Globals.COMMAND_FOR_5].id = Globals.CONTROL_FOR5;
            defCommands[Globals.COMMAND_FOR_5].name = Utility.GetString("rs_Command_JumpFor") + "5";
            defCommands[Globals.COMMAND_FOR_5].individual = true;
            defCommands[Globals.COMMAND_FOR_5].key = Globals.VK_OEM_PERIOD;
            SetCommandText(defCommands[Globals.COMMAND_FOR_5]);

            defCommands[Globals.COMMAND_FOR_5_S] = new Command();
            CopyCommandId(defCommands[Globals.COMMAND_FOR_5], defCommands[Globals.COMMAND_FOR_5_S]);
            // Wheel up goes on the secondary slot of forward 5; back 5 below takes wheel down.
            defCommands[Globals.COMMAND_FOR_5_S].key = Globals.CONTROL_MOUSE_WHEEL_UP;
            SetCommandText(defCommands[Globals.COMMAND_FOR_5_S]);


            defCommands[Globals.COMMAND_BACK_1] = new Command();
            defCommands[Globals.COMMAND_BACK_1].id = Globals.CONTROL_BACK1;
            // The back commands mirror the forward ones: Shift + ←, ← alone, none, Ctrl + ← and
            // VK_OEM_COMMA, with mouse X1 and wheel down on two of the secondaries.
            defCommands[Globals.COMMAND_BACK_1].name = Utility.GetString("rs_Command_JumpBuck") + "1";
            defCommands[Globals.COMMAND_BACK_1].individual = true;
            defCommands[Globals.COMMAND_BACK_1].key = Globals.VK_LEFT;
            defCommands[Globals.COMMAND_BACK_1].shift = true;
            SetCommandText(defCommands[Globals.COMMAND_BACK_1]);

            defCommands[Globals.COMMAND_BACK_1_S] = new Command();
            CopyCommandId(defCommands[Globals.COMMAND_BACK_1], defCommands[Globals.COMMAND_BACK_1_S]);
            SetCommandText(defCommands[Globals.COMMAND_BACK_1_S]);

            defCommands[Globals.COMMAND_BACK_2] = new Command();
            defCommands[Globals.COMMAND_BACK_2].id = Globals.CONTROL_BACK2;
            defCommands[Globals.COMMAND_BACK_2].name = Utility.GetString("rs_Command_JumpBuck") + "2";
            defCommands[Globals.COMMAND_BACK_2].individual = true;
            defCommands[Globals.COMMAND_BACK_2].key = Globals.VK_LEFT;
            SetCommandText(defCommands[Globals.COMMAND_BACK_2]);

            defCommands[Globals.COMMAND_BACK_2_S] = new Command();
            CopyCommandId(defCommands[Globals.COMMAND_BACK_2], defCommands[Globals.COMMAND_BACK_2_S]);
            defCommands[Globals.COMMAND_BACK_2_S].key = Globals.CONTROL_MOUSE_X1;
            SetCommandText(defCommands[Globals.COMMAND_BACK_2_S]);



            defCommands[Globals.COMMAND_BACK_3] = new Command();
            defCommands[Globals.COMMAND_BACK_3].id = Globals.CONTROL_BACK3;
            defCommands[Globals.COMMAND_BACK_3].name = Utility.GetString("rs_Command_JumpBuck") + "3";
            defCommands[Globals.COMMAND_BACK_3].individual = true;
            SetCommandText(defCommands[Globals.COMMAND_BACK_3]);

            defCommands[Globals.COMMAND_BACK_3_S] = new Command();
            CopyCommandId(defCommands[Globals.COMMAND_BACK_3], defCommands[Globals.COMMAND_BACK_3_S]);
            SetCommandText(defCommands[Globals.COMMAND_BACK_3_S]);




            defCommands[Globals.COMMAND_BACK_4] = new Command();
            defCommands[Globals.COMMAND_BACK_4].id = Globals.CONTROL_BACK4;
            defCommands[Globals.COMMAND_BACK_4].name = Utility.GetString("rs_Command_JumpBuck") + "4";
            defCommands[Globals.COMMAND_BACK_4].individual = true;
            defCommands[Globals.COMMAND_BACK_4].key = Globals.VK_LEFT;
            defCommands[Globals.COMMAND_BACK_4].ctrl = true;
            SetCommandText(defCommands[Globals.COMMAND_BACK_4]);

            defCommands[Globals.COMMAND_BACK_4_S] = new Command();
            CopyCommandId(defCommands[Globals.COMMAND_BACK_4], defCommands[Globals.COMMAND_BACK_4_S]);
            SetCommandText(defCommands[Globals.COMMAND_BACK_4_S]);



            defCommands[Globals.COMMAND_BACK_5] = new Command();
            defCommands[Globals.COMMAND_BACK_5].id = Globals.CONTROL_BACK5;
            defCommands[Globals.COMMAND_BACK_5].name = Utility.GetString("rs_Command_JumpBuck") + "5";
            defCommands[Globals.COMMAND_BACK_5].individual = true;
            defCommands[Globals.COMMAND_BACK_5].key = Globals.VK_OEM_COMMA;
            SetCommandText(defCommands[Globals.COMMAND_BACK_5]);

            defCommands[Globals.COMMAND_BACK_5_S] = new Command();
            CopyCommandId(defCommands[Globals.COMMAND_BACK_5], defCommands[Globals.COMMAND_BACK_5_S]);
            defCommands[Globals.COMMAND_BACK_5_S].key = Globals.CONTROL_MOUSE_WHEEL_DOWN;
            SetCommandText(defCommands[Globals.COMMAND_BACK_5_S]);

            // Next
            defCommands[Globals.COMMAND_FILE_NEXT] = new Command();
            defCommands[Globals.COMMAND_FILE_NEXT].id = Globals.CONTROL_FILE_NEXT;
            defCommands[Globals.COMMAND_FILE_NEXT].name = Utility.GetString("rs_Command_File_Next");
            defCommands[Globals.COMMAND_FILE_NEXT].key = Globals.VK_NEXT;
            SetCommandText(defCommands[Globals.COMMAND_FILE_NEXT]);

            defCommands[Globals.COMMAND_FILE_NEXT_S] = new Command();
            CopyCommandId(defCommands[Globals.COMMAND_FILE_NEXT], defCommands[Globals.COMMAND_FILE_NEXT_S]);
            // Horizontal wheel right and left go on the secondaries of next and previous file.
            defCommands[Globals.COMMAND_FILE_NEXT_S].key = Globals.CONTROL_MOUSE_WHEEL_RIGHT;
            SetCommandText(defCommands[Globals.COMMAND_FILE_NEXT_S]);

            // Prev
            defCommands[Globals.COMMAND_FILE_PREV] = new Command();
            defCommands[Globals.COMMAND_FILE_PREV].id = Globals.CONTROL_FILE_PREV;
            defCommands[Globals.COMMAND_FILE_PREV].name = Utility.GetString("rs_Command_File_Prev");
            defCommands[Globals.COMMAND_FILE_PREV].key = Globals.VK_PRIOR;
            SetCommandText(defCommands[Globals.COMMAND_FILE_PREV]);

            defCommands[Globals.COMMAND_FILE_PREV_S] = new Command();
            CopyCommandId(defCommands[Globals.COMMAND_FILE_PREV], defCommands[Globals.COMMAND_FILE_PREV_S]);
            defCommands[Globals.COMMAND_FILE_PREV_S].key = Globals.CONTROL_MOUSE_WHEEL_LEFT;
            SetCommandText(defCommands[Globals.COMMAND_FILE_PREV_S]);


            defCommands[Globals.COMMAND_FILE_RANDAM] = new Command();
            defCommands[Globals.COMMAND_FILE_RANDAM].id = Globals.CONTROL_FILE_RANDAM;
            defCommands[Globals.COMMAND_FILE_RANDAM].name = Utility.GetString("rs_Command_File_Randam");
            defCommands[Globals.COMMAND_FILE_RANDAM].individual = true;
            defCommands[Globals.COMMAND_FILE_RANDAM].key = Globals.VK_R;
            SetCommandText(defCommands[Globals.COMMAND_FILE_RANDAM]);

            defCommands[Globals.COMMAND_FILE_RANDAM_S] = new Command();
            CopyCommandId(defCommands[Globals.COMMAND_FILE_RANDAM], defCommands[Globals.COMMAND_FILE_RANDAM_S]);
            SetCommandText(defCommands[Globals.COMMAND_FILE_RANDAM_S]);



            defCommands[Globals.COMMAND_FILE_MOVE] = new Command();
            defCommands[Globals.COMMAND_FILE_MOVE].id = Globals.CONTROL_FILE_MOVE;
            defCommands[Globals.COMMAND_FILE_MOVE].name = Utility.GetString("rs_Command_File_Move");
            defCommands[Globals.COMMAND_FILE_MOVE].individual = true;
            defCommands[Globals.COMMAND_FILE_MOVE].key = Globals.VK_E;
            SetCommandText(defCommands[Globals.COMMAND_FILE_MOVE]);

            defCommands[Globals.COMMAND_FILE_MOVE_S] = new Command();
            CopyCommandId(defCommands[Globals.COMMAND_FILE_MOVE], defCommands[Globals.COMMAND_FILE_MOVE_S]);
            SetCommandText(defCommands[Globals.COMMAND_FILE_MOVE_S]);


            defCommands[Globals.COMMAND_FILE_DELETE] = new Command();
            defCommands[Globals.COMMAND_FILE_DELETE].id = Globals.CONTROL_FILE_DELETE;
            defCommands[Globals.COMMAND_FILE_DELETE].name = Utility.GetString("rs_Command_File_Delete");
            defCommands[Globals.COMMAND_FILE_DELETE].individual = true;
            defCommands[Globals.COMMAND_FILE_DELETE].key = Globals.VK_DELETE;
            SetCommandText(defCommands[Globals.COMMAND_FILE_DELETE]);

            defCommands[Globals.COMMAND_FILE_DELETE_S] = new Command();
            CopyCommandId(defCommands[Globals.COMMAND_FILE_DELETE], defCommands[Globals.COMMAND_FILE_DELETE_S]);
            SetCommandText(defCommands[Globals.COMMAND_FILE_DELETE_S]);

            return defCommands;
        }

        /// <summary>
        /// Derives text and search from key and the modifier flags. The label comes from
        /// GetKeyText, and modifiers are prepended in the order Alt, Shift, Ctrl, so with all three
        /// held the text reads "Ctrl + Shift + Alt + →". Example: key 39 with only shift gives
        /// "Shift + →" and search 39 | COMMAND_SHIFT. A key with no label, including 0, empties
        /// text and sets key and search to 0, leaving the modifier flags as they were.
        /// </summary>
        public static void SetCommandText(Command command)
        {
            string cmdKey;

            cmdKey = GetKeyText(command.key);
            if (cmdKey != null)
            {
                command.text = cmdKey;
                command.search = command.key;

                if (command.alt == true)
                {
                    // Alt goes first and builds on cmdKey directly, since text holds only the bare
                    // label at this point.
                    command.text = "Alt + " + cmdKey;
                    command.search = command.search | Globals.COMMAND_ALT;
                }

                if (command.shift == true)
                {
                    command.text = "Shift + " + command.text;
                    command.search = command.search | Globals.COMMAND_SHIFT;
                }

                if (command.ctrl == true)
                {
                    command.text = "Ctrl + " + command.text;
                    command.search = command.search | Globals.COMMAND_CONTROL;

                }
            }
            else
            {
                // key is cleared too, so an unlabelled code coming from XML or from a message is
                // dropped rather than kept without text.
                command.text = "";
                command.key = 0;
                command.search = 0;
            }
        }

        /// <summary>
        /// Returns the label for a key code, or null when the table has no entry, because
        /// Hashtable's indexer gives null for a missing key. Codes 0 and 1 have no entry, so
        /// unbound and filtered keys come back null.
        /// </summary>
        public static string GetKeyText(int key)
        {
            Hashtable ht;

            ht = (Hashtable)s_KeyText;

            // Filled on first use only; later calls reuse the same table through s_KeyText.
            if (ht == null)
            {
                s_KeyText = new Hashtable();
                ht = (Hashtable)s_KeyText;

                // Entries from 2 to 254 are keyed by the virtual-key codes that WM_KEYDOWN
                // delivers in wParam, which InputCommand stores as key.
                ht.Add(2, "RBUTTON");
                ht.Add(3, "CANCEL");
                ht.Add(4, "MBUTTON");
                ht.Add(5, "XBUTTON1");
                ht.Add(6, "XBUTTON2");
                ht.Add(8, "BACK");
                ht.Add(9, "TAB");
                ht.Add(12, "CLEAR");
                ht.Add(19, "PAUSE");
                ht.Add(20, "CAPITAL");
                ht.Add(21, "KANA");
                ht.Add(23, "JUNJA");
                ht.Add(24, "FINAL");
                ht.Add(25, "KANJI");
                ht.Add(27, "ESC");
                ht.Add(28, "CONVERT");
                ht.Add(29, "NONCONVERT");
                ht.Add(30, "ACCEPT");
                ht.Add(31, "MODECHANGE");
                ht.Add(33, "PAGE UP");
                ht.Add(34, "PAGE DOWN");
                ht.Add(35, "END");
                ht.Add(36, "HOME");
                ht.Add(37, "←");
                ht.Add(38, "↑");
                ht.Add(39, "→");
                ht.Add(40, "↓");
                ht.Add(41, "SELECT");
                ht.Add(42, "PRINT");
                ht.Add(43, "EXECUTE");
                ht.Add(44, "SNAPSHOT");
                ht.Add(45, "INSERT");
                ht.Add(46, "DELETE");
                ht.Add(47, "HELP");
                ht.Add(48, "0");
                ht.Add(49, "1");
                ht.Add(50, "2");
                ht.Add(51, "3");
                ht.Add(52, "4");
                ht.Add(53, "5");
                ht.Add(54, "6");
                ht.Add(55, "7");
                ht.Add(56, "8");
                ht.Add(57, "9");

                ht.Add(65, "A");
                ht.Add(66, "B");
                ht.Add(67, "C");
                ht.Add(68, "D");
                ht.Add(69, "E");
                ht.Add(70, "F");
                ht.Add(71, "G");
                ht.Add(72, "H");
                ht.Add(73, "I");
                ht.Add(74, "J");
                ht.Add(75, "K");
                ht.Add(76, "L");
                ht.Add(77, "M");
                ht.Add(78, "N");
                ht.Add(79, "O");
                ht.Add(80, "P");
                ht.Add(81, "Q");
                ht.Add(82, "R");
                ht.Add(83, "S");
                ht.Add(84, "T");
                ht.Add(85, "U");
                ht.Add(86, "V");
                ht.Add(87, "W");
                ht.Add(88, "X");
                ht.Add(89, "Y");
                ht.Add(90, "Z");

                ht.Add(93, "APPS");
                ht.Add(95, "SLEEP");
                ht.Add(96, "NUMPAD0");
                ht.Add(97, "NUMPAD1");
                ht.Add(98, "NUMPAD2");
                ht.Add(99, "NUMPAD3");
                ht.Add(100, "NUMPAD4");
                ht.Add(101, "NUMPAD5");
                ht.Add(102, "NUMPAD6");
                ht.Add(103, "NUMPAD7");
                ht.Add(104, "NUMPAD8");
                ht.Add(105, "NUMPAD9");
                ht.Add(106, "MULTIPLY");
                ht.Add(107, "ADD");
                ht.Add(108, "SEPARATOR");
                ht.Add(109, "SUBTRACT");
                ht.Add(110, "DECIMAL");
                ht.Add(111, "DIVIDE");
                ht.Add(112, "F1");
                ht.Add(113, "F2");
                ht.Add(114, "F3");
                ht.Add(115, "F4");
                ht.Add(116, "F5");
                ht.Add(117, "F6");
                ht.Add(118, "F7");
                ht.Add(119, "F8");
                ht.Add(120, "F9");
                ht.Add(121, "F10");
                ht.Add(122, "F11");
                ht.Add(123, "F12");
                ht.Add(124, "F13");
                ht.Add(125, "F14");
                ht.Add(126, "F15");
                ht.Add(127, "F16");
                ht.Add(128, "F17");
                ht.Add(129, "F18");
                ht.Add(130, "F19");
                ht.Add(131, "F20");
                ht.Add(132, "F21");
                ht.Add(133, "F22");
                ht.Add(134, "F23");
                ht.Add(135, "F24");
                ht.Add(144, "NUMLOCK");
                ht.Add(145, "SCROLL");
                ht.Add(146, "OEM_NEC_EQUAL");
                ht.Add(147, "OEM_FJ_MASSHOU");
                ht.Add(148, "OEM_FJ_TOUROKU");
                ht.Add(149, "OEM_FJ_LOYA");
                ht.Add(150, "OEM_FJ_ROYA");
                ht.Add(166, "BROWSER_BACK");
                ht.Add(167, "BROWSER_FORWARD");
                ht.Add(168, "BROWSER_REFRESH");
                ht.Add(169, "BROWSER_STOP");
                ht.Add(170, "BROWSER_SEARCH");
                ht.Add(171, "BROWSER_FAVORITES");
                ht.Add(172, "BROWSER_HOME");
                ht.Add(173, "VOLUME_MUTE");
                ht.Add(174, "VOLUME_DOWN");
                ht.Add(175, "VOLUME_UP");
                ht.Add(176, "MEDIA_NEXT_TRACK");
                ht.Add(177, "MEDIA_PREV_TRACK");
                ht.Add(178, "MEDIA_STOP");
                ht.Add(179, "MEDIA_PLAY_PAUSE");
                ht.Add(180, "LAUNCH_MAIL");
                ht.Add(181, "LAUNCH_MEDIA_SELECT");
                ht.Add(182, "LAUNCH_APP1");
                ht.Add(183, "LAUNCH_APP2");
                ht.Add(186, ":");
                ht.Add(187, ";");
                ht.Add(188, ",");
                ht.Add(189, "-");
                ht.Add(190, ".");
                ht.Add(191, "/");
                ht.Add(192, "@");
                ht.Add(219, "[");
                ht.Add(220, "\\ (en key)");
                ht.Add(221, "]");
                ht.Add(222, "^");
                ht.Add(223, "OEM_8");
                ht.Add(225, "OEM_AX");
                ht.Add(226, "\\ (backslash key)");
                ht.Add(227, "ICO_HELP");
                ht.Add(228, "ICO_00");
                ht.Add(229, "PROCESSKEY");
                ht.Add(230, "ICO_CLEAR");
                ht.Add(231, "PACKET");
                ht.Add(233, "OEM_RESET");
                ht.Add(234, "OEM_JUMP");
                ht.Add(235, "OEM_PA1");
                ht.Add(236, "OEM_PA2");
                ht.Add(237, "OEM_PA3");
                ht.Add(238, "OEM_WSCTRL");
                ht.Add(239, "OEM_CUSEL");
                ht.Add(240, "OEM_ATTN");
                ht.Add(241, "OEM_FINISH");
                ht.Add(242, "OEM_COPY");
                ht.Add(243, "OEM_AUTO");
                ht.Add(244, "OEM_ENLW");
                ht.Add(245, "OEM_BACKTAB");
                ht.Add(246, "ATTN");
                ht.Add(247, "CRSEL");
                ht.Add(248, "EXSEL");
                ht.Add(249, "EREOF");
                ht.Add(250, "PLAY");
                ht.Add(251, "ZOOM");
                ht.Add(252, "NONAME");
                ht.Add(253, "PA1");
                ht.Add(254, "OEM_CLEAR");

                // Mouse codes share the table with key codes. Hashtable.Add throws
                // ArgumentException on a duplicate key, so each CONTROL_MOUSE_* value must differ
                // from every code above and from the others.
                ht.Add(Globals.CONTROL_MOUSE_LEFT, "LBUTTON (Mouse)");
                ht.Add(Globals.CONTROL_MOUSE_RIGHT, "RBUTTON (Mouse)");
                ht.Add(Globals.CONTROL_MOUSE_MID, "MBUTTON (Mouse)");
                ht.Add(Globals.CONTROL_MOUSE_X1, "XBUTTON1 (Mouse)");
                ht.Add(Globals.CONTROL_MOUSE_X2, "XBUTTON2 (Mouse)");
                ht.Add(Globals.CONTROL_MOUSE_WHEEL_UP, "WHEELUP (Mouse)");
                ht.Add(Globals.CONTROL_MOUSE_WHEEL_DOWN, "WHEELDOWN (Mouse)");
                ht.Add(Globals.CONTROL_MOUSE_WHEEL_LEFT, "WHEELLEFT (Mouse)");
                ht.Add(Globals.CONTROL_MOUSE_WHEEL_RIGHT, "WHEELRIGHT (Mouse)");
            }

            // The lookup boxes key as an int, the same type as the keys added above, so equal
            // values match.
            return (string)ht[key];
        }

        /// <summary>
        /// Handles the filter command in three cases, checked in order. With the config control
        /// visible, it opens VideoControl_Config for the active video and stops. Otherwise, with an
        /// active video, only that video's filter is switched, passing -1. With no active video,
        /// every video gets the same state: 0 if any of the first m_VideoLength playlist entries
        /// has m_FilterSwitch == 1, otherwise 1.
        /// </summary>
        public static void SwitchFilters()
        {
            MemoryVideoParam[] mvp;
            int vid;
            int on;

            // Checked before the active video, so while the config control is shown this command
            // never switches a filter.
            if (Globals.s_AddControls.m_ConfigControl.Visible == true)
            {
                VideoControl.VideoControl_Config(Globals.s_Conv.m_ActiveVid);
                return;
            }

            vid = Globals.s_Conv.m_ActiveVid;
            // -1 in m_ActiveVid marks no active video.
            if (vid != -1)
            {
                // -1 is passed instead of an explicit 0 or 1; what it does is up to SwitchFilter.
                AddControls.SwitchFilter(vid, -1);
                return;
            }

            // Value used when no filter is found on: switch every video on.
            on = 1;
            {
                int j = 0;
                int count = Globals.s_Conv.m_VideoLength;
                // Guard so an empty video list skips the do-while, which would otherwise read
                // mvp[0] once.
                if (j < count)
                {
                    mvp = Globals.s_CurrentPlaylist.m_MVP;
                    do
                    {
                        // One filter on is enough to switch all off: switches 0, 1, 0 give on = 0,
                        // while 0, 0, 0 give on = 1. m_MVP has to hold at least m_VideoLength
                        // entries.
                        if (mvp[j].m_FilterSwitch == 1) { on = 0; break; }
                        j++;
                    } while (j < count);
                }
            }

            {
                int i = 0;
                // Same guard: with m_VideoLength 0, no video is touched; the bound is reread on
                // each pass.
                if (0 < Globals.s_Conv.m_VideoLength)
                    do
                    {
                        AddControls.SwitchFilter(i, on);
                        i = i + 1;
                    } while (i < Globals.s_Conv.m_VideoLength);
            }
        }
    }
}
