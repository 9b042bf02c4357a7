/*
 * Holds one serializable playlist entry, used for both folders and files, with path, order and
 * flags.
 */
using System;

namespace RandomPlayer {

	//	フォルダ情報
	[Serializable]
	public class FolderParam {
		public int		order;
		public bool		select,
						sub;
		public string	path;

		public FolderParam() {
		}
	}
}
