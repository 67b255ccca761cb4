/*
 * Sets the loading tip object's scale depending on whether the Friends scene is loaded, then
 * writes a randomly chosen gameplay tip into tt1. The tip comes from one of two switch statements,
 * and a case number with no matching case leaves the text as it was.
 */
using UnityEngine;

public class Loading_tip : MonoBehaviour {
	public SpriteText tt1;
	public SpriteText tt2;

	// Use this for initialization
	void Start () 
	{
		// Application.loadedLevelName is the current scene name. In Friends x and y go back to 1
		// and z is kept. Elsewhere all three axes shrink to about 0.7.
		if(Application.loadedLevelName == "Friends")
		{
			// localScale returns a Vector3 copy, so it is changed locally and assigned back for
			// the change to take effect.
			Vector3 scale = gameObject.transform.localScale;
			scale.x = 1.0f;
			scale.y = 1.0f;
			gameObject.transform.localScale = scale;
		}
		
		else
		{
			Vector3 scale = gameObject.transform.localScale;
	    	scale.x = 0.679f;
			scale.y = 0.679f;
			scale.z = 0.7f;
			gameObject.transform.localScale = scale;
		}
		
		if(Random.Range(1,2) == 2)
		{
			// The integer Random.Range excludes its upper bound, so this picks 1 to 5, one per
			// case.
			switch(Random.Range(1,6)){ // 랜덤 알림 Text G //
	   		case 1 :
	        tt1.Text = "코인 / 물고기 / 경험치를 획득할 때 스마트폰을 흔들면 한번에 얻을 수 있습니다.";
	        break;
	    	case 2 :
			tt1.Text = "항구를 업그레이드 하면 더 많은 배를 만들 수 있습니다.";
			break;
		    case 3 :
	        tt1.Text = "추석 한정 판매 건물과 데코는 정해진 기간에만 살 수 있습니다.";
	        break;
	    	case 4 :
			tt1.Text = "추석 한정 판매 건물과 데코는 구매하면 무기한 쓸 수 있습니다.";
			break;
			case 5 :
	        tt1.Text = "배를 업그레이드 하면 새로 배를 구입하는 것보다 훨씬 저렴 합니다.";
	        break;
			}
		}
		
		else
		{
			// Picks 1 to 19, each with a case; some tips repeat under several numbers, which makes
			// them more likely.
			switch(Random.Range(1,20)){ // 랜덤 알림 Text G //
		    case 1 :
	        tt1.Text = "창고가 가득차면 창고를 지어 보세요";
	        break;
			case 2 :
	        tt1.Text = "건물 정보창에 있는 COMPLETE를 누르면 생산을 바로 끝낼 수 있습니다.";
	        break;
			case 3 :
	        tt1.Text = "창고가 가득차면 창고를 지어 보세요.";
	        break;
			case 4 :
	        tt1.Text = "길 주변에만 공장이나 주택 등을 지을 수 있습니다.";
	        break;
			case 5 :
	        tt1.Text = "항구를 터치하면 무역선을 보낼 수 있습니다.";
	        break;
			case 6 :
			tt1.Text = "항구를 터치하면 무역선을 보낼 수 있습니다.";
			break;
			case 7 :
			tt1.Text = "항구를 업그레이드 하면 더 많은 배를 만들 수 있습니다.";
			break;
			case 8 :
			tt1.Text = "지상이나 해상을 확장하여 더욱 많은 건물을 지어보세요";
			break;
			case 9 :
			tt1.Text = "친구에게 가서 도움을 주면 보상을 받을 수 있습니다.";
			break;
		    case 10 :
	        tt1.Text = "코인 / 물고기 / 경험치를 획득할 때 스마트폰을 흔들면 한번에 얻을 수 있습니다.";
	        break;
			case 11 :
	        tt1.Text = "캐시로 구매하는 배는 최대 선박량 제한에 걸리지 않습니다.";
	        break;
			case 12 :
			tt1.Text = "건설창에 물방울 아이콘이 붙어있으면 해상에 지을 수 있습니다.";
	        break;
			case 13 :
	        tt1.Text = "친구의 물고기는 훔칠 수 없습니다.";
			break;
			case 14 :
	        tt1.Text = "항구를 터치하면 무역선을 보낼 수 있습니다.";
	        break;
			case 15 :
	        tt1.Text = "마을 주민들을 터치해 보세요";
	        break;
			case 16 :
	        tt1.Text = "루시는 항구 근처에 사는 작고 귀여운 꼬마소녀 입니다.";
	        break;
			case 17 :
			tt1.Text = "더프 선장님은 시장님을 도와줄 어업에 능통한 선장님 입니다.";
	        break;	
			case 18 :
			tt1.Text = "캐서린은 어업에 탁월한 능력을 가진 미모의 숙녀 입니다.";
	        break;			
			case 19 :
			tt1.Text = "필립은 뛰어난 미남 수석 해양 연구원 입니다.";
	        break;
			}
		}
		
	}
	
	
}
