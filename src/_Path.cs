/*
 * Holds the game's file locations and server addresses as one static tree of plain string fields,
 * read by full path such as _Path.url.server.account.login.submit. Every nested object is built by
 * a field initializer, so the whole tree exists once the type's statics are first touched, and no
 * setup call is needed before reading it. The Local branch carries no values of its own, while the
 * Url and Contact branches ship with fixed literals. All fields are public and writable, so an
 * assignment is seen by every later reader.
 */
using UnityEngine;

public class _Path : MonoBehaviour {
	/// <summary>
	/// A single shared instance; because it is static, the component need not be placed in a scene
	/// or created for these paths to be read.
	/// </summary>
	public static Local local=new Local();
	public class Local {
		/// <summary>
		/// None of the Local strings has an initializer, so each reads as null until some code
		/// assigns it, and a path built from one before then starts from null.
		/// </summary>
		public string root;
		public string save;
		public string creation;
		public string unlock;
		/// <summary>
		/// The _unlock branch nests per-part and per-colour paths; like its parent, its objects are
		/// allocated here but its strings start as null.
		/// </summary>
		public _Unlock _unlock=new _Unlock();
		public class _Unlock {
			public string tile;
			public string dressing;
			public _Dressing _dressing=new _Dressing();
			public class _Dressing {
				public string face;
				public string head;
				public string hat;
				public string body;
				public string handheld;
				public _Color _color=new _Color();
				public class _Color {
					public string head;
					public string body;
					public string hair;
					public string eyeball;
					public string nose;
					public string mouth;
				}
			}
		}
		public string account;
		public string temporary;
		public string photo;
		public string world_Cloud;
	}

	/// <summary>
	/// Url groups every remote address; each leaf is a complete literal, not assembled from a
	/// prefix at run time.
	/// </summary>
	public static Url url=new Url();
	public class Url {
		/// <summary>
		/// download has no initializer: Global.Inited__Check sets it to this platform's store.
		/// </summary>
		public string download;
		public Server server=new Server();
		public class Server {
			/// <summary>
			/// Changing root or version alone moves no endpoint, because each endpoint below
			/// repeats the whole prefix in its own literal, so a host change must edit every one of
			/// them.
			/// </summary>
			public string root="http://server.example/";
			public string version="http://server.example/version/";
			public Account account=new Account();
			/// <summary>
			/// Account groups the scripts in the user folder; its nesting follows each script's
			/// name prefix, e.g. friend_list__user__download sits in Friend_List.User.
			/// </summary>
			public class Account {
				public Login login=new Login();
				public class Login {
					public string submit="http://server.example/user/login__submit.php";
					public string reset_Password="http://server.example/user/login__reset_password.php";
				}
				public Sign_Up sign_Up=new Sign_Up();
				public class Sign_Up {
					public string id_Check="http://server.example/user/sign_up__id_check.php";
					public string sign_Up="http://server.example/user/sign_up__submit.php";
				}
				public Message message=new Message();
				public class Message {
					public string send="http://server.example/user/message__send.php";
					public string network_State="http://server.example/user/message__network_state.php";
				}
				public Friend_List friend_List=new Friend_List();
				public class Friend_List {
					public string download="http://server.example/user/friend_list__download.php";
					public User user=new User();
					public class User {
						public string download="http://server.example/user/friend_list__user__download.php";
						public string upload="http://server.example/user/friend_list__user__upload.php";
					}
				}
				public Friend_Profile friend_Profile=new Friend_Profile();
				public class Friend_Profile {
					public string reject="http://server.example/user/friend__reject_message.php";
					public string relieve="http://server.example/user/friend__relieve_reject.php";
					public string remove="http://server.example/user/friend__remove.php";
					public string remove_Blacklist="http://server.example/user/friend__remove_blacklist.php";
				}
				public Friend_Verify friend_Verify=new Friend_Verify();
				public class Friend_Verify {
					public string add="http://server.example/user/friend_verify__add.php";
				}
				public Add_Friend add_Friend=new Add_Friend();
				public class Add_Friend {
					public string search="http://server.example/user/add_friend__search.php";
					public string submit="http://server.example/user/add_friend__submit.php";
				}
				public Blacklist blacklist=new Blacklist();
				public class Blacklist {
					public string add="http://server.example/user/blacklist__add.php";
					public string remove="http://server.example/user/blacklist__remove.php";
				}
				public Edit edit=new Edit();
				public class Edit {
					public string introduce="http://server.example/user/personal__edit__introduce.php";
					public string email="http://server.example/user/personal__edit__email.php";
					public string portrait="http://server.example/user/personal__edit__portrait.php";
					public string profile="http://server.example/user/personal__edit__profile.php";
				}
				public Change_Password change_Password=new Change_Password();
				public class Change_Password {
					public string check="http://server.example/user/password__check.php";
					public string change="http://server.example/user/password__change.php";
				}
				public _Update _update=new _Update();
				public class _Update {
					public Check check=new Check();
					public class Check {
						public string message="http://server.example/user/update__check__message.php";
						/// <summary>
						/// This Friend_Verify is a separate nested type from Account.Friend_Verify,
						/// so the two share a name but not fields; they are told apart only by
						/// their full path.
						/// </summary>
						public Friend_Verify friend_Verify=new Friend_Verify();
						public class Friend_Verify {
							public string request="http://server.example/user/update__check__friend_verify__request.php";
							public Pass pass=new Pass();
							public class Pass {
								public string download="http://server.example/user/update__check__friend_verify__pass__download.php";
								public string upload="http://server.example/user/update__check__friend_verify__pass__upload.php";
							}
						}
					}
					/// <summary>
					/// last_Online sits in _Update beside Check rather than inside it, though its
					/// script shares the update__ prefix.
					/// </summary>
					public string last_Online="http://server.example/user/update__last_online.php";
				}
				public string user_Update="http://server.example/user/user_update.php";
			}
			public World_Cloud world_Cloud=new World_Cloud();
			public class World_Cloud {
				/// <summary>
				/// world_Cloud.root is the folder address itself and, as with server.root, is not
				/// reused by the upload, search and download literals that follow.
				/// </summary>
				public string root="http://server.example/creation/world_cloud/";
				public Upload upload=new Upload();
				public class Upload {
					public string create_directory="http://server.example/creation/world_cloud/upload__create_directory.php";
					public string txt="http://server.example/creation/world_cloud/upload__txt.php";
					public string screenshot="http://server.example/creation/world_cloud/upload__screenshot.php";
					public string zip="http://server.example/creation/world_cloud/upload__zip.php";
					/// <summary>
					/// database here and Download.rate point into a common subfolder, unlike the
					/// other world cloud scripts, so moving that folder touches only these two.
					/// </summary>
					public string database="http://server.example/creation/world_cloud/common/upload__database.php";
				}
				public Search search=new Search();
				public class Search {
					public string standard="http://server.example/creation/world_cloud/search__standard.php";
					public string date="http://server.example/creation/world_cloud/search__date.php";
					public string keyword="http://server.example/creation/world_cloud/search__keyword.php";
					public string date_Keyword="http://server.example/creation/world_cloud/search__date_keyword.php";
				}
				public Download download=new Download();
				public class Download {
					public string rate="http://server.example/creation/world_cloud/common/download__rate.php";
				}
			}
		}
		/// <summary>
		/// The store listing links are fixed literals; download above starts null and is not
		/// derived from them in this type.
		/// </summary>
		public string app_Store="https://itunes.apple.com/app/id0000000000";
		public string google_Play="https://play.google.com/store/apps/details?id=com.example.game";
		/// <summary>
		/// One field per language or regional variant, with a short region code as the last path
		/// segment; nothing in this type picks among them, so mapping the current language to a
		/// field happens outside it.
		/// </summary>
		public Homepage homepage=new Homepage();
		public class Homepage {
			public string chinese_Simplified="http://www.homepage.example/cn";
			public string chinese_Traditional_HK="http://www.homepage.example/hk";
			public string chinese_Traditional_TW="http://www.homepage.example/tw";
			public string danish="http://www.homepage.example/dk";
			public string dutch="http://www.homepage.example/nl";
			/// <summary>
			/// english alone is the bare site address with no language segment.
			/// </summary>
			public string english="http://www.homepage.example";
			public string finnish="http://www.homepage.example/fi";
			public string french="http://www.homepage.example/fr";
			public string german="http://www.homepage.example/de";
			public string greek="http://www.homepage.example/gr";
			public string indonesian="http://www.homepage.example/id";
			public string italian="http://www.homepage.example/it";
			public string japanese="http://www.homepage.example/jp";
			public string korean="http://www.homepage.example/kr";
			public string malaysian="http://www.homepage.example/my";
			public string norwegian="http://www.homepage.example/no";
			public string portuguese_Brazil="http://www.homepage.example/br";
			public string portuguese_Portugal="http://www.homepage.example/pt";
			public string russian="http://www.homepage.example/ru";
			public string spanish_Latin_America="http://www.homepage.example/mx";
			public string spanish_Spain="http://www.homepage.example/es";
			public string swedish="http://www.homepage.example/se";
			public string thai="http://www.homepage.example/th";
			public string turkish="http://www.homepage.example/tr";
			public string vietnamese="http://www.homepage.example/vn";
		}
	}

	public static Contact contact=new Contact();
	public class Contact {
		/// <summary>
		/// The only non-web entry: a bare mail address rather than a URL.
		/// </summary>
		public string email="contact@studio.example";
	}
}
