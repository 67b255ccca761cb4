// The "LevelFriend" scene (a friend's island): the cameras, FriendMapManager (friend_map.php builds the island from
// the registered prefabs) and what the island's scripts look up there, and the visitor's interface on the
// "FriendGUI" layer: the friend's name and help count, home, like, the friend's yacht and the friend list. UID,
// QuestManager and PlayerManagerC come along from "Level" (kept with DontDestroyOnLoad, tagged UID00, QuestManager00,
// PlayerManagerC00).
using UnityEngine;
using static Host.SceneKit;

namespace Host
{
	public static class LevelFriendScene
	{
		public static void Build()
		{
			LevelSocial.RegisterPrefabs();
			Cameras();
			RaycastController raycast = Obj("RaycastController").AddComponent<RaycastController>();

			// The island's prefabs look up the object tagged "PlayerManager" at their start wherever they are; here
			// it carries no PlayerManager, and their own-island branches do not run.
			Obj("PlayerManager", null, "PlayerManager");

			GameObject gui = Obj("UI_Friend");
			gui.transform.position = LevelScene.GuiCameraPosition + new Vector3(0f, 0f, 900f);

			FriendMapManager map = Serialized(Obj("FriendMapManager").AddComponent<FriendMapManager>());
			map.raycastController = raycast;
			map.PanelLoadingPrefab = LevelPrefabs.PanelLoading();
			map.loadingIcon = LevelSocial.LoadingIcon();
			map.panelBG = LevelSocial.LoadingPanel();
			// The HUD: whose island this is and how many helps are left today.
			map.nickname = Text("Text_FriendNickname", gui.transform).gameObject;
			map.nickname.transform.localPosition = new Vector3(-500f, 350f, 0f);
			map.helpCountText = Text("Text_HelpCount", gui.transform, "0");
			map.helpCountText.transform.localPosition = new Vector3(-300f, 350f, 0f);

			// Home to "Level"; the kept objects go along and Level's GameManager tidies them.
			ButtonHome home = Button<ButtonHome>("ButtonHome", gui.transform, "ClickButton");
			home.transform.localPosition = new Vector3(560f, -350f, 0f);
			home.loading_icon = LevelSocial.LoadingIcon();
			home.panel = LevelSocial.LoadingPanel();

			// Like this island (friend_use_like.php, then friend_reg_like.php).
			Button<LikeFriend>("ButtonLike", gui.transform, "ClickButton").transform.localPosition = new Vector3(480f, -350f, 0f);

			// The friend's yacht: the fishing panel (FishGame/UI_FishGame_MainBuy), whose fish tab takes Tap_Fish's
			// branch for a friend's island (friend_fishing.php, yacht_cnt.php, friend_fishing_update.php).
			CashButton yacht = Button<CashButton>("ButtonYacht", gui.transform);
			yacht.transform.localPosition = new Vector3(320f, -350f, 0f);
			yacht.Purchase_Prefab = Resources.Load("FishGame/UI_FishGame_MainBuy") as GameObject;

			// The friend list, to go on to another friend's island.
			UI_Friend_List list = LevelSocial.FriendList(gui.transform, LevelSocial.FriendGuiLayer);
			ButtonGoFriend goFriend = Button<ButtonGoFriend>("ButtonGoFriend", gui.transform, "ClickButton");
			goFriend.transform.localPosition = new Vector3(400f, -350f, 0f);
			goFriend.UIFriendListPanel = list.gameObject;
			goFriend.loading_icon = LevelSocial.LoadingIcon();
			goFriend.panel = LevelSocial.LoadingPanel();
			SetLayer(gui, LevelSocial.FriendGuiLayer);

			// Scenery: clouds drifting past the island.
			GameObject clouds = Obj("CloudCreatorforFriend");
			clouds.transform.position = LevelScene.IslandCenter + new Vector3(-600f, 300f, -600f);
			clouds.transform.rotation = Quaternion.Euler(LevelScene.MainCameraEuler);
			CloudCreatorforFriend creator = clouds.AddComponent<CloudCreatorforFriend>();
			creator.createTime = 60f;
			creator.cloudPrefab = LevelPrefabs.Cloud();
		}

		// The main camera (tag "MainCamera") looks at the island as on the own island and pans and zooms the same
		// way (CameraController minds the "FriendGUI" layer); the interface camera is Camera.allCameras[1], named
		// "GuiCamera" as MessageButton and CameraController look for it. As on the own island, the camera stands
		// under a parent turned as it looks, so that CameraController's pan (of its local x and y, within its limits)
		// moves it across the screen.
		static void Cameras()
		{
			Quaternion rotation = Quaternion.Euler(LevelScene.MainCameraEuler);
			GameObject rig = Obj("MainCameraParent");
			rig.transform.position = LevelScene.ViewCenter;
			rig.transform.rotation = rotation;
			GameObject main = Obj("MainCamera", rig.transform, "MainCamera");
			main.transform.localRotation = Quaternion.identity;
			main.transform.position = LevelScene.IslandCenter - (rotation * Vector3.forward) * LevelScene.MainCameraDistance;
			main.AddComponent<Camera>().orthographicSize = 250f;
			main.AddComponent<AudioSource>();
			CameraController controller = main.AddComponent<CameraController>();
			controller.zoomFactor = new float[] { 150f, 250f, 300f };
			controller.zoomSmoothTime = 0.5f;
			controller.panningSpeed = 5f;
			main.AddComponent<FriendsCameraController>();

			GameObject gui = Obj("GuiCamera");
			gui.transform.position = LevelScene.GuiCameraPosition;
			gui.AddComponent<Camera>().orthographicSize = LevelScene.GuiCameraSize;
		}
	}
}
