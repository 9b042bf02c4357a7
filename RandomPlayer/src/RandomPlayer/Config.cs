/*
 * Holds the user's window, playback, jump, thumbnail and sound settings together with the
 * playlists, commands and colour presets, and reads and writes such objects as XML. ReadConfig and
 * WriteConfig build an XmlSerializer with the extra types from Module1.GetRandomPlayerTypes and
 * report failure by a null result or false rather than by throwing. AddPlaylist and DeletePlaylist
 * edit the playlist array of the shared Globals.s_Config, not of the instance, and DeletePlaylist
 * removes the entry named by m_SelectedPlaylist.
 */
using System;

using System.Xml.Serialization;

namespace RandomPlayer {

	//	基本設定
	[Serializable]
	public class Config : IDisposable {
		public int				m_Top,
								m_Left,
								m_Width,
								m_Height,
								m_ConfigControlHeight;
		public bool				m_Fullscreen;
		public bool				m_MenuOpen;
		public bool				m_Startup;
		public int				m_SelectedPlaylist,
								m_Language,
								m_JumpForward_1,
								m_JumpForward_2,
								m_JumpForward_3,
								m_JumpForward_4,
								m_JumpForward_5,
								m_JumpBackward_1,
								m_JumpBackward_2,
								m_JumpBackward_3,
								m_JumpBackward_4,
								m_JumpBackward_5;
		public bool				m_AllShow;
		public bool				m_Autohide;
		public int				m_AutohideS;
		public int				m_ThumbnailInterval;
		public int				m_ThumbnailWidth,
								m_ThumbnailHeight;
		public bool				m_SoundBaseMute;
		public float			m_SoundBaseVolume;
		public Playlist[]		m_Playlists;
		public Command[]		m_Commands;
		public ColorTemplate[]	m_ColorTemplates;


		/// <summary>
		/// XmlSerializer runs this constructor before reading, so these values remain for any
		/// element missing from the file. m_Playlists, m_Commands and m_ColorTemplates stay null
		/// here.
		/// </summary>
		public Config() {
			this.m_Top = 0;
			this.m_Left = 0;
			this.m_Width = 1500;
			this.m_Height = 1000;
			this.m_ConfigControlHeight = 300;
			this.m_Fullscreen = false;
			this.m_MenuOpen = true;
			this.m_Startup = true;

			// Index into m_Playlists; 1 selects the second entry of GetDefaultPlaylist.
			this.m_SelectedPlaylist = 1;
			this.m_Language = -1;

			this.m_JumpForward_1 = 10;
			this.m_JumpForward_2 = 15;
			this.m_JumpForward_3 = 30;
			this.m_JumpForward_4 = 60;
			this.m_JumpForward_5 = 300;
			this.m_JumpBackward_1 = 10;
			this.m_JumpBackward_2 = 15;
			this.m_JumpBackward_3 = 30;
			this.m_JumpBackward_4 = 60;
			this.m_JumpBackward_5 = 300;
			this.m_AllShow = false;
			this.m_Autohide = true;
			this.m_AutohideS = 3;
			this.m_ThumbnailInterval = 60;
			this.m_ThumbnailWidth = 480;
			this.m_ThumbnailHeight = 270;
			this.m_SoundBaseMute = false;
			this.m_SoundBaseVolume = 1.0f;
		}

		//	解放
		public void Close() {
		}

		//	コンフィグ読み込み
		public static object ReadConfig(string filePath, System.Type type) {
			// Returns the deserialized object, which the caller must cast to type, or null when
			// the file is absent or reading or parsing throws; the error goes only to the debug
			// output.
			const bool	fileExists = true;
			System.IO.FileInfo				fileInfo = new System.IO.FileInfo(filePath);
			System.IO.FileStream			fileStream = null;
			object							returnObject = null;

			try {
				//	指定したファイルが存在するかチェックする
				if (fileInfo.Exists == fileExists) {
					//	Cast結果判定に使用する型情報を XmlSerializerクラスの引数として渡して変数に格納
					System.Xml.Serialization.XmlSerializer	serializer = new System.Xml.Serialization.XmlSerializer(type, Module1.GetRandomPlayerTypes());
					//	FileInfoクラスを使ってファイルストリームを取得(XMLファイル)
					fileStream = fileInfo.OpenRead();
					//	FileStreamをもとにDeserializeメソッドでアプリケーションへ読み込む
					returnObject = serializer.Deserialize(fileStream);
				}
			}
			catch (Exception e) {
				//	失敗した時の処理
				System.Diagnostics.Debug.WriteLine("File read error：" + e.Message);
			}
			finally {
				// Closes the stream on both success and failure; it stays null when the file did
				// not exist.
				if (fileStream != null) {
					//	読み込み完了後に FileStream を閉じる
					fileStream.Close();
				}
			}

			return returnObject;
		}

		/// <summary>
		/// Clears Command.s_KeyText, then saves this config as User.config at the path
		/// Utility.GetCurrentPath gives.
		/// </summary>
		public static bool WriteUserConfig(Config config) {
			Command.s_KeyText = null;
			return WriteConfig(config, Utility.GetCurrentPath("User.config"), typeof(Config));
		}

		//	コンフィグ吐き出し
		public static bool WriteConfig(object config, string filePath, System.Type type) {
			System.IO.StreamWriter			streamWriter = null;
			bool							returnObject = false;

			try {
				System.Xml.Serialization.XmlSerializer	serializer = new System.Xml.Serialization.XmlSerializer(type, Module1.GetRandomPlayerTypes());
				// false means overwrite: an existing file is truncated rather than appended to.
				streamWriter = new System.IO.StreamWriter(filePath, false);

				serializer.Serialize(streamWriter, config);

				// Reached only when Serialize completes, so true means the whole object was
				// written.
				returnObject = true;
			}
			catch (Exception e) {
				//	失敗した時の処理
				System.Diagnostics.Debug.WriteLine("File write error：" + e.Message);
			}
			finally {
				if (streamWriter != null) {
					streamWriter.Close();
				}
			}

			return returnObject;
		}

		public static Playlist[] GetDefaultPlaylist() {
			Playlist[]		playlists;

			// Four built-in entries; entry 0 keeps the Playlist constructor defaults apart from
			// being marked as a system playlist.
			playlists = new Playlist[4];

			playlists[0] = new Playlist();
			playlists[0].m_SystemPlaylist = true;

			playlists[1] = new Playlist();
			playlists[1].m_PlaylistName = "rs_Playlist1_Title";
			playlists[1].m_PlaylistInfo = "rs_Playlist1_Info";
			playlists[1].m_ImageKey = "_Standard.png";
			playlists[1].m_SystemPlaylist = true;
			playlists[1].m_EditMode = false;
			playlists[1].m_Randam = true;
			playlists[1].m_PlayTerget = 1;
			playlists[1].m_Style = 0;
			playlists[1].m_VideoLength = 2;

			playlists[2] = new Playlist();
			playlists[2].m_PlaylistName = "rs_Playlist2_Title";
			playlists[2].m_PlaylistInfo = "rs_Playlist2_Info";
			playlists[2].m_ImageKey = "_Multi.png";
			playlists[2].m_SystemPlaylist = true;
			playlists[2].m_EditMode = false;
			playlists[2].m_Randam = true;
			playlists[2].m_PlayTerget = 0;
			playlists[2].m_Style = 1;
			playlists[2].m_VideoLength = 2;

			playlists[3] = new Playlist();
			playlists[3].m_PlaylistName = "rs_Playlist3_Title";
			playlists[3].m_PlaylistInfo = "rs_Playlist3_Info";
			playlists[3].m_ImageKey = "Icon_yoga.png";
			playlists[3].m_SystemPlaylist = true;
			playlists[3].m_EditMode = false;
			playlists[3].m_Randam = false;
			playlists[3].m_PlayTerget = 1;
			playlists[3].m_Style = 2;
			playlists[3].m_VideoLength = 2;

			return playlists;
		}

		public static int AddPlaylist() {
			// Requires m_Playlists to be non-null. Array.Resize copies into a new array, so any
			// reference held to the old array misses the new entry.
			Array.Resize<Playlist>(ref Globals.s_Config.m_Playlists, Globals.s_Config.m_Playlists.Length + 1);

			// The new entry is the last slot; its index is returned so the caller can select or
			// edit it.
			int j = Globals.s_Config.m_Playlists.Length - 1;

			Globals.s_Config.m_Playlists[j] = new Playlist();
			return j;
		}

		public static void DeletePlaylist() {
			int j = Globals.s_Config.m_SelectedPlaylist;

			// Shifts each later entry down by one over the selected slot. Example: five entries
			// and selection 2 move entries 3 and 4 to slots 2 and 3, then the array shrinks to
			// four. m_SelectedPlaylist itself is not changed here.
			for ( ; j < Globals.s_Config.m_Playlists.Length - 1; ++j) {
				Globals.s_Config.m_Playlists[j] = Globals.s_Config.m_Playlists[j + 1];
			}

			Array.Resize<Playlist>(ref Globals.s_Config.m_Playlists, Globals.s_Config.m_Playlists.Length - 1);
		}


		/// <summary>
		/// Close has no body, so disposing a Config releases nothing.
		/// </summary>
		protected virtual void Dispose(bool disposing) {
			if (disposing == true) {
				Close();
			}
		}
		#region IDisposable member

		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion // End of implemetation IDispose

	}

}
