/*
 * Holds one video's filter and sound settings for XML storage, plus native HSV colour bounds that
 * are excluded from serialization. The constructor marks every slider value as int.MinValue,
 * meaning unset; Init later replaces unset or out-of-range values with defaults from
 * Globals.s_SystemConfig and passes each filter slot to Globals.s_AddControls. UpdateHsv allocates
 * and fills the two bounds on first use, Copy transfers settings and rebuilds the target's bounds,
 * and Close or Dispose frees them.
 */
using System;
using System.Xml.Serialization;

namespace RandomPlayer {
	//	ビデオフィルタ情報
	[Serializable]
	public unsafe partial class MemoryVideoParam : IDisposable {
		public int					m_FilterSwitch;
		public int					m_FilterId;
		public int[]				m_FilterTrackBarC;	//	可変メソッド変動
		public int[]				m_FilterTrackBar;	//	フィルタ変動
		public float				m_FilterTransmissionR,
									m_FilterTransmissionG,
									m_FilterTransmissionB;
		public int					m_FilterTransmissionARGB;
		[XmlIgnore]
		public int					m_FilterTransmissionSpuit;
		/// <summary>
		/// Native cv.Scalar buffers, null until UpdateHsv first runs; XmlIgnore keeps the pointers
		/// out of the saved file.
		/// </summary>
		[XmlIgnore]
		public cv.Scalar*			m_FilterLower;
		[XmlIgnore]
		public cv.Scalar*			m_FilterUpper;
		public bool					m_FilterColorAttributeOpen;
		public bool					m_SoundMute;
		public float				m_SoundVolume;

		//	----------------------------------------
		public MemoryVideoParam() {
			int	i;

			this.m_FilterSwitch = 0;
			// Must be a key of Globals.s_IdTable; GetFilterConfigIndex resets an unknown id to 0.
			this.m_FilterId = 110;
			this.m_FilterTrackBarC = new int[Globals.s_SystemConfig.m_VariableMethodsC.Length];
			this.m_FilterTrackBar = new int[Constant.CONFIG_TRACKBAR_MAX];
			this.m_FilterTransmissionR = 0.0f;
			this.m_FilterTransmissionG = 0.0f;
			this.m_FilterTransmissionB = 1.0f;
			// unchecked is needed because the literal exceeds int.MaxValue; the bits are kept as
			// they are, giving a negative int.
			this.m_FilterTransmissionARGB = unchecked((int)0xF80000FF);
			this.m_FilterTransmissionSpuit = 0;
			this.m_FilterColorAttributeOpen = false;
			this.m_SoundMute = false;
			this.m_SoundVolume = 1.0f;

			for (i = 0; i < Globals.s_SystemConfig.m_VariableMethodsC.Length; i++) {
				this.m_FilterTrackBarC[i] = int.MinValue;
			}

			for (i = 0; i < Constant.CONFIG_TRACKBAR_MAX; i++) {
				this.m_FilterTrackBar[i] = int.MinValue;
			}
		}

		//	----------------------------------------
		//	解放
		public void Close() {
			// Each native buffer is one cv.Scalar of four doubles, so 32 bytes. A freed pointer is
			// cleared, so a later Close or Dispose frees nothing twice.
			if (this.m_FilterLower != null) {
				Module1.delete((void *)this.m_FilterLower, 32ul);
				this.m_FilterLower = null;
			}
			if (this.m_FilterUpper != null) {
				Module1.delete((void *)this.m_FilterUpper, 32ul);
				this.m_FilterUpper = null;
			}
		}

		/// <summary>
		/// Requires terget.m_FilterId to resolve through GetFilterConfigIndex, which may reset it
		/// to 0. Arrays whose length no longer matches the current system config are rebuilt as all
		/// unset before the defaults pass.
		/// </summary>
		public static void Init(int vId, MemoryVideoParam terget) {
			int				i;
			FilterConfig	filterConfig;

			filterConfig = Globals.s_SystemConfig.m_FilterConfigs[terget.GetFilterConfigIndex()];

			//	可変メソッドの確認
			if (terget.m_FilterTrackBarC.Length != Globals.s_SystemConfig.m_VariableMethodsC.Length) {
				terget.m_FilterTrackBarC = new int[Globals.s_SystemConfig.m_VariableMethodsC.Length];
				for (i = 0; i < Globals.s_SystemConfig.m_VariableMethodsC.Length; i++) {
					terget.m_FilterTrackBarC[i] = int.MinValue;
				}
			}
			for (i = 0; i < Globals.s_SystemConfig.m_VariableMethodsC.Length; i++) {
				if (terget.m_FilterTrackBarC[i] == int.MinValue) {
					terget.m_FilterTrackBarC[i] = Globals.s_SystemConfig.m_VariableMethodsC[i].def;
				}
				// Values outside [input1, input2] fall back to def. Example: with range -10 to 10
				// and default 0, a stored 15 becomes 0 while 7 stays.
				if (terget.m_FilterTrackBarC[i] < Globals.s_SystemConfig.m_VariableMethodsC[i].input1 || terget.m_FilterTrackBarC[i] > Globals.s_SystemConfig.m_VariableMethodsC[i].input2) {
					terget.m_FilterTrackBarC[i] = Globals.s_SystemConfig.m_VariableMethodsC[i].def;
				}
			}

			//	フィルタ可変値の確認
			if (terget.m_FilterTrackBar.Length != Constant.CONFIG_TRACKBAR_MAX) {
				terget.m_FilterTrackBar = new int[Constant.CONFIG_TRACKBAR_MAX];
				for (i = 0; i < Constant.CONFIG_TRACKBAR_MAX; i++) {
					terget.m_FilterTrackBar[i] = int.MinValue;
				}
			}
			// Only the first m_VariableMethods.Length slots are checked, which must not exceed
			// CONFIG_TRACKBAR_MAX; the remaining slots keep what they hold, possibly int.MinValue.
			if (filterConfig.m_VariableMethods != null) {
				for (i = 0; i < filterConfig.m_VariableMethods.Length; i++) {
					if (terget.m_FilterTrackBar[i] == int.MinValue) {
						terget.m_FilterTrackBar[i] = filterConfig.m_VariableMethods[i].def;
					}
					if (terget.m_FilterTrackBar[i] < filterConfig.m_VariableMethods[i].input1 || terget.m_FilterTrackBar[i] > filterConfig.m_VariableMethods[i].input2) {
						terget.m_FilterTrackBar[i] = filterConfig.m_VariableMethods[i].def;
					}
					// Called per slot after its value is settled.
					Globals.s_AddControls.SetFilterVariable(vId, i);
				}
			}
		}

		/// <summary>
		/// Writes into terget's existing arrays, whose lengths must be at least the system method
		/// count and CONFIG_TRACKBAR_MAX, as the constructor or Init leaves them. Sound fields and
		/// the open flag are not copied. The native bounds are not shared; UpdateHsv with range 5
		/// rebuilds them in terget's own buffers.
		/// </summary>
		public void Copy(MemoryVideoParam terget) {
			int		i;

			terget.m_FilterSwitch = this.m_FilterSwitch;
			terget.m_FilterId = this.m_FilterId;
			
			for (i = 0; i < Globals.s_SystemConfig.m_VariableMethodsC.Length; i++) {
				terget.m_FilterTrackBarC[i] = this.m_FilterTrackBarC[i];
			}
			for (i = 0; i < Constant.CONFIG_TRACKBAR_MAX; i++) {
				terget.m_FilterTrackBar[i] = this.m_FilterTrackBar[i];
			}

			terget.m_FilterTransmissionR = this.m_FilterTransmissionR;
			terget.m_FilterTransmissionG = this.m_FilterTransmissionG;
			terget.m_FilterTransmissionB = this.m_FilterTransmissionB;
			terget.m_FilterTransmissionARGB = this.m_FilterTransmissionARGB;
			terget.m_FilterTransmissionSpuit = this.m_FilterTransmissionSpuit;
			terget.UpdateHsv(5f);
		}

		public int GetFilterConfigIndex() {
			// An id missing from the table is replaced by 0 on the object itself, so the fallback
			// persists.
			if (Globals.s_IdTable[this.m_FilterId] == null) {
				this.m_FilterId = 0;
			}
			return (int)Globals.s_IdTable[this.m_FilterId];
		}


		/// <summary>
		/// Sets the HSV bounds (OpenCV scale: H 0-180, S and V 0-255) around the transmission
		/// colour, each channel widened by range. Pure blue with range 5 gives (115,250,250) to
		/// (125,255,255).
		/// </summary>
		public void UpdateHsv(float range) {
			double	r = this.m_FilterTransmissionR,
					g = this.m_FilterTransmissionG,
					b = this.m_FilterTransmissionB;
			double	max = Math.Max(r, Math.Max(g, b)),
					min = Math.Min(r, Math.Min(g, b));
			double	h = 0.0;

			// Grey input, where max equals min, keeps hue 0; the branch also avoids dividing by
			// zero.
			if (max > min) {
				if (max == r) {
					h = 60.0 * (g - b) / (max - min);
				}
				else if (max == g) {
					h = 60.0 * (b - r) / (max - min) + 120.0;
				}
				else {
					h = 60.0 * (r - g) / (max - min) + 240.0;
				}
				if (h < 0.0) {
					h += 360.0;
				}
			}
			// Halves 0-360 degrees to the 0-180 hue scale. Example: pure red gives h 0, so at
			// range 5 the lower hue clamps to 0 and the upper is 5.
			h /= 2.0;
			double	s = (max > 0.0) ? (max - min) / max * 255.0 : 0.0;
			double	v = max * 255.0;

			// Buffers are allocated once and reused by later calls; only the values change.
			if (this.m_FilterLower == null) {
				this.m_FilterLower = (cv.Scalar*)System.Runtime.InteropServices.Marshal.AllocHGlobal(sizeof(cv.Scalar));
			}
			if (this.m_FilterUpper == null) {
				this.m_FilterUpper = (cv.Scalar*)System.Runtime.InteropServices.Marshal.AllocHGlobal(sizeof(cv.Scalar));
			}
			this.m_FilterLower->v0 = Math.Max(h - range, 0.0);
			this.m_FilterLower->v1 = Math.Max(s - range, 0.0);
			this.m_FilterLower->v2 = Math.Max(v - range, 0.0);
			this.m_FilterLower->v3 = 0.0;
			this.m_FilterUpper->v0 = Math.Min(h + range, 180.0);
			this.m_FilterUpper->v1 = Math.Min(s + range, 255.0);
			this.m_FilterUpper->v2 = Math.Min(v + range, 255.0);
			this.m_FilterUpper->v3 = 0.0;
		}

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
