/*
 * Holds public references to the parts of one chat message view. These are a sender name, a
 * content area with either a standard text label or a voice variant made of an icon and a label, a
 * date label, a background built from several sprites, and a box collider. It has no methods, so
 * filling the labels, choosing between the text and voice parts and sizing the background all
 * happen in code that reads these fields.
 */
using UnityEngine;

public class Network__Multiplayer__Chat__Message__Prefab : MonoBehaviour
{
    public GameObject root;
    //Content.
    public GameObject content__Pivot;
            public GameObject content__Name__Obj;
            public UILabel    content__Name__Label;
            public GameObject content__Network_State__Root;
                /// <summary>
                /// The standard and voice roots are separate branches under the network state root,
                /// and each has its own label, so either message kind can be shown or hidden on its
                /// own.
                /// </summary>
                public GameObject content__Text__Standard__Root;
                    public GameObject content__Text__Standard__Text__Obj;
                        public UILabel content__Text__Standard__Text__Label;
                public GameObject content__Text__Voice__Root;
                    public GameObject content__Text__Voice__Icon__Root;
                        public GameObject content__Text__Voice__Icon__Obj;
                            public UISprite content__Text__Voice__Icon__Sprite;
                    public GameObject content__Text__Voice__Text__Root;
                        public GameObject content__Text__Voice__Text__Obj;
                            public UILabel content__Text__Voice__Text__Label;
            public GameObject content__Date__Root;
            public GameObject content__Date__Text__Obj;
            public UILabel    content__Date__Text__Label;
    //Background.
    public GameObject bg__Root;
            public GameObject bg__Arrow__Pivot;
                public GameObject bg__Arrow__Obj;
                    public UISprite bg__Arrow__Sprite;
            public GameObject bg__Top__Near__Obj;
                public UISprite bg__Top__Near__Sprite;
            public GameObject  bg__Top__Far__Root;
                public GameObject bg__Top__Far__Obj;   
                    public UISprite bg__Top__Far__Sprite;    
            public GameObject bg__Bottom__Root;
                public GameObject bg__Bottom__Near__Obj;
                    public UISprite bg__Bottom__Near__Sprite;
                public GameObject bg__Bottom__Far__Root;
                    public GameObject bg__Bottom__Far__Obj;
                        public UISprite bg__Bottom__Far__Sprite;
            public GameObject bg__Middle__Pivot;
                public GameObject bg__Middle__Horizontal__Obj;
                    public UISprite bg__Middle__Horizontal__Sprite;
                public UISprite bg__Middle__Vertical__Sprite;
                public GameObject bg__Middle__Bottom__Obj;
                    public UISprite bg__Middle__Bottom__Sprite;
            /// <summary>
            /// Keeps the background sprites together as an array next to the single sprite fields,
            /// so they can be handled in one loop instead of one field at a time.
            /// </summary>
            public UISprite[] bg__Sprites;
    //Collider.
    public GameObject     collider__Root;
        public BoxCollider collider__Collider;
}
