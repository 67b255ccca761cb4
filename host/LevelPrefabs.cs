// Prefabs held by the "Level" scene objects' inspector fields (not loaded by path): the loading panel, the citizens,
// the scenery's figures, the clouds, the quest window and the warnings the scene's scripts instantiate. Made once per
// scene build, as assets.
using UnityEngine;
using static Host.SceneKit;

namespace Host
{
	public static class LevelPrefabs
	{
		// PlayerManager.PanelLoadingPrefab: shown while the island loads, destroyed after.
		public static GameObject PanelLoading()
		{
			GameObject root = Runtime.NewPrefab("Panel_Loading");
			Panel_Loading panel = root.AddComponent<Panel_Loading>();
			Gui(root, new Vector3(-589.3617f, -82.64362f, -150f));
			panel.Progress_Loading = Obj("Progress_Loading", root.transform);
			panel.Logo = Obj("Logo", root.transform);
			panel.Logo.AddComponent<MeshRenderer>();
			panel.Text_Nickname = Text("Text_Nickname", root.transform);
			panel.Text_Welcome = Text("Text_Welcome", root.transform);
			panel.Text_Loading = Text("Text_Loading", root.transform);
			panel.LoadingMents = new string[] { "배를 타고 바다로 나가 물고기를 잡아보세요.", "공장에서 물고기를 가공하면 코인을 얻습니다." };
			panel.LoadingMents_ENG = new string[] { "Send your ships to sea to catch fish.", "Factories turn fish into coins." };
			panel.LoadingMents_INA = panel.LoadingMents_ENG;
			panel.LoadingMents_CHN = panel.LoadingMents_ENG;
			panel.ShowMentCount = 2;
			GuiLayer(root);
			return root;
		}

		// PlayerManager.warningCash: shown by UseCash when the cash is short; offers the cash shop.
		public static GameObject WarningCash()
		{
			GameObject root = Runtime.NewPrefab("Warning_Panel_NoCash");
			Gui(root, new Vector3(-589.3617f, -82.64362f, -140f));
			Text("Text_Warning", root.transform, "Not enough cash.");
			Warning_Cash buy = Button<Warning_Cash>("Button_Cash", root.transform, "PurchaseCall");
			buy.Purchase_Prefab_here = CashWindow();
			Button<CloseButton>("Button_Close", root.transform);
			GuiLayer(root);
			return root;
		}

		// CashButton.Purchase_Prefab: the cash shop window; each Purchase_N button asks the store CashManager chose.
		public static GameObject CashWindow()
		{
			GameObject root = Runtime.NewPrefab("Warning_Panel_Purchase");
			Gui(root, new Vector3(-589.3617f, -82.64362f, -145f));
			root.AddComponent<CashWindow>();
			WarningLocaleController locale = root.AddComponent<WarningLocaleController>();
			string[] amounts = { "10", "30", "50", "100", "200", "500" };
			for (int i = 0; i < amounts.Length; i++)
			{
				PurchaseButtonClick button = Button<PurchaseButtonClick>("Purchase_" + amounts[i], root.transform, "ButtonClick");
				button.transform.localPosition = new Vector3(-250f + 100f * i, 0f, 0f);
				SpriteText price = Text("Text_Price", button.transform);
				switch (i)
				{
					case 0: locale.Text01 = price; break;
					case 1: locale.Text02 = price; break;
					case 2: locale.Text03 = price; break;
					case 3: locale.Text04 = price; break;
					case 4: locale.Text05 = price; break;
					default: locale.Text06 = price; break;
				}
			}
			Button<CloseButton>("Button_Close", root.transform).transform.localPosition = new Vector3(300f, 150f, 0f);
			GuiLayer(root);
			return root;
		}

		// CharacterManager.characterPrefabs: a figure at one of the island's corners that plays its clips one after another
		// (CharacterAnimator; its sprite child plays along) and is gone after the last: it walks in, stands, walks out
		// (clips of 8, 4 and 8 s). Scenery only: it has no collider.
		public static GameObject Figure(string name, int corner)
		{
			GameObject root = Runtime.NewPrefab(name);
			Vector3[] corners = { new Vector3(300f, 0f, 300f), new Vector3(-300f, 0f, 300f), new Vector3(300f, 0f, 200f), new Vector3(-300f, 0f, 200f) };
			root.transform.position = LevelScene.IslandCenter + corners[corner % corners.Length];
			Animation animation = root.AddComponent<Animation>();
			CharacterAnimator animator = root.AddComponent<CharacterAnimator>();
			string[] clips = { "Walk_In", "Stand", "Walk_Out" };
			float[] lengths = { 8f, 4f, 8f };
			animator.animationQueue = new AnimationClip[clips.Length];
			for (int i = 0; i < clips.Length; i++)
			{
				animator.animationQueue[i] = new AnimationClip { name = clips[i] };
				animation[clips[i]].length = lengths[i];
			}
			animator.childSpriteAnimation = Obj("Sprite", root.transform);
			animator.childSpriteAnimation.AddComponent<MeshRenderer>();
			animator.childSpriteAnimation.AddComponent<PackedSprite>();
			return root;
		}

		// The citizens PlayerManager sets walking on the island, from one of its corners (away from the starting items).
		public static GameObject Citizen(string name, int corner)
		{
			GameObject root = Runtime.NewPrefab(name);
			Vector3[] corners = { new Vector3(300f, 0f, 300f), new Vector3(-300f, 0f, 300f), new Vector3(300f, 0f, 200f), new Vector3(-300f, 0f, 200f) };
			root.transform.position = LevelScene.IslandCenter + corners[corner % corners.Length];
			root.AddComponent<AudioSource>();
			Box(root, new Vector3(20f, 40f, 20f)).center = new Vector3(0f, 20f, 0f);
			citizen_walk walk = root.AddComponent<citizen_walk>();
			walk.Walk_Speed = 5f;
			walk.walk_pos = 4;
			walk.change_flag = true;
			GameObject sprite = Obj("citizen", root.transform);
			sprite.AddComponent<MeshRenderer>();
			walk.citizen = sprite.AddComponent<PackedSprite>();
			walk.ballon = Obj("ballon", root.transform);
			walk.txt = Text("txt", walk.ballon.transform);
			return root;
		}

		// CloudCreator.cloudPrefab: a cloud drifting across; its first child shows one of the textures.
		public static GameObject Cloud()
		{
			GameObject root = Runtime.NewPrefab("Cloud");
			CloudController cloud = root.AddComponent<CloudController>();
			cloud.speed = 20f;
			cloud.lifeTime = 120f;
			cloud.types = new Texture[] {
				Resources.Load("Cloud/Cloud01", typeof(Texture)) as Texture,
				Resources.Load("Cloud/Cloud02", typeof(Texture)) as Texture,
			};
			Obj("Cloud_Image", root.transform).AddComponent<MeshRenderer>();
			return root;
		}

		// QuestManager.MAIN_QUEST_PROCEED_WINDOW: the running main quest's goal, hint and reward. Its close button
		// (Button_Close_Quest) waits while the quest's talk window is up and marks the quest as being played.
		public static GameObject MainQuestProceed()
		{
			GameObject root = Runtime.NewPrefab("main_proceed");
			Gui(root, new Vector3(-589.3617f, -82.64362f, -134.0244f));
			Text("purpose_message", root.transform);
			Text("exp_message", root.transform);
			Text("coin_message", root.transform);
			Text("quest_message", root.transform);
			Button<Button_Close_Quest>("Button_Close", root.transform, "CloseButton");
			GuiLayer(root);
			return root;
		}

		// BuildButton.warning_ShipLimit: the harbor holds no more ships.
		public static GameObject WarningShipLimit()
		{
			GameObject root = Runtime.NewPrefab("Warning_ShipLimit");
			Gui(root, new Vector3(-589.3617f, -82.64362f, -140f));
			Text("Text_Warning", root.transform, "The harbor holds no more ships.");
			Button<Warning_ShipLimit>("Button_OK", root.transform);
			GuiLayer(root);
			return root;
		}

		// ButtonFriendRequest.FR: the window listing friend requests (its cells carry tag "FriendRequest").
		public static GameObject FriendRequestPanel()
		{
			GameObject root = Runtime.NewPrefab("FriendRequest");
			Gui(root, new Vector3(-589.3617f, -82.64362f, -130f));
			Button<ButtonCloseFR>("Button_Close", root.transform, "CloseButton");
			GuiLayer(root);
			return root;
		}

		// ButtonFriendRequest.friendCell: one request, with accept and reject and their notices.
		public static GameObject FriendRequestCell()
		{
			GameObject root = Runtime.NewPrefab("FriendRequestCell");
			root.tag = "FriendRequest";
			Text("FRName", root.transform);
			FriendPic picture = Obj("FriendPic", root.transform).AddComponent<FriendPic>();
			picture.gtexture = picture.gameObject;
			picture.gameObject.AddComponent<MeshRenderer>();
			GameObject accepted = Obj("Warning_FriendAccept", root.transform);
			accepted.AddComponent<Sprite>();
			Text("Text_Accept", accepted.transform, "You are now friends.");
			GameObject rejected = Obj("Warning_FriendReject", root.transform);
			rejected.AddComponent<Sprite>();
			Text("Text_Reject", rejected.transform, "The request was declined.");
			FriendRequestConfirm confirm = Button<FriendRequestConfirm>("FRCellConfirm", root.transform);
			confirm.transform.localPosition = new Vector3(120f, 0f, 0f);
			confirm.warning_friend = accepted;
			FriendRequestCancel cancel = Button<FriendRequestCancel>("FRCellReject", root.transform);
			cancel.transform.localPosition = new Vector3(170f, 0f, 0f);
			cancel.warning_friend = rejected;
			GuiLayer(root);
			return root;
		}

		// A notice window closed by its OK button.
		public static GameObject Notice(string name, string text)
		{
			GameObject root = Runtime.NewPrefab(name);
			Gui(root, new Vector3(-589.3617f, -82.64362f, -140f));
			Text("Text_Notice", root.transform, text);
			Button<CloseButton>("Button_OK", root.transform);
			GuiLayer(root);
			return root;
		}

		// Puts an interface object at a place the GUI camera sees.
		public static void Gui(GameObject go, Vector3 position)
		{
			go.transform.position = position;
		}

		// The object and everything under it on the GUI layer, which the scripts' taps on the world skip.
		public static void GuiLayer(GameObject go)
		{
			SetLayer(go, "GUI");
		}
	}
}
