using UnityEngine;

/// <summary>
/// The main scene's sounds (mag.sound), played through the static _Sound. A sound with a world
/// position is heard only when that position is in the camera's view, widened by its display
/// offset in tiles. The looping sounds (machines, vehicles, background) start only when they are
/// not already playing, so a caller may ask for them every frame.
/// </summary>
public class Sound__Manager : MyBehaviour
{
	public Manager mag;

	public _Volume _volume = new _Volume();
	public __Car_Horn _car_Horn = new __Car_Horn();
	public _Fade _fade = new _Fade();

	/// <summary>
	/// Runs once a frame in the main scene: advances the fades of _Sound.
	/// </summary>
	public void _Update()
	{
		_Sound._Update();
	}

	#region Play
	public void Play(int Id)
	{
		_Sound.Play(Id, _volume.standard);
	}
	public void Play(int Id, Vector2 Position)
	{
		Play(Id, Position, display_Offset_Standard);
	}
	public void Play(int Id, Vector2 Position, int Offset)
	{
		if (mag.camera.Term__Display(Position, Offset))
		{
			Play(Id);
		}
	}
	/// <summary>
	/// A sound received from another player: played here and not sent on.
	/// </summary>
	public void Play_(int Id)
	{
		Play(Id);
	}
	/// <summary>
	/// Played here and sent to the other players with its position and offset.
	/// </summary>
	public void Play__Send(int Id, Vector2 Position, int Offset)
	{
		Play(Id, Position, Offset);
		mag.multi.passage.Sound(Id, Position, Offset);
	}
	public void Stop(int Id)
	{
		_Sound.Stop(Id);
	}
	void Loop(int Id, float Volume)
	{
		if (!_Sound.Term__Playing(Id))
		{
			_Sound.Play(Id, Volume, true);
		}
	}
	void Loop(int Id)
	{
		Loop(Id, _volume.standard);
	}
	#endregion

	#region Common
	public void Tap()
	{
		_Sound.Play(_Sound._id.se.tap, _volume.tap);
	}
	public void Success()		{ Play(_Sound._id.se.success); }
	public void Save()			{ Play(_Sound._id.se.save); }
	public void Shop()			{ Play(_Sound._id.se.shop); }
	public void Increase()		{ Play(_Sound._id.se.increase); }
	public void Invite()		{ Play(_Sound._id.se.invite); }
	public void Text()			{ Loop(_Sound._id.se.text); }
	public void Text__Stop()	{ Stop(_Sound._id.se.text); }

	public void Tile__Add()		{ Play(_Sound._id.se.tile_Add); }
	public void Tile__Remove()	{ Play(_Sound._id.se.tile_Remove); }

	public void Tutorial__Action()		{ Play(_Sound._id.se.tutorial.action); }
	public void Tutorial__Move()		{ Loop(_Sound._id.se.tutorial.move); }
	public void Tutorial__Move__Stop()	{ Stop(_Sound._id.se.tutorial.move); }
	public void Tutorial__Shake()		{ Loop(_Sound._id.se.tutorial.shake); }
	public void Tutorial__Shake__Stop()	{ Stop(_Sound._id.se.tutorial.shake); }
	#endregion

	#region Player
	public void Heavy()					{ Play(_Sound._id.se.heavy); }
	public void Brake()					{ Play(_Sound._id.se.brake); }
	public void Ball()					{ Play(_Sound._id.se.ball); }
	public void Sit()					{ Play(_Sound._id.se.sit); }
	public void Fly()					{ Loop(_Sound._id.se.fly); }
	public void Fly__Stop()				{ Stop(_Sound._id.se.fly); }
	public void Water__Out()			{ Play(_Sound._id.se.water_Out); }
	public void Lava__In()				{ Play(_Sound._id.se.lava_In); }
	public void Light_Saber__Hit()		{ Play(_Sound._id.se.light_Saber_Hit); }
	public void Rock_Paper_Scissors()	{ Play(_Sound._id.se.rock_Paper_Scissors); }
	public void Broom__Sweep()			{ Play(_Sound._id.se.broom_Sweep); }
	public void Tourist_Train()			{ Play(_Sound._id.se.tourist_Train); }
	public void Umberlla__Open()		{ Play(_Sound._id.se.umberlla.open); }
	public void Umberlla__Close()		{ Play(_Sound._id.se.umberlla.close); }
	public void Umberlla__Air_Float()	{ Play(_Sound._id.se.umberlla.air_Float); }
	public void Clapping(int Id)		{ Play(Id); }
	public void Piss(int Id)			{ Loop(Id); }
	public void Watering(int Id)		{ Loop(Id); }
	#endregion

	#region Objects
	public void Bird_A()	{ Play(_Sound._id.se.bird.a); }
	public void Bird_B()	{ Play(_Sound._id.se.bird.b); }
	public void Bird_C()	{ Play(_Sound._id.se.bird.c); }
	public void Bird_D()	{ Play(_Sound._id.se.bird.d); }
	public void Duck_A()	{ Play(_Sound._id.se.duck.a); }
	public void Duck_B()	{ Play(_Sound._id.se.duck.b); }
	public void Duck_C()	{ Play(_Sound._id.se.duck.c); }
	#endregion

	#region Vehicle
	public void Car__Idle()					{ Loop(_Sound._id.se.car.idle); }
	public void Car__Idle__Stop()			{ Stop(_Sound._id.se.car.idle); }
	public void Car__Normal()				{ Loop(_Sound._id.se.car.normal); }
	public void Car__Normal__Stop()			{ Stop(_Sound._id.se.car.normal); }
	public void Car__Turbo()				{ Loop(_Sound._id.se.car.turbo); }
	public void Car__Turbo__Stop()			{ Stop(_Sound._id.se.car.turbo); }
	/// <summary>
	/// The horn sounds for as long as it is held; the caller stops it on release.
	/// </summary>
	public void Car__Horn(int Id)			{ Loop(Id); }
	public void Car__Horn__Stop(int Id)		{ Stop(Id); }

	public void Motorcycle__Idle()			{ Loop(_Sound._id.se.motorcycle.idle); }
	public void Motorcycle__Idle__Stop()	{ Stop(_Sound._id.se.motorcycle.idle); }
	public void Motorcycle__Normal()		{ Loop(_Sound._id.se.motorcycle.normal); }
	public void Motorcycle__Normal__Stop()	{ Stop(_Sound._id.se.motorcycle.normal); }
	public void Motorcycle__Turbo()			{ Loop(_Sound._id.se.motorcycle.turbo); }
	public void Motorcycle__Turbo__Stop()	{ Stop(_Sound._id.se.motorcycle.turbo); }

	public void Bicycle__Bell()				{ Play(_Sound._id.se.bicycle.bell); }
	public void Bicycle__Brake()			{ Play(_Sound._id.se.bicycle.brake); }
	public void Bicycle__Wheel()			{ Loop(_Sound._id.se.bicycle.wheel); }
	public void Bicycle__Wheel__Stop()		{ Stop(_Sound._id.se.bicycle.wheel); }
	#endregion

	#region Machine
	public void Clock__Pendulum()			{ Loop(_Sound._id.noise.clock_Pendulum); }
	public void Clock__Pendulum__Stop()		{ Stop(_Sound._id.noise.clock_Pendulum); }
	public void Cooker()					{ Loop(_Sound._id.noise.cooker); }
	public void Cooker__Stop()				{ Stop(_Sound._id.noise.cooker); }
	public void Microwave()					{ Loop(_Sound._id.noise.microwave); }
	public void Microwave__Stop()			{ Stop(_Sound._id.noise.microwave); }
	public void Fan()						{ Loop(_Sound._id.noise.fan); }
	public void Fan__Stop()					{ Stop(_Sound._id.noise.fan); }
	public void Exhaust_Fan()				{ Loop(_Sound._id.noise.exhaust_Fan); }
	public void Exhaust_Fan__Stop()			{ Stop(_Sound._id.noise.exhaust_Fan); }
	public void Washer()					{ Loop(_Sound._id.noise.washer); }
	public void Washer__Stop()				{ Stop(_Sound._id.noise.washer); }
	public void Gear()						{ Loop(_Sound._id.noise.gear); }
	public void Gear__Stop()				{ Stop(_Sound._id.noise.gear); }
	public void Fire__Burn()				{ Loop(_Sound._id.noise.fire_Burn); }
	public void Fire__Burn__Stop()			{ Stop(_Sound._id.noise.fire_Burn); }
	#endregion

	#region Instrument
	public void Piano(int Id)				{ Play(Id); }
	public void Trumpet(int Id)				{ Play(Id); }
	public void Vibraphone(int Id)			{ Play(Id); }
	public void Drum_Kit(int Id)			{ Play(Id); }
	/// <summary>
	/// A released key of another player dies away over the release time.
	/// </summary>
	public void Piano__Stop(int Id)
	{
		_Sound.Fade(Id, _fade.release, _volume.standard, 0f, true);
	}
	public void Vibraphone__Stop(int Id)
	{
		_Sound.Fade(Id, _fade.release, _volume.standard, 0f, true);
	}
	#endregion

	#region Bgm
	/// <summary>
	/// Is_In true fades the gameplay music in (starting it if needed); false fades it out and
	/// stops it.
	/// </summary>
	public void Bgm__Gameplay__Fade(bool Is_In)
	{
		if (Is_In)
		{
			Loop(_Sound._id.bgm.gameplay, 0f);
			_Sound.Fade(_Sound._id.bgm.gameplay, _fade.bgm, 0f, _volume.bgm, false);
		}
		else
		{
			_Sound.Fade(_Sound._id.bgm.gameplay, _fade.bgm, _volume.bgm, 0f, true);
		}
	}
	public void Bgm__Gameplay__Stop()
	{
		Stop(_Sound._id.bgm.gameplay);
	}
	#endregion

	#region Background
	/// <summary>
	/// Plays the background noise of the weather (rain, thunderstorm) or else of the period,
	/// while the instruments let machine and background sounds through.
	/// </summary>
	public void Background__Refresh()
	{
		Background__Stop();

		if (mag.ui.gameplay.Term_Instrument_Sound())
		{
			Loop(Background__Id());
		}
	}
	int Background__Id()
	{
		if (mag.bg.weather.id == mag.bg.weather._id.rain)
		{
			return _Sound._id.noise.rain;
		}

		if (mag.bg.weather.id == mag.bg.weather._id.thunderstorm)
		{
			return _Sound._id.noise.thunderstorm;
		}

		if (mag.bg.period.Term__Night())
		{
			return _Sound._id.noise.night;
		}

		if (mag.bg.period.Term__Twilight())
		{
			return _Sound._id.noise.twilight;
		}

		return _Sound._id.noise.morning;
	}
	public void Background__Stop()
	{
		Stop(_Sound._id.noise.morning);
		Stop(_Sound._id.noise.twilight);
		Stop(_Sound._id.noise.night);
		Stop(_Sound._id.noise.rain);
		Stop(_Sound._id.noise.thunderstorm);
	}
	#endregion

	public class _Volume
	{
		public readonly float standard = 1f;
		public readonly float tap = 0.1f;
		public readonly float bgm = 0.8f;
	}
	/// <summary>
	/// offset widens the view, in tiles, in which another player's horn is heard.
	/// </summary>
	public class __Car_Horn
	{
		public readonly int offset = 10;
	}
	public class _Fade
	{
		public readonly float bgm = 0.5f;
		public readonly float release = 0.2f;
	}
}
