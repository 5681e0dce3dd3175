/*
 * Shows a nine-line story intro and control hints in the saved language, one line at a time,
 * advanced by a Next button. Start fills replics and the button caption for language codes 0 to 3
 * and quits the application for any other value. After the last line, it stores 3 in nextLoad,
 * which Loading.Start reads, and loads scene 2. End hands control on the same way with a different
 * nextLoad.
 */
using UnityEngine;

public class StartStory : MonoBehaviour {

	string[] replics=new string[9];
	string next;
	public GUISkin guiskin;
	/// <summary>
	/// The screen size is read once in Start, and all layout uses these cached values.
	/// </summary>
	int w, h;
	/// <summary>
	/// Index of the line on screen; it starts at 0 as a default int.
	/// </summary>
	int currReplic;

	// Use this for initialization
	void Start () {
		int language=PlayerPrefs.GetInt("language");

		w=Screen.width;
		h=Screen.height;

		if (language==0)
		{
			next="Next";

			replics[0]="In one village lived a girl Samantha.";
			replics[1]="One time she went into the forest and never returned.";
			replics[2]="Three years later, the village began to disappear people.";
			replics[3]="One, who had miraculously survived, could not clearly say what he saw.";
			replics[4]="In the forest was old abandoned village.";
			replics[5]="Rumor has it that there lives a dark force.";
			replics[6]="Our hero has decided to dispel the legend and discover the truth.";
			replics[7]="<Use the left touchpad to move and use the right touchpad to rotate camera>";
			replics[8]="<Click on the compass to see the map>";
		}

		else if (language==1)
		{
			next="Далее";

			replics[0]="В одном селе жила девушка Саманта.";
			replics[1]="Один раз она пошла в лес и не вернулась.";
			replics[2]="Через три года в селе начали пропадать люди.";
			replics[3]="Один, который чудом выжил, не мог внятно рассказать, кого он видел.";
			replics[4]="В лесу был заброшеный старый поселок.";
			replics[5]="Ходили слухи, что там обитает темная сила.";
			replics[6]="Наш герой решил развеять эту легенду и узнать правду.";
			replics[7]="<Используйте левый тачпад для движения, а правый для поворота камеры>";
			replics[8]="<Нажмите на компас, чтобы увидеть карту>";
		}

		else if (language==2)
		{
			next="Далі";

			replics[0]="В одному селі жила дівчина Саманта.";
			replics[1]="Один раз вона пішла в ліс і не повернулася.";
			replics[2]="Через три роки в селі почали зникати люди.";
			replics[3]="Один, який дивом вижив, не міг виразно розповісти, кого він бачив.";
			replics[4]="У лісі було заброшене старе селище.";
			replics[5]="Ходили чутки, що там мешкає темна сила.";
			replics[6]="Наш герой вирішив розвіяти цю легенду і дізнатися правду.";
			replics[7]="<Використовуйте лівий тачпад для руху, правий для повороту камери>";
			replics[8]="<Натисніть на компас, щоб побачити мапу>";
		}

		else if (language==3)
		{
			next="進一步";

			replics[0]="在一個村莊裡住著一個女孩薩曼莎。";
			replics[1]="有一次她走進了森林，再也沒有回來。";
			replics[2]="三年後，村里開始消失的人。";
			replics[3]="一，誰曾奇蹟般地活了下來，他無法清楚地告訴他看到了什麼。";
			replics[4]="林老了被遺棄的村莊。";
			replics[5]="有傳言說，有一個住黑暗的力量。";
			replics[6]="我們的英雄已經決定打消了傳奇和發現真理。";
			replics[7]="<使用左觸摸板移動和使用權觸控板旋轉攝像頭>";
			replics[8]="<點擊羅盤看地圖>";
		}

		else 
		{
			Application.Quit();
		}
	}


	
	void OnGUI ()
	{
		GUI.skin=guiskin;
		// After the ninth line the load is pending, and OnGUI may run again before it.
		if (currReplic<replics.Length)
			GUI.Label(new Rect(w/10,h/3,w/5*4,500),replics[currReplic]);
		// The button's width is a third of the screen and its height is w/6, both taken from the
		// width, so it stays 2:1 in the bottom-right corner. For example, w=1200 and h=720 give a
		// 400×200 button at (800, 520).
		if (GUI.Button(new Rect(w-w/3,h-w/6,w/3,w/6),next))
		{
			currReplic++;
			// The equality test fires on the ninth press, when the last line has already been
			// read.
			if (currReplic==replics.Length)
			{
				PlayerPrefs.SetInt("nextLoad",3);
				Application.LoadLevel(2);
			}
		}
	}
}
