// The "Level" scene (the player's own island): the cameras, the managers PlayerManager.Start and the island's
// scripts look up, and the interface (LevelGui). The island's items, tiles and popups are prefabs (Prefabs.cs);
// the prefabs held by these objects' inspector fields are made in LevelPrefabs.
using UnityEngine;
using static Host.SceneKit;

namespace Host
{
	public static class LevelScene
	{
		// Where the main camera looks at first: the middle of the starting island (cell Ground_0_0).
		public static readonly Vector3 IslandCenter = Prefabs.Island + new Vector3(50f, 0f, 0f);
		// The main camera's view: down on the island from its +x +z side, as the scene's billboards face it.
		public static readonly Vector3 MainCameraEuler = new Vector3(27.42f, 225f, 0f);
		public const float MainCameraDistance = 2000f;
		// Where the main camera's parent stands: the ground point the code's camera position (2938, 1093, 2938) looks at.
		public static readonly Vector3 ViewCenter = new Vector3(1449.2f, 0f, 1449.2f);
		// The interface's camera looks along +z at the plane where the code puts its windows (x -589, y -82); it shows
		// x up to about 410, as the settings buttons are shown at x 250-370 and put away at 500-550.
		public static readonly Vector3 GuiCameraPosition = new Vector3(-589.3617f, -82.64362f, -1000f);
		public const float GuiCameraSize = 600f;

		public static void Build()
		{
			// First, so that its rays of a frame are cast before the camera moves in that frame.
			RaycastController raycastController = Obj("RaycastController").AddComponent<RaycastController>();
			Cameras();
			PlayerManager pm = Managers(raycastController);
			LevelGui.Build(pm);
		}

		static void Cameras()
		{
			// Camera.main: tagged MainCamera; CameraController pans its local x and y (within about -1258..1355 and
			// -552..990) and zooms its size. Its parent is turned as the camera looks and stands where local (0, 0)
			// looks at the spot the code sends the camera to when a ship is bought ((2938, 1093, 2938) looks at
			// ViewCenter); the camera starts over the island, within the pan limits.
			Quaternion rotation = Quaternion.Euler(MainCameraEuler);
			GameObject rig = Obj("MainCameraParent");
			rig.transform.position = ViewCenter;
			rig.transform.rotation = rotation;
			GameObject main = Obj("MainCamera", rig.transform, "MainCamera");
			main.transform.localRotation = Quaternion.identity;
			main.transform.position = IslandCenter - (rotation * Vector3.forward) * MainCameraDistance;
			Camera camera = main.AddComponent<Camera>();
			// The whole starting island on screen (the host touches what is on screen).
			camera.orthographicSize = 550f;
			main.AddComponent<AudioSource>();
			CameraController controller = main.AddComponent<CameraController>();
			controller.zoomFactor = new float[] { 150f, 250f, 300f };
			controller.zoomSmoothTime = 0.5f;
			controller.panningSpeed = 5f;

			// Camera.allCameras[1], the one the scripts' interface rays go through; named as CameraController and
			// MessageButton look for it.
			GameObject gui = Obj("GuiCamera");
			gui.transform.position = GuiCameraPosition;
			gui.AddComponent<Camera>().orthographicSize = GuiCameraSize;
		}

		static PlayerManager Managers(RaycastController raycastController)
		{
			// Tidies the objects kept from a visit to a friend's island (first, as the scene's own ones it replaces).
			Obj("GameManager").AddComponent<GameManager>();

			// PlayerManagerC: PlayerManager.Start takes the scene's one (its prefab field gives no component).
			GameObject pmcObject = Obj("PlayerManagerC", null, "PlayerManagerC");
			pmcObject.AddComponent<PlayerManagerC>();

			GameObject pmObject = Obj("PlayerManager", null, "PlayerManager");
			PlayerManager pm = pmObject.AddComponent<PlayerManager>();
			pm.experienceTable = ExperienceTable();
			pm.raycastController = raycastController;
			pm.playerManagerC = pmcObject;
			pm.PanelLoadingPrefab = LevelPrefabs.PanelLoading();
			pm.warningCash = LevelPrefabs.WarningCash();
			pm.peter = LevelPrefabs.Citizen("PETER", 0);
			pm.catherine = LevelPrefabs.Citizen("CATHERINE", 1);
			pm.luci = LevelPrefabs.Citizen("LUCI", 2);
			pm.duff = LevelPrefabs.Citizen("DUFF", 3);

			// The quests, the tutorial and the daily missions share one object (tag "QuestManager").
			GameObject questObject = Obj("QuestManager", null, "QuestManager");
			QuestManager qm = questObject.AddComponent<QuestManager>();
			qm.MAIN_QUEST_PROCEED_WINDOW = LevelPrefabs.MainQuestProceed();
			questObject.AddComponent<TutorialManager>();
			questObject.AddComponent<Sub_QuestManager>();

			// The liner minigame's spawner (tag "MiniGame", started by PlayerManager after the load).
			GameObject liner = Obj("LinerManager", null, "MiniGame");
			LinerManager linerManager = liner.AddComponent<LinerManager>();
			linerManager.LinerObject = LevelMiniGame.Liner();
			linerManager.FirstSpawnTimePerSec = 30;
			linerManager.SpawnTimePerSec = 90;
			linerManager.SpawnTermTimePerSec = 15;
			linerManager.SpawnCount = 3;

			// Scenery: figures that come and go, and clouds passing.
			GameObject characters = Obj("CharacterManager");
			CharacterManager characterManager = characters.AddComponent<CharacterManager>();
			characterManager.characterPrefabs = new GameObject[] {
				LevelPrefabs.Figure("Character_01", 0), LevelPrefabs.Figure("Character_02", 1), LevelPrefabs.Figure("Character_03", 2),
			};
			characterManager.interval = 30f;

			GameObject clouds = Obj("CloudCreator");
			clouds.transform.position = IslandCenter + new Vector3(-600f, 300f, -600f);
			clouds.transform.rotation = Quaternion.Euler(MainCameraEuler);
			CloudCreator cloudCreator = clouds.AddComponent<CloudCreator>();
			cloudCreator.createTime = 60f;
			cloudCreator.cloudPrefab = LevelPrefabs.Cloud();
			return pm;
		}

		// Experience for each level: the player at level L goes up at experienceTable[L] (level 2 at 20, 3 at 60...).
		static int[] ExperienceTable()
		{
			int[] table = new int[31];
			for (int i = 1; i < table.Length; i++)
				table[i] = table[i - 1] + 20 * i;
			return table;
		}
	}
}
