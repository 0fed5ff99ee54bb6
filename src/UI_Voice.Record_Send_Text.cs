/*
 * Holds the voice button's flags, the timing of the send animation, sprite names and label strings
 * that UI_Voice reads and writes. Recording uses active plus a keep flag that must be renewed
 * every frame while the button is held. Sending moves from a sending step to a finish step, each
 * with a fixed duration.
 */
using UnityEngine;

public partial class UI_Voice {
	//------------------------------------------------------------------------

	//  録音.
	public class _Record {
		//  アクティブ.
		public	bool	active;
		//  入力.
		public bool		keep;
	}

	//------------------------------------------------------------------------

	//  送信.
	public class _Send {
		//  アクティブ.
		public	bool	active;

		//  ステップ.
		public	int		step;
		//  タイマー.
		public float	timer;
		/// <summary>
		/// The duration of the current send step, copied from _Time when the step changes.
		/// Term_Timer checks timer against it.
		/// </summary>
		public float	time;

		//  ステップ.
		public _Step		_step	=	new	_Step ();
		//  時間.
		public _Time		_time	=	new	_Time ();

		//------------------------------------------------------------------------

		//  ステップ.
		public class _Step {
			/// <summary>
			/// Ids that UI_Voice.Init assigns through Order. The step field holds one of them.
			/// </summary>
			public	int	sending;
			public int	finish;
		}
		//  時間.
		public class _Time {
			/// <summary>
			/// The SENDING label shows for 0.5 seconds, then FINISH! shows for 2 seconds before
			/// Clear hides it.
			/// </summary>
			public	readonly	float	sending		=	0.5f;
			public	readonly	float	finish		=	2.0f;
		}
	}

	//------------------------------------------------------------------------

	//  スプライト名.
	public class _Sprite_Name {
		public	readonly	string	standard		=	"UI_Gameplay_Voice_Standard";
		public	readonly	string	recording		=	"UI_Gameplay_Voice_Recording";
	}

	//------------------------------------------------------------------------

	//  BBコード.
	public class _BB_Code {
		/// <summary>
		/// Opens the recorded-limit suffix. Record_Text_Set closes it with str_BBCode_End.
		/// </summary>
		public	readonly	string	record_Limit		=	"[a0a0a0]";
	}

	//------------------------------------------------------------------------

	//  テキスト.
	public class _Text {
		//  録音.
		public	Record	@record	=	new	Record ();
		public	class	Record {
			//  終了時刻.
			public	string	end;
		}
		//  送信中.
		public string	sending		=	"SENDING";
		//  送信完了.
		public	string	finish		=	"FINISH!";
	}

	//------------------------------------------------------------------------
}
