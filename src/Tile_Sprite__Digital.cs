/// <summary>
/// Builds the layered sprites for digital tiles: discs, 3.5-inch floppy disks and 5.25-inch floppy
/// disks. _Set runs each family's range check in turn, sends the id to the first family that
/// matches, and for any other id only refreshes sprite 0 at frame 0. Every builder works through
/// the shared Tile_Sprite__Manager ts: it sets or resets sprite names, adds suffix strings,
/// refreshes the sprites with a frame step, then tints the sprite slots. Disc chooses its frame,
/// rotation or mirroring from the tile's toggle state and the gear animation step. The 3.5-inch
/// disk uses toggle state + 1 as its disk frame, or 1 when reached through Flappy_Disk_35_Slot, and
/// the 5.25-inch disk always uses frame 0.
/// </summary>
public class Tile_Sprite__Digital : MyBehaviour
{
	public Manager mag;
	/// <summary>
	/// Shared manager whose temp fields (step, color, objects, sprites and names) every builder
	/// writes before refreshing, so it must be assigned before any builder runs.
	/// </summary>
	public Tile_Sprite__Manager ts;
	public _Disc _disc = new _Disc();
	public _Flappy_Disk_35 _flappy_Disk_35 = new _Flappy_Disk_35();
	public _Flappy_Disk_525 _flappy_Disk_525 = new _Flappy_Disk_525();

	public void _Set(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
	{
		// The first matching family wins. Flappy_Disk_525 gets only the id because none of its
		// sprites depend on the tile's toggle state.
		if (Term_Disc(Id)) 														{ Disc												(Tiles, Depth, X, Y, I, J, Id);	}
		else if (Term_Flappy_Disk_35(Id)) 										{ Flappy_Disk_35(Tiles, Depth, X, Y, I, J, Id);	}
		else if (Term_Flappy_Disk_525(Id)) 										{ Flappy_Disk_525(Id);												}
		else																	{ ts._Sprite_Refresh(0);											}
	}

	public bool Term_Disc(int Id)
	{
		if (Id.Inside_Equal(_Tile.id.digital.disc.white, 										_Tile.id.digital.disc.black)) 									{ return true; }
		return false;
	}
	                void Disc(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
	{
		// Slot 0 starts from the disc base name, and the color branch below adds that color's
		// suffix; an id in the disc range that matches none of the nine colors keeps the bare
		// name.
		ts._Set_Sprite_Name(_disc.sprite_Name, 0);

		if (Id == _Tile.id.digital.disc.white) 																	{ ts._String_Add(str_White, 0); 												}
		else if (Id == _Tile.id.digital.disc.yellow) 															{ ts._String_Add(str_Yellow, 0); 												}
		else if (Id == _Tile.id.digital.disc.green) 															{ ts._String_Add(str_Green, 0); 												}
		else if (Id == _Tile.id.digital.disc.blue) 																{ ts._String_Add(str_Blue, 0); 													}
		else if (Id == _Tile.id.digital.disc.red) 																{ ts._String_Add(str_Red, 0); 													}
		else if (Id == _Tile.id.digital.disc.pink) 																{ ts._String_Add(str_Pink, 0); 													}
		else if (Id == _Tile.id.digital.disc.purple) 															{ ts._String_Add(str_Purple, 0); 												}
		else if (Id == _Tile.id.digital.disc.brown) 															{ ts._String_Add(str_Brown, 0); 												}
		else if (Id == _Tile.id.digital.disc.black) 															{ ts._String_Add(str_Black, 0); 												}
		
							// Frame 1 is the default and stays the result when the toggle state is
							// not 1.
							MyBehaviour.Set(ref ts.temp.step, 1);

		// With toggle state 1, the gear animation step decides: step 1 gives frame 2; step 2 keeps
		// frame 1 and sets object 0's angle to 90; step 3 gives frame 2 and scales X by -1 to
		// mirror it; any other step leaves frame 1.
		if (Tiles[X, Y, Depth].toggle.state == 1) {
			int animation = ts.animation.types[ts.animation._id.gear].step;

			if (animation == 1) 												{ MyBehaviour	.Set(ref ts.temp.step, 2);					}
			else if (animation == 2) 											{ MyBehaviour	.AngleSet(ts.temp._objects[0], 90);			}
			else if (animation == 3) {	MyBehaviour	.Set(ref ts.temp.step, 2);
										MyBehaviour.ScaleMultiplyX(ts.temp._objects[0], -1);		}
		}

		// Slot 0 is drawn with whichever step the branches above left in ts.temp.step.
		ts._Sprite_Refresh(ts.temp.step);
	}

	public bool Term_Flappy_Disk_35(int Id)
	{
		if (Id.Inside_Equal(_Tile.id.digital.flappy_Disk.inch_35.black, _Tile.id.digital.flappy_Disk.inch_35.brown_B)) 	{ return true; }
		return false;
	}
	                void Flappy_Disk_35(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
	{
		// Toggle state 0 gives disk frame 1 and state 1 gives frame 2.
		Flappy_Disk_35_Set(Id, Tiles[X, Y, Depth].toggle.state + 1);
	}

	/// <summary>
	/// Always draws disk frame 1, the same frame a tile with toggle state 0 shows.
	/// </summary>
	public void Flappy_Disk_35_Slot(int Id)
	{
		Flappy_Disk_35_Set(Id, 1);
	}
	                void Flappy_Disk_35_Set(int Id, int Step)
	{
		// Resets three slots for this id under the shared base name, then adds suffixes: slot 0
		// back, slot 1 front, slot 2 disk.
		ts.Tile_Reset_Multi(Id, 3, _flappy_Disk_35.sprite_Name, false);
																									ts._String_Add(str_Back, 	0);
																									ts._String_Add(str_Front, 	1);
																									ts._String_Add(str_Disk, 	2);

	// The back and front layers always use frame 0; only the disk layer in slot 2 follows Step.
	MyBehaviour.Sprite_Refresh(ref ts.temp.sprites[0], ts.temp.sprite_Names[0],  0);
	MyBehaviour.Sprite_Refresh(ref ts.temp.sprites[1], ts.temp.sprite_Names[1],  0);
	MyBehaviour.Sprite_Refresh(ref ts.temp.sprites[2], ts.temp.sprite_Names[2], Step);

		// Only the back layer in slot 0 is tinted by color id; the front and disk layers keep
		// their own colors.
		if (Id == _Tile.id.digital.flappy_Disk.inch_35.black) 														{ ts._Sprite_Color(_Palette._grey	._95, 0); 		}
		else if (Id == _Tile.id.digital.flappy_Disk.inch_35.red) 																						{ ts._Sprite_Color(_Palette._red	._2_5, 0); }
		else if (Id == _Tile.id.digital.flappy_Disk.inch_35.orange_B) 																					{ ts._Sprite_Color(_Palette._orange	.b._3, 0); }
		else if (Id == _Tile.id.digital.flappy_Disk.inch_35.green_B) 																					{ ts._Sprite_Color(_Palette._green	.b._3_75, 0); }
		else if (Id == _Tile.id.digital.flappy_Disk.inch_35.blue_B) 																					{ ts._Sprite_Color(_Palette._blue	.b._2_75, 0); }
		else if (Id == _Tile.id.digital.flappy_Disk.inch_35.purple_A) 																					{ ts._Sprite_Color(_Palette._purple	.a._2, 0); }
		else if (Id == _Tile.id.digital.flappy_Disk.inch_35.pink_A) 																					{ ts._Sprite_Color(_Palette._pink	.a._1_75, 0); }
		else if (Id == _Tile.id.digital.flappy_Disk.inch_35.brown_B) 																					{ ts._Sprite_Color(_Palette._brown	.b._3, 0); }

		// The front layer in slot 1 is set to white through the two-color overload.
		ts._Sprite_Color(_Palette.white, _Palette.white, 1);
	}

	public bool Term_Flappy_Disk_525(int Id)
	{
		if (Id.Inside_Equal(	_Tile.id.digital.flappy_Disk.inch_525.black, 
								_Tile.id.digital.flappy_Disk.inch_525.brown)) 	{ return true; }
		return false;
	}

	public void Flappy_Disk_525(int Id)
	{
		// The base name is empty because each of the three slots gets a full sprite name of its
		// own below.
		ts.Tile_Reset_Multi(Id, 3, "", false);
		ts._Set_Sprite_Name(_flappy_Disk_525.sprite_Name.back, 0);
		ts._Set_Sprite_Name(_flappy_Disk_525.sprite_Name.label, 1);
		ts._Set_Sprite_Name(_flappy_Disk_525.sprite_Name.disk, 2);
		// All slots use frame 0, so this disk's look never depends on toggle state.
		ts._Sprites_Refresh(0);

		// The chosen color is staged in ts.temp._color and then applied to the back layer in slot
		// 0.
		if (Id == _Tile.id.digital.flappy_Disk.inch_525.black) { MyBehaviour.Set(ref ts.temp._color, _Palette._grey._95); }
		else if (Id == _Tile.id.digital.flappy_Disk.inch_525.red) { MyBehaviour.Set(ref ts.temp._color, _Palette._red._2_75); }
		else if (Id == _Tile.id.digital.flappy_Disk.inch_525.orange) { MyBehaviour.Set(ref ts.temp._color, _Palette._orange.b._2_75); }
		else if (Id == _Tile.id.digital.flappy_Disk.inch_525.green) { MyBehaviour.Set(ref ts.temp._color, _Palette._green.b._3_5); }
		else if (Id == _Tile.id.digital.flappy_Disk.inch_525.blue) { MyBehaviour.Set(ref ts.temp._color, _Palette._blue.b._2_75); }
		else if (Id == _Tile.id.digital.flappy_Disk.inch_525.purple) { MyBehaviour.Set(ref ts.temp._color, _Palette._purple.a._1_75); }
		else if (Id == _Tile.id.digital.flappy_Disk.inch_525.pink) { MyBehaviour.Set(ref ts.temp._color, _Palette._pink.a._1_75); }
		else if (Id == _Tile.id.digital.flappy_Disk.inch_525.brown) { MyBehaviour.Set(ref ts.temp._color, _Palette._brown.b._2_75); }
		ts._Sprite_Color(ts.temp._color, 0);
		// The label in slot 1 is always white.
		ts._Sprite_Color(_Palette.white, 1);


		// The disk layer is grey 85 on the black disk and grey 95 otherwise. Without this, the
		// black disk's grey-95 disk layer would match its grey-95 back.
		if (Id == _Tile.id.digital.flappy_Disk.inch_525.black) 																   { MyBehaviour.Set(ref ts.temp._color, _Palette._grey._85); }
		else  																					   { MyBehaviour.Set(ref ts.temp._color, _Palette._grey._95); }
		ts._Sprite_Color(ts.temp._color, 2);
	}

	/// <summary>
	/// Holders for sprite base names. The disc and 3.5-inch names get suffixes added to them, while
	/// the 5.25-inch names are complete per layer.
	/// </summary>
	public class _Disc
	{
		public readonly string sprite_Name = "Tile_Disc"
		;
	}
	public class _Flappy_Disk_35
	{
		public readonly string sprite_Name = "Tile_Flappy_Disk_35"
		;
	}
	public class _Flappy_Disk_525
	{
		public Sprite_Name sprite_Name = new Sprite_Name();
		public class Sprite_Name
		{
			public readonly string back 	= "Tile_Flappy_Disk_525_Back"
			,					   label 	= "Tile_Flappy_Disk_525_Label"
			,					    disk 	= "Tile_Flappy_Disk_525_Disk"
			;
		}
	}
}
