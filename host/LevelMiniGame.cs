// The liner minigame's prefabs of the "Level" scene: LinerManager.LinerObject (the liner that sails in to the
// harbor) and the liner's MiniGameObject (the timing game, on the interface plane). Its judgement marks are
// prefabs of their own.
using UnityEngine;
using static Host.SceneKit;

namespace Host
{
	public static class LevelMiniGame
	{
		// The liner sails west (-x) until it is past x 1756.8 and anchors there; its status icon (Bicon) then invites
		// a tap that starts the minigame, and afterwards it leaves east. It appears in the sea off the starting
		// island, on screen (west of that line it anchors at once).
		public static Liner Liner()
		{
			GameObject root = Runtime.NewPrefab("Liner");
			root.transform.position = LevelScene.IslandCenter + new Vector3(350f, 20f, -300f);
			root.AddComponent<AudioSource>();
			Box(root, new Vector3(120f, 60f, 60f));
			Liner liner = root.AddComponent<Liner>();
			liner.Velocity = 60f;
			liner.BaseSpawndPosition = root.transform.position;
			liner.HarborPosition = root.transform.position;
			liner.LinerToDownLeftSide = Obj("LinerToDownLeftSide", root.transform);
			liner.LinerToDownRightSide = Obj("LinerToDownRightSide", root.transform);
			liner.LinerToUpLeftSide = Obj("LinerToUpLeftSide", root.transform);
			liner.LinerToUpRightSide = Obj("LinerToUpRightSide", root.transform);
			GameObject status = Obj("LinerStatusIcon", root.transform);
			status.transform.localPosition = new Vector3(0f, 80f, 0f);
			Box(status, new Vector3(40f, 40f, 40f));
			liner.Bicon = Obj("Bicon", status.transform);
			liner.MiniGameObject = MiniGame();
			return liner;
		}

		// The timing game: a bar runs right and back three times; the touch button judges the arrow against the
		// right and left marks. Finish pays the coin reward through the liner; exit asks first.
		static MiniGameManager MiniGame()
		{
			GameObject root = Runtime.NewPrefab("MiniGame");
			root.transform.position = new Vector3(-589.3617f, -82.64362f, -120f);
			MiniGameManager game = root.AddComponent<MiniGameManager>();
			// Its intro text is set in the player's language at the start (the message label, later the game's).
			WarningLocaleController locale = root.AddComponent<WarningLocaleController>();
			game.GameNumbers = 3;
			game.SliderLeftPosX = -800f;
			game.SliderRightPosX = -380f;
			game.Velocity = 1f;
			game.BaseAcceleration = 0.1f;
			game.AdjustAcceleration = 0.05f;
			game.IdleTimePerSec = 1;
			game.RestartedTimePerSec = 3;
			game.JudgementMentPosX = new float[] { -700f, -590f, -480f };
			game.Bar = Mark("Bar", root.transform, -800f, 0f, 10f);
			game.ArrowTop = Mark("ArrowTop", root.transform, -800f, 40f, 20f);
			game.ArrowDown = Mark("ArrowDown", root.transform, -800f, -40f, 20f);
			game.RightJudgement = Mark("RightJudgement", root.transform, -470f, 0f, 60f);
			game.LeftJudgement = Mark("LeftJudgement", root.transform, -770f, 0f, 60f);
			game.st = locale.Text01 = Text("Text_Message", root.transform);
			game.JudgementPerfect = Ment("Judgement_Perfect");
			game.JudgementGood = Ment("Judgement_Good");
			game.JudgementBad = Ment("Judgement_Bad");
			game.JudgementWow = Ment("Judgement_Wow");
			game.JudgementNice = Ment("Judgement_Nice");
			game.JudgementMiss = Ment("Judgement_Miss");
			// Each button at its own place: the touch button below the bar, start (later finish) above it, exit at the corner.
			game.TouchButton = Button<ButtonMiniGame>("TouchButton", root.transform, "ClickButton").gameObject;
			game.TouchButton.transform.localPosition = new Vector3(0f, -150f, 0f);
			game.StartButton = Button<ButtonMiniGame>("StartButton", root.transform, "StartButton").gameObject;
			game.StartButton.transform.localPosition = new Vector3(0f, 100f, 0f);
			game.FinishButton = Button<ButtonMiniGame>("FinishButton", root.transform, "FinishButton").gameObject;
			game.FinishButton.transform.localPosition = new Vector3(0f, 100f, 0f);
			game.ExitButton = Button<LinerExitButton>("ExitButton", root.transform).gameObject;
			game.ExitButton.transform.localPosition = new Vector3(250f, 150f, 0f);
			SetLayer(root, LevelSocial.GuiLayer);
			return game;
		}

		// A sprite of the game at (x, y) on the game's plane, with its width.
		static GameObject Mark(string name, Transform parent, float x, float y, float width)
		{
			GameObject go = Obj(name, parent);
			go.transform.position = new Vector3(x, parent.position.y + y, parent.position.z - 1f);
			Sprite sprite = go.AddComponent<Sprite>();
			sprite.width = width;
			sprite.height = 20f;
			return go;
		}

		// A judgement mark shown after a pass ("Perfect", "Wow"...).
		static GameObject Ment(string name)
		{
			GameObject root = Runtime.NewPrefab(name);
			root.transform.position = new Vector3(-589.3617f, 0f, -125f);
			Text("Text", root.transform, name.Substring(name.IndexOf('_') + 1));
			SetLayer(root, LevelSocial.GuiLayer);
			return root;
		}
	}
}
