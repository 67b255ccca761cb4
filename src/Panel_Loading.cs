/*
 * Loading screen. It picks a logo and greeting by country code, fills a progress bar through
 * SetPercent, and swaps in a new tip each time progress passes a fixed step. Tips are drawn at
 * random from that country's array without repeats, tracked by index. If the panel still exists
 * after 120 seconds, a reload window for the current scene is spawned.
 */
using UnityEngine;
using System.Collections;

public class Panel_Loading : MonoBehaviour {
	
	public GameObject Progress_Loading;
	public GameObject Logo;
	
	public SpriteText Text_Nickname;
	public SpriteText Text_Welcome;
	public SpriteText Text_Loading;
	
	public string[] LoadingMents;
	public string[] LoadingMents_ENG;
	public string[] LoadingMents_INA;
	public string[] LoadingMents_CHN;
	public int ShowMentCount;
	
	private int m_mentCount;
	private ArrayList m_showedMentIndex;
	
	private string MyCountry;
	
	/// <summary>
	/// Only the scenes "Level" and "LevelFriend" get a reload window; in any other scene the timer
	/// does nothing.
	/// </summary>
	private void ReloadScene()
	{
		if(Application.loadedLevelName == "Level") {
			GameObject window = Instantiate(Resources.Load("ReloadScene/Reload_Level_Window")) as GameObject;
		}
		else if(Application.loadedLevelName == "LevelFriend") {
			GameObject window = Instantiate(Resources.Load("ReloadScene/Reload_LevelFriend_Window")) as GameObject;
		}
	}
	
	
    void Start() {
		
		Invoke("ReloadScene", 120f);
		
		// The KOR logo is the default. ENG and CHN both switch to the ENG logo, and any other code
		// keeps KOR and leaves the greeting texts as set in the scene.
		Texture logo = (Texture)Resources.Load("Logo/Logo_KOR", typeof(Texture));
		
		MyCountry = GameObject.Find("UID").GetComponent<UID_Info>().Country;
		
		// An x scale of 0 shows an empty bar; SetPercent(50) later scales it to 0.5.
		Progress_Loading.transform.localScale = new Vector3(0, 1, 1);
		
		m_mentCount = 0;
		m_showedMentIndex = new ArrayList();
		
		if(MyCountry == "KOR"){
			Text_Nickname.Text = "잠시만";
			Text_Welcome.Text = "기다려 주세요~!!!";
		}
		else if(MyCountry == "ENG"){
			logo = (Texture)Resources.Load("Logo/Logo_ENG", typeof(Texture));
			Text_Nickname.Text = "Hold on";
			Text_Welcome.Text = "Now Loading....";
		}
		else if(MyCountry == "CHN"){
			logo = (Texture)Resources.Load("Logo/Logo_ENG", typeof(Texture));
			Text_Nickname.Text = "请等";
			Text_Welcome.Text = "一会儿。~!!!";
		}
		
		Logo.renderer.material.mainTexture = logo;
		
		
		changeMent();
	}
	
	void LateUpdate() {
		if(LoadingMents == null || LoadingMents.Length < 1) {
			return;
		}
		
		if(isChangableMent()) {
			changeMent();
		}
	}
	
	/// <summary>
	/// ENG and CHN wrap the nickname in their own phrasing. Every other code, KOR included, shows
	/// the nickname with the last branch's text.
	/// </summary>
	public void SetNickname(string nickname) {
		if(MyCountry == "ENG"){
			Text_Nickname.Text = "sailed to the";
			Text_Welcome.Text = "village of " + nickname;
		}
		else if(MyCountry == "CHN"){
			Text_Nickname.Text = "航海向 ";
			Text_Welcome.Text = nickname +" 的城市";
		}
		else{
			Text_Nickname.Text = nickname;
			Text_Welcome.Text = "님의 마을로 항해중입니다.";
		}
		
	}
	
	public void SetPercent(float percent) {
		Progress_Loading.transform.localScale = new Vector3(percent / 100, 1, 1);
	}
	
	/// <summary>
	/// Shown indices go into one list whatever the country. For a code other than KOR, CHN or ENG,
	/// no tip is set and the count does not advance.
	/// </summary>
	private void changeMent() {
		int rand;
		if(MyCountry == "KOR"){
			if(m_showedMentIndex.Count >= LoadingMents.Length) m_showedMentIndex.Clear();
			if(m_showedMentIndex.Count > 0) {
				do {
					rand = Random.Range(0, LoadingMents.Length);
				}
				while(isDuplicationIndex(rand));
			}
			else {
				rand = Random.Range(0, LoadingMents.Length);
			}
			
			Text_Loading.Text = LoadingMents[rand];
			
			m_showedMentIndex.Add(rand);
			m_mentCount++;
		}
		else if(MyCountry == "CHN"){
			if(m_showedMentIndex.Count >= LoadingMents_CHN.Length) m_showedMentIndex.Clear();
			if(m_showedMentIndex.Count > 0) {
				do {
					rand = Random.Range(0, LoadingMents_CHN.Length);
				}
				while(isDuplicationIndex(rand));
			}
			else {
				rand = Random.Range(0, LoadingMents_CHN.Length);
			}
			
			Text_Loading.Text = LoadingMents_CHN[rand];
			
			m_showedMentIndex.Add(rand);
			m_mentCount++;
		}
		else if(MyCountry == "ENG"){
			if(m_showedMentIndex.Count >= LoadingMents_ENG.Length) m_showedMentIndex.Clear();
			if(m_showedMentIndex.Count > 0) {
				do {
					rand = Random.Range(0, LoadingMents_ENG.Length);
				}
				while(isDuplicationIndex(rand));
			}
			else {
				rand = Random.Range(0, LoadingMents_ENG.Length);
			}
			
			Text_Loading.Text = LoadingMents_ENG[rand];
			
			m_showedMentIndex.Add(rand);
			m_mentCount++;
		}
	}
	
	private bool isDuplicationIndex(int value) {
		bool is_dup = false;
		foreach(int i in m_showedMentIndex) {
			if(i == value) {
				is_dup = true;
			}
		}
		return is_dup;
	}
	
	private bool isChangableMent() {
		bool result = false;
		// A tip changes once progress exceeds count / ShowMentCount. With ShowMentCount 4 and one
		// tip shown, the next appears past 25% and the one after that past 50%.
		float curPercent = Progress_Loading.transform.localScale.x * 100;
		float newPercent = ((float)m_mentCount / ShowMentCount * 100);
		
		if(curPercent > newPercent) {
			 result = true;
		}
		
		return result;
	}
}
