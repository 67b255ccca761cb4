// The island's ground: the tiles PlayerManager places at the start (Prefab/Tiles/GroundTiles2, SeaTilesParent), the
// expansion signs, the expansion window and the expansion tiles (Prefab/Tile/Expand_Ground, Expand_Sea), and the trees
// and stones of the starting island (Prefab/Preload/NAME).
//
// Layout (y = 0 is the ground), from Island (the starting island's origin; the tiles' parents stand there): land cells
// are 100 wide, centred on Island + (50 + 100 i, 0, 100 j), so the point the main camera looks at first
// (LevelScene.IslandCenter, Island + (50, 0, 0)) is the middle of cell "Ground_0_0". The land comes in blocks of
// 4 x 4 cells (LockTile objects, pivot at the block's corner, as the code puts the expansion sign and tile 170 and 200
// from it): the block at Island is open, its neighbours are locked. The sea lies south (z < Island.z - 50) in cells
// of 100 with the pivot at their corner (ships sail to the pivot + 50); a row of locked sea cells with buoys lies
// beyond. Island is where the code's fixed points want it: a bought ship comes in at (1550, 20, 1490) on the open
// sea, the ship-place preview at (1600, 21.5, 1600) too, and BuildButton's camera jump to (2938, 1093, 2938) looks at
// (1449, 0, 1449), between the island and its sea.
using UnityEngine;

namespace Host
{
	public static partial class Prefabs
	{
		// The starting island's origin: the server stand-in's start map (StartValues.Island) and every world prefab
		// below are placed from it.
		public static readonly Vector3 Island = new Vector3(1000f, 0f, 1700f);
		const float Cell = 100f;
		const int BlockCells = 4;

		static void RegisterWorld()
		{
			GroundTiles();
			SeaTiles();
			Signs();
			ExpandWindow();
			ExpandTile("Prefab/Tile/Expand_Ground", "GroundTile");
			ExpandTile("Prefab/Tile/Expand_Sea", "SeaTile");
			// Rough coordinates of the starting island's scenery are the server's; any of these ids may be placed.
			for (int i = 1; i <= 5; i++) Scenery("Tree0" + i, new Vector3(16f, 40f, 16f), 1);
			for (int i = 1; i <= 3; i++) Scenery("Stone0" + i, new Vector3(20f, 16f, 20f), 2);
			for (int i = 1; i <= 3; i++) Scenery("SeaStone0" + i, new Vector3(30f, 20f, 30f), 3);
		}

		// ---- land

		static void GroundTiles()
		{
			GameObject root = Registered("Prefab/Tiles/GroundTiles2");
			root.transform.position = Island;
			// Block (bx, bz) covers x 400 bx .. +400, z 400 bz - 50 .. +400. Names with "Sign" start with an expansion
			// sign (LockTile.Start); the others get one when a neighbour is expanded (CheckSign).
			LockTile open = GroundBlock(root.transform, 0, 0, false, "GroundTile_0_0");
			LockTile east = GroundBlock(root.transform, 1, 0, true, "GroundTile_1_0_Sign");
			LockTile north = GroundBlock(root.transform, 0, 1, true, "GroundTile_0_1_Sign");
			LockTile west = GroundBlock(root.transform, -1, 0, true, "GroundTile_m1_0_Sign");
			LockTile far = GroundBlock(root.transform, 1, 1, true, "GroundTile_1_1");
			open.tileE = east.gameObject;
			open.tileN = north.gameObject;
			open.tileW = west.gameObject;
			east.tileW = open.gameObject;
			east.tileN = far.gameObject;
			north.tileS = open.gameObject;
			north.tileE = far.gameObject;
			west.tileE = open.gameObject;
			far.tileW = north.gameObject;
			far.tileS = east.gameObject;
		}

		// A block of land: LockTile on the block, its cells (tagged GroundTile, the ray targets) as children.
		static LockTile GroundBlock(Transform parent, int bx, int bz, bool locked, string name)
		{
			float size = Cell * BlockCells;
			GameObject block = Part(name, parent, bx * size, 0f, bz * size - Cell / 2f);
			LockTile lockTile = block.AddComponent<LockTile>();
			lockTile.isLock = locked;
			for (int i = 0; i < BlockCells; i++)
			{
				for (int j = 0; j < BlockCells; j++)
				{
					int gx = bx * BlockCells + i, gz = bz * BlockCells + j;
					GameObject cell = Visual("Ground_" + Index(gx) + "_" + Index(gz), block.transform, Cell / 2f + Cell * i, 0f, Cell / 2f + Cell * j);
					cell.tag = "GroundTile";
					Box(cell, Vector3.zero, new Vector3(Cell, 2f, Cell));
				}
			}
			return lockTile;
		}

		static string Index(int i)
		{
			return i < 0 ? "m" + (-i) : i.ToString();
		}

		// ---- sea

		static void SeaTiles()
		{
			GameObject root = Registered("Prefab/Tiles/SeaTilesParent");
			root.transform.position = Island;
			// Open sea: columns -4..7, rows z -150, -250, -350 (pivots); locked sea beyond (z -450), two with buoys. The
			// bought ships come in on SeaCollider0_5_2.
			const int first = -4, last = 7;
			LockTile previous = null;
			for (int i = first; i <= last; i++)
			{
				for (int k = 1; k <= 3; k++) SeaCell(root.transform, i, k, false, false);
				LockTile locked = SeaCell(root.transform, i, 4, true, i == 0 || i == 1);
				if (previous != null)
				{
					previous.tileE = locked.gameObject;
					locked.tileW = previous.gameObject;
				}
				previous = locked;
			}
		}

		// A sea cell (tag SeaTile): a LockTile with its own collider. Only names with "SeaCollider0" get buoys, and only
		// names with "0" have their sign cleared on expansion (PreviewTileController.UnlockTile).
		static LockTile SeaCell(Transform parent, int i, int k, bool locked, bool sign)
		{
			GameObject cell = Visual("SeaCollider0_" + Index(i) + "_" + k + (sign ? "_Sign" : ""), parent, Cell * i, 0f, -Cell / 2f - Cell * k);
			cell.tag = "SeaTile";
			Box(cell, new Vector3(Cell / 2f, 0f, Cell / 2f), new Vector3(Cell, 2f, Cell));
			LockTile lockTile = cell.AddComponent<LockTile>();
			lockTile.isLock = locked;
			return lockTile;
		}

		// ---- expansion

		// The sign on a locked land block and the buoy on a locked sea cell: a tap opens the expansion window.
		// LockTile finds them by their clones' names, "ExpandSign(Clone)" and "Buoy(Clone)"; the tutorial's TQ_012 points at
		// the sign (tag "TutorialExpandSign").
		static void Signs()
		{
			foreach (string[] sign in new[] { new[] { "Prefab/Tiles/Expandsign", "ExpandSign" }, new[] { "Prefab/Tiles/Buoy", "Buoy" } })
			{
				GameObject root = Registered(sign[0], sign[1]);
				root.AddComponent<MeshRenderer>();
				Box(root, new Vector3(0f, 10f, 0f), new Vector3(40f, 40f, 40f));
				root.AddComponent<ExpandTileController>();
				if (sign[1] == "ExpandSign") root.tag = "TutorialExpandSign";
			}
		}

		// Warning_Expand: the price of the next expansion in coin and in cash (WarningExpandController reads its parent,
		// the locked tile), bought with either button.
		static void ExpandWindow()
		{
			GameObject root = Window("Prefab/Tiles/Warning_Expand");
			root.AddComponent<CostBehaviour>();
			WarningExpandController controller = root.AddComponent<WarningExpandController>();
			controller.coinText = Label("Text_Coin", root.transform);
			controller.cashText = Label("Text_Cash", root.transform);
			Button<ButtonBuyExpand>("ButtonCoin", root.transform, "ButtonCoin", -60f, -60f).wec = controller;
			Button<ButtonBuyExpand>("ButtonCash", root.transform, "ButtonCash", 60f, -60f).wec = controller;
			Button<Warning_Cancel>("Button_Cancel", root.transform, "btnCancel", 150f, 100f);
			SceneKit.SetLayer(root, "GUI");
		}

		// The tile an expansion places (and the island load places again from map_info): its ray checker finds the
		// locked tile beneath and unlocks it; the sea one also lays a new sea surface.
		static void ExpandTile(string path, string colliderTag)
		{
			GameObject root = Registered(path);
			root.AddComponent<CostBehaviour>();
			PreviewTileController controller = root.AddComponent<PreviewTileController>();
			controller.colliderTag = colliderTag;
			controller.imageObject = Visual("Image", root.transform);
			// Placed at a land block's middle (a corner of four cells) or at a sea cell's corner pivot: the ray starts
			// over the middle of a cell.
			GameObject checker = Part("RayChecker", root.transform, Cell / 2f, 100f, Cell / 2f);
			controller.rayChecker = new GameObject[] { checker };
			controller.boundChecker = new TileBoundChecker[0];
			controller.expandSound = Sound("ExpandSound");
			if (colliderTag == "SeaTile")
			{
				GameObject surface = Asset("SeaUnlockTile");
				surface.AddComponent<MeshRenderer>();
				controller.seaUnlockTile = surface;
			}
		}

		// ---- scenery

		// A tree or stone of the starting island: a tap clears it (BGClickController), unless a building or a locked
		// tile stands over it (BGLockController). Its first child is the picture the lock darkens and the gauge faces, tagged
		// "TutorialTree" (the tutorial's TQ_009 points at it).
		static void Scenery(string name, Vector3 size, int exp)
		{
			GameObject root = Registered("Prefab/Preload/" + name);
			root.layer = BuildingLayer;
			Box(root, new Vector3(0f, size.y / 2f, 0f), size);
			GameObject image = Visual("Image", root.transform);
			image.transform.localRotation = Quaternion.Euler(24.67966f, 225f, 0f);
			image.tag = "TutorialTree";
			root.AddComponent<BGLockController>();
			BGClickController click = root.AddComponent<BGClickController>();
			click.time = 2f;
			click.expValue = exp;
			click.expIconPrefab = expIcon;
			click.gageBarPrefab = gageBar;
		}
	}
}
