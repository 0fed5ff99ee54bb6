using UnityEngine;

/// <summary>
/// The world's weather (mag.bg.weather): its id, the layer drawn for it behind the world, and
/// the movement of its falling or rising particles (drawn by Effect__Type__Background). The
/// weather shows only where the player stands outdoors.
/// </summary>
public class Background__Weather : MyBehaviour
{
	public Manager mag;
	public Background__Period period;

	public Background__Weather__Rain rain;
	public Background__Weather__Prefabs snow;
	public Background__Weather__Prefabs leaf;
	public Background__Weather__Prefabs sakura;
	public Background__Weather__Prefabs glow;

	[System.NonSerialized]
	public int id;
	public _Id _id = new _Id();
	public _Rain _rain = new _Rain();
	public _Glow _glow = new _Glow();
	public _Effect _effect = new _Effect();

	public void Init()
	{
		Init__Id();
	}
	/// <summary>
	/// The order fixes each weather's id, which is saved and is the index of its button in the
	/// window; standard (no weather) comes first, so a world without a saved weather has none.
	/// </summary>
	void Init__Id()
	{
		int n = -1;

		Order(ref n, ref _id.standard);
		Order(ref n, ref _id.rain);
		Order(ref n, ref _id.thunderstorm);
		Order(ref n, ref _id.snow);
		Order(ref n, ref _id.leaf);
		Order(ref n, ref _id.sakura);
		Order(ref n, ref _id.glow);
		Order(ref n, ref _id.number);
	}

	#region Change
	/// <summary>
	/// A tap on a weather button. Only single or server mode may change the weather; the others
	/// receive it through the passage.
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
	/// Sets the weather, redraws it and recolours the period for it. Is_Save also writes it to
	/// the auto-save and sends it to the other players.
	/// </summary>
	public void _Set(int Id, bool Is_Save)
	{
		Set(ref id, Id);

		Refresh();
		period.Type__Change(id);

		if (Is_Save)
		{
			string path = mag.data.File__Path__Weather(mag.data._key.id.auto_Save);

			mag.data.File__Save__Int(id, path);

			mag.multi.passage.Weather_Change();
		}

		mag.sound.Background__Refresh();
	}
	/// <summary>
	/// Shows the layer of the current weather, and none while the player is not outdoors.
	/// </summary>
	public void Refresh()
	{
		bool effect = Term__Effect();

		Active(rain.root, effect && Term__Rain(id));
		Active(snow.root, effect && Term__Snow(id));
		Active(leaf.root, effect && Term__Leaf(id));
		Active(sakura.root, effect && Term__Sakura(id));
		Active(glow.root, effect && Term__Glow(id));

		if (id == _id.thunderstorm)
		{
			AngleSet(rain.obj, _rain.type.thunderstorm.angle);
		}
		else
		{
			AngleSet(rain.obj, _rain.type.rain.angle);
		}
	}
	/// <summary>
	/// Runs on each full redraw of the world, as the player moves.
	/// </summary>
	public void Position_Refresh()
	{
		Refresh();
	}
	#endregion

	#region Effect
	/// <summary>
	/// Runs once a frame: while the weather reaches the player, a new particle of it starts at
	/// each interval, at a random point of the view.
	/// </summary>
	public void _Update()
	{
		if (Term__Effect() && id != _id.standard)
		{
			if (Term_Timer(ref _effect.timer, Effect__Interval()))
			{
				Effect__New();
			}
		}
	}
	float Effect__Interval()
	{
		if (id == _id.rain) return _effect.interval.rain;
		if (id == _id.thunderstorm) return _effect.interval.thunderstorm;
		if (id == _id.snow) return _effect.interval.snow;
		if (id == _id.leaf) return _effect.interval.leaf;
		if (id == _id.sakura) return _effect.interval.sakura;
		return _effect.interval.glow;
	}
	Vector2 Effect__Position()
	{
		float size = mag.camera.cameras[mag.camera._id._default].orthographicSize;
		float x = MyExtension.Half(_Screen.width) * size;
		float y = MyExtension.Half(_Screen.height) * size;

		return mag.player.phy.position.world + new Vector2(Random.Range(MyExtension.Opposite(x), x), Random.Range(MyExtension.Opposite(y), y));
	}
	void Effect__New()
	{
		Vector2 position = Effect__Position();

		if (id == _id.rain)
		{
			mag.effect.Set__Type(mag.effect._id.background.rain, position, mag.effect._background._rain.type.rain);
		}
		else if (id == _id.thunderstorm)
		{
			mag.effect.Set__Type(mag.effect._id.background.rain, position, mag.effect._background._rain.type.thunderstorm);
		}
		else if (id == _id.snow)
		{
			mag.effect._Set(mag.effect._id.background.snow, position, 0);
		}
		else if (id == _id.leaf)
		{
			mag.effect._Set(mag.effect._id.background.leaf, position, 0);
		}
		else if (id == _id.sakura)
		{
			mag.effect._Set(mag.effect._id.background.sakura, position, 0);
		}
		else if (id == _id.glow)
		{
			mag.effect._Set(mag.effect._id.background.glow, position, 0);
		}
	}
	#endregion

	#region Term
	/// <summary>
	/// The weather reaches the player: not under cover and above the horizon.
	/// </summary>
	public bool Term__Effect()
	{
		if (!mag.player.phy.is_Covered && mag.tile.Upper_Horizon(mag.player.phy.position.tile.y + 1))
		{
			return true;
		}

		return false;
	}
	/// <summary>
	/// A thunderstorm is rain too.
	/// </summary>
	public bool Term__Rain(int Id)
	{
		if (Id == _id.rain || Id == _id.thunderstorm)
		{
			return true;
		}

		return false;
	}
	public bool Term__Rain()
	{
		return Term__Rain(id);
	}
	public bool Term__Snow(int Id)
	{
		return Id == _id.snow;
	}
	public bool Term__Leaf(int Id)
	{
		return Id == _id.leaf;
	}
	public bool Term__Sakura(int Id)
	{
		return Id == _id.sakura;
	}
	public bool Term__Glow(int Id)
	{
		return Id == _id.glow;
	}
	#endregion

	#region Position
	// Each particle sways: its horizontal speed grows by Accelerate_X a second towards Speed_Max
	// (step 0, right), then towards -Speed_Max (step 1, left), and so on, while it moves down
	// (snow, leaf, sakura) or up (glow) by Speed_Y a second.
	public Vector2 Snow__Update__Position(ref int Step, ref float Speed_X, float Accelerate_X, float Speed_Max, float Speed_Y, Vector2 Position)
	{
		return Update__Position(ref Step, ref Speed_X, Accelerate_X, Speed_Max, MyExtension.Opposite(Speed_Y), Position);
	}
	public Vector2 Leaf__Update__Position(ref int Step, ref float Speed_X, float Accelerate_X, float Speed_Max, float Speed_Y, Vector2 Position)
	{
		return Update__Position(ref Step, ref Speed_X, Accelerate_X, Speed_Max, MyExtension.Opposite(Speed_Y), Position);
	}
	public Vector2 Sakura__Update__Position(ref int Step, ref float Speed_X, float Accelerate_X, float Speed_Max, float Speed_Y, Vector2 Position)
	{
		return Update__Position(ref Step, ref Speed_X, Accelerate_X, Speed_Max, MyExtension.Opposite(Speed_Y), Position);
	}
	public Vector2 Glow__Update__Position(ref int Step, ref float Speed_X, float Accelerate_X, float Speed_Max, float Speed_Y, Vector2 Position)
	{
		return Update__Position(ref Step, ref Speed_X, Accelerate_X, Speed_Max, Speed_Y, Position);
	}
	Vector2 Update__Position(ref int Step, ref float Speed_X, float Accelerate_X, float Speed_Max, float Speed_Y, Vector2 Position)
	{
		if (Step == 0)
		{
			Speed_X += MyExtension.TiMe(Accelerate_X);

			if (Speed_X >= Speed_Max)
			{
				Set(ref Speed_X, Speed_Max);
				Set(ref Step, 1);
			}
		}
		else
		{
			Speed_X -= MyExtension.TiMe(Accelerate_X);

			if (Speed_X <= MyExtension.Opposite(Speed_Max))
			{
				Set(ref Speed_X, MyExtension.Opposite(Speed_Max));
				Set(ref Step, 0);
			}
		}

		return Position + new Vector2(MyExtension.TiMe(Speed_X), MyExtension.TiMe(Speed_Y));
	}
	#endregion

	public class _Id
	{
		public int standard;
		public int rain;
		public int thunderstorm;
		public int snow;
		public int leaf;
		public int sakura;
		public int glow;
		public int number;
	}
	/// <summary>
	/// The tilt in degrees of the rain layer and of its drops.
	/// </summary>
	public class _Rain
	{
		public Type type = new Type();

		public class Type
		{
			public Rain rain = new Rain();
			public Thunderstorm thunderstorm = new Thunderstorm();

			public class Rain
			{
				public readonly float angle = 10f;
			}
			public class Thunderstorm
			{
				public readonly float angle = 20f;
			}
		}
	}
	public class _Effect
	{
		public float timer;
		public Interval interval = new Interval();

		/// <summary>
		/// Seconds between two new particles of each weather.
		/// </summary>
		public class Interval
		{
			public readonly float rain = 0.02f;
			public readonly float thunderstorm = 0.01f;
			public readonly float snow = 0.1f;
			public readonly float leaf = 0.4f;
			public readonly float sakura = 0.4f;
			public readonly float glow = 0.3f;
		}
	}
	public class _Glow
	{
		public Sprite sprite = new Sprite();

		public class Sprite
		{
			/// <summary>
			/// The time of one frame of a glow's two-frame animation.
			/// </summary>
			public readonly float time = 0.25f;
		}
	}
}
