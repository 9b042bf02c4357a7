/*
 * Holds the program-wide state as public static fields, plus the constant tables used for hot
 * keys. The constants cover slots for each command's two key bindings, command IDs, mouse pseudo
 * key codes, modifier bits, and Win32 key and message values. InitGlobalData fills most fields
 * once, when the main form is created. It reads s_SystemConfig and s_Config, so Utility.InitFile
 * must have loaded both configs first. After that, any class can read or replace these fields
 * directly, and there is no locking of their own.
 */
using System;
using System.Collections;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Windows.Forms;
using System.Windows.Media.Effects;
using Utility = RandomPlayer.Utility;
using Point = System.Drawing.Point;
using RandomPlayer;

namespace RandomPlayer
{
    /// <summary>
    /// グローバル変数管理クラス
    /// </summary>
    public class Globals
    {
        /// <summary>下パネルのページ(uip_Rightの列番号)。Playlistはプレイリストからの再生</summary>
        public enum Page { Tab1 = 0, HotKey = 1, Config = 2, Start = 3, Playlist = 4 }

        /// <summary>再生スタイル</summary>
        public enum Style { Nomal = 0, Split = 1, ChromaKey = 2 }

        /// <summary>再生対象</summary>
        public enum PlayTerget { Folder = 0, File = 1 }

        // コマンドの格納位置。偶数が第1キー、その次(_S)が第2キー
        public const int COMMAND_CLOSE = 0;
        public const int COMMAND_CLOSE_S = 1;
        public const int COMMAND_FULLSCREEN = 2;
        public const int COMMAND_FULLSCREEN_S = 3;
        public const int COMMAND_FULLSCREEN_OFF = 4;
        public const int COMMAND_FULLSCREEN_OFF_S = 5;
        public const int COMMAND_MINIMIZE = 6;
        public const int COMMAND_MINIMIZE_S = 7;
        public const int COMMAND_NORMAL = 8;
        public const int COMMAND_NORMAL_S = 9;
        public const int COMMAND_MAXIMIZE = 10;
        public const int COMMAND_MAXIMIZE_S = 11;
        public const int COMMAND_START = 12;
        public const int COMMAND_START_S = 13;
        public const int COMMAND_STOP = 14;
        public const int COMMAND_STOP_S = 15;
        public const int COMMAND_VOLUME_MUTE = 16;
        public const int COMMAND_VOLUME_MUTE_S = 17;
        public const int COMMAND_VOLUME_MAX = 18;
        public const int COMMAND_VOLUME_MAX_S = 19;
        public const int COMMAND_VOLUME_UP = 20;
        public const int COMMAND_VOLUME_UP_S = 21;
        public const int COMMAND_VOLUME_DOWN = 22;
        public const int COMMAND_VOLUME_DOWN_S = 23;
        public const int COMMAND_SPLIT_NORMAL = 24;
        public const int COMMAND_SPLIT_NORMAL_S = 25;
        public const int COMMAND_SPLIT_H_UP = 26;
        public const int COMMAND_SPLIT_H_UP_S = 27;
        public const int COMMAND_SPLIT_H_UNDER = 28;
        public const int COMMAND_SPLIT_H_UNDER_S = 29;
        public const int COMMAND_SPLIT_V_LEFT = 30;
        public const int COMMAND_SPLIT_V_LEFT_S = 31;
        public const int COMMAND_SPLIT_V_RIGHT = 32;
        public const int COMMAND_SPLIT_V_RIGHT_S = 33;
        public const int COMMAND_CONTROLS = 34;
        public const int COMMAND_CONTROLS_S = 35;
        public const int COMMAND_FILTER = 36;
        public const int COMMAND_FILTER_S = 37;
        public const int COMMAND_HOME = 38;
        public const int COMMAND_HOME_S = 39;
        public const int COMMAND_MID = 40;
        public const int COMMAND_MID_S = 41;
        public const int COMMAND_FOR_1 = 42;
        public const int COMMAND_FOR_1_S = 43;
        public const int COMMAND_FOR_2 = 44;
        public const int COMMAND_FOR_2_S = 45;
        public const int COMMAND_FOR_3 = 46;
        public const int COMMAND_FOR_3_S = 47;
        public const int COMMAND_FOR_4 = 48;
        public const int COMMAND_FOR_4_S = 49;
        public const int COMMAND_FOR_5 = 50;
        public const int COMMAND_FOR_5_S = 51;
        public const int COMMAND_BACK_1 = 52;
        public const int COMMAND_BACK_1_S = 53;
        public const int COMMAND_BACK_2 = 54;
        public const int COMMAND_BACK_2_S = 55;
        public const int COMMAND_BACK_3 = 56;
        public const int COMMAND_BACK_3_S = 57;
        public const int COMMAND_BACK_4 = 58;
        public const int COMMAND_BACK_4_S = 59;
        public const int COMMAND_BACK_5 = 60;
        public const int COMMAND_BACK_5_S = 61;
        public const int COMMAND_FILE_NEXT = 62;
        public const int COMMAND_FILE_NEXT_S = 63;
        public const int COMMAND_FILE_PREV = 64;
        public const int COMMAND_FILE_PREV_S = 65;
        public const int COMMAND_FILE_RANDAM = 66;
        public const int COMMAND_FILE_RANDAM_S = 67;
        public const int COMMAND_FILE_MOVE = 68;
        public const int COMMAND_FILE_MOVE_S = 69;
        public const int COMMAND_FILE_DELETE = 70;
        public const int COMMAND_FILE_DELETE_S = 71;
        /// <summary>
        /// One past the last slot, so it is the length an array of key slots needs. 36 commands
        /// times two keys gives 72, with the last pair at 70 and 71.
        /// </summary>
        public const int COMMAND_MAX = 72;

        // コマンドID
        public const int CONTROL_CLOSE = 1;
        /// <summary>
        /// IDs run from 1 to 36 in the same order as the slot pairs above, so ID c lines up with
        /// first-key slot (c − 1) × 2. CONTROL_START 7 gives slot 12 (COMMAND_START), and
        /// CONTROL_FILE_DELETE 36 gives 70 (COMMAND_FILE_DELETE).
        /// </summary>
        public const int CONTROL_FULLSCREEN = 2;
        public const int CONTROL_FULLSCREEN_OFF = 3;
        public const int CONTROL_MINIMIZE = 4;
        public const int CONTROL_NORMAL = 5;
        public const int CONTROL_MAXIMIZE = 6;
        public const int CONTROL_START = 7;
        public const int CONTROL_STOP = 8;
        public const int CONTROL_VOLUME_MUTE = 9;
        public const int CONTROL_VOLUME_MAX = 10;
        public const int CONTROL_VOLUME_UP = 11;
        public const int CONTROL_VOLUME_DOWN = 12;
        public const int CONTROL_SPLIT_NONE = 13;
        public const int CONTROL_SPLIT_H_UP = 14;
        public const int CONTROL_SPLIT_H_UNDER = 15;
        public const int CONTROL_SPLIT_V_LEFT = 16;
        public const int CONTROL_SPLIT_V_RIGHT = 17;
        public const int CONTROL_CONTROLS = 18;
        public const int CONTROL_FILTER = 19;
        public const int CONTROL_HOME = 20;
        public const int CONTROL_MID = 21;
        public const int CONTROL_FOR1 = 22;
        public const int CONTROL_FOR2 = 23;
        public const int CONTROL_FOR3 = 24;
        public const int CONTROL_FOR4 = 25;
        public const int CONTROL_FOR5 = 26;
        public const int CONTROL_BACK1 = 27;
        public const int CONTROL_BACK2 = 28;
        public const int CONTROL_BACK3 = 29;
        public const int CONTROL_BACK4 = 30;
        public const int CONTROL_BACK5 = 31;
        public const int CONTROL_FILE_NEXT = 32;
        public const int CONTROL_FILE_PREV = 33;
        public const int CONTROL_FILE_RANDAM = 34;
        public const int CONTROL_FILE_MOVE = 35;
        public const int CONTROL_FILE_DELETE = 36;

        // マウス入力のキーコード(仮想キーコード 0..254 の外)
        public const int CONTROL_MOUSE_LEFT = 0x101;
        /// <summary>
        /// Each wheel direction has its own code, so up, down, left and right can be bound to
        /// different commands like four separate keys.
        /// </summary>
        public const int CONTROL_MOUSE_RIGHT = 0x102;
        public const int CONTROL_MOUSE_MID = 0x103;
        public const int CONTROL_MOUSE_X1 = 0x104;
        public const int CONTROL_MOUSE_X2 = 0x105;
        public const int CONTROL_MOUSE_WHEEL_UP = 0x106;
        public const int CONTROL_MOUSE_WHEEL_DOWN = 0x107;
        public const int CONTROL_MOUSE_WHEEL_LEFT = 0x108;
        public const int CONTROL_MOUSE_WHEEL_RIGHT = 0x109;

        // 修飾キーのビット(全てのキーコードより上)
        public const int COMMAND_ALT = 0x10000;
        /// <summary>
        /// Each modifier is a single bit above 0x109, so it can be ORed onto any key or mouse code
        /// and masked off again. For example, Ctrl+Shift with the left button is 0x40000 | 0x20000
        /// | 0x101 = 0x60101.
        /// </summary>
        public const int COMMAND_SHIFT = 0x20000;
        public const int COMMAND_CONTROL = 0x40000;

        // Win32 仮想キーコード
        public const int VK_TAB = 0x09;
        public const int VK_SHIFT = 0x10;
        public const int VK_CONTROL = 0x11;
        public const int VK_MENU = 0x12;
        public const int VK_ESCAPE = 0x1B;
        public const int VK_PRIOR = 0x21;
        public const int VK_NEXT = 0x22;
        public const int VK_END = 0x23;
        public const int VK_HOME = 0x24;
        public const int VK_LEFT = 0x25;
        public const int VK_UP = 0x26;
        public const int VK_RIGHT = 0x27;
        public const int VK_DOWN = 0x28;
        public const int VK_DELETE = 0x2E;
        public const int VK_1 = 0x31;
        public const int VK_2 = 0x32;
        public const int VK_3 = 0x33;
        public const int VK_E = 0x45;
        public const int VK_F = 0x46;
        public const int VK_M = 0x4D;
        public const int VK_N = 0x4E;
        public const int VK_P = 0x50;
        public const int VK_R = 0x52;
        public const int VK_S = 0x53;
        public const int VK_F1 = 0x70;
        public const int VK_F11 = 0x7A;
        public const int VK_OEM_COMMA = 0xBC;
        public const int VK_OEM_PERIOD = 0xBE;

        // Win32 メッセージ
        public const int WM_KEYDOWN = 0x0100;
        public const int WM_LBUTTONDOWN = 0x0201;
        public const int WM_RBUTTONDOWN = 0x0204;
        public const int WM_MBUTTONDOWN = 0x0207;
        /// <summary>
        /// WM_MOUSEWHEEL reports the vertical wheel and WM_MOUSEHWHEEL the horizontal one, which
        /// matches the split between the up/down and left/right wheel codes above.
        /// </summary>
        public const int WM_MOUSEWHEEL = 0x020A;
        public const int WM_XBUTTONDOWN = 0x020B;
        public const int WM_MOUSEHWHEEL = 0x020E;
        /// <summary>
        /// These are the flags Win32 reports with WM_XBUTTONDOWN to tell the two side mouse buttons
        /// apart.
        /// </summary>
        public const int XBUTTON1 = 0x0001;
        public const int XBUTTON2 = 0x0002;

        public static string SessionName;

        /// <summary>起動オプション引数</summary>
        public static Hashtable s_Options;

        /// <summary>起動オプション外引数</summary>
        public static ArrayList s_EtcArgs;

        /// <summary>リスタート指定</summary>
        public static string s_Restarting;
        /// <summary>デバッグ判定</summary>
        public static int s_Debug;

        // UI
        /// <summary>IDディクショナリ</summary>
        public static Hashtable s_IdTable;

        /// <summary>Random生成用</summary>
        public static System.Random s_Random;

        /// <summary>ホスト側通信設定</summary>
        public static IpcData s_IpcData;

        /// <summary>メインフォーム</summary>
        public static MainForm s_MainForm;

        /// <summary>ツールチップ。動画再生場所表示用ToolTipA</summary>
        public static ToolTip s_ToolTip;
        /// <summary>ツールチップ2</summary>
        public static ToolTip s_ToolTip2;

        /// <summary>UI復帰用へ移行するためのピクチャボックス</summary>
        public static PictureBox s_Canvas;

        /// <summary>プレビューサイズX</summary>
        public static int s_CanvasSizeX;

        /// <summary>プレビューサイズY</summary>
        public static int s_CanvasSizeY;

        /// <summary>動画コントロールサムネイル用のImageList</summary>
        public static ImageList s_ImageListAdd1;

        /// <summary>フォルダコントロールサムネイル用のImageList</summary>
        public static ImageList s_ImageListAdd2;

        /// <summary>メニュー用のImageList</summary>
        public static ImageList s_ImageListMenu;

        /// <summary>ユーザーコンフィグ</summary>
        public static Config s_Config;

        /// <summary>システムコンフィグ</summary>
        public static SystemConfig s_SystemConfig;

        /// <summary>現在の再生リスト</summary>
        public static Playlist s_CurrentPlaylist;

        /// <summary>変換テーブル</summary>
        public static Conversion s_Conv;

        /// <summary>動画設定の色プレビュー配列</summary>
        public static ColorTemplate[] s_ColorTemplates;

        /// <summary>動画設定のUI管理クラス</summary>
        public static AddControls s_AddControls;

        /// <summary>プレビュー面の下パネル内ページ</summary>
        public static int s_Page;

        /// <summary>動画設定パネル選択セル</summary>
        public static DataGridViewCell s_SelectedCell;

        /// <summary>動画拡張子</summary>
        public static Hashtable s_ExtensionVideo;

        /// <summary>画像拡張子</summary>
        public static Hashtable s_ExtensionImage;

        /// <summary>動画設定の色プレビュー画面用スポイトモード</summary>
        public static int s_SpuitModeVid;

        /// <summary>合成パラメータ</summary>
        public unsafe static Compositing.MixComponent* s_MixComponent;

        public static bool s_TextInput;

        /// <summary>テキスト入力コマンドポインタ</summary>
        public static int s_CommandInput;

        /// <summary>テキスト入力コマンド数</summary>
        public static int s_CommandHistory;

        /// <summary>名前一致時のクリア回数</summary>
        public static int s_CommandClearCount;

        /// <summary>テキスト入力履歴</summary>
        public static Command s_CommandBk;

        /// <summary>サムコントロールID(ユニーク)</summary>
        public static Hashtable s_SMCs;

        /// <summary>非同期サーバー通信用</summary>
        public static IpcServerChannel s_ServerChannel;

        /// <summary>非同期クライアント通信用</summary>
        public static IpcClientChannel s_ClientChannel;

        /// <summary>サムファイル名</summary>
        public static string s_ThumbnailFile;

        /// <summary>サムファイルキャッシュ</summary>
        public static Hashtable s_ThumbnailCache;

        /// <summary>サムファイル置き換えラインデータ</summary>
        public static ArrayList s_ThumbnailLines;

        /// <summary>
        /// グローバル変数の初期化(Utility.InitFile の後、メインフォーム生成時に呼ぶ)
        /// </summary>
        public static unsafe void InitGlobalData(MainForm mainForm)
        {
            // Tool tips, the AddControls manager and the Random are new instances on every call,
            // so calling this again replaces them rather than reusing the old ones.
            s_MainForm = mainForm;
            s_ToolTip = new ToolTip();
            s_ToolTip2 = new ToolTip();
            VideoControl.s_SeekBarToolTip = new ToolTip();
            s_AddControls = new AddControls();
            // A single shared Random serves the whole program, so callers do not create several
            // instances seeded from the same clock value.
            s_Random = new System.Random();

            // フィルターID → m_FilterConfigs のインデックス
            s_IdTable = new Hashtable();
            // Maps each filter ID to its position in m_FilterConfigs, so a lookup by ID gives the
            // array index. IDs 7 and 3 in that order give {7→0, 3→1}. The indexer assignment
            // overwrites, so a repeated ID keeps its later index instead of throwing as
            // Hashtable.Add would.
            for (int i = 0; i < s_SystemConfig.m_FilterConfigs.Length; i++)
            {
                s_IdTable[s_SystemConfig.m_FilterConfigs[i].m_FilterId] = i;
            }

            // Both tables are keyed by lower-case extensions that include the dot, and
            // Utility.CheckFile reads them, so it can only be used after this line has run.
            s_ExtensionVideo = Utility.GetExtensionsVideo();
            s_ExtensionImage = Utility.GetExtensionsImage();
            s_ColorTemplates = ColorTemplate.GetDefaultColorTemplate();

            // コマンド
            s_CommandBk = new Command();
            // LoadCommands receives the stored key bindings, and its return value replaces them.
            // After this line, m_Commands holds whatever LoadCommands built, not the raw value
            // from the user config.
            Command.s_WorkCommand = new Command();
            s_Config.m_Commands = Command.LoadCommands(s_Config.m_Commands);
            s_CommandInput = -1;
            s_SpuitModeVid = -1;

            s_ThumbnailLines = new ArrayList();
            // Both thumbnail collections start empty; a second call to this method discards
            // whatever they held.
            s_ThumbnailCache = new Hashtable();

            // 合成パラメータ(全体の音量)
            s_MixComponent = Compositing.MixComponent.Create();
            Module1.ApplyBaseMute(s_Config.m_SoundBaseMute, false);

            // 最初に表示するページ(-P オプションは MainForm_Load で)
            s_Page = (int)Page.Tab1;
        }
    }
}
