/*
 * Handles the player's special actions that freeze the player on a tile. It hides or shows the
 * gameplay UI and locks or toggles the front-depth tile at the player's lock position. Each tile
 * change is applied to mag.tile and repeated with the same coordinates on mag.multi.passage, so
 * the two copies stay in step. The public __Start/__End and __On/__Off pairs are meant to be
 * called as matching pairs around a special state.
 */
using UnityEngine;

public class Player__State__Special : MyBehaviour
{
        public Manager               mag;
        public Player__Manager       ply;

        public Player__State         state;
        public Player__Sprite        sprite;
        public Player__Input         input;
        public Player__State__Standard standard;
        public Player__State__Special__Tile tile;
        public Player__State__Special__Objects objects;
        public Player__State__Special__Handheld handheld;

        public Player__State__Special() { }

        /// <summary>
        /// Only the tourist train under the tile helper needs setup here, so call this before any
        /// tile-based special state uses it.
        /// </summary>
        public void Init()
        {
                tile.tourist_Train.Init();
        }

        /// <summary>
        /// Enable defaults to true, and passing false hides the UI. The tile-change flag always
        /// follows Enable. The toolbar and shovel button only change when the tutorial's Term_Lock
        /// check passes, and the toolbar only changes when the shovel is active.
        /// </summary>
        public void UI_Enable(bool Enable = true)
        {
                Active(ref ply.is_Tile_Change, Enable);

                if (mag.tutorial.Term_Lock())
                {
                        if (mag.ui.gameplay._shovel.is_Active)
                        {
                                Active(mag.ui.gameplay.toolbar.root, Enable);
                        }

                        Active(mag.ui.gameplay.button_Shovel_Root, Enable);
                }
        }
        /// <summary>
        /// Coordinates come from ply._physics._lock.position, not the live position, so the same
        /// tile is locked and later unlocked even if the player moves.
        /// </summary>
        void Tile_Lock(bool Enable)
        {
                mag.tile    .Lock(ply._physics._lock.position.x, ply._physics._lock.position.y, _Tile.depth.front, Enable);
                mag.multi.passage.Tile_Lock(ply._physics._lock.position.x, ply._physics._lock.position.y, _Tile.depth.front, Enable);
        }
        public void Tile_Lock__Start()
        {
                Tile_Lock(true);
        }
        public void Tile_Lock__End()
        {
                Tile_Lock(false);
        }

        void Tile_State(int State)
        {
                mag.tile   .toggle._State(ply._physics._lock.position.x, ply._physics._lock.position.y, _Tile.depth.front, State);
                mag.multi.passage.Tile_Toggle_State(ply._physics._lock.position.x, ply._physics._lock.position.y, _Tile.depth.front, State);
        }
        public void Tile_State__On()
        {
                Tile_State(on);
        }
        public void Tile_State__Off()
        {
                Tile_State(off);
        }

        /// <summary>
        /// Lock is applied before the toggle state, so the tile is held before its state flips, and
        /// is released before it flips back off.
        /// </summary>
        void Tile_Lock_State(bool Enable, int State)
        {
                Tile_Lock (Enable);
                Tile_State(State);
        }
        public void Tile_Lock_State__Start()
        {
                Tile_Lock_State(true , on);
        }
        public void Tile_Lock_State__End()
        {
                Tile_Lock_State(false, off);
        }

        /// <summary>
        /// Stops the player, hides the UI and locks the tile, but leaves the toggle state
        /// unchanged. Compare UI_False__Tile_Lock_State__Start, which also switches the tile on.
        /// </summary>
        public void Idle()
        {
                ply.Speed_Zero();
                UI_Enable(false);
                Tile_Lock__Start();
        }

        public void UI_False__Tile_Lock_State__Start()
        {
                UI_Enable(false);
                Tile_Lock_State__Start();
        }
}
