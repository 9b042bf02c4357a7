/*
 * Holds one playlist's name, image key, play options, folder and file entries, per-video filter
 * settings and split-view layout, with constructor defaults used for new and deserialized lists.
 */
using System;

namespace RandomPlayer {
	//	再生リスト情報
	[Serializable]
	public class Playlist {
		public string			m_PlaylistName,
								m_PlaylistInfo,
								m_ImageKey;
		public bool				m_SystemPlaylist;
		public bool				m_EditMode;
		public bool				m_Randam;
		public FolderParam[]	folders;	//	フォルダ名入りリスト
		public FolderParam[]	files;		//	ファイル名入りリスト
		public MemoryVideoParam [] m_MVP;	// フィルタ情報
		public int				m_PlayTerget;
		public int				m_Style;
		public int				m_VideoLength;
		public int				m_SplitMode;
		public int				m_SplitModeOld;
		public int				m_SplitVid;
		public double			m_SplitHorizontal_Up,
								m_SplitHorizontal_Under,
								m_SplitVertical_Left,
								m_SplitVertical_Right;

		public Playlist() {
			m_PlaylistName = "rs_Playlist_New";
			m_ImageKey = "Kaeru_02.png";
			m_SystemPlaylist = false;
			m_EditMode = true;
			m_Randam = true;
			m_PlayTerget = 0;
			m_Style = 1;
			m_VideoLength = 2;
			m_SplitMode = SC_SPLIT_MODE.NORMAL;
			m_SplitModeOld = SC_SPLIT_MODE.HORIZONTAL_UP;
			m_SplitVid = 0;
			// Paired ratios that each add to 1.0: 0.7 and 0.3 for up and under, and likewise for
			// left and right.
			m_SplitHorizontal_Up = 0.7;
			m_SplitHorizontal_Under = 0.3;
			m_SplitVertical_Left = 0.7;
			m_SplitVertical_Right = 0.3;
		}
	}
}
