// The ships (Prefab/Ship/TYPE: the coin ships Ship_01..10 and the cash ships Ship_cash_01..06), the window a tap on an
// idle ship opens (Prefab/Ship/ShipInfo), the fishing choices its Fishing button shows (the product boxes), and the
// polluted sea a catch leaves behind (Prefab/RefreshTile/SeaRefreshTile).
using UnityEngine;

namespace Host
{
	public static partial class Prefabs
	{
		// A ship type: its menu prices and the catch of its three fishing choices (minutes, coins, fish, exp).
		public class ShipSpec
		{
			public string Type, Fish, Name;
			public int Coin, Cash, Level;
			public int[][] Catches;
		}

		static ShipSpec Ship(string type, string fish, string name, int coin, int cash, int level)
		{
			// Short trips first, as the tutorial's first choice: 1, 5 and 30 minutes.
			int k = coin > 0 ? coin / 100 : cash * 10;
			return new ShipSpec
			{
				Type = type, Fish = fish, Name = name, Coin = coin, Cash = cash, Level = level,
				Catches = new[] { new[] { 1, 5 * k, 10 + k, 2 }, new[] { 5, 20 * k, 40 + 4 * k, 4 }, new[] { 30, 60 * k, 120 + 10 * k, 8 } },
			};
		}

		public static readonly ShipSpec[] Ships = {
			Ship("Ship_01", "Shrimp", "Shrimp Boat", 200, 0, 1),
			Ship("Ship_02", "Saury", "Saury Boat", 600, 0, 2),
			Ship("Ship_03", "Anchovy", "Anchovy Boat", 1200, 0, 3),
			Ship("Ship_04", "Cod", "Cod Boat", 2000, 0, 4),
			Ship("Ship_05", "Flatfish", "Flatfish Boat", 3000, 0, 5),
			Ship("Ship_cash_01", "Prawn", "Prawn Boat", 0, 5, 1),
			Ship("Ship_cash_02", "KingCrab", "King Crab Boat", 0, 10, 3),
		};

		static GameObject seaRefresh;

		static void RegisterShips()
		{
			SeaRefreshTile();
			ShipInfo();
			GameObject productGui = ProductGui();
			GameObject warehouseFull = Notice("Warning_Panel_Warehouse", "The storage is full.");
			GameObject next = null;
			for (int i = Ships.Length - 1; i >= 0; i--)
			{
				// The coin ships' last choice builds the next coin ship; the cash ships' builds the next cash ship.
				ShipSpec s = Ships[i];
				bool lastOfKind = i == Ships.Length - 1 || Ships[i + 1].Type.Contains("cash") != s.Type.Contains("cash");
				next = ShipItem(s, productGui, warehouseFull, lastOfKind ? null : next);
			}
		}

		// A ship (tag "Ship", a cash ship "Ship_cash": the harbor's limit counts the coin ships): ShipController with its
		// FSMLoader states; four direction pictures (North, South, West, East, as ShipDirection counts) and two waves; its
		// root collider (the hull, and its "collider" field) is the tap target out of edit mode; the child "Collider" (tag
		// ShipCollider, a trigger: it tells the sea refresh it passes) is its mast, standing out above the hull, the tap
		// target of remove mode (ShipController.ControllerRemove).
		static GameObject ShipItem(ShipSpec s, GameObject productGui, GameObject warehouseFull, GameObject next)
		{
			GameObject root = Registered("Prefab/Ship/" + s.Type);
			root.tag = s.Cash > 0 ? "Ship_cash" : "Ship";
			Box(root, new Vector3(0f, 15f, 0f), new Vector3(50f, 30f, 50f));
			// Its strings as the prefab serialized them: "" (friendID is "" for a ship nobody helped).
			ShipController ship = SceneKit.Serialized(root.AddComponent<ShipController>());
			CostBehaviour cost = root.AddComponent<CostBehaviour>();
			cost.coin = s.Coin;
			cost.cash = s.Cash;
			cost.requireLevel = s.Level;
			States(root, "ShipWorkReadyState", "ShipSelectSeaState", "ShipMoveState", "ShipWorkingState", "ShipWorkEndState");

			string[] directions = { "Image_N", "Image_S", "Image_W", "Image_E" };
			ship.images = new GameObject[directions.Length];
			for (int i = 0; i < directions.Length; i++)
			{
				ship.images[i] = Visual(directions[i], root.transform);
				ship.images[i].AddComponent<Animation>();
			}
			ship.waveNonRotateObject = Visual("Wave", root.transform);
			ship.waveNonRotateObject.AddComponent<Animation>();
			ship.waveRotateObject = Visual("WaveRotate", root.transform);
			ship.waveRotateObject.AddComponent<Animation>();

			GameObject trigger = Part("Collider", root.transform);
			trigger.tag = "ShipCollider";
			Box(trigger, new Vector3(0f, 35f, 0f), new Vector3(20f, 70f, 20f)).isTrigger = true;
			ship.collider = root;

			ship.moveSpeed = 100f;
			ship.situationIconPrefab = situationIcon;
			ship.productGUIPrefab = productGui;
			ship.productPrefabs = Products(s, next);
			ship.expIconPrefab = expIcon;
			ship.fishIconPrefab = fishIcon;
			ship.seaRefreshPrefab = seaRefresh;
			ship.fishingPrefabs = new GameObject[] { Asset("FishingNet"), Asset("FishingNetSide") };
			foreach (GameObject net in ship.fishingPrefabs) net.AddComponent<MeshRenderer>();
			ship.IconConfirmObject = Resources.Load("Prefab/Item/Icon_Confirm") as GameObject;
			ship.IconConfirmDeObject = Resources.Load("Prefab/Item/Icon_Confirm_de") as GameObject;
			ship.IconCancelObject = Resources.Load("Prefab/Item/Icon_Cancel") as GameObject;
			ship.warningWarehouse = warehouseFull;
			ship.helpFriend = helpFriend;
			ship.audioClip = Sound("ShipMoveSound", "ShipMoveSound");
			ship.shipWorkingSound = Sound("ShipFishingSound", "ShipFishingSound");
			ship.costValue = s.Coin;
			ship.cashValue = s.Cash;
			return root;
		}

		// The fishing choices of a ship: three catches ("Shrimp01".."Shrimp03"; the tutorial points at the first and
		// the third), the last two also upgrade the ship a level, and "ShrimpLast" builds the next ship in its place.
		static GameObject[] Products(ShipSpec s, GameObject next)
		{
			int count = s.Catches.Length + (next != null ? 1 : 0);
			GameObject[] products = new GameObject[count];
			for (int i = 0; i < s.Catches.Length; i++)
			{
				int[] c = s.Catches[i];
				GameObject root = Asset(s.Fish + "0" + (i + 1));
				ProductBoxController box = ProductBox(root, c[1], 0);
				box.time = c[0];
				box.getFish = c[2];
				box.productExp = c[3];
				box.fishingTime = Label("FishingTime", root.transform);
				box.fishingCoin = Label("FishingCoin", root.transform);
				box.fishingFish = Label("FishingFish", root.transform);
				if (i == 0) Label("FishingName", root.transform, s.Name);
				Part("BoxImage", root.transform).AddComponent<Sprite>();
				if (i > 0)
				{
					box.upgradeCoin = 100 * (i + 1);
					box.upgradeCash = i + 1;
					Upgrade(root.transform, "UpgradeCoin", "UpgradeCash");
				}
				products[i] = root;
			}
			if (next != null)
			{
				GameObject root = Asset(s.Fish + "Last");
				ProductBoxController box = ProductBox(root, 0, 0);
				box.nextShip = next;
				box.upgradeCoin = next.GetComponent<CostBehaviour>().coin;
				box.upgradeCash = next.GetComponent<CostBehaviour>().cash;
				Upgrade(root.transform, "UpgradeNextShipCoin", "UpgradeNextShipCash");
				products[count - 1] = root;
			}
			return products;
		}

		// A product box is a button (a tap chooses the catch) in the product window, which animates its children's
		// GUI textures.
		static ProductBoxController ProductBox(GameObject root, int coin, int cash)
		{
			root.AddComponent<MeshRenderer>();
			root.AddComponent<GUITexture>().pixelInset = new Rect(0f, 0f, 80f, 80f);
			CostBehaviour cost = root.AddComponent<CostBehaviour>();
			cost.coin = coin;
			cost.cash = cash;
			ProductBoxController box = root.AddComponent<ProductBoxController>();
			SceneKit.Clickable(root, box, "ClickButton", new Vector3(80f, 80f, 1f));
			root.layer = GuiLayer;
			return box;
		}

		// The coin and cash upgrade buttons of a product box (UpgradeShip forwards to its parent's box).
		static void Upgrade(Transform box, string coinMethod, string cashMethod)
		{
			GameObject holder = Part("Upgrade", box);
			UpgradeShip upgrade = holder.AddComponent<UpgradeShip>();
			Button("Button_UpgradeCoin", holder.transform, upgrade, coinMethod, -20f, -50f).gameObject.layer = GuiLayer;
			Button("Button_UpgradeCash", holder.transform, upgrade, cashMethod, 20f, -50f).gameObject.layer = GuiLayer;
		}

		// The window of the fishing choices (tag "product" while open): BuildProductController lays the ship's choices
		// on its empty slots; its close icon slides it away and brings ShipInfo back.
		static GameObject ProductGui()
		{
			GameObject root = Asset("UI_FishBase");
			root.tag = "product";
			root.layer = GuiLayer;
			root.transform.position = GuiSpot + new Vector3(0f, 0f, 10f);
			root.AddComponent<GUITexture>();
			root.AddComponent<Animation>();
			root.AddComponent<ChildGUIAnimator>();
			BuildProductController controller = root.AddComponent<BuildProductController>();
			controller.emptyIcon = new GameObject[4];
			for (int i = 0; i < controller.emptyIcon.Length; i++)
			{
				controller.emptyIcon[i] = Part("Empty0" + (i + 1), root.transform, -270f + 180f * i, 0f, 0f);
				controller.emptyIcon[i].AddComponent<GUITexture>();
			}
			GameObject close = Part("CloseIcon", root.transform, 380f, 120f, 0f);
			close.AddComponent<GUITexture>();
			close.AddComponent<GUIHitSizeAnimator>();
			SceneKit.Clickable(close, close.AddComponent<BuildProductCloseIconButton>(), "CloseBuildBase", new Vector3(40f, 40f, 1f));
			controller.closeIcon = close;
			Label("FishText", root.transform).gameObject.AddComponent<GUITexture>();
			SceneKit.SetLayer(root, "GUI");
			return root;
		}

		// ShipInfo (tag "ShipInfo"): the idle ship's name, its Fishing button (hidden while the ship moves: the
		// Blocker covers it) and its close button.
		static void ShipInfo()
		{
			GameObject root = Window("Prefab/Ship/ShipInfo");
			root.tag = "ShipInfo";
			ShipInfoSetter info = root.AddComponent<ShipInfoSetter>();
			info.ShipName = Label("Text_ShipName", root.transform);
			info.Description = Label("Text_Description", root.transform);
			info.FishButton = Button("FishWorkButton", root.transform, info, "WorkButtonClick", 0f, -80f).gameObject;
			info.XButton = Button("Button_X", root.transform, info, "CloseButtonClick", 200f, 100f).gameObject;
			info.Blocker = Visual("Blocker", root.transform, 0f, -80f, -1f);
			SceneKit.SetLayer(root, "GUI");
		}

		// The polluted sea a catch leaves where the ship fished: it counts down (SeaRefreshingState), then a tap
		// clears it (SeaRefreshEndState). Its collider covers the sea tile it lies on (pivot at the tile's corner; the
		// load rotates it by 270 about x, as the prefab is).
		static void SeaRefreshTile()
		{
			GameObject root = seaRefresh = Registered("Prefab/RefreshTile/SeaRefreshTile");
			root.transform.rotation = Quaternion.Euler(270f, 0f, 0f);
			Box(root, new Vector3(Cell / 2f, -Cell / 2f, 2f), new Vector3(Cell, Cell, 6f)).isTrigger = true;
			root.AddComponent<MeshRenderer>();
			root.AddComponent<AudioSource>();
			SeaRefreshController controller = SceneKit.Serialized(root.AddComponent<SeaRefreshController>());
			States(root, "SeaRefreshingState", "SeaRefreshEndState");
			controller.situationIconPrefab = situationIcon;
			controller.gagebarPrefab = gageBar;
			controller.timerPrefab = timer;
			controller.expIconPrefab = expIcon;
			controller.fishIconPrefab = fishIcon;
			controller.helpFriend = helpFriend;
		}
	}
}
