/*
 * Tints the background for the current period (morning, twilight or night) and weather, using
 * eighteen preset colour pairs: one colour for color_Sprite and one for shader_Sprite. Init__First
 * assigns the index ids and fills the lookup tables, and it must run before Init__Second, which
 * sizes the sprites and applies the starting tint at once. After that, _Set or Type__Change picks
 * a new preset and starts a linear fade that _Update moves forward on each call. A period change
 * also saves the id to a file and tells other managers to refresh.
 */
using UnityEngine;

public class Background__Period : MyBehaviour
{
	public Manager mag;
	public Background__Bg background;
	public Background__Weather weather;
	
	/// <summary>
	/// Scaled in Init__First by the default camera's orthographic size.
	/// </summary>
	public GameObject root;
	
	/// <summary>
	/// Only the RGB of these two sprites is driven here; alpha is written as 1 every time.
	/// </summary>
	public UISprite color_Sprite;
	public UISprite shader_Sprite;
	
	[System.NonSerialized]
	public int id;
	public _Id _id = new _Id();
	public __Sprite __sprite = new __Sprite();
	public _Type _type = new _Type();
	public _Color _color = new _Color();
	
	/// <summary>
	/// The order matters: the channel and sprite ids must exist before Init__Type sizes
	/// _type.colors with them and before Init__Sprite__Container sizes the per-sprite arrays. The
	/// fade flag is cleared so that _Update does nothing until Type__Change runs.
	/// </summary>
	public void Init__First()
	{
		Init__Id();
		Init__Color__Id();
		Init__Sprite__Id();
		Init__Type();
		
		Init__Sprite__Container();
		
		Sprite_Depth(ref color_Sprite, _Sprite.depth.bg.color);
		Sprite_Depth(ref shader_Sprite, _Sprite.depth.bg.shader);
		
		ScaleSet(root, mag.camera.cameras[mag.camera._id._default].orthographicSize);
		
		False(ref __sprite.change.is_Active);
	}
	private void Init__Id()
	{
		// The counter starts at -1 and is passed by ref through each Order call in turn.
		// Reordering these lines can change the ids, and _Set saves the period id to a file.
		int num = -1;
		
		Order(ref num, ref _id.morning);
		Order(ref num, ref _id.twilight);
		Order(ref num, ref _id.night);
	}
	private void Init__Color__Id()
	{
		int num = -1;
		
		Order(ref num, ref _color._id.r);
		Order(ref num, ref _color._id.g);
		Order(ref num, ref _color._id.b);
		// number is set last and serves as the channel dimension of every colour array, so it must
		// stay after r, g and b.
		Order(ref num, ref _color._id.number);
	}
	private void Init__Sprite__Id()
	{
		int num = -1;
		
		Order(ref num, ref __sprite._id.color);
		Order(ref num, ref __sprite._id.shader);
		// number is set last and serves as the sprite dimension of the colour and curve arrays.
		Order(ref num, ref __sprite._id.number);
	}
	private void Init__Type()
	{
		Init__Type__Id();
		Init__Type__Container();
		Init__Type__Color();
	}
	private void Init__Type__Id()
	{
		int num = -1;
		
		Order(ref num, ref _type._id.morning.standard);
		Order(ref num, ref _type._id.morning.rain);
		Order(ref num, ref _type._id.morning.snow);
		Order(ref num, ref _type._id.morning.leaf);
		Order(ref num, ref _type._id.morning.sakura);
		Order(ref num, ref _type._id.morning.glow);
		
		Order(ref num, ref _type._id.twilight.standard);
		Order(ref num, ref _type._id.twilight.rain);
		Order(ref num, ref _type._id.twilight.snow);
		Order(ref num, ref _type._id.twilight.leaf);
		Order(ref num, ref _type._id.twilight.sakura);
		Order(ref num, ref _type._id.twilight.glow);
		
		Order(ref num, ref _type._id.night.standard);
		Order(ref num, ref _type._id.night.rain);
		Order(ref num, ref _type._id.night.snow);
		Order(ref num, ref _type._id.night.leaf);
		Order(ref num, ref _type._id.night.sakura);
		Order(ref num, ref _type._id.night.glow);
		
		// number is set after all eighteen pairings and becomes the first dimension of
		// _type.colors.
		Order(ref num, ref _type._id.number);
	}
	private void Init__Type__Container()
	{
		// The table is indexed as [type, sprite, channel]. For example, the red value of the
		// shader sprite for morning rain sits at [_type._id.morning.rain, __sprite._id.shader,
		// _color._id.r].
		_type.colors = new float[_type._id.number, __sprite._id.number, _color._id.number];
	}
	private void Init__Type__Color()
	{
		// Each call copies one pairing's two readonly colours into its row of _type.colors. Only
		// r, g and b are kept; alpha is dropped here and set to 1 when a sprite is coloured.
		Init__Type__Color_(_type._id.morning.standard, _type.morning.standard.color_, _type.morning.standard.shader);
		Init__Type__Color_(_type._id.morning.rain, _type.morning.rain.color_, _type.morning.rain.shader);
		Init__Type__Color_(_type._id.morning.snow, _type.morning.snow.color_, _type.morning.snow.shader);
		Init__Type__Color_(_type._id.morning.leaf, _type.morning.leaf.color_, _type.morning.leaf.shader);
		Init__Type__Color_(_type._id.morning.sakura, _type.morning.sakura.color_, _type.morning.sakura.shader);
		Init__Type__Color_(_type._id.morning.glow, _type.morning.glow.color_, _type.morning.glow.shader);
		
		Init__Type__Color_(_type._id.twilight.standard, _type.twilight.standard.color_, _type.twilight.standard.shader);
		Init__Type__Color_(_type._id.twilight.rain, _type.twilight.rain.color_, _type.twilight.rain.shader);
		Init__Type__Color_(_type._id.twilight.snow, _type.twilight.snow.color_, _type.twilight.snow.shader);
		Init__Type__Color_(_type._id.twilight.leaf, _type.twilight.leaf.color_, _type.twilight.leaf.shader);
		Init__Type__Color_(_type._id.twilight.sakura, _type.twilight.sakura.color_, _type.twilight.sakura.shader);
		Init__Type__Color_(_type._id.twilight.glow, _type.twilight.glow.color_, _type.twilight.glow.shader);
		
		Init__Type__Color_(_type._id.night.standard, _type.night.standard.color_, _type.night.standard.shader);
		Init__Type__Color_(_type._id.night.rain, _type.night.rain.color_, _type.night.rain.shader);
		Init__Type__Color_(_type._id.night.snow, _type.night.snow.color_, _type.night.snow.shader);
		Init__Type__Color_(_type._id.night.leaf, _type.night.leaf.color_, _type.night.leaf.shader);
		Init__Type__Color_(_type._id.night.sakura, _type.night.sakura.color_, _type.night.sakura.shader);
		Init__Type__Color_(_type._id.night.glow, _type.night.glow.color_, _type.night.glow.shader);
	}
	private void Init__Type__Color_(int Id, Color Color_, Color Shader)
	{
		_type.colors[Id, __sprite._id.color, _color._id.r] = Color_.r;
		_type.colors[Id, __sprite._id.color, _color._id.g] = Color_.g;
		_type.colors[Id, __sprite._id.color, _color._id.b] = Color_.b;
		
		_type.colors[Id, __sprite._id.shader, _color._id.r] = Shader.r;
		_type.colors[Id, __sprite._id.shader, _color._id.g] = Shader.g;
		_type.colors[Id, __sprite._id.shader, _color._id.b] = Shader.b;
	}
	private void Init__Sprite__Container()
	{
		// Working copy of the current target colour, indexed [sprite, channel] and refreshed by
		// Color__Set. The curve array has the same shape, so each channel of each sprite fades on
		// its own curve.
		__sprite.colors = new float[__sprite._id.number, _color._id.number];
		__sprite.change.animation = new AnimationCurve[__sprite._id.number, _color._id.number];
	}
	
	/// <summary>
	/// Requires Init__First. It picks the preset for the current period and weather.id and writes
	/// it straight to the sprites, with no fade.
	/// </summary>
	public void Init__Second()
	{
		Init__Sprite();
		
		Type__Set(weather.id);
		Color__Set();
		Sprite__Set();
	}
	private void Init__Sprite()
	{
		Init__Sprite_(ref color_Sprite);
		Init__Sprite_(ref shader_Sprite);
	}
	private void Init__Sprite_(ref UISprite Sprite)
	{
		// Each sprite is made size_Offset (2) larger than the screen size in both directions; for
		// example, 1280 by 720 becomes 1282 by 722.
		Sprite.width = _Screen.width + __sprite.size_Offset;
		Sprite.height = _Screen.height + __sprite.size_Offset;
	}
	
	public void Change(int Id)
	{
		// Acts only when Term_Single_Server_Mode returns true. Inside that branch the tap sound
		// plays even when Id already equals the current period and nothing changes.
		if(mag.multi.Term_Single_Server_Mode())
		{
			if(id != Id)
			{
				_Set(Id);
			}
			
			mag.sound.Tap();
		}
	}
	/// <summary>
	/// Unlike Change, this skips the mode check. It does nothing when Id equals the current period.
	/// </summary>
	public void _Set(int Id)
	{
		if(id != Id)
		{
			// The previous id is kept so that Period__Change receives both the old and the new
			// value.
			int old = id;
			
			Set(ref id, Id);
			
			background.Period__Change(old, id);
			
			string path = mag.data.File__Path__Period(mag.data._key.id.auto_Save);
			
			mag.data.File__Save__Int(id, path);
			
			mag.multi.passage.Period_Change();
			
			// Must follow Set, because Type__Set reads Term__Morning and its siblings, which
			// compare against the updated id.
			Type__Change(weather.id);
			mag.graphic.Refresh_Now();
			mag.player.sprite.Handheld_Trilinear_Refresh();
			mag.guest.Handheld_Trilinear_Refresh();
			
			mag.sound.Background__Refresh();
		}
	}
	
	/// <summary>
	/// Fades from whatever the sprites show now to the preset for the current period and
	/// Weather_Id. Color__Set first stores the new target in __sprite.colors; then each channel
	/// gets a curve from its present sprite value to that target. Resetting the timer and raising
	/// is_Active hands the fade to _Update. A call made mid-fade starts from the partly faded
	/// colours.
	/// </summary>
	public void Type__Change(int Weather_Id)
	{
		Type__Set(Weather_Id);
		Color__Set();
		
		Type__Change_(__sprite._id.color, _color._id.r, color_Sprite.color.r);
		Type__Change_(__sprite._id.color, _color._id.g, color_Sprite.color.g);
		Type__Change_(__sprite._id.color, _color._id.b, color_Sprite.color.b);
		
		Type__Change_(__sprite._id.shader, _color._id.r, shader_Sprite.color.r);
		Type__Change_(__sprite._id.shader, _color._id.g, shader_Sprite.color.g);
		Type__Change_(__sprite._id.shader, _color._id.b, shader_Sprite.color.b);
		
		Zero(ref __sprite.change.timer);
		True(ref __sprite.change.is_Active);
	}
	private void Type__Change_(int Sprite_Id, int Color_Id, float Color_Float)
	{
		// Linear curve over [0, time]. For example, a red channel at 0.2 heading to 0.8 with time
		// 0.5 evaluates to 0.5 at timer 0.25.
		__sprite.change.animation[Sprite_Id, Color_Id] = AnimationCurve.Linear(0, Color_Float, __sprite.change.time, __sprite.colors[Sprite_Id, Color_Id]);
	}
	
	/// <summary>
	/// The weather tests run in a fixed priority (rain, snow, leaf, sakura, glow) and fall back to
	/// standard. If id matches none of the three periods, _type.id keeps its previous value.
	/// </summary>
	private void Type__Set(int Weather_Id)
	{
		if(Term__Morning())
		{
			if(weather.Term__Rain(Weather_Id) == true)
			{
				Set(ref _type.id, _type._id.morning.rain);
			}
			
			else if(weather.Term__Snow(Weather_Id) == true)
			{
				Set(ref _type.id, _type._id.morning.snow);
			}
			
			else if(weather.Term__Leaf(Weather_Id) == true)
			{
				Set(ref _type.id, _type._id.morning.leaf);
			}
			
			else if(weather.Term__Sakura(Weather_Id) == true)
			{
				Set(ref _type.id, _type._id.morning.sakura);
			}
			
			else if(weather.Term__Glow(Weather_Id) == true)
			{
				Set(ref _type.id, _type._id.morning.glow);
			}
			
			else
			{
				Set(ref _type.id, _type._id.morning.standard);
			}
		}
		
		else if(Term__Twilight())
		{
			if(weather.Term__Rain(Weather_Id) == true)
			{
				Set(ref _type.id, _type._id.twilight.rain);
			}
			
			else if(weather.Term__Snow(Weather_Id) == true)
			{
				Set(ref _type.id, _type._id.twilight.snow);
			}
			
			else if(weather.Term__Leaf(Weather_Id) == true)
			{
				Set(ref _type.id, _type._id.twilight.leaf);
			}
			
			else if(weather.Term__Sakura(Weather_Id) == true)
			{
				Set(ref _type.id, _type._id.twilight.sakura);
			}
			
			else if(weather.Term__Glow(Weather_Id) == true)
			{
				Set(ref _type.id, _type._id.twilight.glow);
			}
			
			else
			{
				Set(ref _type.id, _type._id.twilight.standard);
			}
		}
		
		else if(Term__Night())
		{
			if(weather.Term__Rain(Weather_Id) == true)
			{
				Set(ref _type.id, _type._id.night.rain);
			}
			
			else if(weather.Term__Snow(Weather_Id) == true)
			{
				Set(ref _type.id, _type._id.night.snow);
			}
			
			else if(weather.Term__Leaf(Weather_Id) == true)
			{
				Set(ref _type.id, _type._id.night.leaf);
			}
			
			else if(weather.Term__Sakura(Weather_Id) == true)
			{
				Set(ref _type.id, _type._id.night.sakura);
			}
			
			else if(weather.Term__Glow(Weather_Id) == true)
			{
				Set(ref _type.id, _type._id.night.glow);
			}
			
			else
			{
				Set(ref _type.id, _type._id.night.standard);
			}
		}
	}
	/// <summary>
	/// Copies the RGB of row _type.id into __sprite.colors. The sprites stay untouched until
	/// Sprite__Set or the fade writes them.
	/// </summary>
	private void Color__Set()
	{
		Color__Set_(__sprite._id.color, _color._id.r);
		Color__Set_(__sprite._id.color, _color._id.g);
		Color__Set_(__sprite._id.color, _color._id.b);
		
		Color__Set_(__sprite._id.shader, _color._id.r);
		Color__Set_(__sprite._id.shader, _color._id.g);
		Color__Set_(__sprite._id.shader, _color._id.b);
	}
	private void Color__Set_(int Sprite_Id, int Color_Id)
	{
		__sprite.colors[Sprite_Id, Color_Id] = _type.colors[_type.id, Sprite_Id, Color_Id];
	}
	
	private void Sprite__Set()
	{
		Sprite__Set_(ref color_Sprite, __sprite._id.color);
		Sprite__Set_(ref shader_Sprite, __sprite._id.shader);
	}
	private void Sprite__Set_(ref UISprite Sprite, int Sprite_Id)
	{
		Sprite_Color(ref Sprite, new Color(__sprite.colors[Sprite_Id, _color._id.r], __sprite.colors[Sprite_Id, _color._id.g], __sprite.colors[Sprite_Id, _color._id.b], 1));
	}
	
	/// <summary>
	/// Runs the fade that Type__Change started, passing the timer by ref to Term_Timer together
	/// with time. While Term_Timer returns false, each sprite takes its curve values at the current
	/// timer. Once it returns true, Sprite__Set writes the exact targets and the fade stops, so the
	/// final colour does not depend on where the last curve sample landed.
	/// </summary>
	public void _Update()
	{
		if(__sprite.change.is_Active == true)
		{
			if(Term_Timer(ref __sprite.change.timer, __sprite.change.time, true))
			{
				Sprite__Set();
				
				False(ref __sprite.change.is_Active);
			}
			
			else
			{
				Update__Color(ref color_Sprite, __sprite._id.color);
				Update__Color(ref shader_Sprite, __sprite._id.shader);
			}
		}
	}
	private void Update__Color(ref UISprite Sprite, int Sprite_Id)
	{
		// Each channel is read from its own curve at the shared timer, and alpha is fixed at 1.
		Sprite_Color(ref Sprite, new Color(__sprite.change.animation[Sprite_Id, _color._id.r].Evaluate(__sprite.change.timer), __sprite.change.animation[Sprite_Id, _color._id.g].Evaluate(__sprite.change.timer), __sprite.change.animation[Sprite_Id, _color._id.b].Evaluate(__sprite.change.timer), 1));
	}
	
	/// <summary>
	/// These period tests compare id with the ids from Init__Id, so their results depend on
	/// Init__First having run. Type__Set uses them to choose the preset row.
	/// </summary>
	public bool Term__Morning()
	{
		if(id == _id.morning)
		{
			return true;
		}
		
		return false;
	}
	public bool Term__Twilight()
	{
		if(id == _id.twilight)
		{
			return true;
		}
		
		return false;
	}
	public bool Term__Night()
	{
		if(id == _id.night)
		{
			return true;
		}
		
		return false;
	}
	
	public class _Id
	{
		public int morning;
		public int twilight;
		public int night;
	}
	/// <summary>
	/// Working state for the two sprites: current target colours, their index ids and the fade.
	/// </summary>
	public class __Sprite
	{
		public float[,] colors;
		
		public _Id _id = new _Id();
		/// <summary>
		/// Extra size added to both screen dimensions in Init__Sprite_.
		/// </summary>
		public readonly int size_Offset = 2;
		public Change change = new Change();
		
		public class _Id
		{
			public int color;
			public int shader;
			public int number;
		}
		public class Change
		{
			public bool is_Active;
			public float timer;
			public AnimationCurve[,] animation;
			/// <summary>
			/// Length of the fade, in the same units as timer; every curve built in Type__Change_
			/// ends at this time.
			/// </summary>
			public readonly float time = 0.5f;
		}
	}
	/// <summary>
	/// Preset table. _id holds one index per period and weather pairing; morning, twilight and
	/// night hold the readonly colour pairs; colors is the [type, sprite, channel] copy filled from
	/// them; id is the row in use.
	/// </summary>
	public class _Type
	{
		public int id;
		public float[,,] colors;
		
		public _Id _id = new _Id();
		public Morning morning = new Morning();
		public Twilight twilight = new Twilight();
		public Night night = new Night();
		
		public class _Id
		{
			public int number;
			public Morning morning = new Morning();
			public Twilight twilight = new Twilight();
			public Night night = new Night();
			
			public class Morning
			{
				public int standard;
				public int rain;
				public int snow;
				public int leaf;
				public int sakura;
				public int glow;
			}
			public class Twilight
			{
				public int standard;
				public int rain;
				public int snow;
				public int leaf;
				public int sakura;
				public int glow;
			}
			public class Night
			{
				public int standard;
				public int rain;
				public int snow;
				public int leaf;
				public int sakura;
				public int glow;
			}
		}
		
		/// <summary>
		/// In each pairing, color_ feeds color_Sprite and shader feeds shader_Sprite; only their r,
		/// g and b reach the sprites.
		/// </summary>
		public class Morning
		{
			public Standard standard = new Standard();
			public Rain rain = new Rain();
			public Snow snow = new Snow();
			public Leaf leaf = new Leaf();
			public Sakura sakura = new Sakura();
			public Glow glow = new Glow();
			
			public class Standard
			{
				public readonly Color color_ = new Color(0.4f, 0.99607843f, 1.0f);
				public readonly Color shader = _Palette._blue.a._3;
			}
			public class Rain
			{
				public readonly Color color_ = _Palette._grey._30;
				public readonly Color shader = _Palette._grey._65;
			}
			public class Snow
			{
				public readonly Color color_ = _Palette.white;
				public readonly Color shader = new Color(0.60784316f, 0.92156863f, 1.0f);
			}
			public class Leaf
			{
				public readonly Color color_ = _Palette._orange.a._2;
				public readonly Color shader = new Color(1.0f, 0.93333334f, 0.22352941f);
			}
			public class Sakura
			{
				public readonly Color color_ = _Palette.white;
				public readonly Color shader = new Color(1.0f, 0.7254902f, 0.8627451f);
			}
			public class Glow
			{
				public readonly Color color_ = _Palette._orange.a._3;
				public readonly Color shader = new Color(0.99215686f, 0.8156863f, 0.0f);
			}
		}
		public class Twilight
		{
			public Standard standard = new Standard();
			public Rain rain = new Rain();
			public Snow snow = new Snow();
			public Leaf leaf = new Leaf();
			public Sakura sakura = new Sakura();
			public Glow glow = new Glow();
			
			public class Standard
			{
				public readonly Color color_ = new Color(0.92941177f, 0.42745098f, 0.07450981f);
				public readonly Color shader = new Color(0.99215686f, 0.8156863f, 0.0f);
			}
			public class Rain
			{
				public readonly Color color_ = _Palette._grey._60;
				public readonly Color shader = _Palette._grey._85;
			}
			public class Snow
			{
				public readonly Color color_ = _Palette.white;
				public readonly Color shader = _Palette._orange.b._1;
			}
			public class Leaf
			{
				public readonly Color color_ = new Color(0.9843137f, 0.4862745f, 0.14509805f);
				public readonly Color shader = new Color(1.0f, 0.88235295f, 0.0f);
			}
			public class Sakura
			{
				public readonly Color color_ = new Color(1.0f, 0.42745098f, 0.7529412f);
				public readonly Color shader = new Color(1.0f, 0.7254902f, 0.8627451f);
			}
			public class Glow
			{
				public readonly Color color_ = new Color(1.0f, 0.7019608f, 0.1764706f);
				public readonly Color shader = new Color(0.9843137f, 0.43529412f, 0.078431375f);
			}
		}
		public class Night
		{
			public Standard standard = new Standard();
			public Rain rain = new Rain();
			public Snow snow = new Snow();
			public Leaf leaf = new Leaf();
			public Sakura sakura = new Sakura();
			public Glow glow = new Glow();
			
			public class Standard
			{
				public readonly Color color_ = new Color(0.14901961f, 0.14901961f, 0.14901961f);
				public readonly Color shader = new Color(0.0f, 0.14117648f, 0.40392157f);
			}
			public class Rain
			{
				public readonly Color color_ = new Color(0.14901961f, 0.14901961f, 0.14901961f);
				public readonly Color shader = new Color(0.0f, 0.12156863f, 0.3019608f);
			}
			public class Snow
			{
				public readonly Color color_ = new Color(0.0f, 0.12156863f, 0.3019608f);
				public readonly Color shader = _Palette._blue.b._5;
			}
			public class Leaf
			{
				public readonly Color color_ = new Color(0.2784314f, 0.0f, 0.0f);
				public readonly Color shader = new Color(0.44313726f, 0.12941177f, 0.0f);
			}
			public class Sakura
			{
				public readonly Color color_ = new Color(0.28235295f, 0.0f, 0.09803922f);
				public readonly Color shader = new Color(0.49411765f, 0.0f, 0.2627451f);
			}
			public class Glow
			{
				public readonly Color color_ = new Color(0.25882354f, 0.0f, 0.003921569f);
				public readonly Color shader = _Palette._red._5;
			}
		}
	}
	/// <summary>
	/// Channel indices shared by every colour array in this class; number is the channel dimension.
	/// </summary>
	public class _Color
	{
		public _Id _id = new _Id();
		
		public class _Id
		{
			public int r;
			public int g;
			public int b;
			public int number;
		}
	}
}
