/*
 * Draws the main menu with immediate-mode GUI as one of three windows chosen by currWind: 0 is the
 * main buttons, 1 the about screen and 3 language selection. Button captions come from strings,
 * which setupLanguage fills from the saved "language" preference. Start calls it once, and the
 * language window saves a new choice and calls it again so the captions change at once. Before
 * drawing, each main button swaps the skin's normal and pressed backgrounds, so butTextures and
 * butTexturesPressed each need at least four entries.
 */
using UnityEngine;
using System.Collections.Generic;

public class MainMenu : MonoBehaviour {

	public Texture logo;
	private GUISkin myskin;
	public GUISkin skin;
	int currWind=0;
	string[] strings=new string[6];
	public List<Texture2D> butTextures=new List<Texture2D>();
	public List<Texture2D> butTexturesPressed=new List<Texture2D>();
	int selGridInt=0;
	int w;
	int h;
	int bh;
	bool[] toggles=new bool[4];
	int times;
	public AudioClip pashalkaMusic;

	// Use this for initialization
	void Start () {
		w=Screen.width;
		h=Screen.height;
		times=0;
		// Four buttons share the lower two thirds of the screen, starting at h/3. With integer
		// division and h=600: 600/3=200, times 2 is 400, divided by 4 is 100. The buttons then sit
		// at y 200, 300, 400 and 500.
		bh=h/3*2/4;
		currWind=0;
		// This seeds the language grid with the saved choice, so it opens on the current language.
		selGridInt=PlayerPrefs.GetInt("language");
		setupLanguage();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnGUI ()
	{

		GUI.skin=skin;
		
		
		if (currWind==0)
		{

			GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/4,0,Screen.width/2,Screen.height/3),logo);
			
			// The skin's button style is changed in place just before the call, so this button
			// draws with pair 0. Any button drawn later in the pass keeps whichever pair was set
			// last.
			skin.button.normal.background=butTextures[0];
			skin.button.active.background=butTexturesPressed[0];
			if (GUI.Button(new Rect(w/3,h/3,w/3,bh),strings[0]))
			{
			// Play loads scene 1 directly; the scene loader is not involved.
			Application.LoadLevel(1);
			}








			
			skin.button.normal.background=butTextures[1];
			skin.button.active.background=butTexturesPressed[1];
			if (GUI.Button(new Rect(w/3,h/3+bh,w/3,bh),strings[1]))
			{
				// Options opens the language window.
				currWind=3;
			}










			skin.button.normal.background=butTextures[2];
			skin.button.active.background=butTexturesPressed[2];
			if (GUI.Button(new Rect(w/3,h/3+2*bh,w/3,bh),strings[2]))
			{
				// About opens the credits window.
				currWind=1;
			}








			
			skin.button.normal.background=butTextures[3];
			skin.button.active.background=butTexturesPressed[3];
			if (GUI.Button(new Rect(w/3,h/3+3*bh,w/3,bh),strings[3]))
			{
				Application.Quit();
			}
			
		}
		
		
		
		
		if (currWind==1)
		{
			// These labels are fixed English text that setupLanguage never changes.
			GUI.Label(new Rect(50,h/6,w-100,500), "Developer, 3D Modelling, programming, idea: John Sample.");
			GUI.Label(new Rect(50,2*(h/6),w-100,500), "Painter, art department: Jane Sample.");
			GUI.Label(new Rect(50,3*(h/6),w-100,500), "Big thanks for downloading! Enjoy and have fun! Made in Ukraine");

			// Sizes come from (w-100)/5 by (w-100)/10, keeping the link buttons at 2:1 side by
			// side. For example, w=1100 gives 200×100 buttons at x 0 and 200.
			if (GUI.Button(new Rect(0,3*(h/4), (w-100)/5,(w-100)/10),"VK"))
			{
				Application.OpenURL("http://vk.example/sample_gamestudio");
			}


			if (GUI.Button(new Rect((w-100)/5,3*(h/4), (w-100)/5,(w-100)/10),"Facebook"))
			{
				Application.OpenURL("http://www.facebook.example/pages/Sample-Game-Studio/0000000000000000");
			}
			
			// strings[5] is the localized Back caption.
			if (GUI.Button(new Rect(w-w/3,h-bh-10,w/3,bh),strings[5]))
			{
				currWind=0;
			}

			// Three clicks in the 20x20 px bottom-left corner (mouse y is bottom-up) on the about
			// screen swap the menu music; times is never reset, so it plays only once per menu
			// load.
			// OnGUI runs several times a frame; only the mouse-down event counts a click.
			if (Event.current.type==EventType.MouseDown)
			{
				Debug.Log(Input.mousePosition.x);
				Debug.Log(Input.mousePosition.y);
				if (Input.mousePosition.x<20)
				{
					if (Input.mousePosition.y<20)
					{
						times++;
						if (times==3)
						{
							GetComponent<AudioSource>().Stop();
							GetComponent<AudioSource>().clip=pashalkaMusic;
							GetComponent<AudioSource>().Play();
						}
					}
				}
			}
		}
		
		if (currWind==3)
		{
			GUI.Label(new Rect(50,50,500,500), strings[4]);
			// The grid index equals the language code stored in PlayerPrefs and read by
			// setupLanguage, End and StartStory.
			string[] grid=new string[] { "English", "Русский", "Українська", "中國" };
			GUILayout.BeginArea(new Rect(Screen.width/5, Screen.height/5, 1000, 1000));
			// selGridInt starts at the saved language whenever the menu loads.
			selGridInt=GUILayout.SelectionGrid(selGridInt,grid,1,"toggle");
			GUILayout.EndArea();
						
			// The choice is saved only when Back is pressed, so leaving no other way keeps the
			// selection uncommitted.
			if (GUI.Button(new Rect(w/3,h-bh-10,w/3,bh),strings[5]))
			{
				switch (selGridInt)
				{
				case (0): 
				{
					PlayerPrefs.SetInt("language",0);
				}
					break;
				case (1): 
				{
					PlayerPrefs.SetInt("language",1);
				}
					break;
					
				case (2): 
				{
					PlayerPrefs.SetInt("language",2);
				}
					break;
					
				case (3): 
				{
					PlayerPrefs.SetInt("language",3);
				}
					break;
				}
				// setupLanguage re-reads the preference just written, so the main window shows the
				// new captions on its next pass.
				setupLanguage();
				currWind=0;
				
			}
		}
	}
	
	/// <summary>
	/// Reads the saved language and fills strings: entries 0–3 are the main buttons, 4 is the
	/// language prompt and 5 is Back. It also sets toggles to mark the matching language.
	/// </summary>
	public void setupLanguage()
	{
		if (PlayerPrefs.GetInt("language")==0)
		{
			for(int i=0;i<toggles.Length;i++)
			{
				toggles[i]=false;
			}
			toggles[0]=true;
			//Кнопки на главном экране
			strings[0]="Play";
			strings[1]="Options";
			strings[2]="About";
			strings[3]="Quit";
			strings[4]="Select language:";
			strings[5]="Back";

		}
		
		if (PlayerPrefs.GetInt("language")==1)
		{
			for(int i=0;i<toggles.Length;i++)
			{
				toggles[i]=false;
			}
			toggles[1]=true;
			//Кнопки на главном экране
			strings[0]="Играть";
			strings[1]="Настройки";
			strings[2]="Об игре";
			strings[3]="Выйти";
			strings[4]="Выбрать язык:";
			strings[5]="Назад";

		}
		
		if (PlayerPrefs.GetInt("language")==2)
		{
			for(int i=0;i<toggles.Length;i++)
			{
				toggles[i]=false;
			}
			toggles[2]=true;
			//Кнопки на главном экране
			strings[0]="Грати";
			strings[1]="Налаштування";
			strings[2]="Про ігру";
			strings[3]="Вийти";
			strings[4]="Змінити мову:";
			strings[5]="Назад";

		}
		
		else if (PlayerPrefs.GetInt("language")==3)
		{
			
			//Кнопки на главном экране
			strings[0]="玩";
			strings[1]="設置";
			strings[2]="大約";
			strings[3]="登出";
			strings[4]="選擇你的語言：";
			strings[5]="背部";
			
		}

	}
}
