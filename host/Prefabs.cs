// Prefabs the game's code loads with Resources.Load and then asks for a script, a child or a collider (engine
// assets in the game): each is registered under its path with the scripts, children, colliders and inspector values
// the code reads. Art stays blank; every other path stays the stand-in engine's blank placeholder.
// Families: Prefabs.cs (shared parts: drop icons, situation icon, info panels, sounds), PrefabsWorld.cs (tiles,
// expansion, trees and stones), PrefabsBuildings.cs (houses, factories, warehouses, decos, roads, harbors and their
// previews), PrefabsShips.cs (ships, ShipInfo, fishing choices, sea refresh), PrefabsPopups.cs (warnings and small
// windows), PrefabsQuest.cs (tutorial, quest and level-up windows), PrefabsTrade.cs (the merchant ship's windows),
// PrefabsMissions.cs (missions, level warnings, gift box, reload and event windows), PrefabsFishing.cs (the yacht
// fishing panel and its windows), PrefabsExtras.cs (the liner minigame's question and dancers, the gift box). The
// build menu's items are the Level scene's (LevelMenus).
using UnityEngine;

namespace Host
{
	public static partial class Prefabs
	{
		// Layers the code tests: buildings and locked tiles block building, interface hits block world taps.
		const int BuildingLayer = 8;
		const int GuiLayer = 10;

		// Where the code puts its windows, before the GUI camera (LevelScene.GuiCameraPosition looks along +z at it).
		static readonly Vector3 GuiSpot = new Vector3(-589.3617f, -82.64362f, -134.0244f);

		public static void RegisterAll()
		{
			Shared();
			RegisterWorld();
			RegisterBuildings();
			RegisterShips();
			RegisterPopups();
			RegisterQuest();
			RegisterTrade();
			RegisterMissions();
			RegisterFishing();
			RegisterExtras();
		}

		// ---- helpers

		// A prefab that other prefabs' inspector fields hold (not loaded by path).
		static GameObject Asset(string name)
		{
			return Runtime.NewPrefab(name);
		}

		// A prefab loaded by path, named as the code expects its clones ("NAME(Clone)").
		static GameObject Registered(string path, string name = null)
		{
			GameObject go = SceneKit.Prefab(path);
			if (name != null) go.name = name;
			return go;
		}

		static GameObject Part(string name, Transform parent, float x = 0f, float y = 0f, float z = 0f)
		{
			GameObject go = SceneKit.Obj(name, parent);
			go.transform.localPosition = new Vector3(x, y, z);
			return go;
		}

		// A part the code tints, hides or retextures through its renderer.
		static GameObject Visual(string name, Transform parent, float x = 0f, float y = 0f, float z = 0f)
		{
			GameObject go = Part(name, parent, x, y, z);
			go.AddComponent<MeshRenderer>();
			return go;
		}

		static SpriteText Label(string name, Transform parent, string text = "")
		{
			SpriteText label = SceneKit.Text(name, parent, text);
			label.gameObject.AddComponent<MeshRenderer>();
			return label;
		}

		static BoxCollider Box(GameObject go, Vector3 center, Vector3 size)
		{
			BoxCollider box = SceneKit.Box(go, size);
			box.center = center;
			return box;
		}

		// An interface button (GUI layer) invoking a method of another script of the window.
		static UIButton Button(string name, Transform parent, MonoBehaviour target, string method, float x = 0f, float y = 0f)
		{
			UIButton button = SceneKit.Button(name, parent, target, method);
			button.transform.localPosition = new Vector3(x, y, 0f);
			button.gameObject.AddComponent<MeshRenderer>();
			return button;
		}

		// An interface button with its own script invoking one of its handlers.
		static T Button<T>(string name, Transform parent, string method = "ClickButton", float x = 0f, float y = 0f) where T : MonoBehaviour
		{
			T script = SceneKit.Button<T>(name, parent, method);
			script.transform.localPosition = new Vector3(x, y, 0f);
			script.gameObject.AddComponent<MeshRenderer>();
			return script;
		}

		// A window: the root at the place the GUI camera sees; SceneKit.SetLayer puts it on the GUI layer when done.
		static GameObject Window(string path, string name = null)
		{
			GameObject root = Registered(path, name);
			root.transform.position = GuiSpot;
			return root;
		}

		// A sound object that plays once (construction, fishing, destruction...), tagged as the code finds it.
		static GameObject Sound(string name, string tag = null)
		{
			GameObject go = Asset(name);
			if (tag != null) go.tag = tag;
			go.AddComponent<AudioSource>();
			return go;
		}

		// A checker a building or preview carries under each tile it covers: a kinematic body so that it touches
		// roads (OnCollision*), a little wider than the tile so a road on a neighbouring tile counts.
		static void Checker<T>(Transform parent, float x = 0f, float z = 0f) where T : Component
		{
			GameObject go = Part(typeof(T) == typeof(TileCheckerSea) ? "TileCheckerSea" : "TileChecker", parent, x, 0f, z);
			go.AddComponent<T>();
			Box(go, Vector3.zero, new Vector3(120f, 20f, 120f));
			go.AddComponent<Rigidbody>().isKinematic = true;
		}

		static Texture2D[] Textures(int count)
		{
			Texture2D[] textures = new Texture2D[count];
			for (int i = 0; i < count; i++) textures[i] = new Texture2D();
			return textures;
		}

		// ---- shared parts: the items' drop icons, the situation icon, the working info, gauges and sounds

		static GameObject coinIcon, cashIcon, expIcon, fishIcon, likeIcon;
		static GameObject situationIcon, gageBar, timer, helpFriend, scaffolding, moveItem;
		static GameObject constructionSound, destroySound, crowdedSound;

		static void Shared()
		{
			coinIcon = DropIcon("Prefab/Drop/CoinIcon", "CoinIcon");
			cashIcon = DropIcon("Prefab/Drop/CashIcon", "CashIcon");
			expIcon = DropIcon("Prefab/Drop/ExpIcon", "ExpIcon");
			likeIcon = DropIcon("Prefab/Drop/LikeIcon", "LikeIcon");
			fishIcon = DropIcon(null, "FishIcon");
			ItemIcons();
			SituationIcon();
			Info();
			ProgressBar();
			TimerText();

			// A gauge of world parts (BGClickController, the sea refresh): GageBarController scales its bar and
			// hides or shows the renderers of its children.
			gageBar = Asset("GageBar");
			GageBarController gage = gageBar.AddComponent<GageBarController>();
			gage.gageBarObject = Visual("Bar", gageBar.transform);
			Visual("Frame", gageBar.transform);
			gage.render = gage.gageBarObject.GetComponent<Renderer>();

			// A countdown of world parts (the sea refresh).
			timer = Asset("Timer");
			timer.AddComponent<MeshRenderer>();
			TimerText text = timer.AddComponent<TimerText>();
			text.textMesh = timer.AddComponent<SpriteText>();

			// Who helped: shown over an item a friend helped.
			helpFriend = Asset("HelpFriend");
			Label("FriendID", helpFriend.transform);
			FriendPicture(helpFriend.transform);

			scaffolding = Asset("Scaffolding");
			scaffolding.AddComponent<MeshRenderer>();
			// Shown around a building while it is moved; the code finds the touch on its "preview" tag. The house and
			// factory controllers' MoveItemInit put it at the building + (1268.717, 117.2686, 1418.318): the arrows
			// stand back over the building.
			moveItem = Asset("MoveItem");
			GameObject arrows = Visual("Arrows", moveItem.transform, -1268.717f, -117.2686f, -1418.318f);
			arrows.tag = "preview";
			Box(arrows, new Vector3(0f, 40f, 0f), new Vector3(80f, 80f, 80f));

			constructionSound = Sound("ConstructionSound", "constructionSound");
			destroySound = Sound("DestroySound", "DestroySound");
			crowdedSound = Sound("CrowdedSound");
		}

		// An icon dropped by an item: it waits a moment, then a tap (or, after five seconds, by itself) credits its
		// value, flies its GUI twin to the HUD and shows a rising "+N" text.
		static GameObject DropIcon(string path, string name)
		{
			GameObject root = path != null ? Registered(path, name) : Asset(name);
			root.AddComponent<MeshRenderer>();
			Box(root, Vector3.zero, new Vector3(30f, 30f, 30f));
			root.AddComponent<Rigidbody>();
			IconValueController icon = root.AddComponent<IconValueController>();

			// GUIMoveAnimator picks the HUD corner by the clone's name ("CoinIconGUI(Clone)"...).
			GameObject gui = Asset(name + "GUI");
			GUITexture texture = gui.AddComponent<GUITexture>();
			texture.pixelInset = new Rect(0f, 0f, 40f, 40f);
			gui.AddComponent<GUIFollowAnimator>();
			GUIMoveAnimator move = gui.AddComponent<GUIMoveAnimator>();
			move.getAnimation = new AnimationClip();
			move.getAnimation.name = "Get";
			move.audioClip = new AudioClip();
			gui.AddComponent<Animation>();
			gui.AddComponent<AudioSource>();
			icon.guiPrefab = gui;

			GameObject text = Asset(name + "Text");
			text.AddComponent<MeshRenderer>();
			text.AddComponent<SpriteText>();
			text.AddComponent<GUITextUpAndTransprentAnimator>();
			icon.textAnimationPrefab = text;
			return root;
		}

		// The confirm / cannot-confirm / cancel / rotate icons over a preview or a building being moved or sold: found by
		// tag, tapped through the main camera.
		static void ItemIcons()
		{
			foreach (string name in new[] { "Icon_Confirm", "Icon_Confirm_de", "Icon_Cancel", "Icon_Rotate" })
			{
				GameObject root = Registered("Prefab/Item/" + name);
				root.tag = name;
				root.AddComponent<MeshRenderer>();
				Box(root, Vector3.zero, new Vector3(40f, 40f, 40f));
			}
		}

		// Over each item (tag "Situation_Icon": a visitor's spent help hides them): its first child shows the state
		// (sleeping, fish, coin, refresh, help); taps on it count as taps on the item, so the child is named "Sleep" and has
		// a collider.
		static void SituationIcon()
		{
			situationIcon = Asset("SituationIcon");
			situationIcon.tag = "Situation_Icon";
			SituationIconController controller = situationIcon.AddComponent<SituationIconController>();
			controller.iconTextures = Textures(5);
			GameObject image = Visual("Sleep", situationIcon.transform);
			image.transform.localRotation = Quaternion.Euler(24.67966f, 225f, 0f);
			Box(image, Vector3.zero, new Vector3(10f, 10f, 10f));
		}

		static void FriendPicture(Transform parent)
		{
			FriendPic picture = Part("FriendPic", parent).AddComponent<FriendPic>();
			picture.gtexture = Visual("Picture", picture.transform);
		}

		// The working building's name panel (with the helper's name and picture) and its "finish now for cash" button:
		// ImmComplete (the building is its parent's parent) opens Warning_Panel_Imm, whose ButtonOK pays.
		static void Info()
		{
			// Placed where the working states show it; they parent it to the building and hide it at once.
			GameObject root = Registered("Prefab/GUI/Info/Info");
			root.transform.position = new Vector3(-584.4214f, -213.0759f, -49.38342f);
			Visual("Background", root.transform);
			Label("Name", root.transform);
			Label("FriendID", root.transform);
			FriendPicture(root.transform);
			ImmComplete complete = Button<ImmComplete>("CompleteButton", root.transform, "ClickButton", 60f, -20f);
			complete.Warning_Imm = ImmWindow();
			SceneKit.SetLayer(root, "GUI");
		}

		static GameObject ImmWindow()
		{
			GameObject root = Asset("Warning_Panel_Imm");
			root.transform.position = GuiSpot;
			Label("Text_Question", root.transform, "Finish now for cash?");
			Warning_immCom ok = Button<Warning_immCom>("ButtonOK", root.transform, "ClickButton", -60f, -60f);
			ok.cashText = Label("Text_Cash", ok.transform);
			ok.warningCash = Notice("Warning_Panel_NoCash", "Not enough cash.");
			// Hides the window, which ImmComplete keeps for the next time.
			Button<Warning_Cancel>("ButtonCancel", root.transform, "ClickButton", 60f, -60f);
			SceneKit.SetLayer(root, "GUI");
			return root;
		}

		static void ProgressBar()
		{
			GameObject root = Registered("Prefab/GUI/Info/ProgressBar");
			root.transform.position = new Vector3(-760.7219f, -212f, -50.38342f);
			root.AddComponent<MeshRenderer>();
			ProgressBarController bar = root.AddComponent<ProgressBarController>();
			bar.gageBarObject = Visual("Gage", root.transform);
		}

		static void TimerText()
		{
			GameObject root = Registered("Prefab/GUI/Info/TimerText");
			root.transform.position = new Vector3(-671.7164f, -211f, -51.38342f);
			root.AddComponent<MeshRenderer>();
			TimerText text = root.AddComponent<TimerText>();
			text.textMesh = root.AddComponent<SpriteText>();
		}
	}
}
