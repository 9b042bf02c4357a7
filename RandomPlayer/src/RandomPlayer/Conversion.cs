/*
 * Arranges a grid of videos that play at the same time and chooses which file from the shared
 * m_Files list each slot plays. VideoParam holds one slot's state: its file index, its rectangle
 * on the canvas, and the counters and flags that its load, resize, filter and match stages read.
 * Conversion's layout methods clear each slot's layout bits in videoControl.m_State, set new edge
 * and split bits, and pass a rectangle to SetSize. The split layouts size their small tiles with
 * CalcSmallVideoSize. The file methods pick indices and then call InitFileParam. Both the layout
 * and the file paths end in ResetFrame, which bumps CS1_ResizeNo and raises the load reset flag.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Threading;
using cv;
using DirectX9;
using std;

namespace RandomPlayer
{
  /// <summary>
  /// Per-slot state shared between Conversion and the per-video threads. Conversion keeps one
  /// instance per window in m_VideoParams, and the methods here write its layout, file index and
  /// reset fields.
  /// </summary>
  public class VideoParam
  {
    // 共通
    public int vId;
    public int videoLength;   //動画総数
    public MemoryVideoParam MemoryParam;
    // ファイル情報共通
    public string filePath;
    /// <summary>
    /// Set by SetFile, SetFilesOrder and SetFilesShuffle. InitFileParam resets it to 0 when it is
    /// not below m_Files.Count.
    /// </summary>
    public int CS1_FileIndex;  // ファイルリストのあるファイルのインデックス
    public int CS1_FileType;   // ファイルの種類を判別する値
    /// <summary>
    /// Only SetFilesOrder assigns this, and it does so only when the slot lands on the first or
    /// last index.
    /// </summary>
    public int CS1_FileEdge;  // リストの端 1:先頭 2:末尾
    public int CS1_sorceWidth;  //ソース　フレーム幅  
    public int CS1_sorceHeight;  //ソース　フレーム高さ
    public double CS1_SorceFPS; // FPS
    public int CS1_frameWait; // 1fの時間
    /// <summary>
    /// ResetFrame adds one to it on every layout or file change, so any stage holding an older copy
    /// sees a mismatch.
    /// </summary>
    public int CS1_ResizeNo; // リサイズするかどうかのフラグ兼フレームのNo。
    // 表示座標サイズ
    public int X;
    public int Y;
    public int CS1_width;
    public int CS1_height;
    public int CS1_OutWidth;
    public int CS1_OutHeight;

    // フレームロード部生成部　thLoad
    public int CS1_LoadWidth;   // 現在のロードフレーム幅
    public int CS1_LoadHeight; // 現在のフロードフレーム高さ
    public int CS1_ForLoadResizeFlg; // Resetフラグ。 loadスレッドの停止、デコード再始動を行わすのに使用。
    public int CS1_ForLoadPause; // itr。スレッド停止状態
    public int CS1_ForResizeIndex; // resize用、itm。スレッド停止状態
    public unsafe cv.Mat* CS1_ForResizeImage; // resize用、 現在のM
    public uint CS1_ForResizeImageNo; // memichと紐付けて現在処理中のフレームのNoを保持
    public int CS1_ForResizeResizeNo; // 現在のCS1_ResizeNoを代入 　resizeNoとg_ResizeNoが一致しない場合はスレッド再開。デコード処理開始
    public int CS1_ForResizePause; // itn スレッド停止状態
    public int CS1_ForLoadProcessing;// 処理状態。 ＋＋は処理後
    public int CS1_ForFilterIndex; // 表示用だからitr itm原
    public unsafe cv.Mat* CS1_ForFilterImage10; // 0
    public unsafe cv.Mat* CS1_ForFilterImage11; // 1
    public unsafe cv.Mat* CS1_ForFilterImage12; // 実際の読込先
    public uint CS1_ForFilterImageNo;  // tsnro 現在表示中のフレームアドレスNo。これを見て更新するかどうか決める。
    public int CS1_ForFilterResizeNo; // resizeNo済みの値の複製 filterスレッドで更新するかどうかチェされるので
    public int CS1_ForFilterPause; // itn, pause状態
    public int CS1_ForResizeProcessing;// 処理状態 ＋＋は処理後

    // matchスレッド
    public int CS1_ForMatchIndex; // 　しれっと更新している
    public unsafe cv.Mat* CS1_ForMatchImage10; // 0
    public unsafe cv.Mat* CS1_ForMatchImage11; // 1
    public unsafe cv.Mat* CS1_ForMatchImage12; // 実際の読込先
    public uint CS1_ForMatchImageNo;  // tsnro 現在表示中のフレームアドレスNo。これを見て更新するかどうか決める。
    public int CS1_ForMatchResizeNo; // resizeNo済みの値の複製 filterスレッドで更新するかどうかチェされるので
    public int CS1_ForMatchPause; // itn, pause状態
    public int CS1_FromMatchProcessing; // itn,++は処理後

    public int CS1_ForMatchIndex2; // 　しれっと更新している
    public unsafe std.o* CS1_ForMatchRects; // オブジェクト構造体で使う。match内部で生成しているので使用後は破棄する
    public int CS1_FromMatchProcessing2;

    public SplitInfo CS1_ForMatchSplitInfo;
    public int CS1_ForMatchShiftLength;
    public int CS1_ForMatchShiftStlide;
    public int CS1_ResizeWaiting;
    public int CS1_FilterWaiting;
    public int CS1_MatchWaiting;
    /// <summary>
    /// InitFileParam sets this to 1, and SetFilesOrder refuses to move while slot 0 still holds 1.
    /// </summary>
    public int CS1_FileChange; // 0なしor前回の処理済み。1,Changed。さっきファイルを開いた。2 Waiting
    public int CS1_SeekTime; // ファイルを開いた時に指定された文だけシーク
    public int CS1_ForMatchMVPFlg;
    public int CS1_ForLoadMVPFlg;
    public int CS1_ForResizeMVPFlg;
    public int CS1_ForFilterMVPFlg;
    public FilterConfig CS1_FilterConfig;

    public unsafe Compositing.MixComponent* soundComponent; // サウンド
    public unsafe Compositing.MixComponent* videoComponent; // ビデオ
    //タイムライン

    public int CS1_SoundTime;   // サウンド再生時間。上書きされる。
    public int CS1_SoundOld; // 未使用

    public int CS1_TargetDelay; // サウンド再生時間 メインの値
    // 雑情報
    public int ErrorCount; //エラーフラグ or 回数
    public int CS1_ForDisplayFlg; // 未処理
    public int CS1_SorceSecond; //ソース　タイムライン最大時間
    public int CS1_PosFrame; //　タイムライン、フレーム位置
    public int CS1_PosTime; // タイムライン、時間位置
    public int CS1_Refresh; //　再生状態によって決められた値によって描き直されるかどうか決められるフラグ。
    public string CS1_DisplayMessage; // メッセージ
    public int CS1_DisplayMessageTime; //フレーム数。 りざると待ちしてsleepさせられるもの
    public unsafe D2D_RECT_F* CS1_DisplayMessageRectF;

    //スポット　スプリットモード
    public int xStart;
    public int yStart;
    public int xEnd;
    public int yEnd;

    // サムネイル用
    public Hashtable thumbnailData;
    public int thumbnailLength;
    public double thumbnailFps;
    public int thumbnailSecond;
    public int thumbnailOutWidth;
    public int thumbnailOutHeight;
    public int thumbnailMarginX;
    public int thumbnailMarginY;
    // 追加用
    public Thread loadThread;
    public Thread ResizeThread;
    public Thread FilterThread;
    public VideoControl videoControl; //コントロール用
    public Conversion parent;
  };

  public partial class Conversion: IDisposable
  {
    // m_Stateの配置フラグ
    private const int StateLeftEdge = 1;       // 左端
    private const int StateBottomEdge = 2;     // 下端
    private const int StateSplitMain = 64;     // スプリットモードのメイン
    private const int StateNoSplitMain = 256;
    private const int StateNoSplitSub = 512;
    /// <summary>
    /// 963 equals 1+2+64+128+256+512, so ANDing m_State with its complement clears the named edge
    /// and split flags (and bit 128) at once, before a layout sets new ones.
    /// </summary>
    private const int StateLayoutMask = 963;   // 配置関係のフラグ全部

    public string m_DebugMsg1;
    public string m_DebugMsg2;
    //メニューによる変更を受けつけるデータ
    public int m_ColLength;  // player設定
    public int m_RowLength;   // player設定
    /// <summary>
    /// Loops in the layout and file methods run over indices 0..m_VideoLength-1, so m_VideoParams
    /// must have at least this many entries.
    /// </summary>
    public int m_VideoLength; // playerのウインドウ数。リストのプレイリストのローカル変数  これを基礎にもっとも多いのは4*4の16.

    public int m_PlayMode;  //プレイリストに保存。
    public Thread m_MatchThread;
    public VideoParam[] m_VideoParams; // 動画ごとのパラメータ。 16動画で　長さ16。これを動かしている
    // 他の所から参照される値
    // 16スレッド使うで。
    // メインスレッド　　
    // 16スレッド　ffmpeg 処理
    // 16スレッド　フィルタ処理。 現在は表示されている力01とエラー処理している。リサイズ、エフェクトするようなコードにすれば負荷は減る
    // 16スレッド　match処理。 同時再生ファイルが決められて場合だけつかその処理。pause解除しか動かない。
    //
    public int m_CS1_FirstLoadWait;

    public int m_CS1_MSecond; //最小秒数
    public int m_CS1_FrameWait;
    public double m_CS1_SorceFPS;
    public int m_CS1_SoundSeekTime; // cs1ファイルを開くときに指定したフレーム数
    public int m_CS1_ResetSizeFlg; // フレームサイズの見直しを行う場合 0:通常、1 フルスクリーンに変更。通常に戻す
    public int m_NextRandam; // 0　なし 1 1秒後再生、
    public unsafe Mat *m_Dammy; // スプリットモードで使う

    // 表示関係
    public Stopwatch m_Stopwatch;
    public VideoControl m_AllVideoControl; // プレイリスト内の全体数
    public VideoControl m_MainVideoControl; // タイムライン以外
    public int m_ActiveVid;
    /// <summary>
    /// Holds path strings in sorted folder order (SetFile rebuilds it). All file indices in
    /// VideoParam point into this list.
    /// </summary>
    public ArrayList m_Files; // ファイルリストのオブジェクト　ファイルパスを保持 この上限を超えることはシーク以外でない。
                              //------------------------------------------------------------------------------------

    //--------------------------------
    // ここから下はコードで使われる関数
    //--------------------------------

    private void Destruct()
    {
      // デストラクタ
      Close();
    }

    /// <summary>
    /// Entering the canvas hides the config and volume overlays held in Globals.s_AddControls.
    /// </summary>
    public void Canvas_MouseEnter(object sender, System.EventArgs e)
    {
      Globals.s_AddControls.m_ConfigControl.Visible = false;
      Globals.s_AddControls.m_VolumeControl.Visible = false;
    }


    /// <summary>
    /// Every slot gets both edge flags and the same full-canvas rectangle, so the slots overlap.
    /// Slot 0 is marked NoSplitMain and every other slot NoSplitSub.
    /// </summary>
    public void NoSplit()
    {
      for (int i = 0; i < m_VideoLength; i++)
      {
        m_VideoParams[i].videoControl.m_State &= ~StateLayoutMask;
        // 通常状態にする
        m_VideoParams[i].videoControl.m_State |= StateLeftEdge;
        m_VideoParams[i].videoControl.m_State |= StateBottomEdge;
        if (i == 0)
        {
          m_VideoParams[0].videoControl.m_State |= StateNoSplitMain;
        }
        else
        {
          m_VideoParams[i].videoControl.m_State |= StateNoSplitSub;
        }
        SetSize(i, 0, 0, Globals.s_Canvas.Height, Globals.s_Canvas.Width);
      }
    }

    /// <summary>
    /// Grid layout. In Nomal style the grid is 1x1, so only slot 0 is placed and the other slots
    /// keep their previous rectangles. Otherwise CalcSmallVideoSize chooses row and col, but each
    /// cell gets canvas/row by canvas/col rather than the 16:9 size it returns.
    /// </summary>
    public void SplitNormal()
    {
      int row, col;
      int width, height;
      if (Globals.s_CurrentPlaylist.m_Style == (int)Globals.Style.Nomal)
      {
        // 全画面表示
        col = 1;
        row = 1;
      }
      else
      {
        SplitInfo splitInfo = CalcSmallVideoSize(m_VideoLength, Globals.s_Canvas.Width, Globals.s_Canvas.Height);
        col = splitInfo.col;
        row = splitInfo.row; // 2個
      }
      height = Globals.s_Canvas.Height / row;
      width = Globals.s_Canvas.Width / col;
      int l_Top = 0; // 上位置
      int l_Row = 0; // 行 上から
      int l_Left; // 左位置
      int l_Video;
      int l_Col;
      for (int r = 0; r < row; r++)
      {
        l_Left = 0;
        l_Col = 0;
        for (int c = 0; c < col; c++)
        {
          // Slots fill row by row. The break ends the current row once every slot is placed, and
          // because row comes from a ceiling this only happens in the last row.
          l_Video = l_Row * col + c;
          if (l_Video == m_VideoLength)
          {
            break;
          }
          m_VideoParams[l_Video].videoControl.m_State &= ~StateLayoutMask;
          // 通常状態にする
          if (l_Col == 0)
          {
            m_VideoParams[l_Video].videoControl.m_State |= StateLeftEdge;
          }
          // Only cells in the final row get the bottom edge flag, and only cells in column 0 get
          // the left edge flag.
          if (l_Row == row - 1)
          {
            m_VideoParams[l_Video].videoControl.m_State |= StateBottomEdge;
          }
          SetSize(l_Video, l_Left, l_Top, height, width);

          l_Left = l_Left + width;
          l_Col++;
        }
        l_Top = l_Top + height;
        l_Row++;
      }
    }

    /// <summary>
    /// Puts slot id across the full width, at the top (HORIZONTAL_UP) or bottom, and tiles the
    /// other m_VideoLength-1 slots in the remaining band. For example, with a canvas height of 1000
    /// and m_SplitHorizontal_Up at 0.6, the main slot is 600 high at y 0 and the tiles start at y
    /// 600.
    /// </summary>
    public void SplitHorizontal(int id)
    {
      int width, height;
      int top;
      int l_Top;
      int l_Row = 0; // 行 上から
      int l_Left = 0;
      width = Globals.s_Canvas.Width;
      SplitInfo splitInfo;
      l_Top = 0;
      m_VideoParams[id].videoControl.m_State &= ~StateLayoutMask;
      // 通常状態にする
      m_VideoParams[id].videoControl.m_State |= StateLeftEdge;
      m_VideoParams[id].videoControl.m_State |= StateSplitMain;
      if (Globals.s_CurrentPlaylist.m_SplitMode == SC_SPLIT_MODE.HORIZONTAL_UP)
      { // 上
        height = Globals.s_Canvas.Height;
        // The variable top is used as the main slot's height here, not its y position. For the
        // lower variant, the height is (1 - ratio) * height and the main slot's y is canvas height
        // minus that.
        top = (int)(height * Globals.s_CurrentPlaylist.m_SplitHorizontal_Up);
      }
      else
      {   // 下
        height = Globals.s_Canvas.Height;
        top = (int)((1 - Globals.s_CurrentPlaylist.m_SplitHorizontal_Under) * height);
        l_Top = Globals.s_Canvas.Height - top;
        m_VideoParams[id].videoControl.m_State |= StateBottomEdge;
      }
      SetSize(id, 0, l_Top, top, width);

      splitInfo = CalcSmallVideoSize(m_VideoLength - 1, Globals.s_Canvas.Width, Globals.s_Canvas.Height - top);
      int y = 0; // 行 上から
      if (Globals.s_CurrentPlaylist.m_SplitMode == SC_SPLIT_MODE.HORIZONTAL_UP)
      {
        y = top;
      }
      // リストがひとつずれる歴史的な失敗。

      l_Row = 0;
      l_Left = 0;

      // The loop skips id, so the tile order is the slot order with the main slot left out.
      for (int num = 0; num < m_VideoLength; num++)
      {
        if (num == id)
        { // すでに処理済み
          continue;
        }
        m_VideoParams[num].videoControl.m_State &= ~StateLayoutMask;
        // 通常状態にする
        if (l_Left == 0)
        {
          m_VideoParams[num].videoControl.m_State |= StateLeftEdge;
        }
        // The bottom-edge flag goes to the last tile row only when the tiles sit below the main
        // slot. In the lower variant the main slot owns the bottom edge.
        if (l_Row == (splitInfo.row - 1) && Globals.s_CurrentPlaylist.m_SplitMode == SC_SPLIT_MODE.HORIZONTAL_UP)
        {
          m_VideoParams[num].videoControl.m_State |= StateBottomEdge;
        }
        SetSize(num, l_Left, y, splitInfo.height, splitInfo.width);

        int l_width = splitInfo.width;
        // Wraps after the last tile that fits. Example with a canvas width of 1920 and tiles 640
        // wide: left 0 gives 0+1280 and moves to 640, 640+1280=1920 moves to 1280, and
        // 1280+1280>1920 wraps, giving three tiles per row.
        if ((l_width * 2 + l_Left) <= Globals.s_Canvas.Width)
        {
          l_Left = l_Left + l_width;
        }
        else
        {
          y = y + splitInfo.height;
          l_Left = 0;
          l_Row++;
        }
      }
    }




    /// <summary>
    /// Puts slot id over the full height at the left (VERTICAL_LEFT) or right, with width
    /// mainWidth, and tiles the other slots in the remaining columns using the same wrap rule as
    /// SplitHorizontal.
    /// </summary>
    public void SplitVertical(int id)
    {
      int width;
      int r_width;
      int l_Left;    // 左位置
      int mainWidth;
      SplitInfo splitInfo;
      int l_Col;
      l_Left = 0;
      m_VideoParams[id].videoControl.m_State &= ~StateLayoutMask;
      // 通常状態にする
      m_VideoParams[id].videoControl.m_State |= StateBottomEdge;
      m_VideoParams[id].videoControl.m_State |= StateSplitMain;
      if (Globals.s_CurrentPlaylist.m_SplitMode == SC_SPLIT_MODE.VERTICAL_LEFT)
      { // 左
        width = Globals.s_Canvas.Width;
        mainWidth = (int)(width * Globals.s_CurrentPlaylist.m_SplitVertical_Left);
        m_VideoParams[id].videoControl.m_State |= StateLeftEdge;
      }
      else
      {   // 右
        width = Globals.s_Canvas.Width;
        // For the right variant, mainWidth is (1 - ratio) * width and the main slot starts at
        // width - mainWidth. The tiles then run from x 0 up to r_width, which is the canvas width
        // minus mainWidth.
        mainWidth = (int)((1 - Globals.s_CurrentPlaylist.m_SplitVertical_Right) * width);
        l_Left = Globals.s_Canvas.Width - mainWidth;
      }
      SetSize(id, l_Left, 0, Globals.s_Canvas.Height, mainWidth);


      splitInfo = CalcSmallVideoSize(m_VideoLength - 1, Globals.s_Canvas.Width - mainWidth, Globals.s_Canvas.Height);
      int y = 0;   // 上位置
      int x = 0;   // 左位置
      r_width = Globals.s_Canvas.Width;
      if (Globals.s_CurrentPlaylist.m_SplitMode == SC_SPLIT_MODE.VERTICAL_LEFT)
      {
        x = mainWidth;
      }
      else
      {
        r_width = Globals.s_Canvas.Width - mainWidth;
      }
      // リストがひとつずれる歴史的な失敗。
      l_Col = 0;

      for (int num = 0; num < m_VideoLength; num++)
      {
        if (num == id)
        { // すでに処理済み
          continue;
        }
        m_VideoParams[num].videoControl.m_State &= ~StateLayoutMask;
        // 通常状態にする
        if (x == 0)
        {
          m_VideoParams[num].videoControl.m_State |= StateLeftEdge;
        }
        if (l_Col == (splitInfo.row - 1))
        {
          m_VideoParams[num].videoControl.m_State |= StateBottomEdge;
        }
        SetSize(num, x, y, splitInfo.height, splitInfo.width);

        int l_width = splitInfo.width;
        if (l_width * 2 + x <= r_width)
        {
          x = x + l_width;
        }
        else
        {
          y = y + splitInfo.height;
          if (Globals.s_CurrentPlaylist.m_SplitMode == SC_SPLIT_MODE.VERTICAL_LEFT)
          {
            x = mainWidth;
          }
          else
          {
            x = 0;
          }
          l_Col++;
        }
      }
    }

    /// <summary>
    /// Compares two 16:9 packings of length tiles in width x height and returns the one with wider
    /// tiles. The first adds rows until the columns fit the width, and the second adds columns
    /// until the rows fit the height. Example with 4 tiles on 1920x1080: the first gives 2x2 of
    /// 960x540, the second also gives 960x540, and the tie returns the second.
    /// </summary>
    public static SplitInfo CalcSmallVideoSize(int length, int width, int height)
    {
      // 　横が無限なら
      SplitInfo splitInfo1 = new SplitInfo();
      SplitInfo splitInfo2 = new SplitInfo();
      // リストの作成は，行の個数が求まったら。
      int row;
      int col;
      double clipCount;
      splitInfo1.row = 1;
      splitInfo1.height = height;
      clipCount = (double)length;
      col = (int)Math.Ceiling(clipCount);
      splitInfo1.col = col;
      splitInfo1.width = height * 16 / 9;
      if (splitInfo1.width * col > width)
      {
        do
        {
          splitInfo1.row++;
          splitInfo1.height = height / splitInfo1.row;
          splitInfo1.col = (int)Math.Ceiling(clipCount / splitInfo1.row);
          splitInfo1.width = splitInfo1.height * 16 / 9;
        } while (splitInfo1.col * splitInfo1.width > width);
      }
      splitInfo2.col = 1;
      splitInfo2.width = width; // 求めるサイズ
      // splitInfo2 starts as one column of col rows, where col is the tile count computed above.
      splitInfo2.row = col;
      splitInfo2.height = width * 9 / 16;
      if (splitInfo2.height * col > height)
      {
        do
        {
          splitInfo2.col++;
          splitInfo2.width = width / splitInfo2.col;
          splitInfo2.row = (int)Math.Ceiling(clipCount / splitInfo2.col);
          splitInfo2.height = splitInfo2.width * 9 / 16;
        } while (splitInfo2.row * splitInfo2.height > height);
      }
      if (splitInfo1.width > splitInfo2.width)
      {
        return splitInfo1;
      }
      else
      {
        return splitInfo2;
      }
    }

    /// <summary>
    /// Calls ResetFrame first, so every relayout bumps the resize number and makes the slot's
    /// frames reload at the new size. Note that videoControl.SetLocation takes top before left and
    /// height before width.
    /// </summary>
    public void SetSize(int vId, int videoLeft, int videoTop, int videoHeight, int videoWidth)
    {
      ResetFrame(m_VideoParams[vId]);
      //ここでロックは　不要
      m_VideoParams[vId].X = videoLeft;
      m_VideoParams[vId].Y = videoTop;
      m_VideoParams[vId].CS1_height = videoHeight;
      m_VideoParams[vId].CS1_width = videoWidth;

      m_VideoParams[vId].xStart = videoLeft;
      m_VideoParams[vId].yStart = videoTop;
      m_VideoParams[vId].xEnd = videoLeft + videoWidth;
      m_VideoParams[vId].yEnd = videoTop + videoHeight;
      m_VideoParams[vId].videoControl.SetLocation(videoTop, videoLeft, videoHeight, videoWidth);
    }

    /// <summary>
    /// Appends matching paths to files rather than replacing them. Only DirectoryNotFoundException
    /// is caught and logged, so any other exception from Directory.GetFiles reaches the caller.
    /// </summary>
    public void GetAllFiles(string folder, string searchPlaylist, ArrayList files, bool subFolder)
    {
      bool bsubFolder = subFolder; // FalseでＯＫ
      string[] fs;
      System.IO.SearchOption option = ((bsubFolder == true) ? System.IO.SearchOption.AllDirectories : System.IO.SearchOption.TopDirectoryOnly); // TopDirectoryOnly AllDirectories
      try
      {
        fs = System.IO.Directory.GetFiles(folder, searchPlaylist, option);
        files.AddRange(fs);
      }
      catch (System.IO.DirectoryNotFoundException direrr)
      {
        Debug.WriteLine("GetAllFiles:{0}", direrr.Message);
      }
    }

    /// <summary>
    /// Keeps m_Files when file is already in it, comparing with string Equals, which is
    /// case-sensitive. Otherwise it rebuilds m_Files from the top level of file's folder, sorted
    /// and filtered by Utility.CheckFile, and appends file at the end if the filter rejected it.
    /// Either way, the slot's index ends up pointing at file.
    /// </summary>
    public void SetFile(int terget, string file)
    { // video0のファイル、ファイルパス
      // 現在のプレイリストの中に当該ファイルがあるかどうか
      // 実動作デーダ、保存するもの
      int result;
      int i;
      result = -1;
      if (0 < m_Files.Count)
      {
        for (i = 0; i < m_Files.Count; i++)
        {
          if (m_Files[i].Equals(file) == true)
          {
            result = i;
            break;
          }
        }
      }

      if (result == -1)
      {
        int fileCount;
        m_Files.Clear();

        ArrayList files;
        files = new ArrayList();
        GetAllFiles(Path.GetDirectoryName(file), "*.*", files, false);  // Fasleで一つのフォルダ以下は読まない
        files.Sort();
        fileCount = 0;
        foreach (string folderFile in files)
        { // プレイリスト用のフォルダ内を全部走査
          if (Utility.CheckFile(folderFile) == true)
          { // 条件が成立（対象ファイルだったら）
            //  patternに入っているかどうか
            if (file.Equals(folderFile))
            {
              result = fileCount;
            }
            m_Files.Add(folderFile);
            fileCount++;
          }
        }
        if (result == -1)
        {
          m_Files.Add(file);
          result = m_Files.Count - 1;
        }
      }
      m_VideoParams[terget].CS1_FileIndex = result;
      InitFileParam(m_VideoParams[terget]);
    }

    /// <summary>
    /// Pages the slots through m_Files. A move of 0 restarts at index 0, a positive move continues
    /// after the last slot's index, and a negative move goes back m_VideoLength from slot 0,
    /// clamped at 0. Example with 10 files, 4 slots and the last slot on 8: a positive move gives
    /// 9, and the clamp holds the remaining slots at 9 too.
    /// </summary>
    public void SetFilesOrder(int move)
    {
      int current;
      int i;
      VideoParam videoParam = m_VideoParams[0];
      // Slot 0 still showing a pending change (1) blocks the whole reorder.
      if (videoParam.CS1_FileChange == 1)
      {
        return;
      }
      if (move == 0)
      { // index が0というわけではない
        current = 0;
      }
      else if (move > 0)
      {
        current = m_VideoParams[m_VideoLength - 1].CS1_FileIndex + 1;
      }
      else if (move < 0)
      {
        current = (videoParam.CS1_FileIndex - m_VideoLength);
        if (current < 0)
        {
          current = 0;
        }
      }
      else current = 0;
      for (i = 0; i < m_VideoLength; i++)
      {
        if (current >= m_Files.Count)
        {
          current = m_Files.Count - 1;
        }
        if (current == 0)
        {
          m_VideoParams[i].CS1_FileEdge = 1;
        }
        else if (current == m_Files.Count - 1)
        {
          m_VideoParams[i].CS1_FileEdge = 2;
        }
        m_VideoParams[i].CS1_FileIndex = current;

        InitFileParam(m_VideoParams[i]);
        current++;
      }
    }

    /// <summary>
    /// A non-negative terget reshuffles one slot and -1 reshuffles all of them; other negative
    /// values do nothing. Random.Next(m_Files.Count) returns 0..Count-1, and several slots can draw
    /// the same file.
    /// </summary>
    public void SetFilesShuffle(int terget)
    {
      if (terget >= 0)
      {
        //ランダム
        m_VideoParams[terget].CS1_FileIndex = Globals.s_Random.Next(m_Files.Count);
        InitFileParam(m_VideoParams[terget]);
      }
      else if (terget == -1)
      {
        for (int i = 0; i < m_VideoLength; i++)
        {
          //ランダム
          m_VideoParams[i].CS1_FileIndex = Globals.s_Random.Next(m_Files.Count);
          InitFileParam(m_VideoParams[i]);
        }
      }
    }

    /// <summary>
    /// Marks the slot as needing its file opened: it resets the frame, drops thumbnails, sets
    /// CS1_FileChange to 1, unpauses loading, clamps an out-of-range index to 0 and clears the
    /// control.
    /// </summary>
    public void InitFileParam(VideoParam videoParam)
    {
      ResetFrame(videoParam);
      videoParam.thumbnailData = null;   // サムネイル情報
      videoParam.CS1_FileChange = 1;
      videoParam.CS1_ForLoadPause = 0;
      if (videoParam.CS1_FileIndex >= m_Files.Count)
      {
        videoParam.CS1_FileIndex = 0;
      }
      videoParam.videoControl.Clear();
    }

    /// <summary>
    /// Static, so callers can reset any slot. The increment makes CS1_ResizeNo differ from the
    /// copies the stages keep, and the two flags ask the match and load sides to redo their work.
    /// </summary>
    public static void ResetFrame(VideoParam videoParam)
    {
      videoParam.CS1_ForMatchMVPFlg = 1;
      videoParam.CS1_ResizeNo = (videoParam.CS1_ResizeNo + 1);//  これで瞬間に反応
      videoParam.CS1_ForLoadResizeFlg = 1;   // ピクチャだけリロードするため。
    }

    public void ResetMemoryVideoParam()
    {
      Globals.s_CurrentPlaylist.m_MVP = new MemoryVideoParam[m_VideoLength];
      for (int i = 0; i < m_VideoLength; i++)
      {
        Globals.s_CurrentPlaylist.m_MVP[i] = new MemoryVideoParam();
      }
    }
    /// <summary>
    /// Rebuilds the array when it is null, when its length differs from m_VideoLength, or when slot
    /// 0's m_FilterId disagrees with the style (1 is kept only for DYNAMIC). In DYNAMIC style, slot
    /// 0 is then fixed to filter 1 with switch 1.
    /// </summary>
    public void InitMemoryVideoParam()
    { // 基本は、プレイバックスタイルごとに初期化する記憶しておく　。要ると思う。
      if (Globals.s_CurrentPlaylist.m_MVP == null)
      { // 初回などの処理はDeserializeして作る  現状プレイリストの場合合わない
        ResetMemoryVideoParam();
      }
      // This check is reached after the null branch, so m_MVP is non-null here.
      if (Globals.s_CurrentPlaylist.m_MVP.Length != m_VideoLength)
      { // 最終的な抑え
        ResetMemoryVideoParam();
      }
      if (Globals.s_CurrentPlaylist.m_Style != SC_CONVERT_STYLE.DYNAMIC && Globals.s_CurrentPlaylist.m_MVP[0].m_FilterId == 1)
      {
        ResetMemoryVideoParam();
      }
      if (Globals.s_CurrentPlaylist.m_Style == SC_CONVERT_STYLE.DYNAMIC)
      { // 　プレイバックスタイルがメインモードだったら、フィルターが変化していたら，元のフィルター
        if (Globals.s_CurrentPlaylist.m_MVP[0].m_FilterId != 1)
        {
          ResetMemoryVideoParam();
        }
        // プレイバックスタイルがメインモードだったら この値で固定
        Globals.s_CurrentPlaylist.m_MVP[0].m_FilterId = 1;
        Globals.s_CurrentPlaylist.m_MVP[0].m_FilterSwitch = 1;             // Conversetionの切り替え
      }

      for (int i = 0; i < m_VideoLength; i++)
      {
        SetMemoryVideoParam(i);
      }
    }

    public void SetSeekTime(int vId, int seekTime)
    {
      m_VideoParams[vId].CS1_SeekTime = seekTime;  // ファイルを開いた時に指定された文だけシーク
    }
    /// <summary>
    /// Steps through a three-slot ring (0→1→2→0) and skips the slot equal to processing. Example:
    /// workIndex 2 with processing 0 advances to 0, which is busy, so it returns 1. workIndex 0
    /// with processing 2 returns 1 directly.
    /// </summary>
    public static int NextWorkIndex(int workIndex, int processing) // カレントワークインデックス,現在workに指示されている値,処理済みの値、処理中の値
    { // サイズ３のサーキュラーリスト では0>1,1>2,2>0を順番に作ってくれるループする計算
      // この時になれる値はワーク中or 終了、となる。
      // この計算は処理順。したがって ー10は0,0 >1なので　スレッド0と1が現在の二枚の画像になる　　スレッド2は消える
      workIndex++;
      if (workIndex == 3)
      {
        workIndex = 0;
      }
      if (processing == workIndex)
      { // processingが3個の画像のどれか
        workIndex++;
        if (workIndex == 3)
        {
          workIndex = 0;
        }
      }
      return workIndex;
    }

    /// <summary>
    /// Only the disposing path runs Destruct, which calls Close. No finalizer is defined in this
    /// class.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
      if (disposing)
      {
        // フィールドのマネージ状態のオブジェクトを処理します。
        Destruct();
      }
    }

    /// <summary>
    /// このクラスによって使用されているすべてのリソースを解放します。
    /// </summary>
    public void Dispose()
    {
      // Suppressing finalization after the managed cleanup follows the standard IDisposable
      // pattern.
      this.Dispose(true);
      GC.SuppressFinalize(this);
    }
  }
}
