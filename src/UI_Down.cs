/*
 * Holds the bottom toolbar's state: the Build and Edit buttons, the edit tool panel, and the move
 * and remove mode panels. It mirrors the modes into PlayerManager flags. Entering move or sell
 * hides Build and Edit and shows Back; ActiveBack or ActiveBackAll restore them and clear all
 * three flags.
 */
using UnityEngine;

public class UI_Down : MonoBehaviour {
	
	public PlayerManager PlayerManager;
	
	public GameObject Button_Build;
	public GameObject Button_Tool_Edit;
	
	public GameObject Button_Back;
	public GameObject Button_Move;
	public GameObject Button_Sell;
	
	public UIBistateInteractivePanel Panel_Tool;
	
	public GameObject Panel_Mode_Move;
	public GameObject Panel_Mode_Move_a;
	public GameObject Panel_Mode_Remove;
	
	private bool uiHidden = false;
	
	
    void Start() {
		Button_Back.active = false;
		Panel_Mode_Move.active = false;
		Panel_Mode_Move_a.active = false;
		Panel_Mode_Remove.active = false;
		
		PlayerManager.modeMove = false;
		PlayerManager.modeRemove = false;
		PlayerManager.modeMoveA = false;
	}
	
	void LateUpdate() {
		// While no mode panel is active and the tool panel is hidden, Build is switched on every
		// frame, except between HideAllUI and ShowAllUI.
		if(uiHidden || Panel_Mode_Move.active || Panel_Mode_Move_a.active || Panel_Mode_Remove.active) {
			return;
		}
		
		if(Panel_Tool.State == UIBistateInteractivePanel.STATE.HIDDEN) {
			Button_Build.active = true;
		}
	}
	
	public bool IsActiveEdit() {
		return (Panel_Tool.State == UIBistateInteractivePanel.STATE.SHOWING) ? true : false;
	}
	
	public void HideAllUI() {
		uiHidden = true;
		Panel_Tool.State = UIBistateInteractivePanel.STATE.HIDDEN;
		Button_Build.active = false;
		Button_Tool_Edit.active = false;
	}
	
	public void ShowAllUI() {
		uiHidden = false;
		Button_Build.active = true;
		Button_Tool_Edit.active = true;
	}
	
	public void ActiveEdit() {
		Panel_Tool.State = UIBistateInteractivePanel.STATE.SHOWING;
		Button_Build.active = false;
	}
	
	public void DeactiveEdit() {
		Panel_Tool.State = UIBistateInteractivePanel.STATE.HIDDEN;
		Button_Build.active = true;
	}
	
	/// <summary>
	/// Unlike ActiveSell, this sets no PlayerManager flag.
	/// </summary>
	public void ActiveMove() {
		activeEditMode();
		Panel_Mode_Move.active = true;
	}
	
	public void ActiveSell() {
		activeEditMode();
		Panel_Mode_Remove.active = true;
		PlayerManager.modeRemove = true;
	}
	
	/// <summary>
	/// Swaps between the two move panels, so exactly one of them is shown afterwards.
	/// </summary>
	public void ActiveMoveMode() {
		Panel_Mode_Move.active = false;
		Panel_Mode_Move_a.active = true;
	}
	
	public void DeactiveMoveMode() {
		Panel_Mode_Move_a.active = false;
		Panel_Mode_Move.active = true;
	}
	
	/// <summary>
	/// Unlike ActiveBackAll, this leaves Panel_Mode_Move_a as it is, though it clears all three
	/// flags.
	/// </summary>
	public void ActiveBack() {
		Button_Back.active = false;
		Panel_Mode_Move.active = false;
		Panel_Mode_Remove.active = false;
		
		PlayerManager.modeMove = false;
		PlayerManager.modeMoveA = false;
		PlayerManager.modeRemove = false;
		
		Button_Build.active = true;
		Button_Tool_Edit.active = true;
	}
	
	public void ActiveBackAll() {
		Button_Back.active = false;
		Panel_Mode_Move.active = false;
		Panel_Mode_Move_a.active = false;
		Panel_Mode_Remove.active = false;
		
		PlayerManager.modeMove = false;
		PlayerManager.modeMoveA = false;
		PlayerManager.modeRemove = false;
		
		Button_Build.active = true;
		Button_Tool_Edit.active = true;
	}
	
	/// <summary>
	/// DeactiveEdit turns Build on, and the next line turns it off again. Swapping these two steps
	/// would leave Build visible.
	/// </summary>
	private void activeEditMode() {
		DeactiveEdit();
		Button_Build.active = false;
		Button_Tool_Edit.active = false;
		
		Button_Back.active = true;
	}
}
