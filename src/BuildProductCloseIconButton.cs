/*
 * Closes the sea selection panel that is this button's parent. It ends the button's press
 * animation, plays the parent's hide clip and tells the parent to disable input on its children.
 * It destroys the parent once the clip has finished and asks the ShipInfo clone to show itself.
 * During certain tutorial steps it makes sure a tutorial message exists, sets its text by the UID
 * country code and attaches a pointer to the fishing work button.
 */
using UnityEngine;

public class BuildProductCloseIconButton : MonoBehaviour {

  GUIHitSizeAnimator hitAnimator;
  void Start() {
    hitAnimator = GetComponent<GUIHitSizeAnimator>();
  }

  // 바다 선택 창을 닫고 튜토리얼 안내 표시
  public void CloseBuildBase() {
    hitAnimator.EndHitAnimation();
    GameObject shipInfo = GameObject.Find("ShipInfo(Clone)");
    
    transform.parent.animation.Play("FishBaseHide");
    transform.parent.SendMessage("StartGUIAnimation", "FishBaseHide");
    transform.parent.gameObject.SendMessage("ChildDeactiveCompnent");
    // The delay equals the hide clip's length, so the panel is destroyed only after it has visibly
    // slid out; destroying it at once would cut the animation short.
    Invoke("DelayDeactive", transform.parent.animation["FishBaseHide"].length);
    shipInfo.SendMessage("ShowMe");

	TutorialManager tm = GameObject.FindGameObjectWithTag ("QuestManager").GetComponent<TutorialManager>();
	QuestManager qm = GameObject.FindGameObjectWithTag ("QuestManager").GetComponent<QuestManager>();
	if(tm.TutorialReturn() == "TQ_002" || (tm.TutorialReturn() == "TQ_006" && qm.isQuesting && Application.loadedLevelName == "Level" )) {
				tm.CircleOff ();
				// The message prefab is created only when no clone exists yet, so repeated closes
				// reuse one message; "ENG" and "CHN" pick English or Chinese text, anything else
				// the Korean fallback.
				if(GameObject.Find("Tutorial_Message(Clone)") == null) {
					GameObject messageResources = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Message")) as GameObject;
						}
		Tutorial_ToolTipController tm_2 = GameObject.Find("Tutorial_Message(Clone)").GetComponent<Tutorial_ToolTipController>();
		if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG") {
						tm_2.ChangeText("Press 'Start Fishing' button to choose what type of fish to catch");
				} else if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN") {
						tm_2.ChangeText("点击‘钓鱼’按钮，选择捕鱼类型");
				} else {
						tm_2.ChangeText("Fishing버튼을 눌러 어업의 종류를 선택합니다.");
				}

		GameObject pointer = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Pointer")) as GameObject;
		pointer.transform.parent = GameObject.Find("FishWorkButton").gameObject.transform;
		pointer.transform.position = pointer.transform.parent.gameObject.transform.position;
				}
  }
  // 바다 숨기기 애니메이션 실행후 삭제
  void DelayDeactive() {
    Destroy(transform.parent.gameObject);
  }
}
