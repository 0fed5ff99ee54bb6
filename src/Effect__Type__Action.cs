/*
 * Holds tuning values for five visual effects and the setup routines that write them into one slot
 * of the effect manager's effects array, chosen by Id. Each setup method places the slot at its
 * offset position, then sets the sprite name, size and front depth, plus the timing fields the
 * slot's update reads. Only the heart effect has an update routine here; it animates, accelerates,
 * moves, times out and fades the slot, then asks the manager to end it.
 */
using System;
using UnityEngine;

/// <summary>
/// The nested classes are per-effect presets: readonly fields fix each number at construction,
/// while the Sprite, Scale and Speed sub-objects sit in plain fields.
/// </summary>
public class Effect__Type__Action : MyBehaviour {
	public Manager mag;
	public Effect__Manager eff;
	public _Eat _eat = new _Eat();
	public _Clink _clink = new _Clink();
	public _Heart _heart = new _Heart();
	public _Clapping _clapping = new _Clapping();
	public _Rock_Paper_Scissors _rock_Paper_Scissors = new _Rock_Paper_Scissors();
	public class _Eat {
		public readonly int			offset			=	1;
	    public readonly Vector2		position		=	Vector2.zero;
		public Sprite				sprite			=	new Sprite();
		public readonly string		sprite_Name		=	"Effect_Eat";
	    public class Sprite{
			/// <summary>
			/// size goes to Set__Sprite_Size as is; step_Max and interval become the slot's frame
			/// count and per-frame time in Eat.
			/// </summary>
			public readonly Vector2		size		=	new Vector2( 6.0f , 5.0f ) ;
			public readonly int			step_Max	=	3 ;
			public readonly float		interval	=	0.05f ;
		}
	}
	public class _Clink {
		public Sprite				sprite			=	new Sprite();
		public readonly string		sprite_Name		=	"Effect_Clink";
	    public class Sprite{
			public readonly Vector2		size		=	new Vector2( 3.0f , 5.0f ) ;
			public readonly int			step_Max	=	1 ;
			public readonly float		time		=	0.05f ;
		}
	}
	public class _Heart {
		public Sprite				sprite			=	new Sprite();
		public readonly string		sprite_Name		=	"Effect_Heart";
		public Scale				scale			=	new Scale();
		public Speed				speed			=	new Speed();
	    public readonly float		time			=	0.5f ;
	    public class Sprite{
			public readonly int			size		=	7 ;
			public readonly int			step_Max	=	3 ;
			public readonly float		interval	=	0.075f ;
			/// <summary>
			/// alpha is the starting opacity; alpha_Speed is a multiplier on it, so the fade rate
			/// stored on the slot is 0.75 × 2.0 = 1.5.
			/// </summary>
			public readonly float		alpha		=	0.75f ;
			public readonly float		alpha_Speed	=	2.0f ;
		}
	    public class Scale{
	    	public readonly float	offset	=	0.3f ;
		}
		public class Speed{
			public readonly float	x		=	20.0f ;
			public Y				y		=	new Y();
			/// <summary>
			/// The same offset randomises both the horizontal speed and the vertical acceleration
			/// in Heart.
			/// </summary>
			public readonly float	offset	=	8.0f ;
			public class Y{
				/// <summary>
				/// max caps the vertical speed in Heart__Update; accelerate is the base of the
				/// randomised vertical acceleration.
				/// </summary>
				public readonly float	max			=	20.0f ;
				public readonly float	accelerate	=	20.0f ;
			}
		}
	}
	public class _Clapping {
		public readonly float		time			=	0.05f ;
		public Sprite				sprite			=	new Sprite();
		public readonly string		sprite_Name		=	"Effect_Clapping";
	    public class Sprite{
			public readonly Vector2		size		=	new Vector2( 3.0f , 4.0f ) ;
		}
	}
	public class _Rock_Paper_Scissors {
		public readonly float		time			=	0.1f ;
		public Sprite				sprite			=	new Sprite();
		public readonly string		sprite_Name		=	"Effect_Rock_Paper_Scissors";
	    public class Sprite{
			public readonly Vector2		size		=	new Vector2( 5.0f , 6.0f ) ;
		}
	}

	//	骨	|	エサを取るアクション
	public void				Eat				( int Id ) {
		eff.Set__Offset__Position					( Id );
		// Eat sets the slot's direction, but Clink and Heart do not; Heart's horizontal speed
		// reads whatever direction the slot already holds.
		eff.Set__Direction							( Id );
		eff.Set__Sprite_Name						( Id , _eat.sprite_Name );
		eff.Set__Sprite_Size						( Id , _eat.sprite.size );
		eff.Set__Sprite_Depth						( Id , _Sprite.depth.effect_Front.front );
		Set						( ref eff.effects[Id]._sprite.step_Max , _eat.sprite.step_Max );
		Set						( ref eff.effects[Id]._sprite.time , _eat.sprite.interval );
	}
	//	骨	|	カチンと鳴らすアクション
	public void				Clink			( int Id ) {
		eff.Set__Offset__Position					( Id );
		eff.Set__Sprite_Name						( Id , _clink.sprite_Name );
		eff.Set__Sprite_Size						( Id , _clink.sprite.size );
		eff.Set__Sprite_Depth						( Id , _Sprite.depth.effect_Front.front );
		// Both the current frame and the frame limit are zeroed, leaving Clink with no frames to
		// step through; only its frame time is set.
		Zero					( ref eff.effects[Id]._sprite.step );
		Zero					( ref eff.effects[Id]._sprite.step_Max );
		Set						( ref eff.effects[Id]._sprite.time , _clink.sprite.time );
	}
	//	骨	|	ハートのアクション
	public void				Heart			( int Id ) {
		//	オフセットの座標をセットする
		eff.Set__Offset__Position					( Id );
		//	大きさを追加する
		float		scale		=	UnityEngine.Random.Range( 1.0F - _heart.scale.offset , 1.0F );
		// With a scale offset of 0.3, the scale is drawn from 0.7 to 1.0, so a heart is never
		// enlarged, only shrunk by up to 30 percent.
		ScaleSet				( eff.effects[Id].obj , scale );
		//	スプライトのネームをセットする
		eff.Set__Sprite_Name						( Id , _heart.sprite_Name );
		//	スプライトのサイズをセットする
		eff.Set__Sprite_Size						( Id , _heart.sprite.size );
		//	スプライトの深さをセットする
		eff.Set__Sprite_Depth						( Id , _Sprite.depth.effect_Front.front );
		//	スプライトの透明度をセットする
		Set						( ref eff.effects[Id]._sprite.alpha , _heart.sprite.alpha );
		// Opacity is pushed to the sprite at once, so the heart shows at 0.75 before its first
		// update.
		Sprite_Alpha			( ref eff.effects[Id].sprite , eff.effects[Id]._sprite.alpha );
		Set						( ref eff.effects[Id]._sprite.alpha_Speed , _heart.sprite.alpha * _heart.sprite.alpha_Speed );
		//	スプライトのステップ数をセットする
		Set						( ref eff.effects[Id]._sprite.step_Max , _heart.sprite.step_Max );
		Set						( ref eff.effects[Id]._sprite.time , _heart.sprite.interval );
		//	移動速度をセットする
		eff.effects[Id].speed.x						=
		Random_Range_Offset		( _heart.speed.x , _heart.speed.offset ) * eff.effects[Id].direction ;
		eff.effects[Id].speed.accelerate.y			=
		Random_Range_Offset		( _heart.speed.y.accelerate , _heart.speed.offset );
		//	最大の再生時間をセットする
		eff.Set__Time							( Id , _heart.time );
	}
	//骨|	ハートエフェクトの更新
	public void				Heart__Update	( int Id ) {
		//	表示を更新する
		if( eff.effects[Id]._sprite.step < eff.effects[Id]._sprite.step_Max ) {
			// Frames advance only while step is below step_Max (3), so once step reaches 3 this
			// call no longer steps the sprite.
			Term_Timer_Step	( ref eff.effects[Id]._sprite.step , ref eff.effects[Id]._sprite.timer , eff.effects[Id]._sprite.time , true );
		}
		//	移動速度の調整
		if( eff.effects[Id].speed.y < _heart.speed.y.max ) {
			// Each call adds the time-scaled acceleration to the vertical speed and passes the
			// result with the cap of 20 to Check_Target_Smaller, which writes speed.y; once
			// speed.y reaches 20 this block is skipped.
			float		accelerate	=	eff.effects[Id].speed.y + eff.effects[Id].speed.accelerate.y.TiMe();
			Check_Target_Smaller				( ref eff.effects[Id].speed.y , accelerate , _heart.speed.y.max );
		}
		//	移動
		eff.effects[Id].position					+=	( new Vector2( eff.effects[Id].speed.x , eff.effects[Id].speed.y ) ).TiMe();
		//	表示を削除する
		if( eff.effects[Id].step == 0 ) {
			// Two phases share the slot's step. While it is 0, the life timer runs against the
			// time set in Heart; once it is no longer 0, each call fades the opacity instead.
			Term_Timer_Step	( ref eff.effects[Id].step , ref eff.effects[Id].timer , eff.effects[Id].time , true );
		}
		//	透明度を下げる
		else if( Term_Timer_Alpha_Down( ref eff.effects[Id]._sprite.alpha , eff.effects[Id]._sprite.alpha_Speed.TiMe() ) ) {
			// The effect ends through the manager only when Term_Timer_Alpha_Down returns true for
			// the fading opacity.
			eff.End( Id );
		}
	}
	//	骨	|	拍手エフェクトのアクション
	public void				Clapping		( int Id ) {
		//	オフセットの座標をセットする
		eff.Set__Offset__Position					( Id );
		//	スプライトのネームをセットする
		eff.Set__Sprite_Name						( Id , _clapping.sprite_Name );
		//	スプライトのサイズをセットする
		eff.Set__Sprite_Size						( Id , _clapping.sprite.size );
		//	スプライトの深さをセットする
		eff.Set__Sprite_Depth						( Id , _Sprite.depth.effect_Front.front );
		//	スプライトのステップ数をゼロに設定
		eff.Set__Sprite_Step__Zero					( Id );
		//	再生時間をセットする
		eff.Set__Time							( Id , _clapping.time );
	}
	//	骨	|	じゃんけんエフェクトのアクション
	public void				Rock_Paper_Scissors ( int Id ) {
		//	オフセットの座標をセットする
		eff.Set__Offset__Position					( Id );
		//	エフェクトマネージャーの方向をセットする
		eff.Set__Direction							( Id );
		//	スプライトのネームをセットする
		eff.Set__Sprite_Name						( Id , _rock_Paper_Scissors.sprite_Name );
		//	スプライトのステップ数をゼロに設定
		eff.Set__Sprite_Step__Zero					( Id );
		//	スプライトのサイズをセットする
		eff.Set__Sprite_Size						( Id , _rock_Paper_Scissors.sprite.size );
		//	スプライトの深さをセットする
		eff.Set__Sprite_Depth						( Id , _Sprite.depth.effect_Front.front );
		//	再生時間をセットする
		eff.Set__Time							( Id , _rock_Paper_Scissors.time );
	}
}
