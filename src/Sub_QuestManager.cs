/*
 * Keeps up to two sub-missions for the current day id in sync with the server. Start runs
 * MissionRegister, which sends the day id to the begin request and, unless it errors, runs
 * GetMission to fill the paired slot fields from the JSON mission list. QuestCountUp takes an
 * event type; for each slot whose behavior and type match, MissionCountUp posts the count and
 * stores the returned progress. The getters and QuestInfoReturn methods only read those fields, so
 * their results depend on GetMission having finished. Every request needs a UID object with
 * UID_Info for its base url and day id.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Sub_QuestManager : MonoBehaviour {
	
	GameObject ouid;

	//서브 미션 ID
	public string mission_id1;
	/// <summary>
	/// Every mission field comes in pairs: suffix 1 holds the server's case_1 slot and suffix 2 its
	/// case_2 slot, with all values stored as strings.
	/// </summary>
	public string mission_id2;
	
	//완료 확인
	public string is_complete1;
	public string is_complete2;
	
	//진행 캐릭터
	public string mission_character1;
	public string mission_character2;
	
	//멘트
	public string ment1;
	public string ment2;
	
	//목적에 대한 설명
	public string purpose1;
	public string purpose2;
	
	//사용 캐시
	public string use_cash1;
	public string use_cash2;
	
	//진행 카운트
	public string progress_count1;
	/// <summary>
	/// Set by GetMission and replaced by each MissionCountUp reply; IsClearCheck parses it.
	/// </summary>
	public string progress_count2;
	
	//목적 행동
	public string purpose_behavior1;
	public string purpose_behavior2;
	
	//목적 행동 종류
	public string purpose_type1;
	/// <summary>
	/// QuestCountUp matches behavior and type together: behavior "get" with type "gold" counts
	/// "coin" events, and behavior "run" with type "factory" counts "factorywork" events.
	/// </summary>
	public string purpose_type2;
	
	//보상 골드
	public string reward_gold1;
	public string reward_gold2;
	
	//보상 캐시
	public string reward_cash1;
	public string reward_cash2;
	
	//보상 고기
	public string reward_fish1;
	public string reward_fish2;
	
	//보상 경험치
	public string reward_exp1;
	public string reward_exp2;
	
	//목적 수치
	public string purpose_count1;
	/// <summary>
	/// This is the slot's target; a mission is clear once progress_count reaches it.
	/// </summary>
	public string purpose_count2;


	//서브 퀘스트 통계	
	Hashtable Mission1; //서브 퀘스트 데이터 후츠
	Hashtable Mission2; //서브 퀘스트 데이터 후츠
	/// <summary>
	/// Holds the last decoded progress reply; each successful MissionCountUp overwrites it, and
	/// concurrent calls share it.
	/// </summary>
	Hashtable data; // 서버로 보내는 데이터 해쉬
	private int Mission1ThisCount;
	private int Mission1MaxCount;
	
	private int Mission2ThisCount2;
	private int Mission2MaxCount;

	/// <summary>
	/// True only after the begin request answered "Y"; false on error, on any other reply, or
	/// before the reply arrives.
	/// </summary>
	private bool isRegister; //미션 등록이 정상적으로 이루어 졌는지 판단
	
	//미션 등록 여부 판단
	public bool RegisterMissionCheck(){
		return isRegister;
	}

	//요청된 미션 번호를 넘김
	public string MissionNumber(bool isMission1){
		// Returns null before GetMission has filled the slot, and "empty" when the server reported
		// no mission.
		if(isMission1)
			return mission_id1;
		else
			return mission_id2;
	}

	//미션 완료 여부 판단
	public bool IsClearCheck(bool isMission1){
		if(isMission1){
			// Example: progress "5" with purpose "5" gives true, while "3" with "5" gives false.
			// int.Parse throws on null or non-numeric strings, as in an empty or not yet loaded
			// slot.
			if(int.Parse(progress_count1) >= int.Parse(purpose_count1))
				return true;
			else
				return false;
		}else{
			if(int.Parse(progress_count2) >= int.Parse(purpose_count2))
				return true;
			else
				return false;
		}
	}

	//미션 보상 재 호출
	public void MissionReload(){
		// Reruns the whole register-then-fetch chain, overwriting both slots.
		StartCoroutine(MissionRegister());
	}

	//사용 캐시
	public string MissionCash(bool isMission1){
		if(isMission1)
			return use_cash1;
		else
			return use_cash2;
	}

	//퀘스트 카운팅을 진행
	public void QuestCountUp (string type, long count){
		// Checks each slot independently, so one event can advance both missions. coin, fish,
		// fishwork, house and factory forward the caller's count, every other listed type sends 1,
		// and unknown types do nothing.
		switch(type){
			case "coin" : {
				if(purpose_behavior1 == "get" && purpose_type1 == "gold")
					StartCoroutine(MissionCountUp(true, count));
				if(purpose_behavior2 == "get" && purpose_type2 == "gold")
					StartCoroutine(MissionCountUp(false, count));
				break;
			}
			case "fish" : {
				if(purpose_behavior1 == "get" && purpose_type1 == "fish")
					StartCoroutine(MissionCountUp(true, count));
				if(purpose_behavior2 == "get" && purpose_type2 == "fish")
					StartCoroutine(MissionCountUp(false, count));
				break;
			}
			case "exp" : {
				// Experience events count once each, whatever count the caller passes.
				if(purpose_behavior1 == "get" && purpose_type1 == "exp")
					StartCoroutine(MissionCountUp(true, 1));
				if(purpose_behavior2 == "get" && purpose_type2 == "exp")
					StartCoroutine(MissionCountUp(false, 1));
				break;
			}
			case "fishwork" : {
				if(purpose_behavior1 == "run" && purpose_type1 == "fishing")
					StartCoroutine(MissionCountUp(true, count));
				if(purpose_behavior2 == "run" && purpose_type2 == "fishing")
					StartCoroutine(MissionCountUp(false, count));				
				break;
			}
			case "house" : {
				if(purpose_behavior1 == "get" && purpose_type1 == "house")
					StartCoroutine(MissionCountUp(true, count));
				if(purpose_behavior2 == "get" && purpose_type2 == "house")
					StartCoroutine(MissionCountUp(false, count));
				
				break;
			}
			case "factory" : {
				if(purpose_behavior1 == "get" && purpose_type1 == "factory")
					StartCoroutine(MissionCountUp(true, count));
				if(purpose_behavior2 == "get" && purpose_type2 == "factory")
					StartCoroutine(MissionCountUp(false, count));				
				break;
			}
			case "factorywork" : {
				if(purpose_behavior1 == "run" && purpose_type1 == "factory")
					StartCoroutine(MissionCountUp(true, 1));
				if(purpose_behavior2 == "run" && purpose_type2 == "factory")
					StartCoroutine(MissionCountUp(false, 1));					
				break;
			}
			case "refresh" : { //새로고침
				if(purpose_behavior1 == "run" && purpose_type1 == "refresh")
					StartCoroutine(MissionCountUp(true, 1));
				if(purpose_behavior2 == "run" && purpose_type2 == "refresh")
					StartCoroutine(MissionCountUp(false, 1));
				break;
			}
			case "help" : { // 구조
				if(purpose_behavior1 == "help" && purpose_type1 == "friend")
					StartCoroutine(MissionCountUp(true, 1));
				if(purpose_behavior2 == "help" && purpose_type2 == "friend")
					StartCoroutine(MissionCountUp(false, 1));
				break;
			}
			case "like" : { //좋아요
				if(purpose_behavior1 == "like" && purpose_type1 == "friend")
					StartCoroutine(MissionCountUp(true, 1));
				if(purpose_behavior2 == "like" && purpose_type2 == "friend")
					StartCoroutine(MissionCountUp(false, 1));
				break;
			}
			
			case "createship" : { //배 생성
				if(purpose_behavior1 == "create" && purpose_type1 == "ship")
					StartCoroutine(MissionCountUp(true, 1));
				if(purpose_behavior2 == "create" && purpose_type2 == "ship")
					StartCoroutine(MissionCountUp(false, 1));
				break;
			}
				
			case "build" : { //건축물 생성
				if(purpose_behavior1 == "create" && purpose_type1 == "building")
					StartCoroutine(MissionCountUp(true, 1));
				if(purpose_behavior2 == "create" && purpose_type2 == "building")
					StartCoroutine(MissionCountUp(false, 1));
				break;
			}
			case "help2" : { //선물 받기
				// help2 needs behavior "get" on type "friend", unlike help, which needs behavior
				// "help".
				if(purpose_behavior1 == "get" && purpose_type1 == "friend")
					StartCoroutine(MissionCountUp(true, 1));
				if(purpose_behavior2 == "get" && purpose_type2 == "friend")
					StartCoroutine(MissionCountUp(false, 1));
				break;
			}
			case "friendadd" : { // 친구 여부
				if(purpose_behavior1 == "friend" && purpose_type1 == "friend")
					StartCoroutine(MissionCountUp(true, 1));
				if(purpose_behavior2 == "friend" && purpose_type2 == "friend")
					StartCoroutine(MissionCountUp(false, 1));
				break;
			}
		}
	}

	//서버에게 퀘스트 카운팅을 보광
	IEnumerator MissionCountUp(bool isMission1, long count){
	
		// 유저 정보
		ouid = GameObject.Find("UID");
		// Requires a UID object carrying UID_Info; its url is the base for the progress request.
		UID_Info uinfo = ouid.GetComponent<UID_Info>();

		//서버에게 카운팅 보낼 데이터 정리
		Hashtable SendData = new Hashtable();
		
		// Copies the chosen slot's id, behavior and type, plus the raw count, into the JSON body.
		if(isMission1)
		{
			SendData["mission_id"] = mission_id1;
			SendData["behavior"] = purpose_behavior1;
			SendData["behavior_type"] = purpose_type1;
			SendData["behavior_count"] = count;
		}
		else
		{
			SendData["mission_id"] = mission_id2;
			SendData["behavior"] = purpose_behavior2;
			SendData["behavior_type"] = purpose_type2;
			SendData["behavior_count"] = count;
		}

		
		//해쉬를 전송을 위한 J-Son 타입으로 파싱
		string jData = MiniJSON.jsonEncode(SendData);		
		// Content-Length uses the UTF-8 byte count, which exceeds the character count for
		// non-ASCII text.
		byte[] bytes = System.Text.Encoding.UTF8.GetBytes(jData);
		string url = uinfo.url + "mission_progress.php";
		
		Hashtable postHeader = new Hashtable();
		postHeader.Add("Content-Type", "application/json");
		postHeader.Add("Content-Length", bytes.Length);
		
		//www로 서버에 보냄
		WWW www = new WWW(url, bytes, postHeader);	
		yield return www;

		//에러 발생 이후 카운트 재시도
		if(www.error != null){
			// After one second a fresh coroutine resends the same slot and count, while this one
			// falls through to Dispose; retries repeat until a request succeeds.
			yield return new WaitForSeconds(1f);
			StartCoroutine(MissionCountUp(isMission1, count));
		}
		//성공하면 반환 쿼리 입력
		else{
			data = MiniJSON.jsonDecode(www.text) as Hashtable;	
			
			// The reply fields must be JSON strings, because as string yields null for any other
			// type; only progress_count is stored back into the slot.
			string is_applied = data["is_applied"] as string;
			string is_complete_return = data["is_complete"] as string;
			string purpose_count_return = data["purpose_count"] as string;
			string progress_count_return = data["progress_count"] as string;

			//진행도 적용/갱신
			if(isMission1)
				progress_count1 = progress_count_return;
			else
				progress_count2 = progress_count_return;
		}
		// Runs on both paths, after any retry has already been started.
		www.Dispose();
	}

	// Use this for initialization
	void Start () {

		// Cleared before the request so RegisterMissionCheck reports false until the begin reply
		// is "Y".
		isRegister = false;
		StartCoroutine(MissionRegister());
	}

	//퀘스트 정보가 서버에게 통신후에 넘어옴
	public string QuestInfoReturn1(){
		// Returns ten slash-separated fields: character, ment, purpose, use_cash, progress,
		// target, behavior, reward gold, exp and cash; reward_fish is left out. Any character
		// other than DUFF, LUCI or PETER, including null, is labelled CATHERINE. Example: progress
		// "2" of "5" puts 2 and 5 in the fifth and sixth fields.
		string data;
		if(mission_character1 == "DUFF")
		{
			data = "DUFF/"+ment1+"/"+purpose1+"/"+use_cash1+"/"+
				progress_count1+"/"+purpose_count1+"/"+
					purpose_behavior1+"/"+
						reward_gold1+"/"+reward_exp1+"/"+reward_cash1;
		}
		else if(mission_character1 == "LUCI")
		{

			data = "LUCI/"+ment1+"/"+purpose1+"/"+
				use_cash1+"/"+progress_count1+"/"+purpose_count1+"/"+
					purpose_behavior1+"/"+
						reward_gold1+"/"+reward_exp1+"/"+reward_cash1;
		}
		else if(mission_character1 == "PETER")
		{

			data = "PETER/"+ment1+"/"+purpose1+"/"+
				use_cash1+"/"+progress_count1+"/"+purpose_count1+"/"+
					purpose_behavior1+"/"+
						reward_gold1+"/"+reward_exp1+"/"+reward_cash1;
		}
		else
		{

			data = "CATHERINE/"+ment1+"/"+purpose1+"/"+
				use_cash1+"/"+progress_count1+"/"+purpose_count1+"/"+
					purpose_behavior1+"/"+
						reward_gold1+"/"+reward_exp1+"/"+reward_cash1;
		}
		
		return data;
	}
	
	public string QuestInfoReturn2(){
		// Same layout and character fallback as QuestInfoReturn1, built from the slot 2 fields.
		string data;
		if(mission_character2 == "DUFF")
		{
			data = "DUFF/"+ment2+"/"+purpose2+"/"+use_cash2+"/"+
				progress_count2+"/"+purpose_count2+"/"+
					purpose_behavior2+"/"+
					reward_gold2+"/"+reward_exp2+"/"+reward_cash2;
		}
		else if(mission_character2 == "LUCI")
		{
			
			data = "LUCI/"+ment2+"/"+purpose2+"/"+
				use_cash2+"/"+progress_count2+"/"+purpose_count2+"/"+
					purpose_behavior2+"/"+
					reward_gold2+"/"+reward_exp2+"/"+reward_cash2;
		}
		else if(mission_character2 == "PETER")
		{
			
			data = "PETER/"+ment2+"/"+purpose2+"/"+
				use_cash2+"/"+progress_count2+"/"+purpose_count2+"/"+
					purpose_behavior2+"/"+
					reward_gold2+"/"+reward_exp2+"/"+reward_cash2;
		}
		else
		{
			
			data = "CATHERINE/"+ment2+"/"+purpose2+"/"+
				use_cash2+"/"+progress_count2+"/"+purpose_count2+"/"+
					purpose_behavior2+"/"+
					reward_gold2+"/"+reward_exp2+"/"+reward_cash2;
		}
		
		return data;
	}

	
	//서브 퀘스트를 서버에게 통신
	IEnumerator MissionRegister()
	{
		
		ouid = GameObject.Find("UID");
		UID_Info uinfo = ouid.GetComponent<UID_Info>();
		
		// Passes the day id from UID_Info as a query parameter, as GetMission does.
		string url = uinfo.url + "mission_begin.php?day_id="+uinfo.dayId;
		
		WWW www = new WWW (url);
		yield return www;

		// On error the mission list is not fetched, so both slots keep their current values; any
		// other reply fetches it.
		if(www.error != null)
		{
			isRegister = false;
		}
		else if(www.text =="Y") //새로운 일자라면
		{
			isRegister = true;
			StartCoroutine(GetMission());
		}
		else
		{
			isRegister = false;
			StartCoroutine(GetMission());
		}
		www.Dispose();
	}

	//서브미션 퀘스트를 서버에서 불러옴
	IEnumerator GetMission(){
		ouid = GameObject.Find("UID");
		UID_Info uinfo = ouid.GetComponent<UID_Info>();
		
		string url = uinfo.url + "mission_list.php?day_id="+uinfo.dayId;
		
		WWW www = new WWW (url);
		yield return www;
		
		if(www.error != null)
		{
			// On error only a warning prefab is spawned, and the slot fields stay unchanged.
			GameObject warning1 = Instantiate(Resources.Load("Trade/Warning_Error")) as GameObject;
		}
		else
		{
			//서브미션 데이터 받기
			Hashtable caseData = MiniJSON.jsonDecode(www.text) as Hashtable;
			
			//서브미션 카테고리 1번
			if(!(caseData["case_1"] is string && caseData["case_1"] as string == "empty"))
			{
				// A slot counts as empty only when case_1 is the string "empty"; anything else is
				// read as a JSON object, and each field is copied with as string.
				Hashtable Mission1 = caseData["case_1"] as Hashtable;
				
				//서브미션 아이디
				mission_id1 = Mission1["mission_id"] as string;
				
				//완료 여부
				is_complete1 = Mission1["is_complete"] as string;
				
				//진행 캐릭터
				mission_character1 = Mission1["mission_character"] as string;
				
				//진행 멘트
				ment1 = Mission1["ment"] as string;
				
				//목적에 대한 설명
				purpose1 = Mission1["purpose"] as string;
				
				//사용한 캐시
				use_cash1 = Mission1["use_cash"] as string;
				
				//진행 횟수
				progress_count1 = Mission1["progress_count"] as string;
				
				//목적 수치
				purpose_count1 = Mission1["purpose_count"] as string;
				
				//목적 행동 종류
				purpose_type1 = Mission1["purpose_type"] as string;
				
				//목적 행동
				purpose_behavior1 = Mission1["purpose_behavior"] as string;
				
				//보상 골드
				reward_gold1 = Mission1["reward_gold"] as string;
				
				//보상 캐쉬
				reward_cash1 = Mission1["reward_cash"] as string;
				
				//보상 생선
				reward_fish1 = Mission1["reward_fish"] as string;
				
				//보상 경험치
				reward_exp1 = Mission1["reward_exp"] as string;
			}
			else{
				// Only the id is marked empty; the other slot 1 fields keep their previous values.
				mission_id1 = "empty";
			}
			
			
			//서브미션 카테고리 2번
			if(!(caseData["case_2"] is string && caseData["case_2"] as string == "empty"))
			{
				// Same empty test and field copy as case_1, into the slot 2 fields.
				Hashtable Mission2 = caseData["case_2"] as Hashtable;
				
				//서브미션 아이디
				mission_id2 = Mission2["mission_id"] as string;
				
				//완료 여부
				is_complete2 = Mission2["is_complete"] as string;
				
				//진행 캐릭터
				mission_character2 = Mission2["mission_character"] as string;
				
				//진행 멘트
				ment2 = Mission2["ment"] as string;
				
				//목적에 대한 설명
				purpose2 = Mission2["purpose"] as string;
				
				//사용한 캐시
				use_cash2 = Mission2["use_cash"] as string;
				
				//진행 횟수
				progress_count2 = Mission2["progress_count"] as string;
				
				//목적 수치
				purpose_count2 = Mission2["purpose_count"] as string;
				
				//목적 행동 종류
				purpose_type2 = Mission2["purpose_type"] as string;
				
				//목적 행동
				purpose_behavior2 = Mission2["purpose_behavior"] as string;
				
				//보상 골드
				reward_gold2 = Mission2["reward_gold"] as string;
				
				//보상 캐쉬
				reward_cash2 = Mission2["reward_cash"] as string;
				
				//보상 생선
				reward_fish2 = Mission2["reward_fish"] as string;
				
				//보상 경험치
				reward_exp2 = Mission2["reward_exp"] as string;
			}else{
				// As for slot 1, only the id changes.
				mission_id2 = "empty";
			}
		}
		// Disposes the request on both paths once its text has been read.
		www.Dispose();
	}

}
