/*
 * Carries the system config version, filter configurations and variable methods in a serializable
 * form.
 */
using System;

namespace RandomPlayer {
	//	システム設定構造体

	//	シリアライズ可能なシステム設定構造体
	[Serializable]
	public class SerializableSystemConfig {
		public int				m_Version;
		public FilterConfig[]	m_FilterConfigs;
		public FilterMethod[]	m_VariableMethodsC;
	}
}
