/*
 * Answers yes-or-no questions about a whole outfit or a single dressing id: whether it gives
 * light, whether the body has a back cape, and which footstep sound the body makes. Outfit-level
 * checks take an int array indexed by _Dressing._type slots and pass the handheld slot to the
 * Dressing__Handheld component in handheld. Hat and body checks compare ranges and exact ids from
 * _Dressing._id directly.
 */
using UnityEngine;

public class Dressing__Manager : MyBehaviour {
	/// <summary>
	/// This must be assigned before Term__Light__Small runs, because a null reference here throws
	/// on the first handheld check.
	/// </summary>
	public Dressing__Handheld handheld;
	/**********終極比對**********/
	public bool Term__Light__Middle(int[] Dressing_Id){
		// Dressing_Id must hold an entry at the hat slot index, and only the hat decides this
		// level of light.
		int hat=Dressing_Id[_Dressing._type.hat];
		if( Term__Hat__Light(hat) ){
			return true;
		}
		return false;
	}	
	public bool Term__Light__Small(int[] Dressing_Id){
		// The checks run in the order light flower, torch, light saber and stop at the first
		// match; all three read the same handheld slot.
		if( handheld.Term__Flower__Light(Dressing_Id[_Dressing._type.handheld]) ){
			return true;
		}
		if( handheld.Term__Torch(Dressing_Id[_Dressing._type.handheld]) ){
			return true;
		}
		if( handheld.Term__Light_Saber(Dressing_Id[_Dressing._type.handheld]) ){
			return true;
		}
		return false;
	}
	public bool Term__Hat__Light(int Id){
		// Miner and fireman hats are the only hats that count as giving light.
		if( Term__Hat__Miner(Id) || Term__Hat__Fireman(Id) ){
			return true;
		}
		return false;
	}
	public bool Term__Hat__Miner(int Id){
		if( MyExtension.Inside_Equal(Id, _Dressing._id.hat.miner.orange, _Dressing._id.hat.miner.brown) ){
			return true;
		}
		return false;
	}
	public bool Term__Hat__Fireman(int Id){
		if( MyExtension.Inside_Equal(Id, _Dressing._id.hat.fireman.red, _Dressing._id.hat.fireman.black) ){
			return true;
		}
		return false;
	}
	public bool Term__Body__Back__Cape(int Id){
		if( MyExtension.Inside_Equal(Id, _Dressing._id.body.common.worker.cape_Overalls_Boots.orange,
			_Dressing._id.body.common.worker.cape_Overalls_Boots.pink) )
		{
			return true;
		}
		return false;
	}
	public bool Term__Body__Footstep__Sound__Leather(int Id){
		// Ten groups are ORed here, eight id ranges across researcher, police, fireman, business
		// and school outfits plus two exact ids, and the first group that is true ends the
		// evaluation.
		if( ( MyExtension.Inside_Equal(Id, _Dressing._id.body.common.researcher.gown_Short.white__Blue_A__Blue_B__Black, _Dressing._id.body.common.researcher.gown_Short.white__Brown_B__Brown_B__Black) ) ||
			( MyExtension.Inside_Equal(Id, _Dressing._id.body.common.researcher.gown_Middle.white__Red__Black__Black, _Dressing._id.body.common.researcher.gown_Middle.white__Brown_A__Black__Black) ) ||
			( MyExtension.Inside_Equal(Id, _Dressing._id.body.common.police.man.blue_B__Blue_B__Blue_B__Grey__Blue_B__Black, _Dressing._id.body.common.police.man.black__Grey__Grey__Grey__Black__Black) ) ||
			( MyExtension.Inside_Equal(Id, _Dressing._id.body.common.police.woman.blue_B__Blue_B__Blue_B__Grey__Blue_B__Black, _Dressing._id.body.common.police.woman.black__Grey__Grey__Grey__Black__Black) ) ||
			( MyExtension.Inside_Equal(Id, _Dressing._id.body.common.fireman.red__Black__Black, _Dressing._id.body.common.fireman.pink_A__Black__Red) ) ||
			( (Id == _Dressing._id.body.common.medieval.jacket_Cover_Shirt_Belt_Buckle_Boots.grey__Grey__Brown_B__Yellow_4__Brown_B) ) ||
			( MyExtension.Inside_Equal(Id, _Dressing._id.body.male.business.jacket.standard.shirt.trousers.white__Red__Black__Black, _Dressing._id.body.male.business.waistcoat.shirt_Long.trousers.white__Black__Black__Black) ) ||
			( (Id == _Dressing._id.body.female.casual.jacket.shirt.boots.purple_B__Purple_B__Black__Brown_B) ) ||
			( MyExtension.Inside_Equal(Id, _Dressing._id.body.female.business.jacket.standard.shirt.trousers.black__White__Black__Black, _Dressing._id.body.female.business.jacket.standard.shirt.trousers.black__Black__Black__Black) ) ||
			( MyExtension.Inside_Equal(Id, _Dressing._id.body.female.school.coat.shirt.collar.skirt.blue_B__White__Red__Grey__Black, _Dressing._id.body.female.school.shirt._long.collar.tie_Upper.trousers.black__Purple__White__Purple__Black__Brown_A) ) )
		{
			return true;
		}
		return false;
	}
	public bool Term__Body__Footstep__Sound__Slipper(int Id){
	//None now.
		return false;
	}
	public bool Term__Body__Footstep__Sound__Geta(int Id){
	//Japanese 
		if( ( MyExtension.Inside_Equal(Id, _Dressing._id.body.male.japanese.coat_Cover_Belt_Shorts.red__Black__Brown_B, _Dressing._id.body.male.japanese.coat_Cover_Belt_Shorts.black__Red__Brown_B) ) ||
			( MyExtension.Inside_Equal(Id, _Dressing._id.body.male.japanese.robe_Cover_Belt_Dress_Middle.red__Black__Brown_B, _Dressing._id.body.male.japanese.robe_Cover_Belt_Dress_Middle.black__Brown_A__Brown_B) ) ||
			( MyExtension.Inside_Equal(Id, _Dressing._id.body.female.japanese.robe_Kimono_Belt_Bowknot_Long.pink_A.pink_B, _Dressing._id.body.female.japanese.robe_Kimono_Belt_Bowknot_Long.white.pink_A) ) )
		{
			return true;
		}
		return false;
	}
}
