/*
 * Runs a state machine whose states are State components added to this GameObject by name. Start
 * attaches curruntStateString, or the first name in states when that string is empty. SetState
 * swaps the current component for another listed name that the current State's CanTransition
 * allows, and keeps the old name in preState.
 */
using UnityEngine;

public class FSMLoader : MonoBehaviour {
    
    #region Member Variable
    
    public string[] states;

    public string curruntStateString;


    //Members
    private State curruntState = null;
    private string preState;
    //

    private bool isTransitioning = false;
    #endregion
    
    // Use this for initialization
    void Start () {

        if (states.Length <= 0)
            return;

        if (curruntStateString.Length <= 0)
            curruntStateString = states[0];

        curruntState = (State)gameObject.AddComponent(curruntStateString);
    }
	
    
    // 'SetState'는 state를 바꿀 때 사용되는 함수입니다. StateName을 사용 할수 있는 상태인지 검사합니다.
    // 'SerState' function is used by external function. It cheacks there is state has name and passed StateName variable.
    public void SetState(string StateName)
    {
        // Ignored for the current state, while a swap is in progress, or before Start has attached
        // a state.
        if (StateName == curruntStateString || isTransitioning || curruntState == null)
            return;

        // Blocks nested SetState calls made during the swap, for instance from the added
        // component's Awake.
        isTransitioning = true;

        if (SearchState(StateName) && curruntState.CanTransition(StateName))
        {
            Destroy(this.GetComponent(curruntStateString));
            curruntState = (State)gameObject.AddComponent(StateName);

            preState = curruntStateString;
            curruntStateString = StateName;
        }

        isTransitioning = false;
    }

    private void SetPreState()
    {
        // Switches back to preState when the current State allows it; preState itself is left
        // unchanged.
        if (curruntState.CanTransition(preState))
        {
            Destroy(this.GetComponent(curruntStateString));
            curruntState = (State)this.gameObject.AddComponent(preState);

            curruntStateString = preState;
        }
    }
    
    #region Accecssors
    public string GetCurruntState()
    {
        return curruntStateString;
    }

    public string GetPreState()
    {
        return preState;
    }
    #endregion
    
    bool SearchState(string StateName)
    {
        for (int i = 0; i < states.Length; i++)
        {
            if (states[i] == StateName)
                return true;
        }
        return false;
    }
}
