/*
 * Drives the in-game voice chat button. A press starts recording and shows a running time label,
 * holding the button keeps recording, and a release or reaching the time limit ends it. Touch
 * callbacks set _record.keep, and _Update clears keep after each check, so recording ends on the
 * first update without a fresh Input_Stationary. During gameplay the clip is sent and a SENDING
 * then FINISH! label plays on timers before Clear hides it. Outside gameplay the recording is
 * stopped and cleared instead.
 */
using UnityEngine;

public partial class UI_Voice : MyBehaviour {
	//  オブジェクト参照.
	public		Manager			mag;

	//  録音.
	public	_Record				_record		=	new	_Record ();
	//  送信.
	public	_Send				_send		=	new	_Send ();
	//  スプライト名.
	public _Sprite_Name			_sprite_Name	=	new	_Sprite_Name ();
	//  BBコード.
	public _BB_Code				_bb_Code		=	new	_BB_Code ();
	//  テキスト.
	public	_Text				_text		=	new	_Text ();

	//------------------------------------------------------------------------

	//  Init.
	public void Init () {
		int	order	=	-1;

		// Must run before any send, because Send_Update compares step against these ids.
		Order (ref order, ref _send._step.sending);
		Order (ref order, ref _send._step.finish);
	}

	//------------------------------------------------------------------------

	//  入力開始.
	public void Input_Began () {
		// A new press cancels any send animation that is still showing.
		False (ref	_send.active);

		True (ref	_record.active);
		True (ref	_record.keep);

		Sprite_Refresh (
			ref	mag.ui.gameplay.button_Voice_Sprite,
			_sprite_Name.recording,
			0
		);

		Active (mag.ui.gameplay.voice_Text_Root, true);

		// The shared chat timer is reset before the label is built, so the displayed time starts
		// from zero.
		Zero (ref mag.multi.chat._voice.@record.timer);
		Record_Text_Set ();

		mag.multi.chat.Voice__Record__Start ();

		mag.sound.Tap ();
	}

	//  長押し入力中.
	public void Input_Stationary () {
		// keep is renewed only during an active recording, so holding the button after the
		// recording has ended cannot restart it.
		if (_record.active) {
			True (ref	_record.keep);
		}
	}

	//  Update.
	public void _Update () {
		// Record runs first, so a recording that ends this frame starts the send, and the send's
		// timer is then checked in the same frame.
		Record_Update ();
		Send_Update ();
	}

	//  Record：更新.
	private void Record_Update () {
		if (_record.active) {
			//  入力を継続中.
			if (_record.keep) {
				//  音声が規定時間をオーバー？→入力を中止.
				if (
					Term_Timer (
						ref	mag.multi.chat._voice.@record.timer,
						mag.multi.chat._voice.@record.time_Limit,
						false
					)
				) {
					// Past the time limit the press is treated as released, so the check just
					// below ends the recording in this same frame.
					False (ref	_record.keep);
				}
				//  音声が規定時間をオーバーしていない間、、
				else {
					//  テキストを更新.
					Record_Text_Refresh ();
				}
			}

			//  入力を終了した直後？→入力を無効化.
			if (! _record.keep) {
				// Reached on release or when the limit is hit: both leave keep false.
				Record_Update_End ();
			}

			// keep is cleared on every frame. Input_Stationary must set it again before the next
			// update, or the recording ends.
			False (ref	_record.keep);
		}
	}

	//  Record：入力を終了した直後？.
	private void Record_Update_End () {
		False (ref	_record.active);

		//  プレイ中？
		if (mag.main.Term__State (_State.gameplay.active)) {
			// The clip is sent only during active gameplay. Otherwise it is stopped without
			// sending.
			Send_Start ();
		}
		//  それ以外？
		else {
			//  録音を停止.
			mag.multi.chat.Voice__Record__Stop ();
			//  クリア.
			Clear ();
		}
	}

	//  Record：テキストを変更する.
	private void Record_Text_Set () {
		// Builds the fixed limit suffix once per press. The layout direction puts the separator
		// after or before the limit to match the reading order.
		string	time_Limit_Text	=	string.Empty;
		// The cast truncates, so a limit of 9.8 seconds would show as 9.
		String_Add_Length (
			ref time_Limit_Text,
			(int)mag.multi.chat._voice.@record.time_Limit,
			2,
			"0"
		);

		if (Global.layout.direction == right) {
			Set (
				ref	_text.@record.end,
				_bb_Code.record_Limit
				+
				"/" + mag.multi.chat._text.time_Start.message
				+
				time_Limit_Text
				+
				str_BBCode_End
			);
		}
		else {
			Set (
				ref	_text.@record.end,
				_bb_Code.record_Limit
				+
				mag.multi.chat._text.time_Start.message + time_Limit_Text
				+
				"\\"
				+
				str_BBCode_End
			);
		}

		Record_Text_Refresh ();
	}

	//  Record：テキストをリフレッシュ.
	private void Record_Text_Refresh () {
		string	time_Text	=	string.Empty;
		// The elapsed time is truncated to whole seconds, so 3.9 displays as 3.
		String_Add_Length (
			ref time_Text,
			(int)mag.multi.chat._voice.@record.timer,
			2,
			"0"
		);

		string	message	=	string.Empty;
		// A right layout puts the running time before the limit suffix. Other layouts put the
		// suffix first, mirroring that order.
		if (Global.layout.direction == right) {
			Set (
				ref	message,
				mag.multi.chat._text.time_Start.message
				+
				time_Text
				+
				_text.@record.end
			);
		}
		else {
			Set (
				ref	message,
				_text.@record.end
				+
				mag.multi.chat._text.time_Start.message
				+
				time_Text
			);
		}

		// Activates the label set for the bitmap language index before writing to that label.
		Language_Active (
			mag.ui.gameplay.voice_Text_Objs,
			ref	mag.ui.gameplay.voice_Text_Labels,
			bitmap
		);

		Label_Text (
			ref	mag.ui.gameplay.voice_Text_Labels [bitmap],
			message
		);
	}

	//  Send：スタート.
	private void Send_Start () {
		//  入力スプライト：通常.
		Sprite_Refresh (
			ref	mag.ui.gameplay.button_Voice_Sprite,
			_sprite_Name.standard,
			0
		);

		// After sending, a record position above zero means there was audio, and the SENDING
		// animation plays. With none, Clear hides the UI at once.
		mag.multi.chat.Voice__Record__Stop_And_Send ();

		//  送れる音声がある？→アニメーション.
		if (mag.multi.chat._voice.@record.position > 0) {
			//  テキストをセット.
			Active (mag.ui.gameplay.voice_Text_Root, true);
				
			Language_Set (
				mag.ui.gameplay.voice_Text_Objs,
				ref	mag.ui.gameplay.voice_Text_Labels,
				_text.sending,
				-1
			);

			//  タイマー
			Set (ref	_send.step, _send._step.sending);

			// Starts the first step with a 0.5-second duration.
			Zero (ref	_send.timer);
			Set (ref	_send.time, _send._time.sending);

			True (ref	_send.active);

		}
		//  送れる音声がない？.
		else {
			Clear ();
		}
	}

	//  Send：更新.
	private void Send_Update () {
		if (_send.active) {
			if (
				Term_Timer (
					ref	_send.timer,
					_send.time,
					true
				)
			) {
				//  送信中？
				if (_send.step == _send._step.sending) {
					// Moves to the finish step, and the same timer now runs against the 2-second
					// finish duration.
					++_send.step;

					//  タイマー
					Set (ref	_send.time, _send._time.finish);

					//  テキストをセット.
					Language_Set (
						mag.ui.gameplay.voice_Text_Objs,
						ref	mag.ui.gameplay.voice_Text_Labels,
						_text.finish,
						-1
					);
				}
				//  送信完了した？
				else {
					// Any step other than sending ends the animation.
					Clear ();
				}
			}
		}
	}

	//------------------------------------------------------------------------

	//  クリア.
	public void Clear () {
		// Resets both phases and the idle sprite. It does not call the chat recorder, so callers
		// stop or send the recording before calling it.
		False (ref	_record.active);
		False (ref	_send.active);

		//  スプライトを変更.
		Sprite_Refresh (
			ref	mag.ui.gameplay.button_Voice_Sprite,
			_sprite_Name.standard,
			0
		);

		Active (mag.ui.gameplay.voice_Text_Root, false);
	}

	//------------------------------------------------------------------------
}
