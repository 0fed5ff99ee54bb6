/*
 * Shows a snapshot image in a popup and returns to the screen that opened it. _Start stores the
 * caller's state id, switches the main state, shows the root and hides the currency display. It
 * then calls Setup, which picks the texture source and sizes the frame from that caller. Close
 * hides the root and restores the matching main state, or returns to the download selection. Init
 * must run before _Start, because Setup and Close compare the stored id against the ids that Init
 * orders.
 */
using UnityEngine;

public partial class UI_Texture : MyBehaviour {
	//  オブジェクト参照.
	public		Manager			mag;
	public		GameObject		root;
	public		UITexture		texture;
	public		UISprite		bg__Sprite;
	public		GameObject		close__Root;

	//  ステート.
	public		__State			__state	=	new	__State();

	//  描画.
	public		_Texture		_texture	=	new	_Texture();

	//  プライベート.
	private		Texture2D		texture2D;
	/// <summary>
	/// The caller id passed to _Start. Setup, Close and the Term__State checks all read it.
	/// </summary>
	private		int				state;

	//------------------------------------------------------------------------

	//  Init.
	public void Init () {
		// The same counter, starting at -1, is passed by reference to every Order call below. Keep
		// this sequence intact when adding a state.
		int order	=	-1;

		Order (ref order, ref __state.data.save);
		Order (ref order, ref __state.data.load);
		Order (ref order, ref __state.data.delete);
		Order (ref order, ref __state.photo);
		Order (ref order, ref __state.world_Cloud.share.select);
		Order (ref order, ref __state.world_Cloud.share.detail);
		Order (ref order, ref __state.world_Cloud.download.select);
		Order (ref order, ref __state.world_Cloud.download.detail);
		Order (ref order, ref __state.world_Cloud.download.data);
	}

	//------------------------------------------------------------------------

	//  スタート.
	public void _Start (int State) {
		// Stored first, because Setup below and Close later both branch on it.
		Set (ref state, State);

		mag.main.State__Set (_State.menu.texture);

		Active (root, true);

		// The currency display stays off while the viewer is open. Close turns it back on only for
		// the save, load and delete callers.
		mag.ui.Color__Texture ();
		mag.ui.currency.Disable ();

		Layout ();
		Setup ();

		mag.sound.Tap ();
	}

	//  レイアウト.
	private void Layout () {
		//  位置調整.
		PosSetX (
			close__Root,
			mag.ui.menu._close.obj_Position_X * Global.layout.direction
		);
	}

	//  セットアップ.
	private void Setup () {
		// The photo caller gets the gameplay photo and the white border. Download select or detail
		// gets the chosen cloud screenshot. Any other caller falls through to the world snapshot.
		if (Term__State__Photo ()) {
			texture.mainTexture	=	mag.ui.gameplay.photo.texture2D_Standard;

			Sprite_Color (
				ref	bg__Sprite,
				_texture.bg.photo.color_
			);

			// The frame is the fixed width plus the border on both branches of the layout, for
			// example 128 + 8 = 136 for a photo.
			int width	=	_texture.width + _texture.bg.photo.border_Offset;
			// The height keeps the texture's aspect ratio at a width of 128. For example, a
			// 320x240 texture gives (int)(128 * 0.75) = 96, plus 8 = 104. The float casts matter:
			// integer division would give 0 for any landscape image.
			int height	=
				(int)(
					_texture.width
					*
					(
						(float)texture.mainTexture.height
						/
						(float)texture.mainTexture.width
					)
				)
				+
				_texture.bg.photo.border_Offset;

			Sprite_Size (
				ref	bg__Sprite,
				width,
				height
			);
		}
		else if (Term__State__World_Cloud__Download ()) {
			// The image comes from the selected entry's screenshots, indexed by the current
			// download slot_Id.
			texture.mainTexture	=
				mag.network.single.world_Cloud.download._select.screenshots [
					mag.network.single.world_Cloud.download.slot_Id
				].texture2Ds;

			Sprite_Color (
				ref	bg__Sprite,
				_texture.bg.menu.color_
			);

			int width	=	_texture.width + _texture.bg.menu.border_Offset;
			int height	=
				(int)(
					_texture.width
					*
					(
						(float)texture.mainTexture.height
						/
						(float)texture.mainTexture.width
					)
				)
				+
				_texture.bg.menu.border_Offset;

			Sprite_Size (
				ref	bg__Sprite,
				width,
				height
			);
		}
		else {
			texture.mainTexture	=	mag.ui.menu.world.data_Snapshot_Texture2D;

			Sprite_Color (
				ref	bg__Sprite,
				_texture.bg.menu.color_
			);

			int width	=	_texture.width + _texture.bg.menu.border_Offset;
			int height	=
				(int)(
					_texture.width
					*
					(
						(float)texture.mainTexture.height
						/
						(float)texture.mainTexture.width
					)
				)
				+
				_texture.bg.menu.border_Offset;

			Sprite_Size (
				ref	bg__Sprite,
				width,
				height
			);
		}
	}

	//------------------------------------------------------------------------

	//  Close.
	public void Close () {
		Active (root, false);

		mag.ui.Color__Menu ();

		// This undoes the Disable in _Start only for the callers that showed the currency display.
		if (Term__State__Currency ()) {
			mag.ui.currency.Enable ();
		}

		// Each caller id maps back to its own main state. An id that matches none of them leaves
		// the main state unchanged.
		if (state == __state.data.save) {
			mag.main.State__Set (_State.menu._world.save);
		}
		else if (state == __state.data.load) {
			mag.main.State__Set (_State.menu._world.load);
		}
		else if (state == __state.data.delete) {
			mag.main.State__Set (_State.menu._world.delete);
		}
		else if (state == __state.photo) {
			mag.main.State__Set (_State.menu.photo);
		}
		else if (state == __state.world_Cloud.share.select) {
			mag.main.State__Set (_State.network.single.world_Cloud.share.select);
		}
		else if (state == __state.world_Cloud.share.detail) {
			mag.main.State__Set (_State.network.single.world_Cloud.share.detail);
		}
		else if (state == __state.world_Cloud.download.select) {
			// Download select returns through the download's own zoom-return method and does not
			// set the main state directly.
			mag.network.single.world_Cloud.download.Select__From__Screenshot__Zoom ();
		}
		else if (state == __state.world_Cloud.download.detail) {
			mag.main.State__Set (_State.network.single.world_Cloud.download.detail);
		}
		else if (state == __state.world_Cloud.download.data) {
			mag.main.State__Set (_State.network.single.world_Cloud.download.data);
		}

		mag.sound.Tap ();
	}

	//------------------------------------------------------------------------

	//  ステート：写真？
	private bool Term__State__Photo () {
		if (state == __state.photo) {
			return	true;
		}

		return	false;
	}

	//  ステート：オンライン→ダウンロード？
	private bool Term__State__World_Cloud__Download () {
		// download.data is left out here, so that caller shows the world snapshot and not a cloud
		// screenshot.
		if (state == __state.world_Cloud.download.select || state == __state.world_Cloud.download.detail) {
			return	true;
		}

		return	false;
	}

	//  ステート：クレジットメニュー？
	private bool Term__State__Currency () {
		// These are the same three ids whose callers have the currency display re-enabled in
		// Close.
		if (
			state == __state.data.save
			||
			state == __state.data.load
			||
			state == __state.data.delete
		) {
			return	true;
		}

		return	false;
	}

	//------------------------------------------------------------------------
}
