/*
 * Shows a warning panel cloned from Warning_Imm when this object is tapped or ClickButton is
 * called. Start reads the grandparent's name and takes the matching working-state component from
 * it, then starts ImmStart. ImmStart clones the prefab hidden and parents it under the first state
 * found, in the order factory, house, ship, sea. It then fetches the Warning_immCom on ButtonOK of
 * the grandparent's Warning_Panel_Imm(Clone) child. If no name matches, the clone stays unparented
 * and wimm stays null.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ImmComplete:MonoBehaviour {
		
		PlayerManager playerManager;
		
		FactoryWorkingState fws;
		HouseWorkingState hws;
		ShipWorkingState sws;
		SeaRefreshingState srs;
		
		float startTime;
		Vector3 hitPosi;
		
		RaycastHit hitInfo;
		Ray ray;
		Vector3 goPosition;
		
		public GameObject Warning_Imm;
		public int cash;
		
		Warning_immCom wimm;
		
		float ct;
		GameObject imm;
		
		
		void Start()
		{
				playerManager = GameObject.FindWithTag ("PlayerManager").GetComponent("PlayerManager") as PlayerManager;

			

				// The four name tests are independent, so a name holding two keywords fills two
				// fields; ImmStart's else-if chain then decides which one is used.
				if (base.gameObject.transform.parent.parent.name.Contains ("Factory")) {
						fws = base.gameObject.transform.parent.parent.GetComponent<FactoryWorkingState> ();
				}
				if (base.gameObject.transform.parent.parent.name.Contains ("House") || base.gameObject.transform.parent.parent.name.Contains ("Faci")) {
						hws = base.gameObject.transform.parent.parent.GetComponent<HouseWorkingState> ();
				}
				if (base.gameObject.transform.parent.parent.name.Contains ("Ship")) {
						sws = base.gameObject.transform.parent.parent.GetComponent<ShipWorkingState> ();
				}
				if (base.gameObject.transform.parent.parent.name.Contains ("SeaR")) {
						srs = base.gameObject.transform.parent.parent.GetComponent<SeaRefreshingState> ();
				}


		StartCoroutine(ImmStart(Warning_Imm));
}
		
		IEnumerator ImmStart(GameObject go)
		{
			// Yielding a plain object makes the coroutine resume next frame, so imm is still null
			// until then.
			yield return go;
			
				imm = Instantiate(go) as GameObject;
				imm.SetActiveRecursively(false);
			
				if(fws)
				{
					imm.transform.parent = fws.gameObject.transform;
					wimm = base.transform.parent.parent.FindChild("Warning_Panel_Imm(Clone)").FindChild("ButtonOK").GetComponent<Warning_immCom>() as Warning_immCom;
				}	else if(hws)
				{
					imm.transform.parent = hws.gameObject.transform;
					wimm = base.transform.parent.parent.FindChild("Warning_Panel_Imm(Clone)").FindChild("ButtonOK").GetComponent<Warning_immCom>() as Warning_immCom;
				}	else if(sws)
				{
					imm.transform.parent = sws.gameObject.transform;
					wimm = base.transform.parent.parent.FindChild("Warning_Panel_Imm(Clone)").FindChild("ButtonOK").GetComponent<Warning_immCom>() as Warning_immCom;
				}	else if(srs)
				{
					imm.transform.parent = srs.gameObject.transform;
					wimm = base.transform.parent.parent.FindChild("Warning_Panel_Imm(Clone)").FindChild("ButtonOK").GetComponent<Warning_immCom>() as Warning_immCom;
				
				}
		
		}
		
		
		void Update()
		{
					if(Input.GetMouseButtonDown(0))
				{
						startTime = Time.time;
						hitPosi = Input.mousePosition;
				}

				// A press counts only for its first 0.5 s; holding longer ends the check until the
				// button is pressed again.
				if(Input.GetMouseButton(0) && Time.time - startTime < 0.5f)
				{	
						bool isCastable = true;
						
						// Only the first camera named GuiCamera is tested, and any GUI-layer
						// collider under the pointer blocks the tap; with no such camera the tap
						// is never blocked.
						Camera[] cs = Camera.allCameras;
						foreach(Camera c in cs)
						{
								if(c.gameObject.name == "GuiCamera")
								{
										Ray r = c.ScreenPointToRay(Input.mousePosition);
										
										RaycastHit[] hits = Physics.RaycastAll(r);
										isCastable = true;
										
										foreach(RaycastHit rh in hits)
										{
											
												if(rh.transform.gameObject.layer == LayerMask.NameToLayer("GUI"))
												{
														isCastable = false;
														break;
												}
										}
										
										break;
								}
						}

			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
 
						if(isCastable && Physics.Raycast(ray, out hitInfo))
						{
								// Only the nearest main-camera hit counts, so any collider in
								// front of this one keeps the panel closed.
								if(hitInfo.collider == this.collider)
								{
										float traceDistance = Vector3.Distance(hitPosi,Input.mousePosition);
										
										// Distance is in screen pixels from the press point:
										// pressed at (100,100) and now at (112,116) gives 20,
										// which is not under 20, so nothing opens.
										if(traceDistance<20) imm.SetActiveRecursively(true);
								}
						}
				}
		
		}
		
		public void ClickButton()
		{
				imm.gameObject.SetActiveRecursively(true);
			
			
			TutorialManager tutorialManager = GameObject.FindGameObjectWithTag ("QuestManager").GetComponent<TutorialManager> ();
			QuestManager questManager = GameObject.FindGameObjectWithTag ("QuestManager").GetComponent<QuestManager> ();
			
			// Acts only in tutorial step TQ_007 with a quest running in the Level scene; each such
			// call adds another pointer under the first object named ButtonOK.
			if(tutorialManager.TutorialReturn() == "TQ_007" && questManager.isQuesting && Application.loadedLevelName == "Level")
			{
				
				Tutorial_ToolTipController messageController = GameObject.Find("Tutorial_Message(Clone)").GetComponent<Tutorial_ToolTipController>();
				if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
				{
					messageController.ChangeText("Press 'OK' to confirm");
				}
				else if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
				{
					messageController.ChangeText("点击‘OK'的按钮，开始任务");
				}
				else
				{
					messageController.ChangeText("OK버튼을 눌러 명령을 실행합니다.");
				}
				
				tutorialManager.CircleOff();
				
				GameObject point = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Pointer")) as GameObject;
				point.transform.parent = GameObject.Find("ButtonOK").gameObject.transform;
				point.transform.position = point.transform.parent.transform.position;
				
			}
		}
}
