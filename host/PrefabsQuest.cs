// The tutorial's and the main quests' windows (Quest/UI/Prefab/...) and the level-up window (Prefab/Level/Level_N):
// the talk windows advance on a touch and pick their character among children named as chaSetter looks for them.
using System.Reflection;
using UnityEngine;

namespace Host
{
	public static partial class Prefabs
	{
		static void RegisterQuest()
		{
			// Pointers and circles of the tutorial: TutorialManager.CircleOff removes them by their tag.
			foreach (string name in new[] { "Tutorial_Pointer", "Tutorial_Pointer_MainCamera", "Tutorial_Pointer_Build" })
			{
				GameObject pointer = Registered("Quest/UI/Prefab/" + name);
				pointer.tag = "TutorialArrow";
				pointer.AddComponent<MeshRenderer>();
			}
			TutorialProceed();
			TalkWindow<Tutorial_talk_window>("Quest/UI/Prefab/Tutorial_talk_window");
			TalkWindow<talk_window>("Quest/UI/Prefab/quest_talk_window");
			MainReward();
			for (int level = 2; level <= 30; level++) LevelUp(level);
		}

		// The character pictures the talk windows show, by the Sprite names chaSetter looks for.
		static readonly string[][] TalkCharacters = {
			new[] { "CHA_LUCI", "cha_luci" }, new[] { "CHA_DUFF", "cha_duff" }, new[] { "CHA_PETER", "cha_philip" },
			new[] { "CHA_TRACY", "cha_catherine" }, new[] { "CHA_REVERSE_LUCI", "cha_luci_reverse" },
			new[] { "CHA_REVERSE_DUFF", "cha_duff_reverse" }, new[] { "CHA_REVERSE_PETER", "cha_philip_reverse" },
			new[] { "CHA_REVERSE_TRACY", "cha_catherine_reverse" },
		};

		// A talk window: its characters, name plates, talk bars and texts as children (by the script's field names).
		static void TalkWindow<T>(string path) where T : MonoBehaviour
		{
			GameObject root = Window(path);
			T window = root.AddComponent<T>();
			foreach (string[] character in TalkCharacters)
			{
				GameObject picture = Visual(character[1], root.transform);
				picture.AddComponent<Sprite>();
				SetField(window, character[0], picture);
			}
			FillChildren(window, root.transform);
			SceneKit.SetLayer(root, "GUI");
		}

		// Tutorial_Proceed: the tutorial step's goal and reward; any touch closes it (PanelClose), as does its close
		// button (Button_Close_Quest: the step is being played from when the window shows, and closing it points the
		// tutorial's circles again).
		static void TutorialProceed()
		{
			GameObject root = Window("Quest/UI/Prefab/Tutorial_Proceed");
			Tutorial_Proceed_Window window = root.AddComponent<Tutorial_Proceed_Window>();
			FillChildren(window, root.transform);
			root.AddComponent<PanelClose>();
			Button<Button_Close_Quest>("Button_Close", root.transform, "CloseButton", 200f, 150f);
			SceneKit.SetLayer(root, "GUI");
		}

		// main_reward: the finished main quest's reward, filled by QuestManager.GetReward (the children it finds by
		// name); its close button (QuitMe) marks the next quest's talk as not yet seen.
		static void MainReward()
		{
			GameObject root = Window("Quest/UI/Prefab/main_reward");
			Label("quest_message", root.transform);
			Label("exp_message", root.transform);
			Label("coin_message", root.transform);
			foreach (string name in new[] { "cha_luci", "cha_duff", "cha_peter", "cha_tracy" })
				Visual(name, root.transform).AddComponent<Sprite>();
			QuitMe quit = Button<QuitMe>("Button_Close", root.transform, "Quit", 200f, 150f);
			quit.talk_window = Resources.Load("Quest/UI/Prefab/quest_talk_window") as GameObject;
			SceneKit.SetLayer(root, "GUI");
		}

		// Level_N (tag "LevelUp"): PlayerManager.AddExp shows it; its PanelLevel (LevelClose) offers the level's reward
		// in coins, fish or cash, and closes its parent once map.php takes it.
		static void LevelUp(int level)
		{
			GameObject root = Window("Prefab/Level/Level_" + level);
			root.tag = "LevelUp";
			GameObject panel = Part("PanelLevel", root.transform);
			LevelClose close = panel.AddComponent<LevelClose>();
			Label("CoinText", panel.transform);
			Label("FishText", panel.transform);
			Label("CashText", panel.transform);
			Button("Button_LevelCoin", panel.transform, close, "ClickButtonCoin", -100f, -80f);
			Button("Button_LevelFish", panel.transform, close, "ClickButtonFish", 0f, -80f);
			Button("Button_LevelCash", panel.transform, close, "ClickButtonCash", 100f, -80f);
			SceneKit.SetLayer(root, "GUI");
		}

		// ---- reflection helpers for windows with many parts

		static void SetField(object script, string field, object value)
		{
			FieldInfo f = script.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public);
			if (f != null) f.SetValue(script, value);
		}

		// Makes a child for every public GameObject / SpriteText field of the script that is still empty, named after
		// the field: a picture for a GameObject (a name plate, NAME_..., holds a text), a label for a SpriteText.
		static void FillChildren(MonoBehaviour script, Transform parent)
		{
			foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
			{
				if (f.GetValue(script) as UnityEngine.Object != null) continue;
				if (f.FieldType == typeof(GameObject))
				{
					GameObject child = Visual(f.Name, parent);
					if (f.Name.StartsWith("NAME_")) child.AddComponent<SpriteText>();
					f.SetValue(script, child);
				}
				else if (f.FieldType == typeof(SpriteText))
					f.SetValue(script, Label(f.Name, parent));
			}
		}
	}
}
