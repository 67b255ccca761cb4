// The build panel of the "Level" scene: GUIManager's UILeft prefab with its five category buttons
// (UIRightScrollList), each opening a scroll list of BuildButton entries. A list's prefab holds its first entry; each
// entry appends the next one from Resources "Prefab/UIScroll/<nextButtonString>", so the rest of a menu is registered
// there as a chain of "Sc_<button>" items (list -> item -> frame -> button: the list is three parents up).
using UnityEngine;
using static Host.SceneKit;

namespace Host
{
	public static class LevelMenus
	{
		// One menu entry: the button's name (the tutorial and BuildButton read it), the preview or ship prefab it
		// loads from "Prefab/<preview>", and the inspector values of its BuildButton.
		class Entry
		{
			public string Name, Preview, Label, Time = "";
			public int Coin, Cash, Level = 1, UseFish, GetCoin;
			public bool CoinShip;

			public Entry(string name, string preview, string label)
			{
				Name = name;
				Preview = preview;
				Label = label;
			}
		}

		static readonly string[] Categories = { "UILeft01_Ship", "UILeft02_Factory", "UILeft03_House", "UILeft04_Deco", "UILeft05_Expand" };

		// The items of Prefabs (their prices, levels and times), by category. The buttons the tutorial points at keep
		// the names it finds (Ship01, Ship_Cash_01, Factory_01, House_01, Facilities_sea_01, Deco_Road01,
		// Warehouse_01); a button priced in cash has "Cash" in its name, as BuildButton reads the price by name.
		static Entry[][] Catalog()
		{
			System.Collections.Generic.List<Entry> ships = new System.Collections.Generic.List<Entry>();
			foreach (Prefabs.ShipSpec ship in Prefabs.Ships)
			{
				bool cash = ship.Type.Contains("cash");
				string name = cash ? ship.Type.Replace("cash", "Cash") : ship.Type.Replace("_", "");
				ships.Add(new Entry(name, "Ship/" + ship.Type, ship.Name) { Coin = ship.Coin, Cash = ship.Cash, Level = ship.Level, CoinShip = !cash });
			}
			System.Collections.Generic.List<Entry> decos = new System.Collections.Generic.List<Entry>();
			decos.Add(Item("Deco_Road01", "Road/PreviewRoad", Prefabs.Road));
			foreach (Prefabs.Spec deco in Prefabs.Decos)
				decos.Add(Item(deco.Id, "Deco/Preview" + deco.Id, deco));
			return new Entry[][] {
				ships.ToArray(),
				Family("Factory", Prefabs.Factories),
				Family("House", Prefabs.Houses),
				decos.ToArray(),
				Family("Warehouse", Prefabs.Warehouses),
			};
		}

		static Entry[] Family(string family, Prefabs.Spec[] specs)
		{
			Entry[] entries = new Entry[specs.Length];
			for (int i = 0; i < specs.Length; i++)
				entries[i] = Item(specs[i].Id, family + "/Preview" + specs[i].Id, specs[i]);
			return entries;
		}

		static Entry Item(string name, string preview, Prefabs.Spec spec)
		{
			return new Entry(name.Replace("cash", "Cash"), preview, spec.Name) {
				Coin = spec.Coin, Cash = spec.Cash, Level = spec.Level, UseFish = spec.Fish, GetCoin = spec.Gain,
				Time = spec.Time >= 60 ? spec.Time / 60 + "m" : spec.Time + "s",
			};
		}

		// GUIManager.uiLeft: the build panel (cloned as "UILeft(Clone)", turned 180 degrees about y), hidden until
		// the build button brings it in.
		public static GameObject BuildPanel()
		{
			GameObject root = Runtime.NewPrefab("UILeft");
			UIBistateInteractivePanel panel = root.AddComponent<UIBistateInteractivePanel>();
			panel.Hide();
			Entry[][] catalog = Catalog();
			for (int i = 0; i < Categories.Length; i++)
			{
				UIRightScrollList category = Button<UIRightScrollList>(Categories[i], root.transform);
				// The panel is turned about y, so its local x runs the other way.
				category.transform.localPosition = new Vector3(-200f, 150f - 70f * i, 0f);
				category.uiRightPanel = panel;
				category.uiRightScroll = ScrollList(Categories[i], catalog[i]);
				category.uiRightBG = Background(Categories[i]);
			}
			SetLayer(root, LevelSocial.GuiLayer);
			return root;
		}

		// GUIManager's five right panels (UIRight01-05): empty; the category lists above replaced them.
		public static GameObject EmptyRightPanel(string name)
		{
			GameObject root = Runtime.NewPrefab(name);
			SetLayer(root, LevelSocial.GuiLayer);
			return root;
		}

		// A category's list (tag "UIScroll"): its first entry, and the rest registered for the chain.
		static GameObject ScrollList(string category, Entry[] entries)
		{
			GameObject list = Runtime.NewPrefab("UIScroll_" + category.Substring(category.LastIndexOf('_') + 1));
			list.tag = "UIScroll";
			list.transform.position = new Vector3(-850f, -100f, -10f);
			list.AddComponent<UIScrollList>();
			for (int i = 0; i < entries.Length; i++)
			{
				string next = i + 1 < entries.Length ? "Sc_" + entries[i + 1].Name : string.Empty;
				if (i == 0)
				{
					Item(entries[i], next, list.transform, i);
				}
				else
				{
					GameObject item = Item(entries[i], next, null, i);
					SetLayer(item, LevelSocial.GuiLayer);
					Resources.Register("Prefab/UIScroll/" + item.name, item);
				}
			}
			SetLayer(list, LevelSocial.GuiLayer);
			return list;
		}

		static GameObject Background(string category)
		{
			GameObject bg = Runtime.NewPrefab("UIScrollBG_" + category.Substring(category.LastIndexOf('_') + 1));
			bg.tag = "UIScroll";
			bg.transform.position = new Vector3(-850f, -100f, -5f);
			bg.AddComponent<MeshRenderer>();
			SetLayer(bg, LevelSocial.GuiLayer);
			return bg;
		}

		// "Sc_<name>" -> "Frame" -> "<name>" (BuildButton) with its labels, image and level badge; the index-th entry
		// stands where the list lays it out, side by side in rows of twelve (the stand-in's list lays nothing out).
		static GameObject Item(Entry entry, string next, Transform list, int index)
		{
			// The list's own first item is named as a listed clone, as the tutorial finds it ("Sc_Warehouse_01(Clone)").
			GameObject item = list == null ? Runtime.NewPrefab("Sc_" + entry.Name) : Obj("Sc_" + entry.Name + "(Clone)", list);
			item.transform.position = new Vector3(-850f + 90f * (index % 12), -100f - 100f * (index / 12), -10f);
			GameObject frame = Obj("Frame", item.transform);
			BuildButton button = Button<BuildButton>(entry.Name, frame.transform);
			button.gameObject.tag = "BuildButtons";
			button.gameObject.AddComponent<MeshRenderer>();
			button.previewPrefabString = entry.Preview;
			button.nextButtonString = next;
			button.coin = entry.Coin;
			button.cash = entry.Cash;
			button.requireLevel = entry.Level;
			button.useFish = entry.UseFish;
			button.getCoin = entry.GetCoin;
			button.buildTime = entry.Time;
			button.itemName = button.itemName_Eng = button.itemName_Ina = button.itemName_Chn = entry.Label;
			button.buildLevelText = Label("Text_Level", button.transform);
			button.buildNameText = Label("Text_Name", button.transform);
			button.buildTimeText = Label("Text_Time", button.transform);
			button.useFishText = Label("Text_UseFish", button.transform);
			button.getCoinText = Label("Text_GetCoin", button.transform);
			button.buildMoneyText = Label("Text_Money", button.transform);
			button.buildImage = Obj("Image", button.transform).AddComponent<Sprite>();
			button.buildImage.gameObject.AddComponent<MeshRenderer>();
			button.levelBG = Obj("LevelBG", button.transform).AddComponent<Sprite>();
			button.levelBG.gameObject.AddComponent<MeshRenderer>();
			if (entry.CoinShip)
				button.warning_ShipLimit = LevelPrefabs.WarningShipLimit();
			return item;
		}

		// A label BuildButton tints through its renderer.
		static SpriteText Label(string name, Transform parent)
		{
			SpriteText text = Text(name, parent);
			text.gameObject.AddComponent<MeshRenderer>();
			return text;
		}
	}
}
