using UnityEngine;

public class ShipMoveState : State {
	private Vector2 distance;
	private Vector2 checkDistance;

	private Vector3 destPosition;
	private float xMoveSpeed;
	private float zMoveSpeed;
	private bool isFirstX;

	// 변수 생성
	private ShipController controller;
	
	// Use this for initialization
	void Start () {
		// 화살표 없어지게..
		if(GameObject.Find("MQ002_field_arrow(Clone)"))
		{
			Destroy(GameObject.Find("MQ002_field_arrow(Clone)").gameObject);
		}
		
		// State 연결 관련
		transition = new string[2];
		transition[0] = "ShipSelectSeaState";
		transition[1] = "ShipWorkReadyState";
		
		controller = GetComponent<ShipController>();

		// 배를 이동시킴.
		isFirstX = false;
		
		destPosition = controller.moveDestinationPosition;
		destPosition.x += 50;//전 x 에서 50
		destPosition.z += 50;
		distance = new Vector2(transform.position.x - destPosition.x, transform.position.z - destPosition.z);

		// 이동 속도는 입력 값을 가져옴.
		xMoveSpeed = zMoveSpeed = controller.moveSpeed;	
		
		//distance -> 출방지로

		if(distance.x > 0) {		//두 코드는 distance - 면 이랗게 됨. 그 이유는..
			xMoveSpeed = -xMoveSpeed;
		}
		else {
			isFirstX = true;		//두개를  같이 캐스트해줘야함 처음에 따로 돌면 을GUI 가 안보일 수도..
		}
		
		if (distance.y > 0) {
			zMoveSpeed = -zMoveSpeed;
		}
		checkDistance.x = Mathf.Abs(distance.x);
		checkDistance.y = Mathf.Abs(distance.y);
		
		//연이어 명령값은 망할 아이팟터치때문에.
		Instantiate(controller.audioClip);
		Destroy (GameObject.FindWithTag("ShipMoveSound"), 5.0f);
	}
	
	// Update is called once per frame
	void Update () {
		if(isFirstX) {
			FirstXMove();
		}
		else{
			FirstZMove();
		}
	}
	
	private void FirstXMove() {
		// 보트에서 움직일때 어업 버튼을 가리기
		GameObject shipInfo = GameObject.Find("ShipInfo(Clone)");
		if (shipInfo != null) {
			shipInfo.SendMessage("HideFishButton");
		}
		
		Vector3 tempPosition = transform.position;

		if(checkDistance.x > 0) {
			float dist = Time.deltaTime*xMoveSpeed;
			checkDistance.x -= Mathf.Abs(dist);
			
			tempPosition.x += dist;

			//^,v 이부분코드는 방향이 삐걱거리는 이유일듯 ..여기서 체크를 해주는데 배들관련 
			if (distance.x > 0) {		//x값에 따른 방향 체크 obj/ xmove range의 경우 x변경값을 code로 알려주고
				SendMessage("SetDirection", ShipController.ShipDirection.East);
			}//x와 값에 따라서 영향을 미치므로 +- 값으로 조정해줘서 이게 오른쪽을 가는건지 왼쪽을 가는건지 코드로 알려준다.
			else {
				SendMessage("SetDirection", ShipController.ShipDirection.West);
			}
		}
		else {
			tempPosition.x = destPosition.x;
		
			if(checkDistance.y > 0) {

				float dist = Time.deltaTime*zMoveSpeed;
				checkDistance.y -= Mathf.Abs(dist);
				
				tempPosition.z += dist;

				if (distance.y > 0) {		//같은 이치로 갑자기 튀는 이유가 발생한다 이게 여전히 거슬림..UI 에서 캐스팅 방해 요인인듯
					SendMessage("SetDirection", ShipController.ShipDirection.North);
				}
				else {
					SendMessage("SetDirection", ShipController.ShipDirection.South);
				}
			}
			else {
				tempPosition.z = destPosition.z;
				
				// 배에서 작업중일때 List 표시
				if (GameObject.Find("ShipInfo(Clone)")) {
					SendMessage("SetState", "ShipSelectSeaState");
					
					transition = new string[2];
					transition[0] = "ShipWorkReadyState";
					transition[1] = "ShipWorkReadyState";
					if (shipInfo != null) {
						shipInfo.SendMessage("ShowFishButton");
					}
				}
				else {					
					SendMessage("SetState", "ShipWorkReadyState");
					
					transition = new string[2];
					transition[0] = "ShipWorkReadyState";
					transition[1] = "ShipWorkReadyState";
				}
			}
		}

		transform.position = tempPosition;
	}
	
	private void FirstZMove() {
		// 보트에서 움직일때 어업 버튼을 가리기
		GameObject shipInfo = GameObject.Find("ShipInfo(Clone)");
		if (shipInfo != null) {
			shipInfo.SendMessage("HideFishButton");
		}
		
		Vector3 tempPosition = transform.position;
		
		if(checkDistance.y > 0) {
			float dist = Time.deltaTime*zMoveSpeed;
			checkDistance.y -= Mathf.Abs(dist);
			
			tempPosition.z += dist;
			
			if (distance.y > 0) {
				SendMessage("SetDirection", ShipController.ShipDirection.North);
			}
			else {
				SendMessage("SetDirection", ShipController.ShipDirection.South);
			}
		}
		else {
			tempPosition.z = destPosition.z;
			
			if(checkDistance.x > 0) {
				
				float dist = Time.deltaTime*xMoveSpeed;
				checkDistance.x -= Mathf.Abs(dist);
				tempPosition.x += dist;
				
				if (distance.x > 0) {
					SendMessage("SetDirection", ShipController.ShipDirection.East);
				}
				else {
					SendMessage("SetDirection", ShipController.ShipDirection.West);
				}
			}
			else {
				tempPosition.x = destPosition.x;

				// 배에서 작업중일때 List 표시
				if (GameObject.Find("ShipInfo(Clone)")) {
					SendMessage("SetState", "ShipSelectSeaState");
					
					transition = new string[1];
					transition[0] = "ShipWorkReadyState";
					if (shipInfo != null) {
						shipInfo.SendMessage("ShowFishButton");
					}
				}
				else {					
					SendMessage("SetState", "ShipWorkReadyState");
					
					transition = new string[1];
					transition[0] = "ShipWorkReadyState";
				}
			}
		}
		
		transform.position = tempPosition;
	}
}
