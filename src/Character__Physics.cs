using UnityEngine;

/// <summary>
/// The character side of physics (mag.character.physics): which states a conveyor belt carries,
/// and the splash when a character crosses a liquid's surface.
/// </summary>
public class Character__Physics : MyBehaviour
{
	public Manager mag;
	public Character__Manager chr;

	/// <summary>
	/// A horizontal belt carries a character that stands on it: on the ground, in a standing
	/// action, or on a vehicle.
	/// </summary>
	public bool Term__Conveyor__State__Horizontal(int State)
	{
		if (chr.state.term.Standard__Ground(State) || chr.state.term.Standard__Action(State) || chr.state.term.Special__Objects(State))
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// A vertical belt lifts or lowers a character that stands on it, but not a vehicle.
	/// </summary>
	public bool Term__Conveyor__State__Vertical(int State)
	{
		if (chr.state.term.Standard__Ground(State) || chr.state.term.Standard__Action(State))
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// As Objects__Main.Objects_Liquid_Across: a splash (and its sound) where the character went
	/// into or came out of a liquid this frame.
	/// </summary>
	public void Liquid__Splash__Across(ref Physics__Manager.Physics Phy)
	{
		int _Type = 0;
		if (mag.physics.Term_Liquid_In(Phy, ref _Type))
		{
			int _Tile_Y = MyExtension.TPS(Phy.tiles[mag.physics._timeing._new][mag.physics.tile.middle.bottom.lower].list[0].y + 1);
			if (Phy.position.world_Prev.y > _Tile_Y)
			{
				Liquid__Splash(Phy, _Tile_Y, _Type);
			}
		}
		_Type = 0;
		if (mag.physics.Term_Liquid_Out(Phy, ref _Type))
		{
			int _Tile_Y = MyExtension.TPS(Phy.tiles[mag.physics._timeing.prev][mag.physics.tile.middle.bottom.lower].list[0].y + 1);
			if (Phy.position.world_Prev.y < _Tile_Y)
			{
				Liquid__Splash(Phy, _Tile_Y, _Type);
			}
		}
	}

	void Liquid__Splash(Physics__Manager.Physics Phy, int Y, int Liquid_Type)
	{
		Vector2 _Position = new Vector2(Phy.position.world.x, Y);
		if (mag.camera.Term__Display(_Position, display_Offset_Standard))
		{
			mag.effect.Set__Type(mag.effect._id.liquid.splash_Middle, _Position, Liquid_Type, 0);
			if (Liquid_Type == mag.physics._interact.liquid.type.water)
			{
				mag.sound.Water__Out();
			}
			else if (Liquid_Type == mag.physics._interact.liquid.type.lava)
			{
				mag.sound.Lava__In();
			}
		}
	}
}
