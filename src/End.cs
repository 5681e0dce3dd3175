/*
 * Shows a closing message in the saved language and a Next button that hands control back to the
 * scene loader. Start picks the text once, and OnGUI draws it every GUI pass.
 */
using UnityEngine;

public class End : MonoBehaviour {

	public GUISkin guiskin;
	string words=string.Empty;



	// Use this for initialization
	void Start () {
		// Language codes follow the order of MainMenu's selection grid: 1 is Russian, 2 Ukrainian
		// and 3 Chinese.
		if (PlayerPrefs.GetInt("language")==1)
		{
			words="Поздравляю! Вы прошли первую часть игры. Вторая часть находиться в разработке. Она будет больше и будет стоить 1$. Все вопросы, пожелания пишите в группы Facebook или VK.";
		}
		else if (PlayerPrefs.GetInt("language")==2)
		{
			words="Вітаю! Ви пройшли першу частину ігри. Друга частина зараз розробляється. Вона буде більшою і коштуватиме 1$. Всі питання пишіть у спільноти Facebook або VK.";
		}
		else if (PlayerPrefs.GetInt("language")==3)
		{
			words="恭喜！你已經通過了本場比賽的第一部分。第二部分是正在建設中。這將是更大，將花費$1 所有的問題，意見寫入組Facebook或VK。";
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnGUI ()
	{
		GUI.skin=guiskin;
		// The label starts a fifth of the way in and spans 60% of the width, so it sits centred.
		// The 1000 px height leaves room for the wrapped text.
		GUI.Label(new Rect(Screen.width/5, Screen.height/4, Screen.width*0.6f, 1000), words);
		if (GUI.Button(new Rect(0,Screen.height-60,200,60),"Next"))
		{
			// Loading.Start reads nextLoad to pick the scene it loads. ShowAds set to 1 makes
			// MenuAds show one ad.
			PlayerPrefs.SetInt("nextLoad",0);
			PlayerPrefs.SetInt("ShowAds",1);
			Application.LoadLevel(2);
		}
	}
}
