/*
 * Drives a reward pickup that is knocked into the air on spawn and carries exp, fish, coin, cash
 * and like amounts set by the spawner. The setters report positive amounts to the sub quest
 * manager while in the Level scene. One second after Start the pickup becomes collectable. From
 * then on, a click on its collider, a shake of the device or a delayed call runs DisplayValue.
 * DisplayValue starts the follower GUI animation, credits the player, spawns a floating text with
 * the amount and destroys the pickup.
 */
using UnityEngine;

public class IconValueController : MonoBehaviour {
	public GameObject guiPrefab;
	public GameObject textAnimationPrefab;
	
	
	private long expValue;
	private int fishValue;
	private int coinValue;
	private int cashValue;
	private int likeValue;

	private PlayerManager playerManager;
	private GameObject guiObject;
	
	private bool isSelect;
	
	// Use this for initialization
	void Start () 
	{
		GameObject pmObject = GameObject.FindGameObjectWithTag("PlayerManager");
		playerManager = pmObject.GetComponent<PlayerManager>();

		
		// A random impulse of 50 to 150 sideways and 200 to 450 upward; this needs a Rigidbody on
		// the object.
		float randomX = Random.Range(50f, 150f);
		float randomY = Random.Range(200f, 450f);
		rigidbody.AddForce(new Vector3(randomX, randomY, 0), ForceMode.Impulse);


		// Until this fires, Update returns at once, so the pickup cannot be collected during its
		// first second.
		Invoke("PossibleSelect", 1);
		guiObject = Instantiate(guiPrefab) as GameObject;
		// The GUI object is told which object to follow; DisplayValue later starts its animation.
		guiObject.SendMessage("SetFollowObject", gameObject);
	}
	
	void PossibleSelect()
	{
		isSelect = true;
	}
	
	public void SetExpValue(long _value)
	{
		// Quest progress counts as soon as the amount is set, before the pickup is collected, and
		// only for positive amounts in the Level scene.
		if(_value > 0 &&  Application.loadedLevelName == "Level"){
			GameObject qmObject = GameObject.FindGameObjectWithTag("QuestManager");
			Sub_QuestManager questManager = qmObject.GetComponent<Sub_QuestManager>();
			questManager.QuestCountUp("exp",_value);
		}
		
		expValue = _value;
	}

	public void SetFishValue(int _value)
	{
		fishValue = _value;
		if(_value > 0 &&  Application.loadedLevelName == "Level"){
			GameObject qmObject = GameObject.FindGameObjectWithTag("QuestManager");
			Sub_QuestManager questManager = qmObject.GetComponent<Sub_QuestManager>();
			questManager.QuestCountUp("fish",_value);
		}
	}
	
	
	public void SetCoinValue(int _value)
	{
		coinValue = _value;
		if(_value > 0 &&  Application.loadedLevelName == "Level"){
			GameObject qmObject = GameObject.FindGameObjectWithTag("QuestManager");
			Sub_QuestManager questManager = qmObject.GetComponent<Sub_QuestManager>();
			questManager.QuestCountUp("coin",_value);
		}
	}
	
	public void SetCashValue(int _value)
	{
		cashValue = _value;
		if(_value > 0 &&  Application.loadedLevelName == "Level"){
			GameObject qmObject = GameObject.FindGameObjectWithTag("QuestManager");
			Sub_QuestManager questManager = qmObject.GetComponent<Sub_QuestManager>();
			questManager.QuestCountUp("cash",_value);
		}
	}
	
	public void SetLikeValue(int _value)
	{
		likeValue = _value;
		if(_value > 0 &&  Application.loadedLevelName == "Level"){
			GameObject qmObject = GameObject.FindGameObjectWithTag("QuestManager");
			Sub_QuestManager questManager = qmObject.GetComponent<Sub_QuestManager>();
			questManager.QuestCountUp("like",_value);
		}
	}

	void Update()
	{
		if(!isSelect)
			return;

		// Sleeps the body once its speed drops below about 0.32, which is a squared speed of 0.1.
		if(rigidbody.velocity.sqrMagnitude < 0.1f)
		{
			rigidbody.Sleep();
		}
		
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		// RaycastAll finds the pickup under the pointer even behind other colliders; collection
		// also needs the button released on that frame.
		RaycastHit[] hits = Physics.RaycastAll(ray);
		
		if(hits.Length > 0)
		{
			foreach(RaycastHit hit in hits)
			{
				if(hit.collider == collider && Input.GetMouseButtonUp(0))
				{
					DisplayValue();
				}
				
			}
		}

		Vector3 axis = Input.acceleration; 
		float x = axis.x; 
		float y = axis.y; 
		float z = axis.z; 
		
		// Despite the name, this is the length of the acceleration vector in units of gravity. It
		// is about 1 at rest, so reaching 1.4 takes a shake.
		float sqrAcceleration = Mathf.Sqrt(x*x+y*y+z*z); 

		// Each frame without a shake schedules another DisplayValue five seconds later; the first
		// call to fire destroys the pickup.
		if(sqrAcceleration >= 1.4f)
		{
			DisplayValue();
		}
		else
			Invoke("DisplayValue", 5f);
			
	}
	
	public void DisplayValue()
	{
		guiObject.SendMessage("StartAnimation");
		
		// Like is never credited, and outside the Level scene nothing is credited, though the text
		// still appears.
		if(Application.loadedLevelName == "Level"){
			playerManager.AddExp(expValue);
			playerManager.AddFish(fishValue);
			playerManager.AddCoin(coinValue);
			playerManager.AddCash(cashValue);
		}
	

		GameObject textObject = Instantiate(textAnimationPrefab) as GameObject;
		SpriteText spriteText = (SpriteText)textObject.GetComponent("SpriteText");
								
		textObject.transform.position = new Vector3(transform.position.x + 30, 
																	transform.position.y  + 100, 
																	transform.position.z + 30);
		// The tint is chosen from the object's name; Fish and Like use identical values.
		if(gameObject.name.Contains("Exp")){
			Color c = textObject.transform.renderer.material.color;
			c.r = 0.4509804f;
			c.g = 0.4f * 0.294117647f;
			c.b = 0.4f * 0.294117647f;
			textObject.transform.renderer.material.color = c;
		}
		if(gameObject.name.Contains("Coin")){
			Color c = textObject.transform.renderer.material.color;
			c.r = 0.4509804f;
			c.g = 0.4509804f;
			c.b = 0.4f * 0.3431372549f;
			textObject.transform.renderer.material.color = c;
		}
		if(gameObject.name.Contains("Cash")){
			Color c = textObject.transform.renderer.material.color;
			c.r = 0.4f * 0.294117647f;
			c.g = 0.4509804f;
			c.b = 0.4f * 0.294117647f ;
			textObject.transform.renderer.material.color = c;
		}
		if(gameObject.name.Contains("Fish")){
			Color c = textObject.transform.renderer.material.color;
			c.r = 0.4f * 0.294117647f;
			c.g = 0.4f * 0.294117647f;
			c.b = 0.4509804f;
			textObject.transform.renderer.material.color = c;
		}
		if(gameObject.name.Contains("Like")){
			Color c = textObject.transform.renderer.material.color;
			c.r = 0.4f * 0.294117647f;
			c.g = 0.4f * 0.294117647f;
			c.b = 0.4509804f;
			textObject.transform.renderer.material.color = c;
		}
		
		// When several amounts are positive, the last check wins, so like overrides cash, cash
		// overrides coin, and so on. Each check also moves the text to 60 above the pickup.
		if(expValue > 0)
		{ 
			spriteText.Text = "+" + expValue + "Exp";
			spriteText.gameObject.transform.position = new Vector3(transform.position.x, 
				transform.position.y + 60, transform.position.z);
		}
		if(fishValue > 0) 
		{
			spriteText.Text = "+" + fishValue + "Fish";
			spriteText.gameObject.transform.position = new Vector3(transform.position.x, 
				transform.position.y + 60, transform.position.z);
		}
		if(coinValue > 0) 
		{
			spriteText.Text = "+" + coinValue + "Coin";
			spriteText.gameObject.transform.position = new Vector3(transform.position.x, 
				transform.position.y + 60, transform.position.z);
		}
		if(cashValue > 0) 
		{ 
			spriteText.Text = "+" + cashValue + "Cash";
			spriteText.gameObject.transform.position = new Vector3(transform.position.x, 
				transform.position.y + 60, transform.position.z);
		}

		if(likeValue > 0) 
		{ 
			spriteText.Text = "+" + likeValue + "Like";
			spriteText.gameObject.transform.position = new Vector3(transform.position.x, 
				transform.position.y + 60, transform.position.z);
		}
		// The object is destroyed at the end of this frame, so each pickup pays out once.
		Destroy(gameObject);

	}
}
