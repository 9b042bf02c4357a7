using System;
using System.Collections;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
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

        /// <summary>WPF配置用ElementHost</summary>
        public static ElementHost s_ElementHost;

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

    }
}
