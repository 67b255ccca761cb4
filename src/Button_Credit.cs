/*
 * Toggles a credit window. Showing it instantiates credit and keeps the instance in creditPrefab,
 * unless a Credit(Clone) object already exists. Hiding destroys that kept instance, and
 * m_isVisible records which happened last.
 */
using UnityEngine;

public class Button_Credit : MonoBehaviour {
	
	
	public GameObject credit;
	public GameObject creditPrefab;	
	private bool m_isVisible;

	
	// Use this for initialization
	public void Start () {
		m_isVisible = false;
	}
	
	
	private void ClickButton() {
		if(m_isVisible)
			DisableCredit();
		else
			VisibleCredit();	
	}
	
	
	public void VisibleCredit() {
		if(!GameObject.Find("Credit(Clone)"))
			creditPrefab = Instantiate(credit) as GameObject;       
		
		m_isVisible = true;
	}
	
	public void DisableCredit() {
		
		if(GameObject.Find("Credit(Clone)"))
			Destroy(creditPrefab);
		
		m_isVisible = false;
	}
	
	
	public bool IsVisible() {
		return m_isVisible;
	}
}
