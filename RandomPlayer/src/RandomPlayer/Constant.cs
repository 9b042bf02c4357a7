/*
 * Holds the integer tags for buttons and track bars, the split mode, style and filter option
 * values, and the delegate types the player shares. Button tags keep a group in the top byte and
 * an item in the next byte, so 0x30070000 is group 0x30, item 0x07. BT_SPLIT_* reuse the
 * SC_SPLIT_MODE values, so one number serves both as a button tag and as the split mode that
 * Conversion.ResetSize compares against.
 */
namespace RandomPlayer
{
    /// <summary>
    /// ボタン・トラックバーのTag値。ボタンの下位16ビットは動画IDやプレイリスト番号用に空けておく
    /// </summary>
    public static class Constant
    {
        // プレイリストページ
        public const int BT_TAB1_CANCEL = 0x01010000;

        // 分割ボタン(値はそのまま分割モード)
        public const int BT_SPLIT_NORMAL = SC_SPLIT_MODE.NORMAL;
        public const int BT_SPLIT_HORIZONTAL_UP = SC_SPLIT_MODE.HORIZONTAL_UP;
        public const int BT_SPLIT_HORIZONTAL_UNDER = SC_SPLIT_MODE.HORIZONTAL_UNDER;
        public const int BT_SPLIT_VERTICAL_LEFT = SC_SPLIT_MODE.VERTICAL_LEFT;
        public const int BT_SPLIT_VERTICAL_RIGHT = SC_SPLIT_MODE.VERTICAL_RIGHT;

        // ウィンドウ
        public const int BT_TOP_MINIMIZE = 0x04010000;
        public const int BT_TOP_NORMAL = 0x04020000;
        public const int BT_TOP_CLOSE = 0x04030000;

        // フィルター設定画面
        public const int BT_FILTER_RESET = 0x08010000;
        public const int BT_FILTER_SAVE = 0x08020000;

        // メニュー
        public const int BT_MENU_ADD = 0x10010000;
        public const int BT_MENU_LIST = 0x10020000;

        // 動画コントロール
        public const int BT_VIDEO_START = 0x20020000;
        public const int BT_VIDEO_SOUND = 0x20030000;
        public const int BT_VIDEO_STOP = 0x20040000;
        public const int BT_VIDEO_SHUFFLE = 0x20050000;
        public const int BT_VIDEO_CONFIG = 0x20090000;
        public const int BT_CONVERT_CANCEL = 0x20100000;
        public const int BT_VIDEO_FULL = 0x20110000;

        // 動画設定パネル
        public const int BT_CONFIG_OPEN_C = 0x30010000;
        public const int BT_CONFIG_COLOR_RESET = 0x30020000;
        public const int BT_CONFIG_COLOR_ADD = 0x30030000;
        public const int BT_CONFIG_COLOR_EDIT = 0x30040000;
        public const int BT_CONFIG_COLOR_SAVE = 0x30050000;
        public const int BT_CONFIG_COLOR_DELETE = 0x30060000;
        public const int BT_CONFIG_COLOR_DLG = 0x30070000;
        public const int BT_CONFIG_COLOR_SPUIT = 0x30080000;

        // 音量
        public const int BT_VOLUME_MAX = 0x40010000;

        // トラックバーのグループ(下位8ビットはトラックバー番号)
        public const int TAG_C_FILTER = 0x00010000;
        /// <summary>
        /// The two groups differ only in bit 16 versus bit 17; a track bar's tag combines its group
        /// with its index, so TAG_F_FILTER with index 2 is 0x00020002.
        /// </summary>
        public const int TAG_F_FILTER = 0x00020000;

        /// <summary>フィルター可変値のトラックバー数</summary>
        public const int CONFIG_TRACKBAR_MAX = 3;
    }

    /// <summary>分割モード</summary>
    public static class SC_SPLIT_MODE
    {
        /// <summary>
        /// Follows the button-tag layout with group 0x02, which is what lets the BT_SPLIT_* aliases
        /// act as tags.
        /// </summary>
        public const int NORMAL = 0x02010000;
        /// <summary>
        /// ResetSize treats HORIZONTAL_UP and HORIZONTAL_UNDER alike as a horizontal split, and
        /// treats any other value besides NORMAL as vertical.
        /// </summary>
        public const int HORIZONTAL_UP = 0x02020000;
        public const int HORIZONTAL_UNDER = 0x02030000;
        public const int VERTICAL_LEFT = 0x02040000;
        public const int VERTICAL_RIGHT = 0x02050000;
    }

    /// <summary>再生スタイル</summary>
    public static class SC_CONVERT_STYLE
    {
        /// <summary>クロマキー</summary>
        public const int DYNAMIC = 2;
    }

    /// <summary>フィルターのオプションビット(0x10 は FilterAdapt が使用)</summary>
    public static class SC_FILTER_OPTIONS
    {
        /// <summary>
        /// Bit flags meant to be tested with &amp;; a filter that has both is 0x03.
        /// </summary>
        public const int NOT_SELECTABLE = 0x01;
        public const int HAS_DONT_USE_COLOR = 0x02;
    }

    public delegate void VoidDelegate();
    public delegate void VideoControlDelegate(bool visible);
    /// <summary>
    /// Matches MainForm.MainFormProcess; Conversion.Request uses it with BeginInvoke to pass a
    /// request number and its arguments to the UI thread.
    /// </summary>
    public delegate void MainFormProcessDelegate(int no, int[] args);
}
