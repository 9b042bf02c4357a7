/*
 * Applies overall and per-video volume and mute settings, reports key and mouse-button state
 * through Windows Forms, and runs the loop bodies of the refresh and thumbnail background threads.
 * The volume helpers share state in RandomPlayer.Globals: s_Config holds the overall level and
 * mute flag, s_CurrentPlaylist.m_MVP holds each video's stored level and flag, and
 * s_Conv.m_VideoParams holds the matching sound component and control. The SetXAndApply methods
 * clear a mute first and then apply the level, and the Adjust methods add a delta to the stored
 * level before passing it on. The per-video methods do nothing while s_Conv is null. Both thread
 * loops run until s_ThreadEnd is set.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal unsafe partial class Module1
{
    // 一度だけ行う初期化のフラグ(スタートページ、設定ページ、ショートカットキーページ、再生対象ページ、
    // プレイリスト読み込み、フィルター設定パネル)
    internal static bool s_StartPageInitialized, s_ConfigurationPageInitialized, s_HotKeyPageInitialized, s_PlayPageInitialized, s_PlaylistLoaded, s_FilterConfigControlInitialized;

    /// <summary>StopAll が立てる、2本のスレッドの終了指示</summary>
    internal static volatile bool s_ThreadEnd;

    // The native mixer is not here: both calls go to its stand-in (stubs/Compositing.cs).
    internal static bool SetSoundComponentVolume(
		Compositing.MixComponent* component,
		float volume)
    {
        // Passes back the result of SetVolume; SetMixVolume below discards it.
        return Compositing.MixComponent.SetVolume(component, volume);
    }
    internal static void SetMixVolume(
		Compositing.MixComponent* component,
		float volume)
    {
        Compositing.MixComponent.SetVolume(component, volume);
    }

    internal static Type[] GetRandomPlayerTypes()
    {
        // Nine types in a fixed order; a new array is built on every call, so a caller may change
        // it without affecting later calls.
        Type[] types = new Type[9];
        types[0] = typeof(RandomPlayer.FolderParam);
        types[1] = typeof(RandomPlayer.Playlist);
        types[2] = typeof(RandomPlayer.Command);
        types[3] = typeof(RandomPlayer.MemoryVideoParam);
        types[4] = typeof(RandomPlayer.FilterConfig);
        types[5] = typeof(RandomPlayer.FilterMethod);
        types[6] = typeof(string);
        types[7] = typeof(RandomPlayer.SerializableSystemConfig);
        types[8] = typeof(RandomPlayer.ColorTemplate);
        return types;
    }

    /// <summary>
    /// Muting writes 0 to the mix but leaves m_SoundBaseVolume unchanged, so unmuting restores the
    /// stored level.
    /// </summary>
    internal static void ApplyBaseMute([MarshalAs(UnmanagedType.U1)] bool onOff, [MarshalAs(UnmanagedType.U1)] bool update)
    {
        RandomPlayer.Globals.s_Config.m_SoundBaseMute = onOff;
        if (RandomPlayer.Globals.s_Config.m_SoundBaseMute)
            SetMixVolume(RandomPlayer.Globals.s_MixComponent, 0f);
        else
            SetMixVolume(RandomPlayer.Globals.s_MixComponent, RandomPlayer.Globals.s_Config.m_SoundBaseVolume);

        if (update && RandomPlayer.Globals.s_Conv != null)
        {
            // If the volume bar is already showing, only a repaint is needed; otherwise the
            // overall control (-1) is opened.
            if (RandomPlayer.Globals.s_AddControls.m_VolumeBar.Visible)
                RandomPlayer.Globals.s_AddControls.m_VolumeBar.Invalidate();
            else
                RandomPlayer.Globals.s_AddControls.VolumeShow(
                    -1,
                    RandomPlayer.Globals.s_Conv.m_MainVideoControl.m_MainPanel.Top - RandomPlayer.Globals.s_AddControls.m_VolumeControl.Height,
                    RandomPlayer.Globals.s_Conv.m_MainVideoControl.m_Sound.Left + RandomPlayer.Globals.s_Conv.m_MainVideoControl.m_MainPanel.Left
                );
            RandomPlayer.Globals.s_Conv.m_MainVideoControl.ButtonUpdate();
        }
    }

    /// <summary>
    /// vId must be a valid index into both m_MVP and m_VideoParams, and nothing here checks its
    /// range.
    /// </summary>
    internal static void ApplyVideoMute(int vId, [MarshalAs(UnmanagedType.U1)] bool onOff)
    {
        if (RandomPlayer.Globals.s_Conv != null)
        {
            // The flag is written to the playlist entry first, so it stays with the playlist's
            // stored settings.
            RandomPlayer.Globals.s_CurrentPlaylist.m_MVP[vId].m_SoundMute = onOff;
            RandomPlayer.MemoryVideoParam memoryParam = RandomPlayer.Globals.s_CurrentPlaylist.m_MVP[vId];
            // A muted video's component is set to 0 while m_SoundVolume keeps the stored level for
            // unmuting; the overall mute acts on the mix alone, so unmuting it needs no change here.
            if (!memoryParam.m_SoundMute)
                SetSoundComponentVolume(RandomPlayer.Globals.s_Conv.m_VideoParams[vId].soundComponent, memoryParam.m_SoundVolume);
            else
                SetSoundComponentVolume(RandomPlayer.Globals.s_Conv.m_VideoParams[vId].soundComponent, 0f);
            if (RandomPlayer.Globals.s_AddControls.m_VolumeBar.Visible)
                RandomPlayer.Globals.s_AddControls.m_VolumeBar.Invalidate();
            // Refreshes that video's own buttons so they show the new mute state.
            RandomPlayer.Globals.s_Conv.m_VideoParams[vId].videoControl.ButtonUpdate();
        }
    }

    internal static void SetBaseVolumeAndApply(float volume, [MarshalAs(UnmanagedType.U1)] bool update)
    {
        // Unmutes with update false so the UI is refreshed only once, by ApplyBaseVolume; the mix
        // level set during the unmute is overwritten at once.
        if (RandomPlayer.Globals.s_Config.m_SoundBaseMute)
            ApplyBaseMute(false, false);
        ApplyBaseVolume(volume, update);
    }

    internal static void ApplyBaseVolume(float volume, [MarshalAs(UnmanagedType.U1)] bool update)
    {
        // Clamps to the range 0 to 1; for example, 1.2 becomes 1 and -0.1 becomes 0.
        if (volume < 0f)
            volume = 0f;
        else if (volume > 1f)
            volume = 1f;
        RandomPlayer.Globals.s_Config.m_SoundBaseVolume = volume;
        SetMixVolume(RandomPlayer.Globals.s_MixComponent, volume);
        if (update && RandomPlayer.Globals.s_Conv != null)
        {
            // A repaint is enough only when the control is showing the overall volume; when it is
            // hidden or showing a video's volume, it is reopened for -1.
            if (RandomPlayer.Globals.s_AddControls.m_VolumeControl.Visible && RandomPlayer.Globals.s_AddControls.m_VolumeVid == -1)
                RandomPlayer.Globals.s_AddControls.m_VolumeBar.Invalidate();
            else
                RandomPlayer.Globals.s_AddControls.VolumeShow(
                    -1,
                    RandomPlayer.Globals.s_Conv.m_MainVideoControl.m_MainPanel.Top - RandomPlayer.Globals.s_AddControls.m_VolumeControl.Height,
                    RandomPlayer.Globals.s_Conv.m_MainVideoControl.m_Sound.Left + RandomPlayer.Globals.s_Conv.m_MainVideoControl.m_MainPanel.Left
                );
            RandomPlayer.Globals.s_Conv.m_MainVideoControl.ButtonUpdate();
        }
    }

    internal static void SetVideoVolumeAndApply(int vId, float volume)
    {
        if (RandomPlayer.Globals.s_Conv != null)
        {
            // Clears the video's mute first, because ApplyVideoVolume changes the level but not
            // m_SoundMute.
            if (RandomPlayer.Globals.s_CurrentPlaylist.m_MVP[vId].m_SoundMute)
                ApplyVideoMute(vId, false);
            ApplyVideoVolume(vId, volume);
        }
    }

    internal static void ApplyVideoVolume(int vId, float volume)
    {
        if (RandomPlayer.Globals.s_Conv != null)
        {
            if (volume < 0f)
                volume = 0f;
            else if (volume > 1f)
                volume = 1f;
            // Stores the clamped level, which ApplyVideoMute uses again when the video is unmuted.
            RandomPlayer.Globals.s_CurrentPlaylist.m_MVP[vId].m_SoundVolume = volume;
            SetSoundComponentVolume(RandomPlayer.Globals.s_Conv.m_VideoParams[vId].soundComponent, volume);
            if (RandomPlayer.Globals.s_AddControls.m_VolumeBar.Visible)
                RandomPlayer.Globals.s_AddControls.m_VolumeBar.Invalidate();
            RandomPlayer.Globals.s_Conv.m_VideoParams[vId].videoControl.ButtonUpdate();
        }
    }

    internal static void AdjustBaseVolume(float volume)
    {
        // Adds the delta to the stored level and also unmutes; for example, 0.9 plus 0.2 gives
        // 1.1, which is clamped to 1.
        SetBaseVolumeAndApply(RandomPlayer.Globals.s_Config.m_SoundBaseVolume + volume, true);
    }

    internal static void AdjustVideoVolume(int vId, float volume)
    {
        // Adds the delta to this video's stored level and unmutes it. Nothing happens while s_Conv
        // is null.
        if (RandomPlayer.Globals.s_Conv != null)
            SetVideoVolumeAndApply(vId, RandomPlayer.Globals.s_CurrentPlaylist.m_MVP[vId].m_SoundVolume + volume);
    }

    internal static void Sleep(uint milliseconds)
    {
        // The cast reinterprets a uint as an int; the callers here pass 100.
        System.Threading.Thread.Sleep((int)milliseconds);
    }

    /// <summary>
    /// Frees a block of the given size that the matching allocation (Marshal.AllocHGlobal) took.
    /// </summary>
    internal static void delete(void* pointer, ulong size)
    {
        // The size is not used, because FreeHGlobal needs only the pointer.
        Marshal.FreeHGlobal((IntPtr)pointer);
    }

    /// <summary>
    /// Like Win32 GetKeyState: negative while the key or mouse button is held, else 0.
    /// </summary>
    internal static short GetKeyState(int virtualKey)
    {
        bool down;
        switch (virtualKey)
        {
            case RandomPlayer.Globals.VK_SHIFT:
                down = (System.Windows.Forms.Control.ModifierKeys & System.Windows.Forms.Keys.Shift) != 0;
                break;
            case RandomPlayer.Globals.VK_CONTROL:
                down = (System.Windows.Forms.Control.ModifierKeys & System.Windows.Forms.Keys.Control) != 0;
                break;
            case RandomPlayer.Globals.VK_MENU:
                down = (System.Windows.Forms.Control.ModifierKeys & System.Windows.Forms.Keys.Alt) != 0;
                break;
            // Besides the three modifiers, the codes 0x01, 0x02 and 0x04 are mapped to the left,
            // right and middle mouse buttons; any other code reports up.
            case 0x01:
                down = (System.Windows.Forms.Control.MouseButtons & System.Windows.Forms.MouseButtons.Left) != 0;
                break;
            case 0x02:
                down = (System.Windows.Forms.Control.MouseButtons & System.Windows.Forms.MouseButtons.Right) != 0;
                break;
            case 0x04:
                down = (System.Windows.Forms.Control.MouseButtons & System.Windows.Forms.MouseButtons.Middle) != 0;
                break;
            default:
                down = false;
                break;
        }
        // -128 has the sign bit set, so a test like GetKeyState(k) < 0 works. No toggle bit is
        // ever reported.
        return down ? (short)-128 : (short)0;
    }

    /// <summary>
    /// 描画更新スレッド: メインフォームのタイマー処理を定期的に呼ぶ
    /// </summary>
    internal static void RefreshThread(object param)
    {
        // s_ThreadEnd is volatile so that this loop sees the flag set by another thread. It is
        // checked once per pass, so the loop ends about 100 ms after the flag is set, plus the
        // time TimerInvoke takes.
        while (!s_ThreadEnd)
        {
            try
            {
                // Skips the call until the form's handle exists. A handle destroyed between this
                // check and the call raises an exception, which is caught below, and the loop goes
                // on.
                if (RandomPlayer.Globals.s_MainForm.IsHandleCreated)
                {
                    RandomPlayer.Globals.s_MainForm.TimerInvoke();
                }
            }
            catch (InvalidOperationException e)
            {
                // 終了中にハンドルが破棄された
                System.Diagnostics.Debug.WriteLine("RefreshThread:{0}", e.Message);
            }
            // Gives roughly ten timer calls per second.
            Sleep(100u);
        }
    }

    /// <summary>
    /// 最低優先度スレッド: シークバーのサムネイルを作る
    /// </summary>
    internal static void LowestThread(object param)
    {
        while (!s_ThreadEnd)
        {
            try
            {
                // When a thumbnail was made, continue skips the sleep, so thumbnails are made back
                // to back; s_ThreadEnd is still checked before each one.
                if (RandomPlayer.Globals.s_AddControls.MakeThumbnail())
                {
                    continue;
                }
            }
            catch (Exception e)
            {
                // 再生終了とすれ違った
                System.Diagnostics.Debug.WriteLine("LowestThread:{0}", e.Message);
            }
            // Reached when there was no thumbnail to make or an exception was logged; the loop
            // keeps running after either.
            Sleep(100u);
        }
    }
}
