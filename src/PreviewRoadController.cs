/*
 * Drives a road placement preview. It snaps the preview to the tile under a ray, tests the spot
 * with its TileChecker components, and offers confirm and cancel icons. On the first frame it aims
 * from the screen centre. After that, a dragged touch moves it over ground tiles, and a touch
 * released on an icon builds or abandons the road. PossibleBuildCheck runs after each move; when
 * an adjacent road is touching, it hands off to CornerRoad, EndRoad or ThreeRoad. Those reshape
 * that neighbour at once and choose the type and direction the new road will get. The neighbour's
 * original shape is saved so that moving away or cancelling can put it back, while confirming
 * keeps it.
 */
using UnityEngine;
using System.Collections;

public class PreviewRoadController : MonoBehaviour {
	/// <summary>
	/// Indexed first by a road type cast to int and then by a direction cast to int, as the restore
	/// paths do; the placement branches read entry 3, and the refusal path reads entry 0.
	/// </summary>
	public RoadController.Road[] roads;
	public GameObject buildRoadPrefab;
	public GameObject imageObject;
	public GameObject IconConfirmPrefab; 
	public GameObject IconCancelPrefab; 
	public GameObject IconConfirmDePrefab; 

	private CostBehaviour cost;
	private RaycastHit hitInfo;
	/// <summary>
	/// Filled once in Start, and every build check queries all of its entries.
	/// </summary>
	private ArrayList tileCheckers = new ArrayList();
	/// <summary>
	/// originalColor is the material colour with alpha forced to 0.7; impossibleColor is a copy
	/// with red raised to 1, used to tint the preview when building is refused.
	/// </summary>
	private Color originalColor, impossibleColor;

	/// <summary>
	/// The road touched by a checker in the latest check; reset to null at the start of each check.
	/// </summary>
	private GameObject otherRoadObject;
	/// <summary>
	/// The neighbour whose shape this preview has changed, or null; otherRoadType and
	/// otherRoadDirection hold its shape from before the change so it can be restored.
	/// </summary>
	private GameObject preOtherRoadObject;
	private RoadController.RoadType otherRoadType;
	private RoadController.RoadDirection otherRoadDirection;

	/// <summary>
	/// The shape given to the built road on confirm; only the neighbour handlers set it.
	/// </summary>
	private RoadController.RoadType currentRoadType;
	private RoadController.RoadDirection currentRoadDirection;

	private GameObject IconConfirm;
	private GameObject IconCancel;
	private GameObject IconConfirmDe;
	
	
	//move the road Ui 계열
	private Ray ray;
	/// <summary>
	/// 1 for the first Update only, when the preview is placed from the screen centre; 2 for every
	/// frame after.
	/// </summary>
	private int i = 1;

	public GameObject audioClip;


	void Start () {
		// Applies alpha 0.7 so the preview is semi-transparent from the start; later tints are
		// derived from this stored colour.
		originalColor = imageObject.GetComponent<Renderer>().material.color;			
		originalColor.a = 0.7f;
		imageObject.GetComponent<Renderer>().material.color = originalColor;

		// GetComponentsInChildren also searches this object itself, so a checker on the root is
		// included.
		TileChecker[] children = GetComponentsInChildren<TileChecker>();
		foreach (TileChecker tc in children) {
			tileCheckers.Add(tc);
		}
	}
	
	void Update () 
	{
		//move the road Ui 계열(start)
		if (i == 1) {
			// Unlike the touch path, this first placement also accepts sea and beach tiles; the
			// first hit carrying one of the three tags wins.
			Vector2 screenCenter = new Vector2 (Screen.width / 2f, Screen.height / 2f);
			ray = Camera.main.ScreenPointToRay (screenCenter);
			RaycastHit[] hits = Physics.RaycastAll (ray);
			
			if (hits.Length > 0) {
				foreach (RaycastHit t in hits) {
					if (t.collider.tag == "GroundTile" || t.collider.tag == "SeaTile" || t.collider.tag == "BeachTile") {
						hitInfo = t;
						MovePreview ();
						PossibleBuildCheck ();
						break;
					}
				}
			}
			// Set even when nothing was hit, so the centre placement is tried only once.
			i = 2;
		}
		if (i == 2 && Input.touchCount > 0) {
			// The ray uses Input.mousePosition, while the phase is read from touch 0.
			ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit[] hits = Physics.RaycastAll (ray);
			if (hits.Length > 0) {
				foreach (RaycastHit t in hits) {
					// While the finger moves, the preview follows ground tiles only and the check
					// reruns; in other phases a ground hit is ignored.
					if (t.collider.tag == "GroundTile") {
						if (Input.GetTouch (0).phase == TouchPhase.Moved) {
							hitInfo = t;
							MovePreview ();
							PossibleBuildCheck ();
							break;
						}
					}
					// On release, hits are scanned in the order RaycastAll returns them, and the
					// first icon tag found ends the loop.
					if (Input.GetTouch (0).phase == TouchPhase.Ended) {
						if (t.collider.tag == "Icon_Confirm") {
							// Builds on the tile last stored in hitInfo, not at the touch point,
							// using the shape chosen by the last neighbour handler.
							Vector3 pos = hitInfo.collider.transform.position;
							GameObject buildRoadObject = GameObject.FindGameObjectWithTag ("RoadParent");
							GameObject buildObject = Instantiate (buildRoadPrefab, pos, transform.rotation) as GameObject;
							buildObject.transform.parent = buildRoadObject.transform;
							RoadController newRoad = buildObject.GetComponent<RoadController> ();
							newRoad.SetRoad (currentRoadType, currentRoadDirection);
							
							// Clearing both references commits the neighbour's changed shape,
							// leaving nothing for a cancel or a later check to restore.
							preOtherRoadObject = null;
							otherRoadObject = null;
							
							Instantiate (audioClip);
							//cost buy가 원래 여기서 처리되던 것을 confirm 파일 터치할 때 처리되게 함
							cost = GetComponent<CostBehaviour> ();
							// The cost is charged only here, after the road object exists.
							cost.Buy ();
							
							// The preview itself stays; only the confirm icon is removed, and the
							// sound object is destroyed after one second.
							Destroy (GameObject.FindWithTag ("Icon_Confirm"));
							Destroy (GameObject.FindWithTag ("roadSound"), 1.0f);
							break;
						} else if (t.collider.tag == "Icon_Cancel") {
							// Puts the neighbour's saved shape back before the preview destroys
							// itself, so a cancelled placement leaves existing roads as they were.
							if (preOtherRoadObject) {
								RoadController road = preOtherRoadObject.GetComponent<RoadController> ();
								road.SetRoad (otherRoadType, otherRoadDirection);
								preOtherRoadObject = null;
								imageObject.GetComponent<Renderer>().material.mainTexture = roads [(int)otherRoadType].directionTextures [(int)otherRoadDirection];
							}
							Destroy (gameObject);
							break;
						}
					}
				}
			}

		}
	}

	void PossibleBuildCheck () 
	{
		// possibleRoad needs every checker to pass, while nearRoad needs only one to report a
		// road.
		bool possibleRoad = true;
		bool nearRoad = false;

		otherRoadObject = null;

		Vector3 newPoint = Vector3.zero;

		foreach (TileChecker tc in tileCheckers) { // 1,2,3,4,의 위치에 대한 계산을 통해 건설 가능 여부를 설정 (바다나 건물 있으면 FALSE)
			possibleRoad &= tc.CheckTile();//하나라도 체크가 안되면 false
			nearRoad |= tc.CheckNearRoad();//하나라도 체크가 되면 true
			// If several checkers touch roads, the last one in the list decides the neighbour.
			if (tc.collidedRoadObject) {
				otherRoadObject = tc.collidedRoadObject;//충돌된 오브젝트 -> 도로
			}
		}

		// Each check recreates the icons and starts from the refused state: red tint and no active
		// confirm icon. It switches back only if the spot passes.
		BuildIcon ();
		
		impossibleColor = originalColor;
		impossibleColor.r = 1f;
		imageObject.GetComponent<Renderer>().material.color = impossibleColor;
		
		Destroy (GameObject.FindWithTag ("Icon_Confirm"));
		//otherRoadObject(= 타 도로) 와 함께 도로를 건설하는 경우, 대상지와 타도로의 위치를 정리 
		if (otherRoadObject) { // 타 도로가 존재하는 경우
			// The neighbour's position, taken at the preview's height and expressed in the
			// preview's local space, so the handlers can compare its offset along local x and z.
			Vector3 newPos = otherRoadObject.transform.position; 
			newPos.y = transform.position.y;//높이 바꾸기
			newPoint = this.transform.InverseTransformPoint(newPos); // 크기 없이 위치만 변경
			// Vector3.zero(= 0,0,0)이 대상지의 중심. 대상지의 중심에서 타도로의 로컬 위치를 계산 relative 상대적 떨어진 거리
		}
		
		//가까우면 true ..... 틀리면 false
		if (newPoint.x > 1f || newPoint.x < -1f) {
			if (newPoint.z > 1f || newPoint.z < -1f) {
				possibleRoad = false;
			}
		}
		// Building needs all three: clear tiles, an adjacent road, and a resolved neighbour
		// object.
		if (possibleRoad && nearRoad && otherRoadObject) {
			RoadController targetRoad = otherRoadObject.GetComponent<RoadController>();
			imageObject.GetComponent<Renderer>().material.color = originalColor;
			// The active confirm icon sits at offset (160, 90, 80), next to the inactive one
			// BuildIcon placed at (159.9, 90, 80). It is parented so it follows the preview.
			IconConfirm = Instantiate (IconConfirmPrefab) as GameObject;
			Vector3 icon = transform.position;
			icon.x += 160.0f;
			icon.y += 90f;
			icon.z += 80f;
			IconConfirm.transform.position = icon;
			IconConfirm.transform.parent = transform;
			// A Straight neighbour, or a type with no case such as Cross, is left unchanged, and
			// the pending shape keeps whatever value it had before.
			switch (targetRoad.currentType) {//타 도로의 타입(속성)
				//타 도로의 속성에 의해 도로 건설
			case RoadController.RoadType.Corner:
				CornerRoad (newPoint);
				break;
				
			case RoadController.RoadType.End:
				EndRoad (newPoint);
				break;
				
			case RoadController.RoadType.Straight:
				break;
				
			case RoadController.RoadType.Three:
				ThreeRoad (newPoint);
				break;
			}
		} else {
			// On refusal, any neighbour changed earlier gets its saved shape back, and the preview
			// texture returns to roads[0] entry 2.
			if (preOtherRoadObject) {
				RoadController targetRoad = preOtherRoadObject.GetComponent<RoadController>();
				targetRoad.SetRoad (otherRoadType, otherRoadDirection);
				preOtherRoadObject = null;
				imageObject.GetComponent<Renderer>().material.mainTexture = roads [0].directionTextures [2];
			}
			impossibleColor = originalColor;
			impossibleColor.r = 1f;
			imageObject.GetComponent<Renderer>().material.color = impossibleColor;
			Destroy (GameObject.FindWithTag ("Icon_Confirm"));
		}
	}
	
	/// <summary>
	/// Destroys the previous pair before creating new ones, so repeated checks do not pile up
	/// icons. Both are parented to the preview so they move with it.
	/// </summary>
	void BuildIcon () {
		if (IconConfirmDe) Destroy (IconConfirmDe);
		if (IconCancel) Destroy (IconCancel);
		IconConfirmDe = Instantiate (IconConfirmDePrefab) as GameObject;
		IconCancel = Instantiate (IconCancelPrefab) as GameObject;
		Vector3 iconConfirmDe = transform.position;
		iconConfirmDe.x += 159.9f;
		iconConfirmDe.y += 90f;
		iconConfirmDe.z += 80f;
		
		Vector3 iconCancel = transform.position;
		iconCancel.x += 90f;
		iconCancel.y += 95f;
		iconCancel.z += 160f;
		
		IconConfirmDe.transform.position = iconConfirmDe;
		IconConfirmDe.transform.parent = transform;
		
		IconCancel.transform.position = iconCancel;
		IconCancel.transform.parent = transform;
	}
	
	void CornerRoad (Vector3 p) {
		// Runs only when the neighbour differs from the one already changed. A repeat check
		// reaches the handler for the neighbour's new type, and without this guard it would save
		// that changed shape as the original, so a cancel could no longer restore it.
		if (preOtherRoadObject != otherRoadObject) {//타 도로가 변경된 경우
			if (preOtherRoadObject) {
				RoadController road = preOtherRoadObject.GetComponent<RoadController>();
				road.SetRoad (otherRoadType, otherRoadDirection);
				preOtherRoadObject = null;
				// Here the preview texture shows the restored neighbour's old shape; a matching
				// branch below replaces it.
				imageObject.GetComponent<Renderer>().material.mainTexture = roads [(int)otherRoadType].directionTextures [(int)otherRoadDirection];
			}
			
			RoadController otherRoad = otherRoadObject.GetComponent<RoadController>();
			// The neighbour's shape is saved before any SetRoad below changes it.
			preOtherRoadObject = otherRoadObject;
			otherRoadType = otherRoad.currentType;
			otherRoadDirection = otherRoad.currentDirection;
			
			//타 도로의 방향으로 switch
			switch (otherRoad.currentDirection) {
			// A branch matches when the neighbour's local offset is within 1 unit of 50 or -50 on
			// one axis; the neighbour then becomes a Three and the new road an End. Each texture
			// index follows the End direction: 0 North, 1 South, 2 East, 3 West. An offset
			// matching no branch leaves both shapes untouched, though the neighbour is still
			// recorded.
			case RoadController.RoadDirection.North://타 도로가 북쪽을 향하고 있으며,
				// Example: a neighbour at local (0, 0, -50) gives p.z = -50, which is inside (-51,
				// -49), so the neighbour turns into a Three facing West.
				if (p.z < -49f && p.z > -51f) {//대상지가 타 도로 남쪽에 있는 경우                    
					otherRoad.SetRoad (RoadController.RoadType.Three, RoadController.RoadDirection.West);
					imageObject.GetComponent<Renderer>().material.mainTexture = roads [3].directionTextures [1];
					currentRoadType = RoadController.RoadType.End;
					currentRoadDirection = RoadController.RoadDirection.South;
				} else if (p.x > 49f && p.x < 51f) {//대상지가 타 도로 동쪽에 있는 경우         
					otherRoad.SetRoad (RoadController.RoadType.Three, RoadController.RoadDirection.North);
					imageObject.GetComponent<Renderer>().material.mainTexture = roads [3].directionTextures [2];
					currentRoadType = RoadController.RoadType.End;
					currentRoadDirection = RoadController.RoadDirection.East;
				}
				break;
				
			case RoadController.RoadDirection.South:
				if (p.x > 49f && p.x < 51f) {				
					otherRoad.SetRoad (RoadController.RoadType.Three, RoadController.RoadDirection.South);
					imageObject.GetComponent<Renderer>().material.mainTexture = roads [3].directionTextures [2];
					currentRoadType = RoadController.RoadType.End;
					currentRoadDirection = RoadController.RoadDirection.East;
				} else if (p.z > 49f && p.z < 51f) {				
					otherRoad.SetRoad (RoadController.RoadType.Three, RoadController.RoadDirection.West);
					imageObject.GetComponent<Renderer>().material.mainTexture = roads [3].directionTextures [0];
					currentRoadType = RoadController.RoadType.End;
					currentRoadDirection = RoadController.RoadDirection.North;
				}
				break;
				
			case RoadController.RoadDirection.East:
				if (p.x < -49f && p.x > -51f) {				
					otherRoad.SetRoad (RoadController.RoadType.Three, RoadController.RoadDirection.North);
					imageObject.GetComponent<Renderer>().material.mainTexture = roads [3].directionTextures [3];
					currentRoadType = RoadController.RoadType.End;
					currentRoadDirection = RoadController.RoadDirection.West;
				} else if (p.z < -49f && p.z > -51f) {				
					otherRoad.SetRoad (RoadController.RoadType.Three, RoadController.RoadDirection.East);
					imageObject.GetComponent<Renderer>().material.mainTexture = roads [3].directionTextures [1];
					currentRoadType = RoadController.RoadType.End;
					currentRoadDirection = RoadController.RoadDirection.South;
				}
				break;
				
			case RoadController.RoadDirection.West:
				if (p.x < -49f && p.x > -51f) {
					otherRoad.SetRoad (RoadController.RoadType.Three, RoadController.RoadDirection.South);
					imageObject.GetComponent<Renderer>().material.mainTexture = roads [3].directionTextures [3];
					currentRoadType = RoadController.RoadType.End;
					currentRoadDirection = RoadController.RoadDirection.West;
				} else if (p.z > 49f && p.z < 51f) {
					otherRoad.SetRoad (RoadController.RoadType.Three, RoadController.RoadDirection.East);
					imageObject.GetComponent<Renderer>().material.mainTexture = roads [3].directionTextures [0];
					currentRoadType = RoadController.RoadType.End;
					currentRoadDirection = RoadController.RoadDirection.North;
				}
				break;
			}
		}
		imageObject.GetComponent<Renderer>().material.color = originalColor;
	}
	
	void StraightRoad (Vector3 p) {
	}
	
	/// <summary>
	/// Uses the same save-and-restore scheme as CornerRoad, but only one offset per direction
	/// matches, and it turns the neighbour into a Cross that keeps its direction.
	/// </summary>
	void ThreeRoad (Vector3 p) {
		if (preOtherRoadObject != otherRoadObject) {
			if (preOtherRoadObject) {
				RoadController road = preOtherRoadObject.GetComponent<RoadController>();
				road.SetRoad (otherRoadType, otherRoadDirection);
				preOtherRoadObject = null;
				imageObject.GetComponent<Renderer>().material.mainTexture = roads [(int)otherRoadType].directionTextures [(int)otherRoadDirection];
			}
			
			RoadController otherRoad = otherRoadObject.GetComponent<RoadController>();
			preOtherRoadObject = otherRoadObject;
			otherRoadType = otherRoad.currentType;
			otherRoadDirection = otherRoad.currentDirection;
			
			switch (otherRoad.currentDirection) {
			case RoadController.RoadDirection.North:
				if (p.z < -49f && p.z > -51f) {
					otherRoad.SetRoad (RoadController.RoadType.Cross, RoadController.RoadDirection.North);
					imageObject.GetComponent<Renderer>().material.mainTexture = roads [3].directionTextures [1];
					currentRoadType = RoadController.RoadType.End;
					currentRoadDirection = RoadController.RoadDirection.South;
				}
				break;
			case RoadController.RoadDirection.South:
				if (p.z > 49f && p.z < 51f) {
					otherRoad.SetRoad (RoadController.RoadType.Cross, RoadController.RoadDirection.South);
					imageObject.GetComponent<Renderer>().material.mainTexture = roads [3].directionTextures [0];
					currentRoadType = RoadController.RoadType.End;
					currentRoadDirection = RoadController.RoadDirection.North;
				}
				break;
			case RoadController.RoadDirection.East:
				if (p.x < -49f && p.x > -51f) {
					otherRoad.SetRoad (RoadController.RoadType.Cross, RoadController.RoadDirection.East);
					imageObject.GetComponent<Renderer>().material.mainTexture = roads [3].directionTextures [3];
					currentRoadType = RoadController.RoadType.End;
					currentRoadDirection = RoadController.RoadDirection.West;
				}
				break;
			case RoadController.RoadDirection.West:
				if (p.x > 49f && p.x < 51f) {
					otherRoad.SetRoad (RoadController.RoadType.Cross, RoadController.RoadDirection.West);
					imageObject.GetComponent<Renderer>().material.mainTexture = roads [3].directionTextures [2];
					currentRoadType = RoadController.RoadType.End;
					currentRoadDirection = RoadController.RoadDirection.East;
				}
				break;
			}
		}
		imageObject.GetComponent<Renderer>().material.color = originalColor;
	}
	
	/// <summary>
	/// Uses the same scheme again: an offset along the neighbour's own direction makes it Straight,
	/// and one to either side makes it a Corner. Every matching branch makes the new road an End.
	/// </summary>
	void EndRoad (Vector3 p) {
		if (preOtherRoadObject != otherRoadObject) {
			if (preOtherRoadObject) {
				RoadController road = preOtherRoadObject.GetComponent<RoadController> ();
				road.SetRoad (otherRoadType, otherRoadDirection);
				preOtherRoadObject = null;
				imageObject.GetComponent<Renderer>().material.mainTexture = roads [(int)otherRoadType].directionTextures [(int)otherRoadDirection];
			}
			
			RoadController otherRoad = otherRoadObject.GetComponent<RoadController> ();
			preOtherRoadObject = otherRoadObject;
			otherRoadType = otherRoad.currentType;
			otherRoadDirection = otherRoad.currentDirection;
			
			switch (otherRoad.currentDirection) {
			case RoadController.RoadDirection.North:
				// Example: a North neighbour with p = (0, 0, 50) becomes Straight North; with p =
				// (50, 0, 0) it becomes Corner West.
				if (p.z > 49f && p.z < 51f) {
					otherRoad.SetRoad (RoadController.RoadType.Straight, RoadController.RoadDirection.North);
					imageObject.GetComponent<Renderer>().material.mainTexture = roads [3].directionTextures [0];
					currentRoadType = RoadController.RoadType.End;
					currentRoadDirection = RoadController.RoadDirection.North;
				} else if (p.x > 49f && p.x < 51f) {
					otherRoad.SetRoad (RoadController.RoadType.Corner, RoadController.RoadDirection.West);
					imageObject.GetComponent<Renderer>().material.mainTexture = roads [3].directionTextures [2];
					currentRoadType = RoadController.RoadType.End;
					currentRoadDirection = RoadController.RoadDirection.East;
				} else if (p.x < -49f && p.x > -51f) {
					otherRoad.SetRoad (RoadController.RoadType.Corner, RoadController.RoadDirection.South);
					imageObject.GetComponent<Renderer>().material.mainTexture = roads [3].directionTextures [3];
					currentRoadType = RoadController.RoadType.End;
					currentRoadDirection = RoadController.RoadDirection.West;
				}
				break;
				
			case RoadController.RoadDirection.South:
				if (p.z < -49f && p.z > -51f) {
					otherRoad.SetRoad (RoadController.RoadType.Straight, RoadController.RoadDirection.South);
					imageObject.GetComponent<Renderer>().material.mainTexture = roads [3].directionTextures [1];
					currentRoadType = RoadController.RoadType.End;
					currentRoadDirection = RoadController.RoadDirection.South;
				} else if (p.x > 49f && p.x < 51f) {
					otherRoad.SetRoad (RoadController.RoadType.Corner, RoadController.RoadDirection.East);
					imageObject.GetComponent<Renderer>().material.mainTexture = roads [3].directionTextures [2];
					currentRoadType = RoadController.RoadType.End;
					currentRoadDirection = RoadController.RoadDirection.East;
				} else if (p.x < -49f && p.x > -51f) {
					otherRoad.SetRoad (RoadController.RoadType.Corner, RoadController.RoadDirection.North);
					imageObject.GetComponent<Renderer>().material.mainTexture = roads [3].directionTextures [3];
					currentRoadType = RoadController.RoadType.End;
					currentRoadDirection = RoadController.RoadDirection.West;
				}
				break;
				
			case RoadController.RoadDirection.East:
				if (p.x > 49f && p.x < 51f) {
					otherRoad.SetRoad (RoadController.RoadType.Straight, RoadController.RoadDirection.East);
					imageObject.GetComponent<Renderer>().material.mainTexture = roads [3].directionTextures [2];
					currentRoadType = RoadController.RoadType.End;
					currentRoadDirection = RoadController.RoadDirection.East;
				} else if (p.z > 49f && p.z < 51f) {
					otherRoad.SetRoad (RoadController.RoadType.Corner, RoadController.RoadDirection.North);
					imageObject.GetComponent<Renderer>().material.mainTexture = roads [3].directionTextures [0];
					currentRoadType = RoadController.RoadType.End;
					currentRoadDirection = RoadController.RoadDirection.North;
				} else if (p.z < -49f && p.z > -51f) {
					otherRoad.SetRoad (RoadController.RoadType.Corner, RoadController.RoadDirection.South);
					imageObject.GetComponent<Renderer>().material.mainTexture = roads [3].directionTextures [1];
					currentRoadType = RoadController.RoadType.End;
					currentRoadDirection = RoadController.RoadDirection.South;
				}
				break;
				
			case RoadController.RoadDirection.West:
				if (p.x < -49f && p.x > -51f) {
					otherRoad.SetRoad (RoadController.RoadType.Straight, RoadController.RoadDirection.West);
					imageObject.GetComponent<Renderer>().material.mainTexture = roads [3].directionTextures [3];
					currentRoadType = RoadController.RoadType.End;
					currentRoadDirection = RoadController.RoadDirection.West;
				} else if (p.z > 49f && p.z < 51f) {
					otherRoad.SetRoad (RoadController.RoadType.Corner, RoadController.RoadDirection.East);
					imageObject.GetComponent<Renderer>().material.mainTexture = roads [3].directionTextures [0];
					currentRoadType = RoadController.RoadType.End;
					currentRoadDirection = RoadController.RoadDirection.North;
				} else if (p.z < -49f && p.z > -51f) {
					otherRoad.SetRoad (RoadController.RoadType.Corner, RoadController.RoadDirection.West);
					imageObject.GetComponent<Renderer>().material.mainTexture = roads [3].directionTextures [1];
					currentRoadType = RoadController.RoadType.End;
					currentRoadDirection = RoadController.RoadDirection.South;
				}
				break;
			}
		}
		imageObject.GetComponent<Renderer>().material.color = originalColor;
	}
	
	/// <summary>
	/// Takes the tile's own transform position rather than the ray's hit point, so the preview
	/// lines up with tile positions.
	/// </summary>
	void MovePreview () { //previewImage를 대상지 위치로 이동
		Vector3 pos = hitInfo.collider.transform.position;
		transform.position = pos;
	}
}
