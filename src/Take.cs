/*
 * Handles tap-to-interact, the map overlay and the pause menu. Update turns short mouse clicks
 * into raycasts and acts on the hit object by its tag. Update also shows or hides the map and, on
 * Escape, pauses or resumes. OnGUI then draws what those flags select. The pause state is shared:
 * both the Escape key and the Continue button set Time.timeScale, Global.isInPause and the
 * joysticks' active state together.
 */
using UnityEngine;

public class Take : MonoBehaviour {

	//pause
	private bool paused = false;
	private QuestManager qm;
	public bool isInMiniGame;

	//texts
	public string[] texts = new string[2];

	//guiScreen
	public byte currScreen = 0;

	//click to get things
	private bool startClick = false;
	Vector3 mouseStartPos;

	//textures
	public Texture mapTexture;
	public GUISkin guiskin;

	//copies of buttons texts	
	public Texture2D[] buttTextures = new Texture2D[2];
	public Texture2D[] buttTexturesPressed = new Texture2D[2];
	private GameObject rightJoystick;
	private GameObject leftJoystick;

	//sensetive bar
	private float hSbarValue = 5f;
	//map

	private bool showMap = false;
	// Use this for initialization
	void Start () {
		paused = false;
		qm = GameObject.Find ("Quest Manager").GetComponent<QuestManager>();
		// Languages 0 to 3 are handled; any other value keeps the strings set in the Inspector.
		if(PlayerPrefs.GetInt("language") == 0){
			texts[0] = "Continue";
			texts[1] = "Quit";
		}
		if(PlayerPrefs.GetInt("language") == 1){
			texts[0] = "Продолжить";
			texts[1] = "Выйти";
		}
		if(PlayerPrefs.GetInt("language") == 2){
			texts[0] = "Продовжити";
			texts[1] = "Вихід";
		}		
		if(PlayerPrefs.GetInt("language") == 3){
			texts[0] = "延續";
			texts[1] = "註銷";
		}

		rightJoystick = GameObject.Find("RightTouchPad");
		leftJoystick = GameObject.Find("Single Joystick");

	}
	
	// Update is called once per frame
	void Update () {
		//clicks
		if(Input.GetMouseButtonDown(0))
		{
			startClick = true;
			mouseStartPos = Input.mousePosition;
		}
		// Counts as a tap only if the release is within 10 pixels of the press on both axes, so
		// drags for looking around do not pick things up.
		if(Input.GetMouseButtonUp(0) && startClick == true)
		{	
			Vector3 tempPos = Input.mousePosition;
			if(Mathf.Abs(tempPos.x - mouseStartPos.x) < 10)
			{
				if(Mathf.Abs(tempPos.y - mouseStartPos.y) < 10)
				{
				startClick = false;
				RaycastHit hit = new RaycastHit();
				Ray ray;
				ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				if (Physics.Raycast(ray, out hit, 5))//5-THIS IS RANGE
				{ 
					if(hit.collider.tag == "canTake")
					{
					// Collected objects add quest progress and are destroyed, so each one counts
					// once.
					qm.addProgress();
					Destroy(hit.collider.gameObject);	
					}
					if(hit.collider.tag == "miniGame")
					{
						hit.collider.gameObject.GetComponent<MiniGame>().StartGame();
					}
					if(hit.collider.tag == "actionObject")
					{
						hit.collider.gameObject.GetComponent<actionObject>().StartAction();
					}
					if(hit.collider.tag == "item")
					{
						hit.collider.gameObject.GetComponent<Item>().takeItem();
					}
				}
				}
			}
		}	
		//ENDclicks
		
		//MAP
		if (isInMiniGame == false) {
						// The corner is a square with sides of one tenth of the screen width. On a
						// 1920x1080 screen a press counts if x > 1728 and y > 888. While the map
						// is shown, any press hides it.
						if (Input.GetMouseButtonDown (0)) {

								if (showMap == false) {
										if (Input.mousePosition.x > Screen.width - (Screen.width / 10)) {
												if (Input.mousePosition.y > Screen.height - (Screen.width / 10)) {
														showMap = true;
												}
										}
								} else if (Input.GetMouseButtonDown (0)) {
										showMap = false;
								}
						}
				}
			//ENDMAP

		if (Input.GetKeyDown(KeyCode.Escape))
		{
			// The flag on this component blocks pausing during a mini-game.
			if(isInMiniGame == false)
			{
				paused = !paused;
				if(paused == true)
				{
					// A time scale of 0 freezes time-based game updates while the menu is open.
					Time.timeScale = 0f;
					Global.isInPause = true;
					rightJoystick.SetActive(false);
					leftJoystick.SetActive(false);
				}
				else if(paused == false)
				{
					Time.timeScale = 1f;
					Global.isInPause = false;
					rightJoystick.SetActive(true);
					leftJoystick.SetActive(true);
				}
			}
		}
	}

	void OnGUI(){//GUI menu
		GUI.skin = guiskin;
		if (showMap == true) {
						// Draws a square the height of the screen, centred horizontally. At
						// 1920x1080 it starts at x = 420 and is 1080 wide.
						GUI.DrawTexture (new Rect ((Screen.width - Screen.height) / 2, 0, Screen.height, Screen.height), mapTexture);
				}
		if(paused == true)
		{
			if(currScreen == 0)
			{
				// The skin's button background is swapped before each button, so the two buttons
				// can look different.
				guiskin.button.normal.background = buttTextures[0];
				guiskin.button.active.background = buttTexturesPressed[0];
				// Buttons are 200 wide and centred. At a height of 1080, Continue starts at y =
				// 540 and Quit at y = 810, each 216 tall.
				if(GUI.Button(new Rect(Screen.width/2-100,2*(Screen.height/4),200, Screen.height/5), texts[0]))
				{
					Time.timeScale = 1f;
					rightJoystick.SetActive(true);
					leftJoystick.SetActive(true);
					Global.isInPause = false;
					paused = false;
					
				}
				guiskin.button.active.background = buttTexturesPressed[1];
				guiskin.button.normal.background = buttTextures[1];
				if(GUI.Button(new Rect(Screen.width/2-100,3*(Screen.height/4),200, Screen.height/5), texts[1]))
 				{
					// The time scale is reset before loading, since it carries over into the next
					// scene.
					Time.timeScale = 1f;
					Application.LoadLevel(0);
				}
			}
			else
			{
				GUI.Label(new Rect(Screen.width/6,Screen.height/4,Screen.width/3, 60), "Sensetives");
				// Scrollbar with thumb size 1 and a range of 0 to 10. The value is only applied
				// when "Back and Save" is pressed.
				hSbarValue = GUI.HorizontalScrollbar(new Rect(Screen.width/3,Screen.height/4,Screen.width/3, 60), hSbarValue, 1.0f, 0.0f, 10.0f);
				if(GUI.Button(new Rect(Screen.width/4,3*(Screen.height/4),Screen.width/4, Screen.height/5), "Back and Save"))
 				{
					// Sends "Change" with the chosen value to the "ChangeSensetive" component on
					// the Player.
					GameObject.Find("Player").GetComponent("ChangeSensetive").SendMessage("Change", hSbarValue);
					currScreen = 0;
				}
				if(GUI.Button(new Rect(Screen.width/2,3*(Screen.height/4),Screen.width/4, Screen.height/5), "Default"))
 				{
					// Resets only the slider; the value is not sent until "Back and Save" is
					// pressed.
					hSbarValue = 5f;
				}
			}
		}
	}
}
