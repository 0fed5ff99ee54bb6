/*
 * Chooses the sprite for tourist train tiles on a grid indexed [x, y, depth]. _Set routes a tile
 * by id to the station, track or stop handler. Each handler has the shared Tile_Sprite__Manager
 * (ts) find which neighbours match, then widens the left and right matches so that any tourist
 * train tile counts. It then builds the sprite name through ts and refreshes sprite slot 0. Track
 * tiles also write their shape number into the tile's toggle.state, so Init_Tourist_Train has to
 * run before any track is set; until then every shape field still holds the C# default of 0.
 */
using UnityEngine;

public class Tile_Sprite__Tourist_Train : MyBehaviour
{
	public Manager mag;
	public Tile_Sprite__Manager ts;
	/// <summary>
	/// Holds the sprite names and track shape numbers that the handlers below read; one instance
	/// per component.
	/// </summary>
	public _Tourist_Train _tourist_Train = new _Tourist_Train ();

	public class _Tourist_Train
	{
		public readonly string sprite_Name = "Tile_Tourist_Train";
		public Sprite_Names sprite_Names = new Sprite_Names ();
		public Track track = new Track ();

		public class Sprite_Names
		{
			public readonly string station = "Tile_Tourist_Train_Station";
			public readonly string track = "Tile_Tourist_Train_Track";
			public readonly string stop = "Tile_Tourist_Train_Stop";
		}

		/// <summary>
		/// Each field stands for one set of connected neighbours. Its number, assigned in
		/// Init_Tourist_Train, is what a track tile stores in toggle.state.
		/// </summary>
		public class Track {
			public int single;
			public int middle;
			public int top;
			public int bottom;
			public int left;
			public int right;
			public int top_Bottom;
			public int top_Left;
			public int top_Right;
			public int bottom_Left;
			public int bottom_Right;
			public int left_Right;
			public int top_Bottom_Left;
			public int top_Bottom_Right;
			public int top_Left_Right;
			public int bottom_Left_Right;
		}
	}

	// Set
	public void _Set (Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
	{
		// TOURIST_TRAIN (2.3.)
		if (Id == _Tile.id.tourist_Train.station) {
			Tourist_Train_Station (Tiles, Depth, X, Y, I, J, Id);
		} else if (Id == _Tile.id.tourist_Train.track) {
			Tourist_Train_Track (Tiles, Depth, X, Y, I, J, Id);
		} else if (Id == _Tile.id.tourist_Train.stop) {
			Tourist_Train_Stop (Tiles, Depth, X, Y, I, J, Id);
		}
		// Default
		else {
			// Ids that are not one of the three train ids get only a refresh of slot 0, with no
			// name built here.
			ts._Sprite_Refresh (0);
		}
	}

	// Tourist_Train --------------------------------
	public void Init_Tourist_Train ()
	{
		// One counter, starting at -1, is passed by ref through every Order call, so each shape's
		// number depends on its position in this sequence. Reordering these lines changes which
		// number means which shape, including numbers already stored in tiles' toggle.state.
		int Index = -1;

		Order (ref Index, ref _tourist_Train.track.single);
		Order (ref Index, ref _tourist_Train.track.middle);
		Order (ref Index, ref _tourist_Train.track.top);
		Order (ref Index, ref _tourist_Train.track.bottom);
		Order (ref Index, ref _tourist_Train.track.left);
		Order (ref Index, ref _tourist_Train.track.right);
		Order (ref Index, ref _tourist_Train.track.top_Bottom);
		Order (ref Index, ref _tourist_Train.track.top_Left);
		Order (ref Index, ref _tourist_Train.track.top_Right);
		Order (ref Index, ref _tourist_Train.track.bottom_Left);
		Order (ref Index, ref _tourist_Train.track.bottom_Right);
		Order (ref Index, ref _tourist_Train.track.left_Right);
		Order (ref Index, ref _tourist_Train.track.top_Bottom_Left);
		Order (ref Index, ref _tourist_Train.track.top_Bottom_Right);
		Order (ref Index, ref _tourist_Train.track.top_Left_Right);
		Order (ref Index, ref _tourist_Train.track.bottom_Left_Right);
	}

	// Check ---------------
	private bool Term_Tourist_Train (int Id)
	{
		// Station, track and stop all count as connected, so a track beside a station or stop
		// joins onto it.
		if (Id == _Tile.id.tourist_Train.station || Id == _Tile.id.tourist_Train.track || Id == _Tile.id.tourist_Train.stop) {
			return true;
		}

		return false;
	}

	// Check ---------------
	private void Tourist_Train_Check (Tile__Manager.Tiles[,,] Tiles, int Depth, int Y)
	{
		// The left column index comes from ts.temp.loop, and every caller runs
		// Check_Same_Horizontal_Loop(X) before this. Only row Y at the same depth is read, so
		// vertical matches are left entirely to ts.
		int Temp_Id = Tiles [ts.temp.loop.x_Left._1, Y, Depth].id;
		if (Term_Tourist_Train (Temp_Id)) {
			// Flags are only ever set to true here, never cleared, so this adds matches to those
			// ts already found and cannot remove one.
			Active (ref ts.temp.is_Same [ts.temp.x_Left], true);
		}

		// Temp_Id is reused for the right neighbour, read in the same row and depth as the left
		// one.
		Set (ref Temp_Id, Tiles [ts.temp.loop.x_Right._1, Y, Depth].id);
		if (Term_Tourist_Train (Temp_Id)) {
			Active (ref ts.temp.is_Same [ts.temp.x_Right], true);
		}
	}

	// Tourist_Train_Station -------------
	private void Tourist_Train_Station (Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
	{
		// A station uses two horizontal slots only, so its name depends on the left and right
		// neighbours and not on the vertical ones.
		ts.Same_Container (2);
		ts.Same_Slot_Horizontal ();
		ts.Check_Same_Horizontal_Loop (X);

		Tourist_Train_Check (Tiles, Depth, Y);

		// A toggle.state of 0 gives the station sprite, and any other value gives the stop sprite.
		if (Tiles [X, Y, Depth].toggle.state == 0) {
			ts._Set_Sprite_Name (_tourist_Train.sprite_Names.station, 0);
		} else {
			ts._Set_Sprite_Name (_tourist_Train.sprite_Names.stop, 0);
		}

		// Direction_Horizontal
		ts.name.Direction_Horizontal (0);

		ts._Sprite_Refresh (0);
	}

	// Tourist_Train_Track -------------
	private void Tourist_Train_Track (Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
	{
		// A track uses four slots and checks both axes. Tourist_Train_Check later widens only left
		// and right, so vertical links to a station or stop depend on Check_Same_Vertical alone.
		ts.Same_Container (4);
		ts.Same_Slot_Omni ();
		ts.Check_Same_Horizontal_Loop (X);
		ts.Check_Same_Vertical (Tiles, Depth, X, Y, I, J, Id);

		Tourist_Train_Check (Tiles, Depth, Y);

		// This is the base name; exactly one direction suffix is appended by the branches below.
		ts._Set_Sprite_Name (_tourist_Train.sprite_Names.track, 0);

		// _SINGLE
		if (!ts.temp.is_Same [ts.temp.y_Top] && !ts.temp.is_Same [ts.temp.y_Bottom] && !ts.temp.is_Same [ts.temp.x_Left] && !ts.temp.is_Same [ts.temp.x_Right]) {
			// The sixteen branches cover every combination of the four flags, so exactly one runs
			// and toggle.state always gets a shape number. For example, with only top and right
			// matching, str_Top + str_Right is appended and the state becomes track.top_Right.
			ts._String_Add (str_Single, 0);
			Set (ref Tiles [X, Y, Depth].toggle.state, _tourist_Train.track.single);
		}
		// _MIDDLE
		else if (ts.temp.is_Same [ts.temp.y_Top] && ts.temp.is_Same [ts.temp.y_Bottom] && ts.temp.is_Same [ts.temp.x_Left] && ts.temp.is_Same [ts.temp.x_Right]) {
			ts._String_Add (str_Middle, 0);
			Set (ref Tiles [X, Y, Depth].toggle.state, _tourist_Train.track.middle);
		}
		// _TOP
		else if (ts.temp.is_Same [ts.temp.y_Top] && !ts.temp.is_Same [ts.temp.y_Bottom] && !ts.temp.is_Same [ts.temp.x_Left] && !ts.temp.is_Same [ts.temp.x_Right]) {
			ts._String_Add (str_Top, 0);
			Set (ref Tiles [X, Y, Depth].toggle.state, _tourist_Train.track.top);
		}
		// _BOTTOM
		else if (!ts.temp.is_Same [ts.temp.y_Top] && ts.temp.is_Same [ts.temp.y_Bottom] && !ts.temp.is_Same [ts.temp.x_Left] && !ts.temp.is_Same [ts.temp.x_Right]) {
			ts._String_Add (str_Bottom, 0);
			Set (ref Tiles [X, Y, Depth].toggle.state, _tourist_Train.track.bottom);
		}
		// _LEFT
		else if (!ts.temp.is_Same [ts.temp.y_Top] && !ts.temp.is_Same [ts.temp.y_Bottom] && ts.temp.is_Same [ts.temp.x_Left] && !ts.temp.is_Same [ts.temp.x_Right]) {
			ts._String_Add (str_Left, 0);
			Set (ref Tiles [X, Y, Depth].toggle.state, _tourist_Train.track.left);
		}
		// _RIGHT
		else if (!ts.temp.is_Same [ts.temp.y_Top] && !ts.temp.is_Same [ts.temp.y_Bottom] && !ts.temp.is_Same [ts.temp.x_Left] && ts.temp.is_Same [ts.temp.x_Right]) {
			ts._String_Add (str_Right, 0);
			Set (ref Tiles [X, Y, Depth].toggle.state, _tourist_Train.track.right);
		}
		// _TOP_BOTTOM
		else if (ts.temp.is_Same [ts.temp.y_Top] && ts.temp.is_Same [ts.temp.y_Bottom] && !ts.temp.is_Same [ts.temp.x_Left] && !ts.temp.is_Same [ts.temp.x_Right]) {
			// Combined suffixes always follow the order top, bottom, left, right, so a name never
			// depends on which match was found first.
			ts._String_Add (str_Top + str_Bottom, 0);
			Set (ref Tiles [X, Y, Depth].toggle.state, _tourist_Train.track.top_Bottom);
		}
		// _TOP_LEFT
		else if (ts.temp.is_Same [ts.temp.y_Top] && !ts.temp.is_Same [ts.temp.y_Bottom] && ts.temp.is_Same [ts.temp.x_Left] && !ts.temp.is_Same [ts.temp.x_Right]) {
			ts._String_Add (str_Top + str_Left, 0);
			Set (ref Tiles [X, Y, Depth].toggle.state, _tourist_Train.track.top_Left);
		}
		// _TOP_RIGHT
		else if (ts.temp.is_Same [ts.temp.y_Top] && !ts.temp.is_Same [ts.temp.y_Bottom] && !ts.temp.is_Same [ts.temp.x_Left] && ts.temp.is_Same [ts.temp.x_Right]) {
			ts._String_Add (str_Top + str_Right, 0);
			Set (ref Tiles [X, Y, Depth].toggle.state, _tourist_Train.track.top_Right);
		}
		// _BOTTOM_LEFT
		else if (!ts.temp.is_Same [ts.temp.y_Top] && ts.temp.is_Same [ts.temp.y_Bottom] && ts.temp.is_Same [ts.temp.x_Left] && !ts.temp.is_Same [ts.temp.x_Right]) {
			ts._String_Add (str_Bottom + str_Left, 0);
			Set (ref Tiles [X, Y, Depth].toggle.state, _tourist_Train.track.bottom_Left);
		}
		// _BOTTOM_RIGHT
		else if (!ts.temp.is_Same [ts.temp.y_Top] && ts.temp.is_Same [ts.temp.y_Bottom] && !ts.temp.is_Same [ts.temp.x_Left] && ts.temp.is_Same [ts.temp.x_Right]) {
			ts._String_Add (str_Bottom + str_Right, 0);
			Set (ref Tiles [X, Y, Depth].toggle.state, _tourist_Train.track.bottom_Right);
		}
		// _LEFT_RIGHT
		else if (!ts.temp.is_Same [ts.temp.y_Top] && !ts.temp.is_Same [ts.temp.y_Bottom] && ts.temp.is_Same [ts.temp.x_Left] && ts.temp.is_Same [ts.temp.x_Right]) {
			ts._String_Add (str_Left + str_Right, 0);
			Set (ref Tiles [X, Y, Depth].toggle.state, _tourist_Train.track.left_Right);
		}
		// _TOP_BOTTOM_LEFT
		else if (ts.temp.is_Same [ts.temp.y_Top] && ts.temp.is_Same [ts.temp.y_Bottom] && ts.temp.is_Same [ts.temp.x_Left] && !ts.temp.is_Same [ts.temp.x_Right]) {
			ts._String_Add (str_Top + str_Bottom + str_Left, 0);
			Set (ref Tiles [X, Y, Depth].toggle.state, _tourist_Train.track.top_Bottom_Left);
		}
		// _TOP_BOTTOM_RIGHT
		else if (ts.temp.is_Same [ts.temp.y_Top] && ts.temp.is_Same [ts.temp.y_Bottom] && !ts.temp.is_Same [ts.temp.x_Left] && ts.temp.is_Same [ts.temp.x_Right]) {
			ts._String_Add (str_Top + str_Bottom + str_Right, 0);
			Set (ref Tiles [X, Y, Depth].toggle.state, _tourist_Train.track.top_Bottom_Right);
		}
		// _TOP_LEFT_RIGHT
		else if (ts.temp.is_Same [ts.temp.y_Top] && !ts.temp.is_Same [ts.temp.y_Bottom] && ts.temp.is_Same [ts.temp.x_Left] && ts.temp.is_Same [ts.temp.x_Right]) {
			ts._String_Add (str_Top + str_Left + str_Right, 0);
			Set (ref Tiles [X, Y, Depth].toggle.state, _tourist_Train.track.top_Left_Right);
		}
		// _BOTTOM_LEFT_RIGHT
		else if (!ts.temp.is_Same [ts.temp.y_Top] && ts.temp.is_Same [ts.temp.y_Bottom] && ts.temp.is_Same [ts.temp.x_Left] && ts.temp.is_Same [ts.temp.x_Right]) {
			ts._String_Add (str_Bottom + str_Left + str_Right, 0);
			Set (ref Tiles [X, Y, Depth].toggle.state, _tourist_Train.track.bottom_Left_Right);
		}

		// The refresh comes after the name and toggle.state are both set, so slot 0 shows the
		// shape chosen above.
		ts._Sprite_Refresh (0);
	}

	// Tourist_Train_Stop -------------
	private void Tourist_Train_Stop (Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
	{
		// A stop runs the same neighbour steps as a station but always uses the stop sprite,
		// whatever its toggle.state holds.
		ts.Same_Container (2);
		ts.Same_Slot_Horizontal ();
		ts.Check_Same_Horizontal_Loop (X);

		Tourist_Train_Check (Tiles, Depth, Y);

		ts._Set_Sprite_Name (_tourist_Train.sprite_Names.stop, 0);

		// Direction_Horizontal
		ts.name.Direction_Horizontal (0);

		// The refresh runs last, after the horizontal direction has been applied to the name.
		ts._Sprite_Refresh (0);
	}
}
