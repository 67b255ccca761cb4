// Stand-in for the EZ GUI kit's panels (not the kit): UIPanelBase and UIBistateInteractivePanel. No transitions:
// bringing a panel in activates its object, and the bistate panel keeps its SHOWING/HIDDEN state.
using UnityEngine;

public class UIPanelBase : MonoBehaviour {
	public virtual void BringIn() {
		gameObject.SetActive(true);
	}
}

public class UIBistateInteractivePanel : UIPanelBase {
	public enum STATE { SHOWING, HIDDEN }

	private STATE m_state = STATE.SHOWING;

	// Setting SHOWING brings the panel in; setting HIDDEN hides it.
	public STATE State {
		get { return m_state; }
		set {
			if (value == STATE.SHOWING)
				BringIn();
			else
				Hide();
		}
	}

	public override void BringIn() {
		base.BringIn();
		m_state = STATE.SHOWING;
	}

	// Marks the panel hidden; the object stays active.
	public void Hide() {
		m_state = STATE.HIDDEN;
	}
}
