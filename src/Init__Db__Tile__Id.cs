/*
 * Orders tile ids across categories on one shared counter, then sizes each slot type.
 */
using UnityEngine;

public class Init__Db__Tile__Id : MyBehaviour
{
	public Init__Db__Tile__Id__Nature _nature;
	public Init__Db__Tile__Id__Home _home;
	public Init__Db__Tile__Id__Place _place;
	public Init__Db__Tile__Id__Other _other;

	public void _Order ()
	{
		// Passed by reference, so each call continues from where the previous one left it.
		int ii = -1;

		Order (ref ii, ref _Tile.id.empty);

		_nature._Order (ref ii);
		_home._Order (ref ii);
		_place._Order (ref ii);
		_other._Order (ref ii);

		Order (ref ii, ref _Tile.id.number);

		// Inclusive span: start 3 and all 7 give 5.
		for (int i = 0; i < _Tile.slot_Types.Length; i++)
			_Tile.slot_Types [i].number = _Tile.slot_Types [i].all - _Tile.slot_Types [i].start + 1;
	}
}
