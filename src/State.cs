using UnityEngine;

public class State : MonoBehaviour {
    
    #region Member Variables
    public string[] transition;
    #endregion

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

            
	}
    
    #region Accessors
    /*****************************************
     * CanTransition Function
     * 
     * 현재의 상태에서 state로 전환이 가능한지 확인하는 함수입니다.
     * 인자는 검사할 상태입니다.
     * 결과는 bool형입니다. 
    *****************************************/
    public bool CanTransition(string state)
    {
        if (transition == null)
            return false;
        
        for (int i = 0; i < transition.Length; i++)
        {
            if (transition[i] == state)
                return true;
        }
        return false;
    }
    #endregion
}
