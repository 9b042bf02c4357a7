/*
 * Defines named presets of variable-method slider values. The constructor sizes m_TrackBarC to the
 * shared variable method list and fills it with each method's default, so Globals.s_SystemConfig
 * must be loaded before any instance is made, including by XML deserialization, which runs this
 * constructor. GetDefaultColorTemplate builds six presets as fixed offsets from those defaults.
 */
using System;

namespace RandomPlayer {
	//	可変メソッドテンプレート

	//	抽象データ型
	[Serializable]
	public class ColorTemplate {
		public string	m_Name;
		public int[]	m_TrackBarC;

		//	----------------
		//	コンストラクタ
		public ColorTemplate() {
			FilterMethod[]			filterMethodsC;

			this.m_Name = "rs_Control_New";
			
			filterMethodsC = Globals.s_SystemConfig.m_VariableMethodsC;
			// One slot per variable method, in the same order as m_VariableMethodsC.
			this.m_TrackBarC = new int[filterMethodsC.Length];
			for (int j = 0; j < filterMethodsC.Length; j++) {
				this.m_TrackBarC[j] = filterMethodsC[j].def;
			}
		}

		/// <summary>
		/// The offsets touch indices 0, 1, 4, 5 and 6, so at least seven variable methods must
		/// exist or an IndexOutOfRangeException results. Example: if method 1 defaults to 0,
		/// Dynamic1 holds 2 there and Dynamic2 holds 4.
		/// </summary>
		public static ColorTemplate[] GetDefaultColorTemplate() {
			ColorTemplate[]	colorTemplate;

			colorTemplate = new ColorTemplate[6];

			colorTemplate[0] = new ColorTemplate();
			colorTemplate[0].m_Name = "rs_ColorTemplate_Dynamic1";
			colorTemplate[0].m_TrackBarC[0] += 1;
			colorTemplate[0].m_TrackBarC[1] += 2;
			colorTemplate[0].m_TrackBarC[4] += 1;
			colorTemplate[0].m_TrackBarC[5] -= 1;

			colorTemplate[1] = new ColorTemplate();
			colorTemplate[1].m_Name = "rs_ColorTemplate_Dynamic2";
			colorTemplate[1].m_TrackBarC[0] += 1;
			colorTemplate[1].m_TrackBarC[1] += 4;
			colorTemplate[1].m_TrackBarC[4] += 2;
			colorTemplate[1].m_TrackBarC[5] -= 2;

			colorTemplate[2] = new ColorTemplate();
			colorTemplate[2].m_Name = "rs_ColorTemplate_HighContrast1";
			colorTemplate[2].m_TrackBarC[4] += 1;
			colorTemplate[2].m_TrackBarC[5] -= 1;

			colorTemplate[3] = new ColorTemplate();
			colorTemplate[3].m_Name = "rs_ColorTemplate_HighContrast2";
			colorTemplate[3].m_TrackBarC[1] += 1;
			colorTemplate[3].m_TrackBarC[4] += 3;
			colorTemplate[3].m_TrackBarC[5] -= 3;

			colorTemplate[4] = new ColorTemplate();
			colorTemplate[4].m_Name = "rs_ColorTemplate_HighContrast3";
			colorTemplate[4].m_TrackBarC[0] += 1;
			colorTemplate[4].m_TrackBarC[1] += 3;
			colorTemplate[4].m_TrackBarC[4] += 5;
			colorTemplate[4].m_TrackBarC[5] -= 5;

			colorTemplate[5] = new ColorTemplate();
			colorTemplate[5].m_Name = "rs_ColorTemplate_Retro";
			colorTemplate[5].m_TrackBarC[0] += 3;
			colorTemplate[5].m_TrackBarC[4] += 2;
			colorTemplate[5].m_TrackBarC[5] -= 9;
			colorTemplate[5].m_TrackBarC[6] -= 3;

			return colorTemplate;
		}
	}
}
