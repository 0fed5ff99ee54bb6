/*
 * Holds the state ids and drawing constants that UI_Texture reads. The integer ids in __State are
 * passed one by one, in a fixed sequence, to Order by UI_Texture.Init. The _Texture values give
 * the fixed 128-pixel image width and the border and color of the background frame.
 */
using UnityEngine;

public partial class UI_Texture {
	//------------------------------------------------------------------------

	//  ステート.
	public class __State {
		//  写真.
		public int	photo;
		//  データ.
		public Data data = new Data();
		/// <summary>
		/// Like every id here, these are ints that default to zero, so before Init runs all ids
		/// compare equal to one another.
		/// </summary>
		public class Data {
			public int	save;	//  セーブ.
			public int	load;	//  ロード.
			public int	delete;	//  削除.
		}
		//  オンライン.
		public World_Cloud	world_Cloud	=	new World_Cloud();
		public class World_Cloud {
			//  シェア.
			public Share	share	=	new Share();
			public class Share {
				public int	select;
				public int	detail;
			}

			//  ダウンロード.
			public Download	download	=	new Download();
			public class Download {
				public int	select;
				public int	detail;
				public int	data;
			}
		}
	}

	//------------------------------------------------------------------------

	//  描画.
	public class _Texture {
		//  フレームサイズ.
		public readonly int width = 128;	//  128ドットの写真.

		//  バック
		public Bg bg = new Bg();
		/// <summary>
		/// Setup uses Photo only for the photo caller and Menu for every other caller.
		/// </summary>
		public class Bg {
			//  メニュー用.
			public Menu menu = new Menu();
			/// <summary>
			/// A border of 4 gives a frame 128 + 4 = 132 pixels wide.
			/// </summary>
			public class Menu {
				//  フレームサイズ.
				public readonly int border_Offset = 4;
				//  色.
				public readonly Color color_ = _Palette._brown.a._4;
			}

			//  撮影した写真用.
			public Photo photo = new Photo();
			/// <summary>
			/// A border of 8 gives a frame 128 + 8 = 136 pixels wide around the camera photo.
			/// </summary>
			public class Photo {
				//  フレームサイズ.
				public readonly int border_Offset = 8;
				//  色.
				public readonly Color color_ = _Palette.white;
			}
		}
	}

	//------------------------------------------------------------------------
}
