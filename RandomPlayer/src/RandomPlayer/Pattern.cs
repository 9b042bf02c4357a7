using System;

namespace RandomPlayer
{
	/// <summary>
	/// Marked [Serializable] so presets can be saved and reloaded; renaming or removing a field
	/// changes the stored shape and can break loading of existing presets.
	/// </summary>
	[Serializable]
	public class Pattern
	{
		public string m_PatternName;		//パターン名
		public string m_PatternInfo;		//パターン説明文
		public string m_ImageKey;       //使用画像
		public bool m_SystemPattern;    //システムパターンを表す 変更、削除不可
		public bool m_EditMode;			//編集中印の表示
		public bool m_Randam;           //ランダム
		public FolderParam[] folders;   //フォルダのDir名 + 取得情報のセット
		public FolderParam[] files;		//ファイルのDir名 + 取得情報のセット
		public MemoryVideoParam[] m_MVP;
		public int m_PlayTerget;        //ターゲット 右、左、右上、右下、左上、左下
		public int m_Style;				//キープ、コピー
		public int m_VideoLength;       //動画再生時間
		public int m_SplitMode;         //分割モード
		public int m_SplitModeOld;      //一つ前の分割モード
		public int m_SplitVid;          //分割ビデオ
		public double m_SplitHorizontal_Up;
		public double m_SplitHorizontal_Under;
		public double m_SplitVertical_Left;
		public double m_SplitVertical_Right;

		public Pattern()
		{
			m_PatternName = "rs_Pattern_New";
			m_ImageKey = "Kaeru_02.png";
			// A preset created through this constructor is a user preset, so it starts as editable
			// and deletable.
			m_SystemPattern = false;	//システムパターンを表す 作成した場合は　必ずFalseにして置く
			m_EditMode = true;			//編集中印の表示
			m_Randam = true;
			m_PlayTerget = 0;
			m_Style = 1;
			// Index into the clip lengths, so 2 means 15 seconds; 3 plays the whole video.
			m_VideoLength = 2;      //0=5秒 1=10秒 2=15秒 3=フルレングス
			m_SplitMode = SC_SPLIT_MODE.NORMAL; //初期化時に決定
			m_SplitModeOld = SC_SPLIT_MODE.HORIZONTAL_UP; //初期化時に決定
			m_SplitVid = 0;
			// Each pair of split proportions adds up to 1: 0.7 + 0.3 for the top and bottom, and
			// 0.7 + 0.3 for the left and right.
			m_SplitHorizontal_Up = 0.7;
			m_SplitHorizontal_Under = 0.3;
			m_SplitVertical_Left = 0.7;
			m_SplitVertical_Right = 0.3;
		}
	}
}
