/*
 * Runs one playback session. The constructor builds the file list from the current playlist,
 * creates one VideoParam and VideoControl per tile, adds the black canvas, applies the stored tile
 * settings and picks the first files, then starts one background thread per tile running
 * VideoProcess. Each thread moves its play time forward by stopwatch time, reopens its file when
 * CS1_FileChange is set, and hands frames to DirectX9.Renderer through SetFrame; Canvas_Paint
 * draws them on the UI thread. Work that needs the form goes through Request, which drops requests
 * once this session has closed or been replaced. Close sets m_Closed under m_FrameLock, so the
 * threads stop and no late frame reaches the renderer.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace RandomPlayer
{
  public partial class Conversion
  {
    /// <summary>
    /// Bit in VideoControl.m_State; Pause sets or clears it, and VideoProcess stops moving play
    /// time forward while it is set.
    /// </summary>
    private const int StatePause = 0x10;       // 一時停止
    private const int StateNoTimeline = 0x800; // 静止画(タイムラインなし)
    /// <summary>
    /// A playing tile reads a new frame at most once per 400 ms; seeks and file changes force a
    /// read at once.
    /// </summary>
    private const int FrameInterval = 400;     // 表示フレームの更新間隔(ms)

    /// <summary>
    /// volatile, so the tile threads see the write from Close on their next loop check without
    /// taking a lock.
    /// </summary>
    private volatile bool m_Closed;
    private readonly object m_FrameLock = new object(); // 閉じた後のフレームを残さないため

    /// <summary>
    /// 現在のプレイリストの再生を始める(ファイルリスト、キャンバス、タイル、レイアウト)
    /// </summary>
    public unsafe Conversion()
    {
      // RequestProcess later compares Globals.s_Conv with this instance to discard requests from a
      // session that has been replaced.
      Globals.s_Conv = this;
      Playlist playlist = Globals.s_CurrentPlaylist;
      m_Stopwatch = Stopwatch.StartNew();

      // ファイルリスト
      m_Files = new ArrayList();
      // Folder mode takes each selected folder in array order, sorts the files it finds with the
      // default string comparison, and keeps those that Utility.CheckFile accepts.
      if (playlist.m_PlayTerget == (int)Globals.PlayTerget.Folder)
      {
        for (int i = 0; playlist.folders != null && i < playlist.folders.Length; i++)
        {
          FolderParam folder = playlist.folders[i];
          if (folder != null && folder.select)
          {
            ArrayList files = new ArrayList();
            GetAllFiles(folder.path, "*.*", files, folder.sub);
            files.Sort();
            foreach (string file in files)
            {
              if (Utility.CheckFile(file))
              {
                m_Files.Add(file);
              }
            }
          }
        }
      }
      else
      {
        // 選択したファイルを順序どおりに(同じ順序なら一覧の並びのまま)
        ArrayList selected = new ArrayList();
        for (int i = 0; playlist.files != null && i < playlist.files.Length; i++)
        {
          FolderParam file = playlist.files[i];
          if (file != null && file.select)
          {
            int at = selected.Count;
            // Insertion sort by order that scans from the end and stops at the first entry that is
            // not larger; orders 2a, 1, 2b become 1, 2a, 2b.
            while (at > 0 && ((FolderParam)selected[at - 1]).order > file.order)
            {
              at--;
            }
            selected.Insert(at, file);
          }
        }
        foreach (FolderParam file in selected)
        {
          if (Utility.CheckFile(file.path))
          {
            m_Files.Add(file.path);
          }
        }
      }

      // 動画数
      if (playlist.m_Style == (int)Globals.Style.Nomal)
      {
        m_VideoLength = 1;
      }
      else if (playlist.m_Style == (int)Globals.Style.Split)
      {
        // Split style gets two more tiles than the playlist count; m_VideoLength 3 gives 5 tiles.
        m_VideoLength = playlist.m_VideoLength + 2;
      }
      else
      {
        // Any style other than Nomal and Split uses two tiles.
        m_VideoLength = 2;
      }
      // m_SplitVid must name an existing tile; a stale value from a layout with more tiles falls
      // back to tile 0.
      if (playlist.m_SplitVid >= m_VideoLength)
      {
        playlist.m_SplitVid = 0;
      }

      // タイル
      m_VideoParams = new VideoParam[m_VideoLength];
      for (int i = 0; i < m_VideoLength; i++)
      {
        VideoParam videoParam = new VideoParam();
        videoParam.vId = i;
        videoParam.videoLength = m_VideoLength;
        videoParam.parent = this;
        // -1 means no seek is pending; VideoProcess seeks only when the value is 0 or more.
        videoParam.CS1_SeekTime = -1;
        videoParam.soundComponent = Compositing.MixComponent.Create();
        videoParam.videoControl = new VideoControl(i, m_VideoLength == 1, m_VideoLength);
        m_VideoParams[i] = videoParam;
      }
      // A single tile uses its own control as the overall one; with several tiles a separate
      // control with id -1 is made and no tile is active, and ResetSize and Close recognise that
      // control by m_Id == -1.
      if (m_VideoLength == 1)
      {
        m_AllVideoControl = m_VideoParams[0].videoControl;
        m_ActiveVid = 0;
      }
      else
      {
        m_AllVideoControl = new VideoControl(-1, true, m_VideoLength);
        m_ActiveVid = -1;
      }
      m_MainVideoControl = m_AllVideoControl;

      // キャンバス(コントロールバーの後ろ)
      Globals.s_Canvas = new PictureBox
      {
        BackColor = Color.Black,
        Location = new Point(0, 0),
        Size = Globals.s_MainForm.ClientSize,
        Margin = new Padding(0),
        TabStop = false
      };
      Globals.s_CanvasSizeX = Globals.s_Canvas.Width;
      Globals.s_CanvasSizeY = Globals.s_Canvas.Height;
      Globals.s_Canvas.MouseEnter += Canvas_MouseEnter;
      Globals.s_Canvas.Paint += Canvas_Paint;
      Globals.s_MainForm.Controls.Add(Globals.s_Canvas);
      Globals.s_MainForm.InitChildIndex();

      InitMemoryVideoParam();

      // 最初のファイル
      if (playlist.m_Randam)
      {
        SetFilesShuffle(-1);
      }
      else
      {
        SetFilesOrder(0);
      }

      ResetSize();
      Globals.s_AddControls.UpdateTopControlPanel();
      Globals.s_Canvas.Visible = true;
      m_MainVideoControl.ButtonUpdate();

      for (int i = 0; i < m_VideoLength; i++)
      {
        // Threads start last, once tiles, canvas and first files are in place; as background
        // threads they do not keep the process alive.
        m_VideoParams[i].loadThread = new Thread(new ParameterizedThreadStart(VideoProcess));
        m_VideoParams[i].loadThread.IsBackground = true;
        m_VideoParams[i].loadThread.Start(m_VideoParams[i]);
      }
    }

    /// <summary>
    /// タイルの記憶設定(フィルター、スライダー、色属性、音量)をそのタイルの作業用設定に反映する
    /// </summary>
    public void SetMemoryVideoParam(int vId)
    {
      VideoParam videoParam = m_VideoParams[vId];
      MemoryVideoParam memoryParam = Globals.s_CurrentPlaylist.m_MVP[vId];
      // Init runs on the stored entry before it is attached; a new working FilterConfig is built
      // on each call, and the slider values are written into its m_Methods.
      MemoryVideoParam.Init(vId, memoryParam);
      videoParam.MemoryParam = memoryParam;
      memoryParam.UpdateHsv(5f);

      // 選んだフィルターの作業用コピーに、スライダーの値を入れる
      FilterConfig filter = Globals.s_SystemConfig.m_FilterConfigs[memoryParam.GetFilterConfigIndex()];
      FilterConfig work = new FilterConfig();
      filter.Copy(work, 11004);
      work.m_FilterName = filter.m_FilterName;
      if (filter.m_VariableMethods != null)
      {
        for (int i = 0; i < filter.m_VariableMethods.Length; i++)
        {
          FilterMethod variable = filter.m_VariableMethods[i];
          // A variable method names the method slot it adjusts through threadId; slots beyond the
          // working method count are skipped.
          if (variable.threadId < work.m_Methods.Length)
          {
            SystemConfig.SetFilterVariable(work.m_Methods[variable.threadId], variable, memoryParam.m_FilterTrackBar[i]);
          }
        }
      }

      // 色属性のメソッド
      FilterConfig colors = new FilterConfig();
      // The colour attribute methods go through the same Copy into a new config, then each takes
      // its slider value from m_FilterTrackBarC by position and becomes the working filter's
      // m_VariableMethods.
      new FilterConfig { m_Methods = Globals.s_SystemConfig.m_VariableMethodsC }.Copy(colors, 11004);
      for (int i = 0; i < colors.m_Methods.Length; i++)
      {
        SystemConfig.SetFilterVariable(colors.m_Methods[i], Globals.s_SystemConfig.m_VariableMethodsC[i], memoryParam.m_FilterTrackBarC[i]);
      }
      work.m_VariableMethods = colors.m_Methods;
      videoParam.CS1_FilterConfig = work;

      // 各スレッドに設定の読み直しを知らせる
      videoParam.CS1_ForMatchMVPFlg = 1;
      videoParam.CS1_ForLoadMVPFlg = 1;
      videoParam.CS1_ForResizeMVPFlg = 1;
      videoParam.CS1_ForFilterMVPFlg = 1;

      // 音量
      Module1.ApplyVideoMute(vId, memoryParam.m_SoundMute);
    }

    /// <summary>
    /// スタイルと分割モードでタイルを並べ直し、分割バーと全体のコントロールを置く
    /// </summary>
    public void ResetSize()
    {
      Playlist playlist = Globals.s_CurrentPlaylist;
      Globals.s_Canvas.Size = Globals.s_MainForm.ClientSize;
      Globals.s_CanvasSizeX = Globals.s_Canvas.Width;
      Globals.s_CanvasSizeY = Globals.s_Canvas.Height;

      bool split = false;
      // DYNAMIC style ignores the split mode; a single tile or NORMAL mode lays out with no split
      // bar; the horizontal modes and every other mode split around tile m_SplitVid and show the
      // bar.
      if (playlist.m_Style == SC_CONVERT_STYLE.DYNAMIC)
      {
        NoSplit();
      }
      else if (m_VideoLength == 1 || playlist.m_SplitMode == SC_SPLIT_MODE.NORMAL)
      {
        SplitNormal();
      }
      else if (playlist.m_SplitMode == SC_SPLIT_MODE.HORIZONTAL_UP || playlist.m_SplitMode == SC_SPLIT_MODE.HORIZONTAL_UNDER)
      {
        SplitHorizontal(playlist.m_SplitVid);
        split = true;
      }
      else
      {
        SplitVertical(playlist.m_SplitVid);
        split = true;
      }

      if (split)
      {
        Globals.s_AddControls.RepaintSplitControl(true, 0, 0);
      }
      Globals.s_AddControls.m_SplitControl.Visible = split;

      // 全体のコントロール
      if (m_AllVideoControl.m_Id == -1)
      {
        // The separate overall control is marked StateLeftEdge and stretched over the whole
        // canvas.
        m_AllVideoControl.m_State |= StateLeftEdge;
        m_AllVideoControl.SetLocation(0, 0, Globals.s_CanvasSizeY, Globals.s_CanvasSizeX);
      }
      Globals.s_MainForm.SetVideoControlVisible(true);
      Globals.s_Canvas.Invalidate();
    }

    /// <summary>
    /// 1:一時停止 0:再生 -1:切り替え
    /// </summary>
    public void Pause(int vId, int pause)
    {
      VideoControl videoControl = m_VideoParams[vId].videoControl;
      if (pause == -1)
      {
        // -1 toggles, giving 0 when paused and 1 when playing; any value other than 1 resumes.
        pause = (videoControl.m_State & StatePause) != 0 ? 0 : 1;
      }
      if (pause == 1)
      {
        videoControl.AddState(StatePause);
      }
      else
      {
        videoControl.DeleteState(StatePause);
      }
    }

    public unsafe void Close()
    {
      // A second call returns at once.
      if (m_Closed)
      {
        return;
      }
      // Setting the flag inside m_FrameLock means a SetFrame already holding the lock finishes
      // first, and any later one sees m_Closed and drops its frame, so nothing lands after
      // Renderer.Clear below.
      lock (m_FrameLock)
      {
        m_Closed = true;
      }
      Globals.s_AddControls.AddControlsHidden();
      for (int i = 0; i < m_VideoLength; i++)
      {
        m_VideoParams[i].videoControl.Close();
        Compositing.MixComponent.Release(m_VideoParams[i].soundComponent);
        m_VideoParams[i].soundComponent = null;
      }
      // The separate overall control exists only with several tiles; with one tile it was already
      // closed as tile 0's control.
      if (m_AllVideoControl.m_Id == -1)
      {
        m_AllVideoControl.Close();
      }
      if (Globals.s_Canvas != null)
      {
        Globals.s_MainForm.Controls.Remove(Globals.s_Canvas);
        Globals.s_Canvas.Dispose();
        Globals.s_Canvas = null;
      }
      DirectX9.Renderer.Clear();
      Utility.CursorShow();
    }

    /// <summary>
    /// タイマー処理から: コントロールバーの時間とファイル名、キャンバスの描き直し
    /// </summary>
    public void UpdateControls()
    {
      for (int i = 0; i < m_VideoLength; i++)
      {
        VideoParam videoParam = m_VideoParams[i];
        VideoControl videoControl = videoParam.videoControl;
        if (videoParam.CS1_SorceSecond > 0)
        {
          // CS1_PosTime is in ms and CS1_SorceSecond in whole seconds, so 90 000 ms of a 300 s
          // file gives 0.3; capped at 1 because play time can run past the truncated duration
          // before the file switches.
          videoControl.m_SeekBarRate = Math.Min(1.0, videoParam.CS1_PosTime / (videoParam.CS1_SorceSecond * 1000.0));
          videoControl.m_Time1.Text = Utility.GetTimeString(videoParam.CS1_PosTime / 1000);
          videoControl.m_Time2.Text = " / " + Utility.GetTimeString(videoParam.CS1_SorceSecond);
        }
        else
        {
          // -1 marks that there is no seek position, as for still images and before a file opens.
          videoControl.m_SeekBarRate = -1;
          videoControl.m_Time1.Text = "";
          videoControl.m_Time2.Text = "";
        }
        // In DYNAMIC style the file name label is left as it is.
        if (Globals.s_CurrentPlaylist.m_Style != SC_CONVERT_STYLE.DYNAMIC)
        {
          videoControl.m_Label2.Text = videoParam.filePath == null ? "" : Path.GetFileName(videoParam.filePath);
        }
        videoControl.m_SeekBar.Invalidate();
      }
      if (Globals.s_AddControls.m_ThumbnailControl.Visible)
      {
        Globals.s_AddControls.m_ThumbnailCanvas.Invalidate();
      }
      Globals.s_Canvas.Invalidate();
    }

    private void Canvas_Paint(object sender, PaintEventArgs e)
    {
      // 後ろのタイルから描いて、0番(メイン)を前に
      for (int i = m_VideoLength - 1; i >= 0; i--)
      {
        VideoParam videoParam = m_VideoParams[i];
        DirectX9.Renderer.Draw(e.Graphics, i, new Rectangle(videoParam.X, videoParam.Y, videoParam.CS1_width, videoParam.CS1_height));
      }
    }

    /// <summary>
    /// タイルごとのスレッド: ファイルを開き、再生時間を進め、表示フレームを読む
    /// </summary>
    private void VideoProcess(object param)
    {
      VideoParam videoParam = (VideoParam)param;
      cv.VideoCapture capture = null;
      // last holds the previous loop time, so play time moves by the real elapsed milliseconds,
      // not by the 40 ms sleep.
      long last = m_Stopwatch.ElapsedMilliseconds;
      long lastFrame = long.MinValue;
      while (!m_Closed)
      {
        try
        {
          long now = m_Stopwatch.ElapsedMilliseconds;
          long elapsed = now - last;
          last = now;
          bool frame = false;

          // The flag is cleared before OpenFile runs, so a new request raised during the open is
          // picked up on the next pass.
          if (videoParam.CS1_FileChange == 1)
          {
            videoParam.CS1_FileChange = 0;
            capture = OpenFile(videoParam);
            frame = true;
          }
          if (capture != null)
          {
            // A pending seek replaces the position, capped at the file length, and forces a frame
            // even while paused.
            if (videoParam.CS1_SeekTime >= 0)
            {
              videoParam.CS1_PosTime = Math.Min(videoParam.CS1_SeekTime, (int)(capture.Seconds * 1000));
              videoParam.CS1_SeekTime = -1;
              frame = true;
            }
            else if ((videoParam.videoControl.m_State & StatePause) == 0)
            {
              videoParam.CS1_PosTime += (int)elapsed;
              frame |= now - lastFrame >= FrameInterval;
            }
            // Frame index from ms: 2500 ms at 30 fps gives 75.
            videoParam.CS1_PosFrame = (int)(videoParam.CS1_PosTime * capture.Fps / 1000);

            // 終わりまで再生したら次のファイル
            if (videoParam.CS1_PosTime >= capture.Seconds * 1000)
            {
              capture = null;
              NextFile(videoParam);
            }
            else if (frame && videoParam.CS1_width > 0 && videoParam.CS1_height > 0)
            {
              lastFrame = now;
              int width, height;
              double scale = Utility.CalcScale(capture.Width, capture.Height, videoParam.CS1_width, videoParam.CS1_height);
              // At least 2 px each way; a 1920x1080 source at scale 0.25 reads at 480x270.
              width = Math.Max(2, (int)(capture.Width * scale));
              height = Math.Max(2, (int)(capture.Height * scale));
              videoParam.CS1_OutWidth = width;
              videoParam.CS1_OutHeight = height;
              Bitmap bitmap = capture.Read(videoParam.CS1_PosTime / 1000.0, width, height);
              if (bitmap != null)
              {
                SetFrame(videoParam.vId, bitmap);
              }
            }
          }
        }
        catch (Exception e)
        {
          // 終了中(キャンバスや制御バーが破棄された後)の呼び出し
          Debug.WriteLine("VideoProcess:{0}", e.Message);
        }
        // The 40 ms sleep sets the loop rate, so seeks and file changes are seen within about one
        // pass.
        Thread.Sleep(40);
      }
    }

    /// <summary>
    /// タイルの表示フレームを替える。再生を閉じた後に読んだフレームは残さない
    /// </summary>
    private void SetFrame(int vId, Bitmap bitmap)
    {
      lock (m_FrameLock)
      {
        if (!m_Closed)
        {
          DirectX9.Renderer.SetFrame(vId, bitmap);
        }
      }
    }

    /// <summary>
    /// タイルのファイルを開く。動画ならそのキャプチャ、静止画・失敗ならnull
    /// </summary>
    private cv.VideoCapture OpenFile(VideoParam videoParam)
    {
      // With no files or a negative index the tile stays empty and no error is counted.
      if (m_Files.Count == 0 || videoParam.CS1_FileIndex < 0)
      {
        return null;
      }
      string file = (string)m_Files[videoParam.CS1_FileIndex];
      videoParam.filePath = file;
      // Position, duration and the shown frame are reset before the new file is tried, so a failed
      // open leaves a blank tile.
      videoParam.CS1_PosTime = 0;
      videoParam.CS1_SorceSecond = 0;
      SetFrame(videoParam.vId, null);

      // The extension decides between image and video; an image that fails to load falls to the
      // error path below, but a video extension is never tried as an image.
      if (Globals.s_ExtensionImage[Path.GetExtension(file).ToLower()] != null)
      {
        Bitmap bitmap = Utility.GetBitmap(file);
        if (bitmap != null)
        {
          videoParam.CS1_FileType = 2;
          videoParam.CS1_sorceWidth = bitmap.Width;
          videoParam.CS1_sorceHeight = bitmap.Height;
          SetFrame(videoParam.vId, bitmap);
          // Sends request 4 with StateNoTimeline and returns null, so the thread has no capture to
          // move play time forward.
          Request(4, videoParam.vId, StateNoTimeline);
          return null;
        }
      }
      else
      {
        cv.VideoCapture capture = new cv.VideoCapture(file);
        if (capture.IsOpened)
        {
          videoParam.CS1_FileType = 1;
          videoParam.CS1_sorceWidth = capture.Width;
          videoParam.CS1_sorceHeight = capture.Height;
          videoParam.CS1_SorceFPS = capture.Fps;
          // Milliseconds per frame: 25 fps gives 40, and 0 fps gives 0 instead of dividing by
          // zero.
          videoParam.CS1_frameWait = capture.Fps > 0 ? (int)(1000 / capture.Fps) : 0;
          // Whole seconds, at least 1, so a clip shorter than a second still counts as having a
          // duration.
          videoParam.CS1_SorceSecond = Math.Max(1, (int)capture.Seconds);
          return capture;
        }
      }

      // 開けないファイルは飛ばす
      videoParam.ErrorCount++;
      // The 500 ms pause keeps a run of unreadable files from being skipped through at loop speed.
      Thread.Sleep(500);
      NextFile(videoParam);
      return null;
    }

    /// <summary>
    /// タイルのスレッドからの MainFormProcess の依頼。再生が終わった(別の再生に替わった)後は捨てる
    /// </summary>
    private void Request(int no, params int[] args)
    {
      // BeginInvoke posts without waiting, so the tile thread is not blocked on the UI thread.
      Globals.s_MainForm.BeginInvoke(new MainFormProcessDelegate(RequestProcess), new object[] { no, args });
    }

    private void RequestProcess(int no, int[] args)
    {
      // Requests from a session that has closed, or been replaced by another Conversion, are
      // dropped here.
      if (Globals.s_Conv == this && !m_Closed)
      {
        Globals.s_MainForm.MainFormProcess(no, args);
      }
    }

    /// <summary>
    /// タイルのファイルをリストから外し(移動・削除の後)、そのタイルは次のファイルへ
    /// </summary>
    public void RemoveFile(int vId)
    {
      int index = m_VideoParams[vId].CS1_FileIndex;
      if (index < 0 || index >= m_Files.Count)
      {
        return;
      }
      m_Files.RemoveAt(index);
      // Tiles past the removed index shift down by one to keep the same file, so removing index 2
      // turns 5 into 4; tiles on the removed file get a new one through shuffle or InitFileParam.
      for (int i = 0; i < m_VideoLength; i++)
      {
        VideoParam videoParam = m_VideoParams[i];
        if (videoParam.CS1_FileIndex > index)
        {
          videoParam.CS1_FileIndex--;
        }
        else if (videoParam.CS1_FileIndex == index)
        {
          if (Globals.s_CurrentPlaylist.m_Randam)
          {
            SetFilesShuffle(i);
          }
          else
          {
            InitFileParam(videoParam);
          }
        }
      }
    }

    /// <summary>
    /// 次のファイルへ(ランダムなら別のファイルをランダムに、そうでなければ順番に)
    /// </summary>
    private void NextFile(VideoParam videoParam)
    {
      if (Globals.s_CurrentPlaylist.m_Randam)
      {
        // Random mode sends request 2 with this tile's id only; otherwise request 1 with argument
        // 1 is sent.
        Request(2, videoParam.vId);
      }
      else
      {
        Request(1, 1);
      }
    }
  }
}
