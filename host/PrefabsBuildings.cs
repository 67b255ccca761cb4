// The buildings: houses and facilities, factories, warehouses, decorations, the road and the harbors, each as the
// island load places it (Prefab/<Family>/Builded/ID, Prefab/Road/Road, Prefab/Harbor/ID) with its controller, its
// FSMLoader and the states FSMLoader adds by name, a box collider the taps hit and the children the code finds; and
// the preview the build menu loads for each (Prefab/<Family>/PreviewID, Prefab/Road/PreviewRoad, as the menu's
// buttons in LevelMenus name them), which follows taps on ground tiles and places the building on its confirm icon.
using UnityEngine;

namespace Host
{
	public static partial class Prefabs
	{
		// An item of the build menu: its prices (the menu button writes them on the preview's CostBehaviour, which
		// hands them to the building), the level it needs, and what it does once built.
		public class Spec
		{
			public string Id;
			public int Coin, Cash, Level;
			public int Time;		// seconds of one production (or of the build, shown on the menu)
			public int Gain;		// coins a production gives (a warehouse: its room for fish)
			public int Exp;			// exp a production gives
			public int Fish;		// fish a factory's production takes
			public string Name;		// the menu's English name
		}

		static Spec S(string id, int coin, int cash, int level, int time, int gain, int exp, string name, int fish = 0)
		{
			return new Spec { Id = id, Coin = coin, Cash = cash, Level = level, Time = time, Gain = gain, Exp = exp, Fish = fish, Name = name };
		}

		// Plain small values: the first items are affordable with a new account's 1000 coins and 10 cash.
		public static readonly Spec[] Houses = {
			S("House_01", 100, 0, 1, 60, 30, 2, "Wooden House"),
			S("House_02", 200, 0, 2, 120, 60, 3, "Blue House"),
			S("House_03", 400, 0, 3, 300, 120, 5, "Large Blue House"),
			S("House_04", 600, 0, 4, 600, 200, 8, "Green House"),
			S("House_05", 800, 0, 5, 900, 300, 10, "Small House"),
			S("House_cash_01", 0, 5, 1, 60, 100, 5, "Asian House"),
			S("Facilities_01", 1000, 0, 3, 600, 150, 6, "Market"),
			S("Facilities_02", 1500, 0, 4, 900, 250, 8, "Restaurant"),
			S("Facilities_03", 2000, 0, 5, 1200, 350, 10, "Inn"),
			S("Facilities_04", 2500, 0, 19, 1200, 400, 12, "Aquarium"),
			S("Facilities_05", 3000, 0, 24, 1500, 450, 14, "Research Lab"),
			S("Facilities_06", 3500, 0, 28, 1800, 500, 16, "Bank"),
			S("Facilities_sea_01", 1500, 0, 3, 600, 300, 10, "Ocean Wind Mill"),
			S("Facilities_sea_02", 500, 0, 7, 300, 100, 5, "Small Wharf"),
			S("Facilities_sea_03", 1000, 0, 10, 600, 200, 7, "Small Ocean Park"),
			S("Facilities_sea_04", 2000, 0, 18, 900, 300, 9, "Dolphine Park"),
			S("Facilities_sea_05", 2500, 0, 23, 1200, 400, 11, "Refinery Tower"),
			S("Facilities_sea_06", 3000, 0, 27, 1500, 450, 13, "Refinery"),
			S("Facilities_sea_07", 3500, 0, 29, 1800, 500, 15, "Ocean Guard Post"),
		};

		public static readonly Spec[] Factories = {
			S("Factory_01", 300, 0, 1, 120, 60, 3, "Dried Fish Factory", 10),
			S("Factory_02", 500, 0, 1, 300, 200, 5, "Fish Feed Factory", 150),
			S("Factory_03", 1000, 0, 3, 600, 300, 8, "Fish Cake Factory", 40),
			S("Factory_04", 1200, 0, 8, 600, 350, 9, "Fish Katsu Factory", 50),
			S("Factory_05", 1400, 0, 9, 600, 400, 10, "Fish Scale Factory", 60),
			S("Factory_06", 1600, 0, 12, 900, 450, 11, "Canned Food Factory", 70),
			S("Factory_07", 1800, 0, 14, 900, 500, 12, "Shrimp Burger Factory", 80),
			S("Factory_08", 2000, 0, 16, 900, 550, 13, "Salted Fish Factory", 90),
			S("Factory_09", 2200, 0, 18, 1200, 600, 14, "Canned Octopus Factory", 100),
			S("Factory_10", 2400, 0, 19, 1200, 650, 15, "Fish Sauce Factory", 110),
			S("Factory_11", 2600, 0, 25, 1200, 700, 16, "Fertilizer Factory", 120),
			S("Factory_13", 2800, 0, 27, 1500, 750, 17, "Frozen Food Factory", 130),
			S("Factory_14", 3000, 0, 28, 1500, 800, 18, "Fish Oil Factory", 140),
			S("Factory_15", 3200, 0, 29, 1500, 850, 19, "Pharmaceutical Factory", 150),
			S("Factory_sea_02", 2000, 0, 18, 900, 300, 9, "Dolphin Park", 60),
		};

		public static readonly Spec[] Warehouses = {
			S("Warehouse_01", 500, 0, 1, 5, 100, 5, "Small Storage"),
			S("Warehouse_02", 1500, 0, 3, 5, 300, 10, "Large Storage"),
			S("Warehouse_2x2_01", 3000, 0, 10, 5, 1000, 15, "Big Storage"),
			S("Warehouse_cash_01", 0, 10, 5, 5, 2000, 10, "Cash Storage"),
		};

		public static readonly Spec[] Decos = {
			S("Deco_Tree01", 50, 0, 1, 0, 0, 1, "Palm Tree"),
			S("Deco_02", 100, 0, 2, 0, 0, 1, "Fountain"),
			S("Deco_cash_01", 0, 2, 1, 0, 0, 1, "Statue"),
			S(GiftBox, 100, 0, 1, 0, 0, 1, "Gift Box"),
			S("Deco_10", 100, 0, 4, 0, 0, 1, "Swing"),
			S("Deco_11", 50, 0, 4, 0, 0, 1, "Pink Flowerbed"),
			S("Deco_13_sea", 300, 0, 6, 0, 0, 1, "Sea Lighthouse"),
			S("Deco_15", 100, 0, 7, 0, 0, 1, "No-Smoking Sign"),
			S("Deco_16", 50, 0, 8, 0, 0, 1, "Trash Can"),
			S("Deco_18", 100, 0, 9, 0, 0, 1, "Pipi Streetlight"),
			S("Deco_22", 150, 0, 10, 0, 0, 1, "Hotdog Cart"),
			S("Deco_24", 300, 0, 11, 0, 0, 1, "Observatory"),
			S("Deco_26", 150, 0, 12, 0, 0, 1, "Modern Streetlight"),
			S("Deco_27", 200, 0, 13, 0, 0, 1, "Tombstone"),
			S("Deco_28", 250, 0, 14, 0, 0, 1, "Small Well"),
			S("Deco_29", 400, 0, 15, 0, 0, 1, "Whale Statue"),
			S("Deco_30_sea", 400, 0, 16, 0, 0, 1, "Die Out Ocean Billboard"),
			S("Deco_31", 200, 0, 17, 0, 0, 1, "Beach Umbrella"),
			S("Deco_32", 150, 0, 17, 0, 0, 1, "Banana Tree"),
			S("Deco_36", 200, 0, 20, 0, 0, 1, "Beach Chair"),
			S("Deco_37", 500, 0, 22, 0, 0, 1, "Medium Well"),
			S("Deco_38", 800, 0, 23, 0, 0, 1, "Tennis Court"),
			S("Deco_39", 300, 0, 24, 0, 0, 1, "Square Bench"),
			S("Deco_40_sea", 600, 0, 26, 0, 0, 1, "Telco Billboard"),
			S("Deco_Monument_01", 1000, 0, 28, 0, 0, 1, "Monument"),
		};

		public static readonly Spec Road = S("Road", 10, 0, 1, 0, 0, 0, "Stone Road 1");

		static void RegisterBuildings()
		{
			foreach (Spec s in Houses) Preview("House", s, House(s), Sea(s));
			foreach (Spec s in Factories) Preview("Factory", s, Factory(s), Sea(s));
			foreach (Spec s in Warehouses) Preview("Warehouse", s, Warehouse(s), false);
			foreach (Spec s in Decos) Preview("Deco", s, Deco(s), Sea(s));
			Preview("Road", Road, RoadItem(), false);
			Harbors();
		}

		static bool Sea(Spec s)
		{
			return s.Id.Contains("sea");
		}

		// ---- built items

		// What every building has: a root on the Building layer (tile checks refuse to build over it) with the
		// collider taps hit, its picture, and a tile checker on its tile (sea buildings stand 88 off the sea tile's
		// corner pivot, so theirs sits back over the tile).
		static GameObject Building(string path, Spec s, bool sea, out BoxCollider box, out GameObject image)
		{
			GameObject root = Registered(path);
			root.layer = BuildingLayer;
			box = Box(root, new Vector3(0f, 40f, 0f), new Vector3(70f, 80f, 70f));
			image = Visual("Image", root.transform);
			if (sea)
				Checker<TileCheckerSea>(root.transform, -Cell / 2f + 12f, -Cell / 2f + 12f);
			else
				Checker<TileChecker>(root.transform);
			return root;
		}

		// A house or facility (tag "Factory", as QuestScanner and the previews find buildings): HouseController (built in
		// buildTime, then produces coins over and over), its CostBehaviour, and FSMLoader with the house states (the first
		// is the one a new house starts in).
		static GameObject House(Spec s)
		{
			BoxCollider box;
			GameObject image;
			GameObject root = Building("Prefab/House/Builded/" + s.Id, s, Sea(s), out box, out image);
			root.tag = "Factory";
			// Its strings as the prefab serialized them: "" (friendID is "" for an item nobody helped).
			HouseController house = SceneKit.Serialized(root.AddComponent<HouseController>());
			root.AddComponent<CostBehaviour>();
			States(root, "HouseBuildingState", "HouseWorkReadyState", "HouseWorkingState", "HouseWorkEndState");
			house.completeObject = image;
			house.myCollider = box;
			house.buildingObject = scaffolding;
			house.expIconPrefab = expIcon;
			house.coinIconPrefab = coinIcon;
			house.situationIconPrefab = situationIcon;
			house.MoveItem = moveItem;
			house.helpFriend = helpFriend;
			house.destroySound = destroySound;
			house.crowdedSound = crowdedSound;
			house.buildTime = 5f;
			house.productionTime = s.Time;
			house.completeCoin = s.Gain;
			house.completeExpValue = s.Exp;
			house.expValue = s.Exp;
			house.costValue = s.Coin;
			house.cashValue = s.Cash;
			if (s.Id == "Facilities_sea_01") house.imageWing = Visual("Wing", root.transform);
			return root;
		}

		// A factory: started with fish (its CostBehaviour), it produces coins once, then waits for the next start.
		static GameObject Factory(Spec s)
		{
			BoxCollider box;
			GameObject image;
			GameObject root = Building("Prefab/Factory/Builded/" + s.Id, s, Sea(s), out box, out image);
			root.tag = "Factory";
			FactoryController factory = SceneKit.Serialized(root.AddComponent<FactoryController>());
			root.AddComponent<CostBehaviour>().fish = s.Fish;
			States(root, "FactoryBuildingState", "FactoryWorkReadyState", "FactoryWorkingState", "FactoryWorkEndState");
			factory.completeObject = image;
			factory.myCollider = box;
			factory.buildingObject = scaffolding;
			factory.expIconPrefab = expIcon;
			factory.coinIconPrefab = coinIcon;
			factory.situationIconPrefab = situationIcon;
			factory.MoveItem = moveItem;
			factory.helpFriend = helpFriend;
			factory.destroySound = destroySound;
			factory.factoryWorkingSound = Sound("FactoryWorkingSound");
			factory.workOff = Visual("WorkOff", root.transform);
			factory.smoke = Visual("Smoke", root.transform);
			factory.buildTime = 5f;
			factory.productionTime = s.Time;
			factory.useFish = s.Fish;
			factory.completeCoin = s.Gain;
			factory.completeExpValue = s.Exp;
			factory.expValue = s.Exp;
			factory.costValue = s.Coin;
			factory.cashValue = s.Cash;
			return root;
		}

		// A warehouse (tag "Warehouse"): adds its room for fish once built.
		static GameObject Warehouse(Spec s)
		{
			BoxCollider box;
			GameObject image;
			GameObject root = Building("Prefab/Warehouse/Builded/" + s.Id, s, false, out box, out image);
			root.tag = "Warehouse";
			WarehouseController warehouse = root.AddComponent<WarehouseController>();
			warehouse.completeObject = image;
			warehouse.myCollider = box;
			warehouse.buildingObject = Visual("Scaffolding", root.transform);
			warehouse.MoveItem = MoveItemChild(root.transform);
			warehouse.expIconPrefab = expIcon;
			warehouse.coinIconPrefab = coinIcon;
			warehouse.situationIconPrefab = situationIcon;
			warehouse.timerPrefab = timer;
			warehouse.gagebarPrefab_Info = gageBar;
			warehouse.buildTime = s.Time;
			warehouse.addWarehouse = s.Gain;
			warehouse.expValue = s.Exp;
			warehouse.costValue = s.Coin;
			warehouse.cashValue = s.Cash;
			return root;
		}

		static GameObject Deco(Spec s)
		{
			BoxCollider box;
			GameObject image;
			GameObject root = Building("Prefab/Deco/Builded/" + s.Id, s, Sea(s), out box, out image);
			root.tag = "Deco";
			DecoController deco = root.AddComponent<DecoController>();
			deco.completeObject = image;
			deco.myCollider = box;
			deco.MoveItem = MoveItemChild(root.transform);
			deco.costValue = s.Coin;
			deco.cashValue = s.Cash;
			return root;
		}

		// The road: tagged "Road", which the buildings' tile checkers look for beside them. Its first child is its
		// picture (RoadController takes GetChild(0)).
		static GameObject RoadItem()
		{
			BoxCollider box;
			GameObject image;
			GameObject root = Registered("Prefab/Road/Road");
			root.tag = "Road";
			root.layer = BuildingLayer;
			image = Visual("Image", root.transform);
			box = Box(root, new Vector3(0f, 5f, 0f), new Vector3(Cell, 10f, Cell));
			Checker<TileChecker>(root.transform);
			RoadController road = root.AddComponent<RoadController>();
			road.completeObject = image;
			road.myCollider = box;
			road.MoveItem = MoveItemChild(root.transform);
			road.roads = Roads();
			road.costValue = Road.Coin;
			return root;
		}

		// Road pictures for each road shape and direction (blank).
		static RoadController.Road[] Roads()
		{
			RoadController.Road[] roads = new RoadController.Road[5];
			for (int i = 0; i < roads.Length; i++)
				roads[i] = new RoadController.Road { type = (RoadController.RoadType)i, directionTextures = Textures(4) };
			return roads;
		}

		// The move arrows as a child: these controllers switch it off in their Start; a press on the arrows starts a drag.
		static GameObject MoveItemChild(Transform parent)
		{
			GameObject item = Part("MoveItem", parent, 0f, 0f, 0f);
			GameObject arrows = Visual("Arrows", item.transform);
			arrows.tag = "preview";
			Box(arrows, new Vector3(0f, 40f, 0f), new Vector3(80f, 80f, 80f));
			return item;
		}

		// FSMLoader with its states (the first is the one an item starts in) and an empty current state, as the
		// inspector serializes it.
		static void States(GameObject root, params string[] states)
		{
			FSMLoader fsm = root.AddComponent<FSMLoader>();
			fsm.states = states;
			fsm.curruntStateString = "";
		}

		// ---- previews

		// A preview (tag "Preview", one at a time): it starts on the ground tile in the middle of the screen, follows
		// taps on ground tiles, and its confirm icon places the building there and pays through its CostBehaviour. Its
		// picture carries the "preview" tag that starts a drag.
		static void Preview(string family, Spec s, GameObject built, bool sea)
		{
			string name = s == Road ? "PreviewRoad" : "Preview" + s.Id;
			GameObject root = Registered("Prefab/" + family + "/" + name);
			root.tag = "Preview";
			GameObject image = Visual("Image", root.transform);
			image.tag = "preview";
			Box(image, new Vector3(0f, 30f, 0f), new Vector3(60f, 60f, 60f));
			if (sea)
				Checker<TileCheckerSea>(root.transform, -Cell / 2f, -Cell / 2f);
			else
				Checker<TileChecker>(root.transform);
			CostBehaviour cost = root.AddComponent<CostBehaviour>();
			cost.coin = s.Coin;
			cost.cash = s.Cash;
			cost.requireLevel = s.Level;
			if (built.GetComponent<HouseController>() != null)
			{
				PreviewHouseController3D preview = root.AddComponent<PreviewHouseController3D>();
				preview.buildFactoryPrefab = built;
				preview.imageObject = image;
				preview.audioClip = constructionSound;
			}
			else if (built.GetComponent<FactoryController>() != null)
			{
				PreviewFactoryController3D preview = root.AddComponent<PreviewFactoryController3D>();
				preview.buildFactoryPrefab = built;
				preview.imageObject = image;
				preview.audioClip = constructionSound;
			}
			else if (built.GetComponent<RoadController>() != null)
			{
				PreviewRoadController_a preview = root.AddComponent<PreviewRoadController_a>();
				preview.buildRoadPrefab = built;
				preview.imageObject = image;
				preview.roads = Roads();
				preview.audioClip = constructionSound;
			}
			else if (built.GetComponent<DecoController>() != null)
			{
				// The decorations' 3D preview: it places a DecoController (the 1x1 one below sets a WarehouseController
				// on its confirm, so it is the warehouses').
				PreviewDecoController3D preview = root.AddComponent<PreviewDecoController3D>();
				preview.buildDecoPrefab = built;
				preview.imageObject = image;
			}
			else
			{
				PreviewDecoController3D_1x1 preview = root.AddComponent<PreviewDecoController3D_1x1>();
				preview.buildDecoPrefab = built;
				preview.imageObject = image;
			}
		}

		// ---- harbors

		// Harbor_01..04 (tag "Harbor"; its maxShipCount limits the coin ships): a tap on it opens its panel
		// ("InformationBg_Harbor") with the upgrade and close buttons; the upgrade places the next harbor, which
		// stands where the prefab stands: the starting island's harbor place. The panel and its buttons are seen by
		// the GuiCamera off the GUI layer, as HarborController's Update reads a tap on its close button, and go with
		// the panel when it is hidden (CloseButton, Trade_immediately).
		static void Harbors()
		{
			GameObject next = null;
			for (int level = 4; level >= 1; level--)
			{
				GameObject root = Registered("Prefab/Harbor/Harbor_0" + level);
				root.transform.position = Island + new Vector3(0f, 0f, -100f);
				root.tag = "Harbor";
				root.layer = BuildingLayer;
				Box(root, new Vector3(0f, 30f, 0f), new Vector3(80f, 60f, 80f));
				root.AddComponent<AudioSource>();
				root.AddComponent<CostBehaviour>().coin = 500 * level;
				HarborController harbor = root.AddComponent<HarborController>();
				harbor.harborLevel = level;
				harbor.maxShipCount = 1 + 2 * level;
				harbor.completeObject = Visual("Image", root.transform);
				harbor.nextHarbor = next ?? root;
				GameObject panel = Visual("InformationBg_Harbor", root.transform);
				panel.transform.position = GuiSpot + new Vector3(250f, 250f, 0f);
				harbor.informationBGPrefab = panel;
				harbor.tip_text = Label("Text_Tip", panel.transform);
				harbor.shipLimit = Label("Text_ShipLimit", panel.transform);
				harbor.shipCount = Label("Text_ShipCount", panel.transform);
				harbor.upgradeButton = Button("Button_Upgrade", panel.transform, harbor, "UpgradeButton", 60f, -30f).gameObject;
				harbor.closeButton = Button("Button_Close", panel.transform, harbor, "CloseButton", 120f, 30f).gameObject;
				next = root;
			}
		}
	}
}
