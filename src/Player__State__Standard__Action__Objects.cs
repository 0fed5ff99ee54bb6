/*
 * Runs a player's throw of a held object in two phases, charge and release. Throw__Charge sets the
 * charge pose and resets the charge flag and timer, and Throw__Charge__Update then waits out the
 * charge sprite time before building charge up to a set cap. Throw__Action__Standard or
 * Throw__Action__Up works out throw speeds from Power and input, and Throw__Action__Throw releases
 * the object both locally and through the multiplayer passage. Throw__Action__Update plays the
 * throw frames, then returns the player to a ground or air state.
 */
using UnityEngine;

public class Player__State__Standard__Action__Objects : MyBehaviour
{
	public Manager mag;
	public Player__Manager ply;
	public Player__State state;
	public Player__Sprite sprite;
	public Player__Input input;
	public Player__State__Common common;
	public Player__State__Standard standard;



	public void Throw__Charge( bool Is_Speed_X )
	{
		Throw__Charge__Sprite();

		// When Is_Speed_X is false the player's horizontal speed is zeroed, so the player stops
		// for the charge; otherwise the current x speed is kept.
		if( !Is_Speed_X ){ Zero( ref ply.phy.speed.x ); }

		// Clearing the flag and timer makes Throw__Charge__Run first wait through the charge
		// sprite time before any charge builds up.
		False( ref ply.states._throw.charge.active );
		Zero( ref ply.states._throw.charge.timer );
	}
	public void Throw__Charge__Sprite()
	{ 
		state.Set__Direction( mag.character.state._id._throw.charge , 0 , mag.character.state.standard.action._throw.charge.sprite.time );
		sprite.Objects_Position_Depth( mag.character.part.objects.position._throw.charge , _Sprite.depth.player_Images[ ply._sprite.depth_Id ].objects_Fronts );
	}
	public void Throw__Charge__Update()
	{
		Throw__Charge__Run();
	}
	public void Throw__Charge__Run()
	{
		// Until the charge is active, the shared charge timer is used to wait for the charge
		// sprite time; when that check passes, the active flag is set.
		if( !ply.states._throw.charge.active && Term_Timer( ref ply.states._throw.charge.timer , mag.character.state.standard.action._throw.charge.sprite.time , true ) )
		{
			True( ref ply.states._throw.charge.active );
		}
		if
		(
			ply.states._throw.charge.active &&
			  ply.states._throw.charge.timer < mag.character.state.standard.action._throw.charge.time
		)
		{
			// Charge grows by frame time and is clamped to the cap, e.g. cap 1.0 and timer 0.98
			// plus 0.05 gives 1.03, which is set back to 1.0.
			ply.states._throw.charge.timer += Time.deltaTime;
			if( ply.states._throw.charge.timer > mag.character.state.standard.action._throw.charge.time )
			{
				Set( ref ply.states._throw.charge.timer , mag.character.state.standard.action._throw.charge.time );
			}
		}
	}

	void Throw__Action__Throw( int Throw_State )
	{
		// Only a held object (cls not null) is released, but the throw sound plays either way.
		if( ply.objects.cls )
		{
			PosSetY( ply.objects.cls.root , mag.character.part.objects.position._throw.action.y );

			ply.Objects_Unbind();
			ply.objects.cls._Sprite_Depth_Array( _Sprite.depth.objects_Back );

			// Lines up the object's edge with the player's, e.g. player width 32 and object width
			// 16 give 16 - 8 = 8.
			float offset_x = MyExtension.Half( ply.phy.collider._size.width ) - MyExtension.Half( ply.objects.cls.phy.collider._size.width );
			float offset_y = mag.character.part.objects.position._throw.action.y;

			Vector2 new_position = mag.physics.Position_Offset( ply.phy , new Vector2( offset_x , offset_y ) , 1 , 1 );

			//スローした時のスピード
			int speed_x = (int)ply.states._throw.speed.x;
			int speed_y = (int)ply.states._throw.speed.y;

			mag.objects.Throw( ply.objects.script_Id , ply.objects.parent_Name , ply.objects.parent_Id , new_position , ply.phy.direction , speed_x , speed_y , Throw_State );
			// The same arguments go to the multiplayer passage so that the throw matches on other
			// peers.
			mag.multi.passage.Objects_Throw( ply.objects.script_Id , ply.objects.parent_Id , new_position , ply.phy.direction , speed_x , speed_y , Throw_State );

			// The held object is cleared only after both calls, since both read its ids from
			// ply.objects.
			ply.Objects_Clear();
}
		mag.sound.Play( _Sound._id.se._throw );
	}
	void Throw__Action__End()
	{
		// When grounded, the player looks up if up is held and idles otherwise; in the air the
		// player goes into a jump.
		if( ply.phy.contact.bottom )
		{
			if( mag.input.direction.vertical == mag.input.directions.up )
			{
				standard.ground._static.Look_Up();
			}
			else
			{
				standard.ground._static.Idle( false , 0 );
			}
		}
		else
		{
			standard.air.Jump( ply.states._jump.from.other , true );
		}
	}
	public void Throw__Action__Update()
	{
		if( ply.phy.contact.bottom )
		{
			common.Friction__Update();
		}
		else
		{
			standard.air.Air__Transform__Run();
		}
		
		if( Term_Timer_Step( ref ply._sprite.step , ref ply._sprite.timer , ply._sprite.time , true ) )
		{ 
			// Steps 1 and 2 show the second throw frame with the second frame time; any later step
			// ends the throw.
			if( ply._sprite.step <= 2 )
			{
				Set( ref ply._sprite.time , mag.character.state.standard.action._throw.action.time._2 );
				if( ply.state == mag.character.state._id._throw.action.standard )
				{
					sprite.Image_Set( _Image.state._throw.action.standard[ 1 ] );
				}
				else if( ply.state == mag.character.state._id._throw.action.up )
				{
					sprite.Image_Set( _Image.state._throw.action.up[ 1 ] );
				}
			}
			else
			{
				Throw__Action__End();
			}
		}
	}
	public void Throw__Action__Standard( float Power )
	{
		state._Set( mag.character.state._id._throw.action.standard , 0 , mag.character.state.standard.action._throw.action.time._1 );
		int _Throw_State = 0;
		// Holding forward uses front_Offset_Rate on x, holding down sends the object downward, and
		// anything else gives a standard throw.
		if( input.Term__Direction__Same__Keep() )
		{
			ply.states._throw.speed.x = ( mag.character.state.standard.action._throw.speed.x.standard + mag.character.state.standard.action._throw.speed.x.increase * Power ) * mag.character.state.standard.action._throw.speed.x.front_Offset_Rate * ply.phy.direction;
			ply.states._throw.speed.y = mag.character.state.standard.action._throw.speed.y.standard + mag.character.state.standard.action._throw.speed.y.increase * Power;
			Set( ref _Throw_State , mag.objects._player._throw.states.front );
		}
		else if( mag.input.direction.vertical == mag.input.directions.down )
		{
			ply.states._throw.speed.x = ( mag.character.state.standard.action._throw.speed.x.standard + mag.character.state.standard.action._throw.speed.x.increase * Power ) * ply.phy.direction;
			// Here y is the sum of standard, increase and up_Increase_Offset multiplied by
			// MyExtension.Opposite(Power), instead of increase being scaled by Power.
			ply.states._throw.speed.y = ( mag.character.state.standard.action._throw.speed.y.standard + mag.character.state.standard.action._throw.speed.y.increase + mag.character.state.standard.action._throw.speed.y.up_Increase_Offset ) * MyExtension.Opposite( Power );
			Set( ref _Throw_State , mag.objects._player._throw.states.down );
		}
		else
		{
			ply.states._throw.speed.x = ( mag.character.state.standard.action._throw.speed.x.standard + mag.character.state.standard.action._throw.speed.x.increase * Power ) * ply.phy.direction;
			ply.states._throw.speed.y = mag.character.state.standard.action._throw.speed.y.standard + mag.character.state.standard.action._throw.speed.y.increase * Power;
			Set( ref _Throw_State , mag.objects._player._throw.states.standard );
		}
		Throw__Action__Throw( _Throw_State );
	}
	public void Throw__Action__Up( float Power )
	{
		state._Set( mag.character.state._id._throw.action.up , 0 , mag.character.state.standard.action._throw.action.time._1 );

		ply.states._throw.speed.x = ( mag.character.state.standard.action._throw.speed.x.standard + mag.character.state.standard.action._throw.speed.x.increase * Power ) * mag.character.state.standard.action._throw.speed.x.up_Offset_Rate * ply.phy.direction;
		// e.g. standard 10, up_Standard_Offset 2, increase 4, up_Increase_Offset 1 and Power 0.5
		// give 10 + 2 + 5 * 0.5 = 14.5.
		ply.states._throw.speed.y = mag.character.state.standard.action._throw.speed.y.standard + mag.character.state.standard.action._throw.speed.y.up_Standard_Offset + ( mag.character.state.standard.action._throw.speed.y.increase + mag.character.state.standard.action._throw.speed.y.up_Increase_Offset ) * Power;
		Throw__Action__Throw( mag.objects._player._throw.states.up );
	}
}
