using UnityEngine;

/// <summary>
/// The far background behind the world (mag.bg.background). Its id is the index of the window's
/// background button that chose it, and is saved with the world. Each background has a picture
/// for each period, and it moves slower than the world as the player walks and climbs.
/// </summary>
public class Background__Bg : MyBehaviour
{
	public Manager mag;
	public Background__Period period;

	public UISprite sprite;

	[System.NonSerialized]
	public int id;
	public _Sprite_Name _sprite_Name = new _Sprite_Name();
	public _Parallax _parallax = new _Parallax();

	public void Init()
	{
		Set(ref _sprite_Name.periods[period._id.morning], _sprite_Name.morning);
		Set(ref _sprite_Name.periods[period._id.twilight], _sprite_Name.twilight);
		Set(ref _sprite_Name.periods[period._id.night], _sprite_Name.night);
	}

	#region Change
	/// <summary>
	/// A tap on a background button. Only single or server mode may change the background; the
	/// others receive it through the passage.
	/// </summary>
	public void Change(int Id)
	{
		if (mag.multi.Term_Single_Server_Mode())
		{
			if (id != Id)
			{
				_Set(Id, true);
			}

			mag.sound.Tap();
		}
	}
	/// <summary>
	/// Sets the background and draws it. Is_Save also writes it to the auto-save and sends it to
	/// the other players.
	/// </summary>
	public void _Set(int Id, bool Is_Save)
	{
		Set(ref id, Id);

		Refresh();

		if (Is_Save)
		{
			string path = mag.data.File__Path__Background(mag.data._key.id.auto_Save);

			mag.data.File__Save__Int(id, path);

			mag.multi.passage.Background_Change();
		}
	}
	/// <summary>
	/// Draws the current background with its picture for the current period.
	/// </summary>
	public void Refresh()
	{
		Sprite__Refresh(period.id);
		Position__Refresh__X();
		Position__Refresh__Y();
	}
	/// <summary>
	/// The period changed from Old to New: the background takes the new period's picture.
	/// </summary>
	public void Period__Change(int Old, int New)
	{
		if (Old != New)
		{
			Sprite__Refresh(New);
		}
	}
	void Sprite__Refresh(int Period)
	{
		Sprite_Refresh(ref sprite, _sprite_Name.standard + (id + 1).ToString() + "_" + _sprite_Name.periods[Period]);
	}
	#endregion

	#region Position
	/// <summary>
	/// Moves the background left as the player walks right, at a fraction of the walk, wrapping
	/// round after one picture width.
	/// </summary>
	public void Position__Refresh__X()
	{
		float x = mag.player.phy.position.world.x * _parallax.rate;

		if (sprite.width > 0)
		{
			x %= sprite.width;
		}

		PosSetX(sprite.gameObject, MyExtension.Opposite(x));
	}
	/// <summary>
	/// Keeps the background on the horizon: it moves down as the player climbs, at a fraction of
	/// the climb.
	/// </summary>
	public void Position__Refresh__Y()
	{
		float horizon = MyExtension.TPS(mag.tile.world_Size.horizon);

		PosSetY(sprite.gameObject, (horizon - mag.player.phy.position.world.y) * _parallax.rate);
	}
	#endregion

	public class _Sprite_Name
	{
		public readonly string standard = "Background_";
		public readonly string morning = "Morning";
		public readonly string twilight = "Twilight";
		public readonly string night = "Night";
		/// <summary>
		/// The picture suffix of each period, indexed by the period ids.
		/// </summary>
		public string[] periods = new string[3];
	}
	public class _Parallax
	{
		/// <summary>
		/// The background moves this fraction of the player's movement.
		/// </summary>
		public readonly float rate = 0.1f;
	}
}
