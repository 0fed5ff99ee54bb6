/*
 * Gives every sound a numeric id and keeps, per id, its kind, a placeholder clip and the
 * AudioSources that play it; it also plays, stops and fades those sources. The static constructor
 * must run its steps in order. Kinds come first, then ids, which also record a kind for each id in
 * types. Voices come next, and last comes _audio, which is sized by _id.number and reads types.
 * Play finds or makes a source under one shared root object. Fade marks sources whose volume
 * _Update then moves each frame, and the Setting_Refresh methods reapply a changed volume setting
 * to the sources of one kind.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game's sounds. Every clip has an id under _id, numbered once in a fixed order (the ids
/// travel over the network, so every run numbers them alike). _audio[id] holds the sources that
/// play the id: one is made the first time the id plays, and a further one only while all the
/// earlier ones are still playing. Clips are blank placeholders named after their id. The volume
/// of a source is its own volume times the setting of its kind (music, sound or noise).
/// </summary>
public class _Sound : MyBehaviour
{
	public static _Id _id = new _Id();
	/// <summary>
	/// Indexed by id; each entry holds the id's kind, its clip and every source made for it.
	/// </summary>
	public static Audio[] _audio;
	public static _Voice _voice = new _Voice();
	public static _Volume _volume = new _Volume();
	public static _Type _type = new _Type();

	/// <summary>
	/// Parent of every source object; a destroyed root also compares equal to null in Unity, so
	/// after a scene change the next new source makes a fresh root.
	/// </summary>
	static GameObject root;
	/// <summary>
	/// Kind of each id by index; it is filled only by Type__Set during Init__Id, then copied into
	/// each Audio.type.
	/// </summary>
	static List<int> types = new List<int>();

	/// <summary>
	/// Init__Audio reads _id.number and types, so it has to come after Init__Id; Init__Id in turn
	/// reads the kinds set by Init__Type.
	/// </summary>
	static _Sound()
	{
		Init__Type();
		Init__Id();
		Init__Voice();
		Init__Audio();
	}

	#region Init
	static void Init__Type()
	{
		// The kinds are only compared with one another and with Audio.type, in Volume__Setting and
		// Setting_Refresh.
		int n = -1;

		Order(ref n, ref _type.music);
		Order(ref n, ref _type.sound);
		Order(ref n, ref _type.noise);
	}

	/// <summary>
	/// The order of these calls fixes each id; music first, then sound effects, then noises.
	/// number is set last, so it is the count of ids.
	/// </summary>
	static void Init__Id()
	{
		int n = -1;

		// Music.
		Order(ref n, ref _id.bgm.title);
		Order(ref n, ref _id.bgm.gameplay);
		// n is now the last music id; each later Type__Set extends types from where this one
		// stopped, so each kind covers the ids ordered since the previous call.
		Type__Set(n, _type.music);

		// Sound.
		Order(ref n, ref _id.se.tap);
		Order(ref n, ref _id.se.success);
		Order(ref n, ref _id.se.save);
		Order(ref n, ref _id.se.shop);
		Order(ref n, ref _id.se.increase);
		Order(ref n, ref _id.se.invite);
		Order(ref n, ref _id.se.text);
		Order(ref n, ref _id.se.tile_Add);
		Order(ref n, ref _id.se.tile_Remove);
		Order(ref n, ref _id.se.tile_Break);
		Order(ref n, ref _id.se.jump);
		Order(ref n, ref _id.se.fly);
		Order(ref n, ref _id.se.pick);
		Order(ref n, ref _id.se._throw);
		Order(ref n, ref _id.se.swing);
		Order(ref n, ref _id.se.sit);
		Order(ref n, ref _id.se.eat);
		Order(ref n, ref _id.se.drink);
		Order(ref n, ref _id.se.clink);
		Order(ref n, ref _id.se.kiss);
		Order(ref n, ref _id.se.fart);
		Order(ref n, ref _id.se.defecate);
		Order(ref n, ref _id.se.sneeze);
		Order(ref n, ref _id.se.inhale);
		Order(ref n, ref _id.se.heavy);
		Order(ref n, ref _id.se.brake);
		Order(ref n, ref _id.se.ball);
		Order(ref n, ref _id.se.hen);
		Order(ref n, ref _id.se.laser);
		Order(ref n, ref _id.se.light_Saber_Hit);
		Order(ref n, ref _id.se.shell_Impact);
		Order(ref n, ref _id.se.gacha_Ball);
		Order(ref n, ref _id.se.bubble);
		Order(ref n, ref _id.se.broom_Sweep);
		Order(ref n, ref _id.se.button_Switch);
		Order(ref n, ref _id.se.knock_Wood);
		Order(ref n, ref _id.se.flush_Toilet);
		Order(ref n, ref _id.se.tissue_Brush);
		Order(ref n, ref _id.se.tissue_Get);
		Order(ref n, ref _id.se.temple_Bell);
		Order(ref n, ref _id.se.temple_Block);
		Order(ref n, ref _id.se.tourist_Train);
		Order(ref n, ref _id.se.rock_Paper_Scissors);
		Order(ref n, ref _id.se.water_Ripple_1);
		Order(ref n, ref _id.se.water_Ripple_2);
		Order(ref n, ref _id.se.water_Out);
		Order(ref n, ref _id.se.lava_In);
		// Orders fills the three entries of clappings; Name later reports them as se.clappings.0
		// to se.clappings.2.
		Orders(ref n, ref _id.se.clappings);
		Order(ref n, ref _id.se.umberlla.open);
		Order(ref n, ref _id.se.umberlla.close);
		Order(ref n, ref _id.se.umberlla.air_Float);
		Order(ref n, ref _id.se.taiko.dong);
		Order(ref n, ref _id.se.taiko.ka);
		Order(ref n, ref _id.se.bird.a);
		Order(ref n, ref _id.se.bird.b);
		Order(ref n, ref _id.se.bird.c);
		Order(ref n, ref _id.se.bird.d);
		Order(ref n, ref _id.se.duck.a);
		Order(ref n, ref _id.se.duck.b);
		Order(ref n, ref _id.se.duck.c);
		Order(ref n, ref _id.se.tutorial.action);
		Order(ref n, ref _id.se.tutorial.move);
		Order(ref n, ref _id.se.tutorial.shake);
		Order(ref n, ref _id.se.car.start);
		Order(ref n, ref _id.se.car.end);
		Order(ref n, ref _id.se.car.idle);
		Order(ref n, ref _id.se.car.normal);
		Order(ref n, ref _id.se.car.turbo);
		Order(ref n, ref _id.se.car.horn.self);
		Order(ref n, ref _id.se.car.horn.other);
		Order(ref n, ref _id.se.motorcycle.start);
		Order(ref n, ref _id.se.motorcycle.end);
		Order(ref n, ref _id.se.motorcycle.idle);
		Order(ref n, ref _id.se.motorcycle.normal);
		Order(ref n, ref _id.se.motorcycle.turbo);
		Order(ref n, ref _id.se.bicycle.bell);
		Order(ref n, ref _id.se.bicycle.brake);
		Order(ref n, ref _id.se.bicycle.wheel);
		Order(ref n, ref _id.se.bicycle.pedal.start);
		Order(ref n, ref _id.se.bicycle.pedal.end);
		Order(ref n, ref _id.se.piss.self);
		Order(ref n, ref _id.se.piss.other);
		Order(ref n, ref _id.se.watering.self);
		Order(ref n, ref _id.se.watering.other);
		Order(ref n, ref _id.se.whistle.self);
		Order(ref n, ref _id.se.whistle.other);

		// The helpers take the nested object itself rather than a ref, since it is a class and
		// they only write its fields.
		Init__Id__Footstep(ref n, _id.se.footstep.beach);
		Init__Id__Footstep(ref n, _id.se.footstep.children);
		Init__Id__Footstep(ref n, _id.se.footstep.geta);
		Init__Id__Footstep(ref n, _id.se.footstep.grass);
		Init__Id__Footstep(ref n, _id.se.footstep.iron);
		Init__Id__Footstep(ref n, _id.se.footstep.leaf);
		Init__Id__Footstep(ref n, _id.se.footstep.plank);
		Init__Id__Footstep(ref n, _id.se.footstep.sand);
		Init__Id__Footstep(ref n, _id.se.footstep.slipper);
		Init__Id__Footstep(ref n, _id.se.footstep.snow);
		Init__Id__Footstep(ref n, _id.se.footstep.stone);
		Init__Id__Footstep(ref n, _id.se.footstep.leather.linoleum);
		Init__Id__Footstep(ref n, _id.se.footstep.leather.pave);
		Init__Id__Footstep(ref n, _id.se.footstep.leather.underground);

		// self and other each get a full set of ids of their own, so the same note exists as two
		// separate ids.
		Init__Id__Drum_Kit(ref n, _id.se.drum_Kit.self);
		Init__Id__Drum_Kit(ref n, _id.se.drum_Kit.other);
		Init__Id__Piano(ref n, _id.se.piano.self);
		Init__Id__Piano(ref n, _id.se.piano.other);
		Init__Id__Trumpet(ref n, _id.se.trumpet.self);
		Init__Id__Trumpet(ref n, _id.se.trumpet.other);
		Init__Id__Vibraphone(ref n, _id.se.vibraphone.self);
		Init__Id__Vibraphone(ref n, _id.se.vibraphone.other);
		Type__Set(n, _type.sound);

		// Noise.
		Order(ref n, ref _id.noise.morning);
		Order(ref n, ref _id.noise.twilight);
		Order(ref n, ref _id.noise.night);
		Order(ref n, ref _id.noise.rain);
		Order(ref n, ref _id.noise.thunderstorm);
		Order(ref n, ref _id.noise.clock_Pendulum);
		Order(ref n, ref _id.noise.cooker);
		Order(ref n, ref _id.noise.microwave);
		Order(ref n, ref _id.noise.fan);
		Order(ref n, ref _id.noise.exhaust_Fan);
		Order(ref n, ref _id.noise.washer);
		Order(ref n, ref _id.noise.gear);
		Order(ref n, ref _id.noise.fire_Burn);
		Type__Set(n, _type.noise);

		// Set after the last Type__Set and outside any kind; Init__Audio needs types to hold an
		// entry for every index below number.
		Order(ref n, ref _id.number);
	}
	static void Init__Id__Footstep(ref int n, _Id.Se.Footstep.Step Step)
	{
		Order(ref n, ref Step._1);
		Order(ref n, ref Step._2);
	}
	static void Init__Id__Drum_Kit(ref int n, _Id.Se.Drum_Kit.Kit Kit)
	{
		Order(ref n, ref Kit.crash);
		Order(ref n, ref Kit.hi_Hats);
		Order(ref n, ref Kit.kick);
		Order(ref n, ref Kit.ride);
		Order(ref n, ref Kit.snare);
		Order(ref n, ref Kit.tom_Floor);
		Order(ref n, ref Kit.tom_Medium);
		Order(ref n, ref Kit.tom_Small);
	}
	static void Init__Id__Piano(ref int n, _Id.Se.Piano.Keys Keys)
	{
		Order(ref n, ref Keys.c_3); Order(ref n, ref Keys.c_3_Sharp); Order(ref n, ref Keys.d_3); Order(ref n, ref Keys.d_3_Sharp);
		Order(ref n, ref Keys.e_3); Order(ref n, ref Keys.f_3); Order(ref n, ref Keys.f_3_Sharp); Order(ref n, ref Keys.g_3);
		Order(ref n, ref Keys.g_3_Sharp); Order(ref n, ref Keys.a_3); Order(ref n, ref Keys.a_3_Sharp); Order(ref n, ref Keys.b_3);

		Order(ref n, ref Keys.c_4); Order(ref n, ref Keys.c_4_Sharp); Order(ref n, ref Keys.d_4); Order(ref n, ref Keys.d_4_Sharp);
		Order(ref n, ref Keys.e_4); Order(ref n, ref Keys.f_4); Order(ref n, ref Keys.f_4_Sharp); Order(ref n, ref Keys.g_4);
		Order(ref n, ref Keys.g_4_Sharp); Order(ref n, ref Keys.a_4); Order(ref n, ref Keys.a_4_Sharp); Order(ref n, ref Keys.b_4);

		Order(ref n, ref Keys.c_5); Order(ref n, ref Keys.c_5_Sharp); Order(ref n, ref Keys.d_5); Order(ref n, ref Keys.d_5_Sharp);
		Order(ref n, ref Keys.e_5); Order(ref n, ref Keys.f_5); Order(ref n, ref Keys.f_5_Sharp); Order(ref n, ref Keys.g_5);
		Order(ref n, ref Keys.g_5_Sharp); Order(ref n, ref Keys.a_5); Order(ref n, ref Keys.a_5_Sharp); Order(ref n, ref Keys.b_5);

		Order(ref n, ref Keys.c_6);
	}
	static void Init__Id__Trumpet(ref int n, _Id.Se.Trumpet.Keys Keys)
	{
		Order(ref n, ref Keys.c_2); Order(ref n, ref Keys.d_2); Order(ref n, ref Keys.e_2); Order(ref n, ref Keys.f_2);
		Order(ref n, ref Keys.g_2); Order(ref n, ref Keys.a_3); Order(ref n, ref Keys.b_3);

		Order(ref n, ref Keys.c_3); Order(ref n, ref Keys.d_3); Order(ref n, ref Keys.e_3); Order(ref n, ref Keys.f_3);
		Order(ref n, ref Keys.g_3); Order(ref n, ref Keys.a_4); Order(ref n, ref Keys.b_4);

		Order(ref n, ref Keys.c_4); Order(ref n, ref Keys.d_4); Order(ref n, ref Keys.e_4); Order(ref n, ref Keys.f_4);
		Order(ref n, ref Keys.g_4); Order(ref n, ref Keys.a_5); Order(ref n, ref Keys.b_5);

		Order(ref n, ref Keys.c_5);
	}
	static void Init__Id__Vibraphone(ref int n, _Id.Se.Vibraphone.Keys Keys)
	{
		Order(ref n, ref Keys.c_2); Order(ref n, ref Keys.d_2); Order(ref n, ref Keys.e_2); Order(ref n, ref Keys.f_2);
		Order(ref n, ref Keys.g_2); Order(ref n, ref Keys.a_2); Order(ref n, ref Keys.b_2);

		Order(ref n, ref Keys.c_3); Order(ref n, ref Keys.d_3); Order(ref n, ref Keys.e_3); Order(ref n, ref Keys.f_3);
		Order(ref n, ref Keys.g_3); Order(ref n, ref Keys.a_3); Order(ref n, ref Keys.b_3);

		Order(ref n, ref Keys.c_4); Order(ref n, ref Keys.d_4); Order(ref n, ref Keys.e_4); Order(ref n, ref Keys.f_4);
		Order(ref n, ref Keys.g_4); Order(ref n, ref Keys.a_4); Order(ref n, ref Keys.b_4);

		Order(ref n, ref Keys.c_5);
	}
	/// <summary>
	/// Every id up to Last that has no kind yet gets Type.
	/// </summary>
	static void Type__Set(int Last, int Type)
	{
		// Fills from types.Count, the first id without a kind, up to and including Last. Example:
		// with music ids 0 and 1, Type__Set(1, music) adds two entries, and the later sound call
		// starts at index 2.
		while (types.Count <= Last)
		{
			types.Add(Type);
		}
	}

	/// <summary>
	/// The voice ids index the rows of the voice arrays in the clock, calendar and compass
	/// prefabs; number is their count.
	/// </summary>
	static void Init__Voice()
	{
		int n = -1;

		Order(ref n, ref _voice.chinese);
		Order(ref n, ref _voice.english);
		Order(ref n, ref _voice.japanese);
		Order(ref n, ref _voice.number);
	}

	static void Init__Audio()
	{
		// One Audio per id; each starts with no clip and no sources, and Audios__New makes both on
		// first play.
		_audio = new Audio[_id.number];

		for (int i = 0; i < _audio.Length; i++)
		{
			_audio[i] = new Audio();
			Set(ref _audio[i].type, types[i]);
		}
	}
	#endregion

	#region Play
	/// <summary>
	/// Plays Id at Volume (0 to 1, before the setting of its kind). A source of the id that is
	/// not playing is used again; otherwise a new one is made, so the same id can sound several
	/// times at once.
	/// </summary>
	public static void Play(int Id, float Volume, bool Loop = false)
	{
		// The source returned may be an old one that has stopped, so its volume, fade, loop flag
		// and volume are all reset below before it plays.
		Audios a = Audios__Free(Id);

		Set(ref a.volume, Volume);
		// Cancels any fade left on a reused source; otherwise _Update would keep moving its volume
		// and might stop it.
		False(ref a.fade.active);

		a.audio_Source.loop = Loop;
		// Example: Volume 0.5 with a Volume__Setting of 0.8 gives a source volume of 0.4.
		a.audio_Source.volume = Volume__Setting(Id) * a.volume;
		a.audio_Source.Play();
	}
	static Audios Audios__Free(int Id)
	{
		List<Audios> audios = _audio[Id].audios;

		// Sources destroyed with their scene are dropped.
		audios.RemoveAll(x => x.audio_Source == null);

		// The first source found not playing is reused; a paused AudioSource also reports not
		// playing, so a paused one can be taken over.
		for (int i = 0; i < audios.Count; i++)
		{
			if (!audios[i].audio_Source.isPlaying)
			{
				return audios[i];
			}
		}

		// A new source is made only when the list is empty or every source in it is busy, so the
		// list grows to the largest overlap of the id seen within one scene.
		return Audios__New(Id);
	}
	static Audios Audios__New(int Id)
	{
		// The sources belong to the scene, as they would in the engine: a scene change ends them
		// and the next play makes them again.
		if (root == null)
		{
			root = new GameObject("_Sound");
		}

		// The clip is made once per id and kept on Audio, so every later source of the id shares
		// it.
		if (_audio[Id].clip == null)
		{
			// Name finds the field in _id that holds Id and uses its path as the clip name.
			_audio[Id].clip = AudioClip.Create(Name(_id, "", Id), _clip.samples, _clip.channels, _clip.frequency, false);
		}

		// The source object is named with the id number.
		GameObject obj = new GameObject(Id.ToString());
		obj.transform.parent = root.transform;

		Audios a = new Audios();
		a.obj = obj;
		a.audio_Source = obj.AddComponent<AudioSource>();
		a.audio_Source.clip = _audio[Id].clip;

		_audio[Id].audios.Add(a);

		return a;
	}

	/// <summary>
	/// The path of Id under Node, e.g. "bgm.title" or "se.clappings.1": the placeholder clip's name.
	/// </summary>
	static string Name(object Node, string Path, int Id)
	{
		// Searches the public fields depth first, in the order reflection returns them. An int
		// equal to Id, or an int[] containing it, ends the search; a nested class object is
		// searched with its path plus a dot. number is skipped because it holds the count, not a
		// sound.
		foreach (System.Reflection.FieldInfo f in Node.GetType().GetFields())
		{
			object v = f.GetValue(Node);
			string path = Path + f.Name;

			if (v is int && (int)v == Id && f.Name != "number") return path;
			// Example: the second entry of clappings gives "se.clappings.1", as IndexOf counts
			// from 0.
			if (v is int[] && System.Array.IndexOf((int[])v, Id) >= 0) return path + "." + System.Array.IndexOf((int[])v, Id);
			if (v != null && v.GetType().IsNested && !(v is int[]))
			{
				string name = Name(v, path + ".", Id);
				if (name != null) return name;
			}
		}

		// A branch without a match returns null so the caller goes on searching; only the
		// top-level call, with an empty Path, falls back to the id as text.
		return Path.Length == 0 ? Id.ToString() : null;
	}

	/// <summary>
	/// Stops every live source of Id, playing or not, and cancels its fade so that _Update no
	/// longer changes its volume; destroyed sources are skipped here and left for _Update to drop.
	/// </summary>
	public static void Stop(int Id)
	{
		List<Audios> audios = _audio[Id].audios;

		for (int i = 0; i < audios.Count; i++)
		{
			if (audios[i].audio_Source != null)
			{
				False(ref audios[i].fade.active);
				audios[i].audio_Source.Stop();
			}
		}
	}

	/// <summary>
	/// True if any live source of Id is playing; a looped source keeps this true until it is
	/// stopped.
	/// </summary>
	public static bool Term__Playing(int Id)
	{
		List<Audios> audios = _audio[Id].audios;

		for (int i = 0; i < audios.Count; i++)
		{
			if (audios[i].audio_Source != null && audios[i].audio_Source.isPlaying)
			{
				return true;
			}
		}

		return false;
	}
	#endregion

	#region Fade
	/// <summary>
	/// Every playing source of Id goes from volume From to To over Time seconds (advanced by
	/// _Update) and stops at the end when Stop is set.
	/// </summary>
	public static void Fade(int Id, float Time, float From, float To, bool Stop)
	{
		List<Audios> audios = _audio[Id].audios;

		for (int i = 0; i < audios.Count; i++)
		{
			// Only sources playing at the time of the call get the fade; a source started after it
			// plays at its own volume.
			if (audios[i].audio_Source != null && audios[i].audio_Source.isPlaying)
			{
				Audios a = audios[i];

				True(ref a.fade.active);
				Zero(ref a.fade.timer);
				Set(ref a.fade.time, Time);
				Set(ref a.fade.from, From);
				Set(ref a.fade.to, To);
				Active(ref a.fade.stop, Stop);

				// The volume jumps to From at once, so a fade from 0 silences the source until the
				// first _Update.
				Set(ref a.volume, From);
				a.audio_Source.volume = Volume__Setting(Id) * a.volume;
			}
		}
	}

	/// <summary>
	/// Runs once a frame: drops the sources that ended with their scene and advances the fades.
	/// </summary>
	public static void _Update()
	{
		// Walks every id each frame; the RemoveAll before the inner loop keeps the indices valid
		// while it runs.
		for (int id = 0; id < _audio.Length; id++)
		{
			List<Audios> audios = _audio[id].audios;

			audios.RemoveAll(x => x.audio_Source == null);

			for (int i = 0; i < audios.Count; i++)
			{
				if (audios[i].fade.active && audios[i].audio_Source != null)
				{
					Fade__Update(id, audios[i]);
				}
			}
		}
	}
	static void Fade__Update(int Id, Audios A)
	{
		// When Term_Timer returns true the fade ends: the volume lands exactly on to, and the
		// source stops if stop was set.
		if (Term_Timer(ref A.fade.timer, A.fade.time, false))
		{
			False(ref A.fade.active);
			Set(ref A.volume, A.fade.to);

			if (A.fade.stop)
			{
				A.audio_Source.Stop();
			}
		}
		else
		{
			// Linear between from and to by timer / time. Example: from 1, to 0, time 2 and timer
			// 0.5 give a volume of 0.75.
			Set(ref A.volume, A.fade.from + (A.fade.to - A.fade.from) * A.fade.timer / A.fade.time);
		}

		// Written on every frame of the fade, including the last, so a setting change during a
		// fade takes effect on the next frame.
		A.audio_Source.volume = Volume__Setting(Id) * A.volume;
	}
	#endregion

	#region Setting
	static float Volume__Setting(int Id)
	{
		// Any kind that is neither music nor noise, including sound, uses the sound setting.
		if (_audio[Id].type == _type.music)
		{
			return MyExtension.Vol(Global.setting.sound.volume.music);
		}

		if (_audio[Id].type == _type.noise)
		{
			return MyExtension.Vol(Global.setting.sound.volume.noise);
		}

		return MyExtension.Vol(Global.setting.sound.volume.sound);
	}

	public static void Setting_Refresh_Music()
	{
		Setting_Refresh(_type.music);
	}
	public static void Setting_Refresh_Sound()
	{
		Setting_Refresh(_type.sound);
	}
	public static void Setting_Refresh_Noise()
	{
		Setting_Refresh(_type.noise);
	}
	/// <summary>
	/// Applies the volume setting of kind Type to every source of that kind.
	/// </summary>
	static void Setting_Refresh(int Type)
	{
		// Reapplies the setting to every live source of the kind, playing or not, and keeps each
		// source's own volume; a fade in progress recomputes from its own values on the next
		// frame.
		for (int id = 0; id < _audio.Length; id++)
		{
			if (_audio[id].type == Type)
			{
				List<Audios> audios = _audio[id].audios;

				for (int i = 0; i < audios.Count; i++)
				{
					if (audios[i].audio_Source != null)
					{
						audios[i].audio_Source.volume = Volume__Setting(id) * audios[i].volume;
					}
				}
			}
		}
	}
	#endregion

	static _Clip _clip = new _Clip();
	/// <summary>
	/// The blank placeholder clip: one second of silence.
	/// </summary>
	public class _Clip
	{
		public readonly int samples = 44100;
		public readonly int channels = 1;
		public readonly int frequency = 44100;
	}

	public class Audio
	{
		/// <summary>
		/// One of _type's values, copied from types in Init__Audio.
		/// </summary>
		public int type;
		public AudioClip clip;
		public List<Audios> audios = new List<Audios>();
	}
	public class Audios
	{
		public GameObject obj;
		public AudioSource audio_Source;
		/// <summary>
		/// The source's own volume, before the setting of its kind.
		/// </summary>
		public float volume;
		public Fade_ fade = new Fade_();

		public class Fade_
		{
			public bool active;
			public bool stop;
			/// <summary>
			/// Seconds counted into the fade; time is the fade's length and the divisor in
			/// Fade__Update.
			/// </summary>
			public float timer;
			public float time;
			public float from;
			public float to;
		}
	}

	public class _Type
	{
		public int music;
		public int sound;
		public int noise;
	}

	public class _Voice
	{
		public int chinese;
		public int english;
		public int japanese;
		public int number;
	}
	public class _Volume
	{
		public Voice voice = new Voice();

		public class Voice
		{
			public readonly float chinese = 1f;
			public readonly float english = 1f;
			public readonly float japanese = 1f;
		}
	}

	public class _Id
	{
		public int number;
		public Bgm bgm = new Bgm();
		public Se se = new Se();
		public Noise noise = new Noise();

		public class Bgm
		{
			public int title, gameplay;
		}
		public class Noise
		{
			public int morning, twilight, night, rain, thunderstorm;
			public int clock_Pendulum, cooker, microwave, fan, exhaust_Fan, washer, gear, fire_Burn;
		}
		public class Se
		{
			public int tap, success, save, shop, increase, invite, text;
			public int tile_Add, tile_Remove, tile_Break;
			public int jump, fly, pick, _throw, swing, sit, eat, drink, clink, kiss, fart, defecate, sneeze, inhale, heavy, brake, ball, hen, laser, light_Saber_Hit, shell_Impact, gacha_Ball, bubble, broom_Sweep, button_Switch, knock_Wood, flush_Toilet, tissue_Brush, tissue_Get, temple_Bell, temple_Block, tourist_Train, rock_Paper_Scissors, water_Ripple_1, water_Ripple_2, water_Out, lava_In;
			/// <summary>
			/// Three ids, filled by Orders in Init__Id.
			/// </summary>
			public int[] clappings = new int[3];

			public Umberlla umberlla = new Umberlla();
			public class Umberlla
			{
				public int open, close, air_Float;
			}
			public Taiko taiko = new Taiko();
			public class Taiko
			{
				public int dong, ka;
			}
			public Bird bird = new Bird();
			public class Bird
			{
				public int a, b, c, d;
			}
			public Duck duck = new Duck();
			public class Duck
			{
				public int a, b, c;
			}
			public Tutorial tutorial = new Tutorial();
			public class Tutorial
			{
				public int action, move, shake;
			}
			public Car car = new Car();
			public class Car
			{
				public int start, end, idle, normal, turbo;
				public Self_Other horn = new Self_Other();
			}
			public Motorcycle motorcycle = new Motorcycle();
			public class Motorcycle
			{
				public int start, end, idle, normal, turbo;
			}
			public Bicycle bicycle = new Bicycle();
			public class Bicycle
			{
				public int bell, brake, wheel;
				public Pedal pedal = new Pedal();
				public class Pedal
				{
					public int start, end;
				}
			}
			public Self_Other piss = new Self_Other();
			public Self_Other watering = new Self_Other();
			public Self_Other whistle = new Self_Other();
			public class Self_Other
			{
				public int self, other;
			}

			public Footstep footstep = new Footstep();
			public class Footstep
			{
				/// <summary>
				/// Each surface gets two ids, _1 and _2, through Init__Id__Footstep.
				/// </summary>
				public Step beach = new Step(), children = new Step(), geta = new Step(), grass = new Step(), iron = new Step(), leaf = new Step(), plank = new Step(), sand = new Step(), slipper = new Step(), snow = new Step(), stone = new Step();
				public Leather leather = new Leather();
				public class Leather
				{
					public Step linoleum = new Step(), pave = new Step(), underground = new Step();
				}
				public class Step
				{
					public int _1, _2;
				}
			}

			public Drum_Kit drum_Kit = new Drum_Kit();
			public class Drum_Kit
			{
				public Kit self = new Kit(), other = new Kit();
				public class Kit
				{
					public int crash, hi_Hats, kick, ride, snare, tom_Floor, tom_Medium, tom_Small;
				}
			}
			public Piano piano = new Piano();
			public class Piano
			{
				public Keys self = new Keys(), other = new Keys();
				public class Keys
				{
					/// <summary>
					/// 37 keys from C3 to C6, including the sharps. An int field that
					/// Init__Id__Piano does not order stays 0 and so shares the first music id.
					/// </summary>
					public int c_3, c_3_Sharp, d_3, d_3_Sharp, e_3, f_3, f_3_Sharp, g_3, g_3_Sharp, a_3, a_3_Sharp, b_3;
					public int c_4, c_4_Sharp, d_4, d_4_Sharp, e_4, f_4, f_4_Sharp, g_4, g_4_Sharp, a_4, a_4_Sharp, b_4;
					public int c_5, c_5_Sharp, d_5, d_5_Sharp, e_5, f_5, f_5_Sharp, g_5, g_5_Sharp, a_5, a_5_Sharp, b_5;
					public int c_6;
				}
			}
			public Trumpet trumpet = new Trumpet();
			public class Trumpet
			{
				public Keys self = new Keys(), other = new Keys();
				public class Keys
				{
					/// <summary>
					/// Init__Id__Trumpet orders these fields in this same sequence, 22 per set; a
					/// field added here also needs an Order call there.
					/// </summary>
					public int c_2, d_2, e_2, f_2, g_2, a_3, b_3;
					public int c_3, d_3, e_3, f_3, g_3, a_4, b_4;
					public int c_4, d_4, e_4, f_4, g_4, a_5, b_5;
					public int c_5;
				}
			}
			public Vibraphone vibraphone = new Vibraphone();
			public class Vibraphone
			{
				public Keys self = new Keys(), other = new Keys();
				public class Keys
				{
					/// <summary>
					/// 22 keys per set, ordered by Init__Id__Vibraphone in this sequence; a field
					/// left out of that method stays 0.
					/// </summary>
					public int c_2, d_2, e_2, f_2, g_2, a_2, b_2;
					public int c_3, d_3, e_3, f_3, g_3, a_3, b_3;
					public int c_4, d_4, e_4, f_4, g_4, a_4, b_4;
					public int c_5;
				}
			}
		}
	}
}
