/*
 * Drives the player while riding a tourist train across tiles: _Start parks it at a station in the
 * ready step, Action cycles between three travel speeds, Run switches to the running step, and
 * _Update, called each frame, moves it along a per-tile animation curve. Motion is measured per
 * tile by a timer from 0 to 1, with 0.5 at the point the code treats as the tile's middle. _Set
 * builds each tile's curve and looks one tile ahead through Set_Top, Set_Bottom, Set_Left and
 * Set_Right, which write the next position, tile id and entry and exit sides into
 * ply.states._tourist_Train. At the midpoint the train halts on stations and stops, and Term_Ready
 * reports when it is parked and idle again. Init must run once before any of this, since it builds
 * the step and direction values and the speeds table the rest compares against.
 */
using UnityEngine;

public class Player__State__Special__Tile__Tourist_Train : MyBehaviour {
	public Manager                          mag;
	public Player__Manager                  ply;
	public Player__Sprite                   sprite;
	public Player__State                    state;
	public Player__State__Common            common;
	public Player__State__Special           special;
	public Player__State__Special__Tile__Tourist_Train () {
	
	}
	/// <summary>
	/// Run this once before any other method; a second call would throw a NullReferenceException in
	/// Init_Time_Speed, because the first call sets the speed object it reads to null.
	/// </summary>
	public void Init () {
		Init_Step ();
		Init_Direction ();
		Init_Time_Speed ();
	}
	void Init_Step () {
		// One counter, started at -1, is threaded through both Order calls so ready and running
		// draw from one shared sequence; the step comparisons in _Update, Update_Stop_State and
		// Term_Ready only work if these two values differ.
		var a						= -1;
		Order (ref a, ref mag.character.state.special.tile._tourist_Train.step.ready);
		Order (ref a, ref mag.character.state.special.tile._tourist_Train.step.running);
	}
	void Init_Direction () {
		// Same shared-counter pattern for the four sides; the in and out comparisons in _Set and
		// the Set_ helpers tell sides apart only if these four values are distinct.
		var a						= -1;
		Order (ref a, ref mag.character.state.special.tile._tourist_Train.direction.top);
		Order (ref a, ref mag.character.state.special.tile._tourist_Train.direction.bottom);
		Order (ref a, ref mag.character.state.special.tile._tourist_Train.direction.left);
		Order (ref a, ref mag.character.state.special.tile._tourist_Train.direction.right);
	}
	void Init_Time_Speed () {
		// Copies the three configured speeds into an array so Action can pick one by index. The
		// speed object is nulled afterwards, which leaves speeds as the only source from then on.
		mag.character.state.special.tile._tourist_Train.time.speeds			= new float[3];
		mag.character.state.special.tile._tourist_Train.time.speeds[0]		= mag.character.state.special.tile._tourist_Train.time.speed._1;
		mag.character.state.special.tile._tourist_Train.time.speeds[1]		= mag.character.state.special.tile._tourist_Train.time.speed._2;
		mag.character.state.special.tile._tourist_Train.time.speeds[2]		= mag.character.state.special.tile._tourist_Train.time.speed._3;
		mag.character.state.special.tile._tourist_Train.time.speed			= null;
	}
	/// <summary>
	/// Parks the player at station tile (X, Y): ready step, time.step 0, player speed zeroed,
	/// station and current position both (X, Y). _Update also calls it when the train comes back to
	/// its own station, so every step here has to be safe to repeat.
	/// </summary>
	public void _Start (int X, int Y) {
		Sprite ();

		// State
		Set (ref ply.states._tourist_Train.step, mag.character.state.special.tile._tourist_Train.step.ready);
		// Zeroed so the next Action call starts the speed cycle from the bottom again.
		Zero (ref ply.states._tourist_Train.time.step);
		ply.Speed_Zero ();

		Set (ref ply.states._tourist_Train.position.station.x, X);
		Set (ref ply.states._tourist_Train.position.station.y, Y);
		// Current position starts on the station tile; Run compares the two to detect that it is
		// departing from the station.
		Set (ref ply.states._tourist_Train.position.x, ply.states._tourist_Train.position.station.x);
		Set (ref ply.states._tourist_Train.position.y, ply.states._tourist_Train.position.station.y);

		// Arrow
		Active (ply.arrow_Pivot, true);
		// The arrow pivot is mirrored through its x scale and shifted through its x position by
		// the facing direction, so it shows the side Run will send the train towards.
		ScaleSetX (ply.arrow_Pivot, ply.phy.direction);
		PosSetX (ply.arrow_Pivot, MyExtension.TPS (ply.phy.direction));

		// Tile

		Set (ref mag.tile.tiles[X, Y, _Tile.tiles[_Tile.id.tourist_Train.station].depth].toggle.state, 1);
		mag.graphic.Refresh_Now ();

		// UI
		special.UI_Enable (false);
	}
	void Sprite () {
		// Standard tourist-train sprite state; Term_Ready requires it, so any action sprite must
		// be replaced by this before the train counts as ready.
		state._Set (mag.character.state._id.tourist_Train.standard);
	}
	/// <summary>
	/// Cycles the travel speed while parked: each call advances time.step and copies the matching
	/// entry of speeds into time.speed, with the action sprite and a sound as feedback.
	/// </summary>
	public void Action () {
		// Sprite
		state.Set__Action (mag.character.state._id.tourist_Train.action);

		// State
		Add_Loop (ref ply.states._tourist_Train.time.step, 1, 3, 1, 1);
		// Indexing with time.step - 1 needs time.step to stay within 1..3 after Add_Loop, because
		// speeds has three entries and time.step is zeroed in _Start and Update_Stop_State.
		ply.states._tourist_Train.time.speed						= mag.character.state.special.tile._tourist_Train.time.speeds[ply.states._tourist_Train.time.step - 1];

		// Sound
		mag.sound.Tourist_Train ();
	}
	/// <summary>
	/// Runs the shared action animation and, once its step counter passes the configured end,
	/// switches back to the standard sprite so Term_Ready can report ready again.
	/// </summary>
	public void Action_Update () {
		common.Action__Run ();
		if (ply.states.step > mag.character.state.standard.action._action.step.end) {
			Sprite ();
		}
	}
	/// <summary>
	/// Departs: hides the arrow, enters the running step, starts from the first speeds entry and
	/// rate._1, clears is_Cross, derives entry and exit sides from the facing, then _Set(true)
	/// builds the first curve starting from the tile's middle.
	/// </summary>
	public void Run () {
		// Arrow
		Active (ply.arrow_Pivot, false);

		// State
		Set (ref ply.states._tourist_Train.step, mag.character.state.special.tile._tourist_Train.step.running);
		Set (ref ply.states._tourist_Train.time.speed, mag.character.state.special.tile._tourist_Train.time.speeds[0]);
		Set (ref ply.states._tourist_Train.time.rate, mag.character.state.special.tile._tourist_Train.time.rate._1);
		False (ref ply.states._tourist_Train.is_Cross);

		// tile.id is read from the map only when departing from the station tile; after a halt on
		// a stop tile the position differs from the station, so the stop id kept from the last
		// tile advance is used instead.
		if (ply.states._tourist_Train.position.x == ply.states._tourist_Train.position.station.x && ply.states._tourist_Train.position.y == ply.states._tourist_Train.position.station.y) {
			var t								= ply.states._tourist_Train.position.x;var s = ply.states._tourist_Train.position.y;var d = _Tile.tiles[_Tile.id.tourist_Train.station].depth;
			Set (ref ply.states._tourist_Train.tile.id, mag.tile.tiles[t, s, d].id);
		}

		// Facing right means entering from the left and leaving right; any other facing is treated
		// as left, e.g. facing left gives _in right and _out left.
		if (ply.phy.direction == right) {
			Set (ref ply.states._tourist_Train._direction._in, mag.character.state.special.tile._tourist_Train.direction.left);
			Set (ref ply.states._tourist_Train._direction._out, mag.character.state.special.tile._tourist_Train.direction.right);
		}
		else {
			Set (ref ply.states._tourist_Train._direction._in, mag.character.state.special.tile._tourist_Train.direction.right);
			Set (ref ply.states._tourist_Train._direction._out, mag.character.state.special.tile._tourist_Train.direction.left);
		}
		_Set (true);

	}
	/// <summary>
	/// Per-frame movement, active only in the running step: advance timer, check for a halt at the
	/// tile's midpoint, otherwise sample the tile curve, and hand over to the next tile once timer
	/// reaches 1.
	/// </summary>
	public void _Update () {
		if (ply.states._tourist_Train.step == mag.character.state.special.tile._tourist_Train.step.running) {
			// Move 
			Set (ref ply.prev.position.physics, ply.phy.position.world);
			// time.speed acts as seconds per tile and rate as a multiplier, e.g. speed 2, rate 1
			// and deltaTime 0.02 add 0.01 per frame, so one tile takes 100 frames; a larger rate
			// moves faster.
			ply.states._tourist_Train.timer += Time.deltaTime / ply.states._tourist_Train.time.speed * ply.states._tourist_Train.time.rate;

			var STOP					= false;
			// is_Started stays false from Run until the first tile change, so the departure tile,
			// whose timer already starts at 0.5, does not halt the train at once on the station it
			// is leaving.
			if (ply.states._tourist_Train.is_Started && ply.states._tourist_Train.timer >= 0.5f) {
				// t is the id in the stop tiles' layer at the current position; on plain track no
				// branch matches and the check repeats each frame until timer reaches 1.
				var s					= _Tile.tiles[_Tile.id.tourist_Train.stop].depth;
				var t					= mag.tile.tiles[ply.states._tourist_Train.position.x, ply.states._tourist_Train.position.y, s].id;
				// Back at its own station: snap to the tile's centre and rerun _Start, which
				// restores the ready step, the arrow and the station toggle.
				if (ply.states._tourist_Train.position.x == ply.states._tourist_Train.position.station.x && ply.states._tourist_Train.position.y == ply.states._tourist_Train.position.station.y) {
					Set (ref ply.phy.position.world, new Vector2 (MyExtension.TPS (ply.states._tourist_Train.position.station.x + 0.5f), MyExtension.TPS (ply.states._tourist_Train.position.station.y)));
					_Start (ply.states._tourist_Train.position.station.x, ply.states._tourist_Train.position.station.y);
					return;
				}
				else if (t == _Tile.id.tourist_Train.station) {
					var ps			= new Vector2 (MyExtension.TPS (ply.states._tourist_Train.position.x + 0.5f), MyExtension.TPS (ply.states._tourist_Train.position.y));
					Set (ref ply.phy.position.world, ps);
					Update_Stop_State ();

					var x			= ply.states._tourist_Train.position.station.x;var y = ply.states._tourist_Train.position.station.y;var d = _Tile.tiles[_Tile.id.tourist_Train.station].depth;
					Set (ref mag.tile.tiles[x, y, d].toggle.state, 0);
					Set (ref ply.states._tourist_Train.position.station.x, ply.states._tourist_Train.position.x);
					Set (ref ply.states._tourist_Train.position.station.y, ply.states._tourist_Train.position.y);

					Set (ref ply.states._tourist_Train.position.x, ply.states._tourist_Train.position.station.x);
					Set (ref ply.states._tourist_Train.position.y, ply.states._tourist_Train.position.station.y);

					Set (ref x, ply.states._tourist_Train.position.station.x);
					Set (ref y, ply.states._tourist_Train.position.station.y);
					Set (ref mag.tile.tiles[x, y, d].toggle.state, 1);
					mag.graphic.Refresh_Now ();
					return;
				}
				else if (t == _Tile.id.tourist_Train.stop) {
					var ps			= new Vector2 (MyExtension.TPS (ply.states._tourist_Train.position.x + 0.5f), MyExtension.TPS (ply.states._tourist_Train.position.y));
					Set (ref ply.phy.position.world, ps);
					Update_Stop_State ();
					return;
				}
			}
			if (!STOP) {
				// Samples the curves built by _Set at timer, going from the entry point ps_S at 0
				// to the exit point ps_E at 1.
				var ps					= new Vector2 (
					ply.states._tourist_Train.position._anim.x.Evaluate (ply.states._tourist_Train.timer),
					ply.states._tourist_Train.position._anim.y.Evaluate (ply.states._tourist_Train.timer)
				);
				Set (ref ply.phy.position.world, ps);

				// Once per track tile, guarded by is_Cross which each tile change clears, the
				// facing is updated at the midpoint.
				if (!ply.states._tourist_Train.is_Cross && ply.states._tourist_Train.tile.id == _Tile.id.tourist_Train.track) {
					if (ply.states._tourist_Train.timer >= 0.5f) {
						var d			= mag.tile.tiles[ply.states._tourist_Train.position.x, ply.states._tourist_Train.position.y, _Tile.depth.front].toggle.state;
						// Only the four three-way pieces in the front layer are checked here; the
						// player then faces a horizontal exit side, while a top or bottom exit
						// leaves the facing as it was.
						if (d == mag.tile_Sprite._tourist_Train._tourist_Train.track.top_Bottom_Left || d == mag.tile_Sprite._tourist_Train._tourist_Train.track.top_Bottom_Right || d == mag.tile_Sprite._tourist_Train._tourist_Train.track.bottom_Left_Right || d == mag.tile_Sprite._tourist_Train._tourist_Train.track.top_Left_Right) {
							if (ply.states._tourist_Train._direction._out == mag.character.state.special.tile._tourist_Train.direction.left) {
								Set (ref ply.phy.direction, left);
								ply.Direction (ply.phy.direction);
							}
							else if (ply.states._tourist_Train._direction._out == mag.character.state.special.tile._tourist_Train.direction.right) {
								Set (ref ply.phy.direction, right);
								ply.Direction (ply.phy.direction);
							}
						}
						True (ref ply.states._tourist_Train.is_Cross);
					}
				}
			}
			// Reaching 1 hands over to the next tile; _Set then subtracts 1 from timer so the
			// overshoot carries into the new tile.
			if (ply.states._tourist_Train.timer >= 1.0f) {
				_Set (false);
			}
		}
	}
	/// <summary>
	/// Shared halt for stops and new stations: ready step, time.step zeroed so speed selection
	/// restarts, standard sprite and arrow shown so Term_Ready and Run can follow. Unlike _Start it
	/// leaves the station toggle and position alone.
	/// </summary>
	void Update_Stop_State () {
		Set (ref ply.states._tourist_Train.step, mag.character.state.special.tile._tourist_Train.step.ready);
		Zero (ref ply.states._tourist_Train.time.step);
		Sprite ();
		Active (ply.arrow_Pivot, true);
	}
	/// <summary>
	/// Builds the motion for the current tile and looks one tile ahead. With Is_Start false it
	/// first promotes the stored next position, tile id and sides to current. Then, by tile kind,
	/// it picks the points ps_S and ps_E, builds curves over 0..1, chooses the rate and fills the
	/// next tile through a Set_ helper. Finally timer is set to 0.5 or reduced by 1, and the
	/// position is sampled at once.
	/// </summary>
	void _Set (bool Is_Start) {
		if (!Is_Start) {
			Set (ref ply.states._tourist_Train.position.x, ply.states._tourist_Train.position.next.x);
			Set (ref ply.states._tourist_Train.position.y, ply.states._tourist_Train.position.next.y);

			Set (ref ply.states._tourist_Train.tile.id, ply.states._tourist_Train.tile.id_Next);
			Set (ref ply.states._tourist_Train._direction._in, ply.states._tourist_Train._direction.next._in);
			Set (ref ply.states._tourist_Train._direction._out, ply.states._tourist_Train._direction.next._out);

			Active (ref ply.states._tourist_Train.is_Cross, false);
		}

		var x												= ply.states._tourist_Train.position.x;var y = ply.states._tourist_Train.position.y;
		// Next defaults to the current tile; if the neighbour helper finds no usable tile it
		// stays, and with the swapped sides written below the train turns back across the same
		// tile on the next advance.
		var xn												= x;var yn = y;
		Set (ref ply.states._tourist_Train.position.next.x, xn);
		Set (ref ply.states._tourist_Train.position.next.y, yn);

		var ps_S											= new Vector2 (MyExtension.TPS (x), MyExtension.TPS (y));
		var ps_E											= new Vector2 (MyExtension.TPS (x), MyExtension.TPS (y));

		// Stations and stops are crossed horizontally only: leaving left runs from offset.right to
		// offset.left, leaving right the reverse. The defaults written before Set_Left or
		// Set_Right are this tile with sides swapped, e.g. out left gives next in left, out right;
		// a found neighbour overwrites them.
		if (ply.states._tourist_Train.tile.id == _Tile.id.tourist_Train.station || ply.states._tourist_Train.tile.id == _Tile.id.tourist_Train.stop) {
			if (ply.states._tourist_Train._direction._out == mag.character.state.special.tile._tourist_Train.direction.left) {
				Set (ref ply.phy.direction, left);
				ply.Direction (ply.phy.direction);

				Set (ref ps_S, new Vector2 (MyExtension.TPS (x), MyExtension.TPS (y)) + mag.character.state.special.tile._tourist_Train.position.offset.right);
				Set (ref ps_E, new Vector2 (MyExtension.TPS (x), MyExtension.TPS (y)) + mag.character.state.special.tile._tourist_Train.position.offset.left);

				Set (ref ply.states._tourist_Train.tile.id_Next, ply.states._tourist_Train.tile.id);
				Set (ref ply.states._tourist_Train._direction.next._in, mag.character.state.special.tile._tourist_Train.direction.left);
				Set (ref ply.states._tourist_Train._direction.next._out, mag.character.state.special.tile._tourist_Train.direction.right);
				Set_Left (x, y, ref xn, ref yn);
			}
			else if (ply.states._tourist_Train._direction._out == mag.character.state.special.tile._tourist_Train.direction.right) {
				Set (ref ply.phy.direction, right);
				ply.Direction (ply.phy.direction);

				Set (ref ps_S, new Vector2 (MyExtension.TPS (x), MyExtension.TPS (y)) + mag.character.state.special.tile._tourist_Train.position.offset.left);
				Set (ref ps_E, new Vector2 (MyExtension.TPS (x), MyExtension.TPS (y)) + mag.character.state.special.tile._tourist_Train.position.offset.right);

				Set (ref ply.states._tourist_Train.tile.id_Next, ply.states._tourist_Train.tile.id);
				Set (ref ply.states._tourist_Train._direction.next._in, mag.character.state.special.tile._tourist_Train.direction.right);
				Set (ref ply.states._tourist_Train._direction.next._out, mag.character.state.special.tile._tourist_Train.direction.left);
				Set_Right (x, y, ref xn, ref yn);
			}
			// Linear curves: timer 0 gives ps_S, 1 gives ps_E, 0.5 the point halfway between them.
			ply.states._tourist_Train.position._anim.x			= AnimationCurve.Linear (0, ps_S.x, 1, ps_E.x);
			ply.states._tourist_Train.position._anim.y			= AnimationCurve.Linear (0, ps_S.y, 1, ps_E.y);
			Set (ref ply.states._tourist_Train.time.rate, mag.character.state.special.tile._tourist_Train.time.rate._1);
		}
		else if (ply.states._tourist_Train.tile.id == _Tile.id.tourist_Train.track) {
			if (ply.states._tourist_Train._direction._in == mag.character.state.special.tile._tourist_Train.direction.top) {
				Set (ref ps_S, new Vector2 (MyExtension.TPS (x), MyExtension.TPS (y)) + mag.character.state.special.tile._tourist_Train.position.offset.top);
			}
			else if (ply.states._tourist_Train._direction._in == mag.character.state.special.tile._tourist_Train.direction.bottom) {
				Set (ref ps_S, new Vector2 (MyExtension.TPS (x), MyExtension.TPS (y)) + mag.character.state.special.tile._tourist_Train.position.offset.bottom);
			}
			else if (ply.states._tourist_Train._direction._in == mag.character.state.special.tile._tourist_Train.direction.left) {
				Set (ref ps_S, new Vector2 (MyExtension.TPS (x), MyExtension.TPS (y)) + mag.character.state.special.tile._tourist_Train.position.offset.left);
			}
			else if (ply.states._tourist_Train._direction._in == mag.character.state.special.tile._tourist_Train.direction.right) {
				Set (ref ps_S, new Vector2 (MyExtension.TPS (x), MyExtension.TPS (y)) + mag.character.state.special.tile._tourist_Train.position.offset.right);
			}

			Set (ref ply.states._tourist_Train.tile.id_Next, ply.states._tourist_Train.tile.id);
			if (ply.states._tourist_Train._direction._out == mag.character.state.special.tile._tourist_Train.direction.top) {
				Set (ref ps_E, new Vector2 (MyExtension.TPS (x), MyExtension.TPS (y)) + mag.character.state.special.tile._tourist_Train.position.offset.top);
				Set (ref ply.states._tourist_Train._direction.next._in, mag.character.state.special.tile._tourist_Train.direction.top);
				Set (ref ply.states._tourist_Train._direction.next._out, mag.character.state.special.tile._tourist_Train.direction.bottom);
				Set_Top (x, y, ref xn, ref yn);
			}
			else if (ply.states._tourist_Train._direction._out == mag.character.state.special.tile._tourist_Train.direction.bottom) {
				Set (ref ps_E, new Vector2 (MyExtension.TPS (x), MyExtension.TPS (y)) + mag.character.state.special.tile._tourist_Train.position.offset.bottom);
				Set (ref ply.states._tourist_Train._direction.next._in, mag.character.state.special.tile._tourist_Train.direction.bottom);
				Set (ref ply.states._tourist_Train._direction.next._out, mag.character.state.special.tile._tourist_Train.direction.top);
				Set_Bottom (x, y, ref xn, ref yn);
			}
			else if (ply.states._tourist_Train._direction._out == mag.character.state.special.tile._tourist_Train.direction.left) {
				Set (ref ps_E, new Vector2 (MyExtension.TPS (x), MyExtension.TPS (y)) + mag.character.state.special.tile._tourist_Train.position.offset.left);
				Set (ref ply.states._tourist_Train._direction.next._in, mag.character.state.special.tile._tourist_Train.direction.left);
				Set (ref ply.states._tourist_Train._direction.next._out, mag.character.state.special.tile._tourist_Train.direction.right);
				Set_Left (x, y, ref xn, ref yn);
			}
			else if (ply.states._tourist_Train._direction._out == mag.character.state.special.tile._tourist_Train.direction.right) {
				Set (ref ps_E, new Vector2 (MyExtension.TPS (x), MyExtension.TPS (y)) + mag.character.state.special.tile._tourist_Train.position.offset.right);
				Set (ref ply.states._tourist_Train._direction.next._in, mag.character.state.special.tile._tourist_Train.direction.right);
				Set (ref ply.states._tourist_Train._direction.next._out, mag.character.state.special.tile._tourist_Train.direction.left);
				Set_Right (x, y, ref xn, ref yn);
			}

			// f is read from the front tile layer: the four two-sided corner pieces get a straight
			// chord between the two edges and rate._2, while every other piece gets a three-key
			// curve through the tile's middle at rate._1.
			var f														= mag.tile.tiles[ply.states._tourist_Train.position.x, ply.states._tourist_Train.position.y, _Tile.depth.front].toggle.state;
			if (f == mag.tile_Sprite._tourist_Train._tourist_Train.track.top_Left || f == mag.tile_Sprite._tourist_Train._tourist_Train.track.top_Right || f == mag.tile_Sprite._tourist_Train._tourist_Train.track.bottom_Left || f == mag.tile_Sprite._tourist_Train._tourist_Train.track.bottom_Right) {
				// For corners the facing follows the horizontal part of the turn, e.g. a top_Left
				// piece entered from the top faces left, and entered any other way faces right.
				if (f == mag.tile_Sprite._tourist_Train._tourist_Train.track.top_Left) {
					if (ply.states._tourist_Train._direction._in == mag.character.state.special.tile._tourist_Train.direction.top) {
						Set (ref ply.phy.direction, left);
						ply.Direction (ply.phy.direction);
					}
					else {
						Set (ref ply.phy.direction, right);
						ply.Direction (ply.phy.direction);
					}
				}
				else if (f == mag.tile_Sprite._tourist_Train._tourist_Train.track.top_Right) {
					if (ply.states._tourist_Train._direction._in == mag.character.state.special.tile._tourist_Train.direction.top) {
						Set (ref ply.phy.direction, right);
						ply.Direction (ply.phy.direction);
					}
					else {
						Set (ref ply.phy.direction, left);
						ply.Direction (ply.phy.direction);
					}
				}
				else if (f == mag.tile_Sprite._tourist_Train._tourist_Train.track.bottom_Left) {
					if (ply.states._tourist_Train._direction._in == mag.character.state.special.tile._tourist_Train.direction.bottom) {
						Set (ref ply.phy.direction, left);
						ply.Direction (ply.phy.direction);
					}
					else {
						Set (ref ply.phy.direction, right);
						ply.Direction (ply.phy.direction);
					}
				}
				else if (f == mag.tile_Sprite._tourist_Train._tourist_Train.track.bottom_Right) {
					if (ply.states._tourist_Train._direction._in == mag.character.state.special.tile._tourist_Train.direction.bottom) {
						Set (ref ply.phy.direction, right);
						ply.Direction (ply.phy.direction);
					}
					else {
						Set (ref ply.phy.direction, left);
						ply.Direction (ply.phy.direction);
					}
				}


				ply.states._tourist_Train.position._anim.x			= AnimationCurve.Linear (0, ps_S.x, 1, ps_E.x);
				ply.states._tourist_Train.position._anim.y			= AnimationCurve.Linear (0, ps_S.y, 1, ps_E.y);
				Set (ref ply.states._tourist_Train.time.rate, mag.character.state.special.tile._tourist_Train.time.rate._2);
			}
			else {
				// Keys: entry point at 0, middle at 0.5 (x plus half a tile, y plus
				// offset.middle.y), exit point at 1; the x at 0.5 matches what _Update snaps to
				// when halting.
				ply.states._tourist_Train.position._anim.x			= new AnimationCurve (
					new Keyframe (0, ps_S.x),
					new Keyframe (0.5f, MyExtension.TPS (x + 0.5f)),
					new Keyframe (1, ps_E.x)
				);
				ply.states._tourist_Train.position._anim.y			=  new AnimationCurve (
					new Keyframe (0, ps_S.y),
					new Keyframe (0.5f, MyExtension.TPS (y) + mag.character.state.special.tile._tourist_Train.position.offset.middle.y),
					new Keyframe (1, ps_E.y)
				);
				Set (ref ply.states._tourist_Train.time.rate, mag.character.state.special.tile._tourist_Train.time.rate._1);
			}
		}
		// Departure starts halfway across the tile and clears is_Started, so the midpoint halt
		// checks stay off until the first tile change.
		if (Is_Start) {
			Set (ref ply.states._tourist_Train.timer, 0.5f);
			False (ref ply.states._tourist_Train.is_Started);
		}
		else {
			// Subtracting 1 keeps the overshoot, e.g. timer 1.03 becomes 0.03 on the new tile
			// rather than 0, so no frame time is lost.
			ply.states._tourist_Train.timer--;
			if (!ply.states._tourist_Train.is_Started) {
				True (ref ply.states._tourist_Train.is_Started);
			}
		}
		// Sampled now so this frame's position already lies on the new tile's curve.
		Set (ref ply.phy.position.world, new Vector2 (
			ply.states._tourist_Train.position._anim.x.Evaluate (ply.states._tourist_Train.timer),
			ply.states._tourist_Train.position._anim.y.Evaluate (ply.states._tourist_Train.timer)
		));
	}
	/// <summary>
	/// Looks at the tile above (Y + 1) inside the world's vertical bounds and accepts only track.
	/// It records the next position and entry from the bottom, then picks the exit from the sprite:
	/// straight pieces continue up, bottom_Left turns left, bottom_Right turns right, a bottom end
	/// turns back. A sprite matching none keeps the exit _Set wrote.
	/// </summary>
	void Set_Top (int X, int Y, ref int X_Next, ref int Y_Next) {
		Set (ref Y_Next, Y + 1);
		if (mag.tile.Inside_World_Y (Y_Next)) {
			var depth				= _Tile.tiles[_Tile.id.tourist_Train.station].depth;
			if (mag.tile.tiles[X, Y_Next, depth].id == _Tile.id.tourist_Train.track) {
				Set (ref ply.states._tourist_Train.position.next.x, X);
				Set (ref ply.states._tourist_Train.position.next.y, Y_Next);
				Set (ref ply.states._tourist_Train.tile.id_Next, mag.tile.tiles[X, Y_Next, depth].id);
				Set (ref ply.states._tourist_Train._direction.next._in, mag.character.state.special.tile._tourist_Train.direction.bottom);
				var next										= mag.tile.tiles[
					ply.states._tourist_Train.position.next.x,
					ply.states._tourist_Train.position.next.y,
					depth
				].toggle.state;
				// Junction preference: a three-way piece that has a top side continues straight
				// up; bottom_Left_Right, which has none, turns left.
				if (next == mag.tile_Sprite._tourist_Train._tourist_Train.track.middle || next == mag.tile_Sprite._tourist_Train._tourist_Train.track.top_Bottom || next == mag.tile_Sprite._tourist_Train._tourist_Train.track.top_Bottom_Left || next == mag.tile_Sprite._tourist_Train._tourist_Train.track.top_Bottom_Right) {
					Set (ref ply.states._tourist_Train._direction.next._out, mag.character.state.special.tile._tourist_Train.direction.top);
				}
				else if (next == mag.tile_Sprite._tourist_Train._tourist_Train.track.bottom_Left || next == mag.tile_Sprite._tourist_Train._tourist_Train.track.bottom_Left_Right) {
					Set (ref ply.states._tourist_Train._direction.next._out, mag.character.state.special.tile._tourist_Train.direction.left);
				}
				else if (next == mag.tile_Sprite._tourist_Train._tourist_Train.track.bottom_Right) {
					Set (ref ply.states._tourist_Train._direction.next._out, mag.character.state.special.tile._tourist_Train.direction.right);
				}
				else if (next == mag.tile_Sprite._tourist_Train._tourist_Train.track.bottom) {
					Set (ref ply.states._tourist_Train._direction.next._out, mag.character.state.special.tile._tourist_Train.direction.bottom);
				}
			}
		}
	}
	/// <summary>
	/// Mirror of Set_Top for the tile below (Y - 1), entering from the top; only track is accepted,
	/// so stations and stops are never reached vertically.
	/// </summary>
	void Set_Bottom (int X, int Y, ref int X_Next, ref int Y_Next) {
		Set (ref Y_Next, Y - 1);
		if (mag.tile.Inside_World_Y (Y_Next)) {
			var depth										= _Tile.tiles[_Tile.id.tourist_Train.station].depth;
			if (mag.tile.tiles[X, Y_Next, depth].id == _Tile.id.tourist_Train.track) {
				Set (ref ply.states._tourist_Train.position.next.x, X);
				Set (ref ply.states._tourist_Train.position.next.y, Y_Next);
				Set (ref ply.states._tourist_Train.tile.id_Next, mag.tile.tiles[X, Y_Next, depth].id);
				Set (ref ply.states._tourist_Train._direction.next._in, mag.character.state.special.tile._tourist_Train.direction.top);
				var next									= mag.tile.tiles[
					ply.states._tourist_Train.position.next.x,
					ply.states._tourist_Train.position.next.y,
					depth
				].toggle.state;
				// A three-way piece with a bottom side continues straight down; top_Left_Right,
				// which has none, turns right, and a top end sends the train back up.
				if (next == mag.tile_Sprite._tourist_Train._tourist_Train.track.middle || next == mag.tile_Sprite._tourist_Train._tourist_Train.track.top_Bottom || next == mag.tile_Sprite._tourist_Train._tourist_Train.track.top_Bottom_Left || next == mag.tile_Sprite._tourist_Train._tourist_Train.track.top_Bottom_Right) {
					Set (ref ply.states._tourist_Train._direction.next._out, mag.character.state.special.tile._tourist_Train.direction.bottom);
				}
				else if (next == mag.tile_Sprite._tourist_Train._tourist_Train.track.top_Right || next == mag.tile_Sprite._tourist_Train._tourist_Train.track.top_Left_Right) {
					Set (ref ply.states._tourist_Train._direction.next._out, mag.character.state.special.tile._tourist_Train.direction.right);
				}
				else if (next == mag.tile_Sprite._tourist_Train._tourist_Train.track.top_Left) {
					Set (ref ply.states._tourist_Train._direction.next._out, mag.character.state.special.tile._tourist_Train.direction.left);
				}
				else if (next == mag.tile_Sprite._tourist_Train._tourist_Train.track.top) {
					Set (ref ply.states._tourist_Train._direction.next._out, mag.character.state.special.tile._tourist_Train.direction.top);
				}
			}
		}
	}
	/// <summary>
	/// X - 1 goes through Value_Loop with the world width instead of a bounds check, and stations
	/// and stops are accepted as well as track. Stations and stops always exit left, which keeps
	/// the run horizontal.
	/// </summary>
	void Set_Left (int X, int Y, ref int X_Next, ref int Y_Next) {
		Set (ref X_Next, X - 1);
		Value_Loop (ref X_Next, mag.tile.world_Size.width);
		var depth										= _Tile.tiles[_Tile.id.tourist_Train.station].depth;

		if (mag.tile.tiles[X_Next, Y, depth].id == _Tile.id.tourist_Train.station || mag.tile.tiles[X_Next, Y, depth].id == _Tile.id.tourist_Train.track || mag.tile.tiles[X_Next, Y, depth].id == _Tile.id.tourist_Train.stop) {
			Set (ref ply.states._tourist_Train.position.next.x, X_Next);
			Set (ref ply.states._tourist_Train.position.next.y, Y);
			Set (ref ply.states._tourist_Train.tile.id_Next, mag.tile.tiles[X_Next, Y, depth].id);
			Set (ref ply.states._tourist_Train._direction.next._in, mag.character.state.special.tile._tourist_Train.direction.right);

			if (ply.states._tourist_Train.tile.id_Next == _Tile.id.tourist_Train.station || ply.states._tourist_Train.tile.id_Next == _Tile.id.tourist_Train.stop) {
				Set (ref ply.states._tourist_Train._direction.next._out, mag.character.state.special.tile._tourist_Train.direction.left);
			}
			else if (ply.states._tourist_Train.tile.id_Next == _Tile.id.tourist_Train.track) {
				var next										= mag.tile.tiles[
					ply.states._tourist_Train.position.next.x,
					ply.states._tourist_Train.position.next.y,
					depth
				].toggle.state;
				// Pieces with a left side continue straight left; top_Bottom_Right, entered from
				// the right, turns down, top_Right turns up, and a right end sends the train back.
				if (next == mag.tile_Sprite._tourist_Train._tourist_Train.track.middle || next == mag.tile_Sprite._tourist_Train._tourist_Train.track.left_Right || next == mag.tile_Sprite._tourist_Train._tourist_Train.track.top_Left_Right || next == mag.tile_Sprite._tourist_Train._tourist_Train.track.bottom_Left_Right) {
					Set (ref ply.states._tourist_Train._direction.next._out, mag.character.state.special.tile._tourist_Train.direction.left);
				}
				else if (next == mag.tile_Sprite._tourist_Train._tourist_Train.track.bottom_Right || next == mag.tile_Sprite._tourist_Train._tourist_Train.track.top_Bottom_Right) {
					Set (ref ply.states._tourist_Train._direction.next._out, mag.character.state.special.tile._tourist_Train.direction.bottom);
				}
				else if (next == mag.tile_Sprite._tourist_Train._tourist_Train.track.top_Right) {
					Set (ref ply.states._tourist_Train._direction.next._out, mag.character.state.special.tile._tourist_Train.direction.top);
				}
				else if (next == mag.tile_Sprite._tourist_Train._tourist_Train.track.right) {
					Set (ref ply.states._tourist_Train._direction.next._out, mag.character.state.special.tile._tourist_Train.direction.right);
				}
			}
		}
	}
	/// <summary>
	/// Mirror of Set_Left for the tile at X + 1, again passed through Value_Loop with the world
	/// width; stations and stops always exit right.
	/// </summary>
	void Set_Right (int X, int Y, ref int X_Next, ref int Y_Next) {
		Set (ref X_Next, X + 1);
		Value_Loop (ref X_Next, mag.tile.world_Size.width);
		var depth										= _Tile.tiles[_Tile.id.tourist_Train.station].depth;
		if (mag.tile.tiles[X_Next, Y, depth].id == _Tile.id.tourist_Train.station || mag.tile.tiles[X_Next, Y, depth].id == _Tile.id.tourist_Train.track || mag.tile.tiles[X_Next, Y, depth].id == _Tile.id.tourist_Train.stop) {
			Set (ref ply.states._tourist_Train.position.next.x, X_Next);
			Set (ref ply.states._tourist_Train.position.next.y, Y);
			Set (ref ply.states._tourist_Train.tile.id_Next, mag.tile.tiles[X_Next, Y, depth].id);
			Set (ref ply.states._tourist_Train._direction.next._in, mag.character.state.special.tile._tourist_Train.direction.left);

			if (ply.states._tourist_Train.tile.id_Next == _Tile.id.tourist_Train.station || ply.states._tourist_Train.tile.id_Next == _Tile.id.tourist_Train.stop) {
				Set (ref ply.states._tourist_Train._direction.next._out, mag.character.state.special.tile._tourist_Train.direction.right);
			}
			else if (ply.states._tourist_Train.tile.id_Next == _Tile.id.tourist_Train.track) {
				var next										= mag.tile.tiles[
					ply.states._tourist_Train.position.next.x,
					ply.states._tourist_Train.position.next.y,
					depth
				].toggle.state;
				// Pieces with a right side continue straight right; top_Bottom_Left, entered from
				// the left, turns up, bottom_Left turns down, and a left end sends the train back.
				if (next == mag.tile_Sprite._tourist_Train._tourist_Train.track.middle || next == mag.tile_Sprite._tourist_Train._tourist_Train.track.left_Right || next == mag.tile_Sprite._tourist_Train._tourist_Train.track.top_Left_Right || next == mag.tile_Sprite._tourist_Train._tourist_Train.track.bottom_Left_Right) {
					Set (ref ply.states._tourist_Train._direction.next._out, mag.character.state.special.tile._tourist_Train.direction.right);
				}
				else if (next == mag.tile_Sprite._tourist_Train._tourist_Train.track.top_Left || next == mag.tile_Sprite._tourist_Train._tourist_Train.track.top_Bottom_Left) {
					Set (ref ply.states._tourist_Train._direction.next._out, mag.character.state.special.tile._tourist_Train.direction.top);
				}
				else if (next == mag.tile_Sprite._tourist_Train._tourist_Train.track.bottom_Left) {
					Set (ref ply.states._tourist_Train._direction.next._out, mag.character.state.special.tile._tourist_Train.direction.bottom);
				}
				else if (next == mag.tile_Sprite._tourist_Train._tourist_Train.track.left) {
					Set (ref ply.states._tourist_Train._direction.next._out, mag.character.state.special.tile._tourist_Train.direction.left);
				}
			}
		}
	}
	/// <summary>
	/// True only when the standard tourist-train sprite state is active and the step is ready, so
	/// after _Start or a halt, and only once Action_Update has ended any speed-change animation.
	/// </summary>
	public bool Term_Ready () {
		if (ply.state == mag.character.state._id.tourist_Train.standard && ply.states._tourist_Train.step == mag.character.state.special.tile._tourist_Train.step.ready) {
			return true;
		}
		else {
			return false;
		}
	}
}
