// Prefabs of the minigames and the gift box that the families above leave out: the liner minigame's exit question
// (MiniGame/Warning_Liner_Question) and its dancers (MiniGame/<Name>_<Mood>, tag "MiniGameAvatar", which
// MiniGameManager clears), the gift box Deco_xmas12_box01 as the island places it (a decoration with
// EventBoxController, its closed picture and its opening "Deco_Box_Open"), and the box's daily-limit warning.
using UnityEngine;

namespace Host
{
	public static partial class Prefabs
	{
		// The gift box in the build menu's decorations (Decos): 5 a day, per PlayerPrefs "TrasureBoxState".
		public const string GiftBox = "Deco_xmas12_box01";

		static void RegisterExtras()
		{
			LinerQuestion();
			string[] dancers = { "Duff", "Catherine", "Luci" };
			string[] moods = { "Normal", "Wow", "Good", "Bad" };
			for (int i = 0; i < dancers.Length; i++)
				foreach (string mood in moods)
					Dancer(dancers[i], mood, -200f + 200f * i);
			GiftBoxParts();
			Warning("xmas_error", "You can open only 5 gift boxes a day.");
		}

		// Asked when the player leaves the liner minigame: OK ends it (the liner sails off), Cancel plays on.
		static void LinerQuestion()
		{
			GameObject root = Window("MiniGame/Warning_Liner_Question");
			root.transform.position = GuiSpot + new Vector3(0f, 0f, -20f);
			LinerExitQuestion question = root.AddComponent<LinerExitQuestion>();
			Label("Text_Question", root.transform, "Leave the tourist game? There is no reward.");
			Button("Button_OK", root.transform, question, "ClickButton", -60f, -60f);
			Button("Button_Cancel", root.transform, question, "ReturnGame", 60f, -60f);
			SceneKit.SetLayer(root, "GUI");
		}

		// A dancer's picture over the minigame (blank art).
		static void Dancer(string name, string mood, float x)
		{
			GameObject root = Registered("MiniGame/" + name + "_" + mood);
			root.tag = "MiniGameAvatar";
			root.transform.position = GuiSpot + new Vector3(x, 150f, 10f);
			root.AddComponent<MeshRenderer>();
			SceneKit.SetLayer(root, "GUI");
		}

		// The built gift box (registered with the decorations): a tap opens it ("Deco_Box_Open" plays for 3.8 s, then
		// EventBoxController asks random_box.php and removes the box).
		static void GiftBoxParts()
		{
			GameObject root = (GameObject)Resources.Load("Prefab/Deco/Builded/" + GiftBox);
			EventBoxController box = root.AddComponent<EventBoxController>();
			box.OriginalImage = root.GetComponent<DecoController>().completeObject;
			box.EventBox = Visual("Deco_Box_Open", root.transform, 0f, 30f, 0f);
			box.EventBox.AddComponent<AnimationKillMe>();
		}
	}
}
