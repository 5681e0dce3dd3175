/*
 * Runs a 4×4 drag-and-drop tile puzzle on a square panel as tall as the screen. places holds the
 * fixed slot corners and pieces the current tile corners; both start in the same grid. Lifting a
 * tile marks the slot it sat in as free in isFree. Dropping it within half a tile of a free slot
 * snaps it there and records the tile index in nowSequence. Escape checks the board: if every slot
 * is filled and each matches trueSequence, it calls WinGame and destroys itself; otherwise
 * QuitLose gives control back.
 */
using UnityEngine;

public class Mosaic : MonoBehaviour {

	Vector2[] places=new Vector2[16];
	public Texture panelAction;

	Vector2[] pieces=new Vector2[16];
	public Texture[] pieceTexs=new Texture[16];
	bool touched=false;
	bool[] isFree=new bool[16];
	int h;
	int partW;
	int partH;
	int currPiece;
	public MiniGame myMiniGame;
	int[] nowSequence=new int[16];
	byte allItemsSeq;
	public AudioClip audioError;
	public GameObject maincamera;

	void Start () {
		h=Screen.height;
		// Each tile's side is a quarter of the screen height, so four tiles span the h×h panel.
		// For example, h=720 gives 180 px tiles.
		partW=Screen.height/4;
		partH=partW;

		for (int i=1;i<=4;i++)
		{
			for (int j=1;j<=4;j++)
			{
				// The index is row-major: row i, column j maps to 4*(i-1)+j-1. For example, i=2
				// and j=3 give index 6 at (2*partW, partH).
				places[4*(i-1)+j-1]=new Vector2((j-1)*partW,(i-1)*partH);
			}
		}

		for (int i=1;i<=4;i++)
		{
			for (int j=1;j<=4;j++)
			{
				pieces[4*(i-1)+j-1]=new Vector2((j-1)*partW,(i-1)*partH);
			}
		}

		// Every slot starts occupied, because each tile begins in its own slot.
		for (int i=0;i<isFree.Length;i++)
		{
			isFree[i]=false;
		}
	}

	void OnGUI ()
	{
		GUI.DrawTexture(new Rect(0,0,h,h),panelAction);

		for (int i=0;i<pieceTexs.Length;i++)
		{
			GUI.DrawTexture(new Rect(pieces[i].x,pieces[i].y,partW,partH),pieceTexs[i]);
		}
	}

	void Update () {

		if (Input.GetMouseButtonDown(0))
		{
			Debug.Log("Clicked");
			// GUI rectangles measure y from the top and the mouse from the bottom, so y is
			// flipped.
			float y=Screen.height-Input.mousePosition.y;
			float x=Input.mousePosition.x;
			for (int i=0;i<4;i++){
				for (int j=0;j<4;j++)
				{
					float hor=pieces[4*i+j].x;
					float ver=pieces[4*i+j].y;
					// The comparisons are strict, so a click exactly on a tile edge selects
					// nothing.
					if ((x < hor + partW && x > hor) && (y < ver + partH && y > ver))
					{
						Debug.Log("Selected");
						currPiece=4*i+j;
						touched=true;

						for (int s=0;s<4;s++)
						{
							for (int g=0;g<4;g++)
							{
								if (pieces[currPiece].x==places[4*s+g].x && pieces[currPiece].y==places[4*s+g].y)
								{
									isFree[4*s+g]=true;
								}
							}
						}
						// Leaves both loops, so a click on overlapping tiles lifts only one.
						i=4;
						break;
					}
				}
			}
		}

		if (Input.GetMouseButton(0) && touched)
		{
			// The tile follows the pointer centred on it, with the flipped y used again.
			pieces[currPiece]=new Vector2(Input.mousePosition.x-partW/2,Screen.height-Input.mousePosition.y-partH/2);
		}

		if (Input.GetMouseButtonUp(0) && touched)
		{
			float x1=pieces[currPiece].x;
			float y1=pieces[currPiece].y;
			for (int i=0;i<4;i++){

				for (int j=0;j<4;j++)
				{
					float x=places[4*i+j].x;
					float y=places[4*i+j].y;
					// The half-tile windows of adjacent slots don't overlap, so at most one slot
					// matches. If that slot is occupied, the tile stays where it was dropped.
					if ((x1 < x + partW/2 && x1 > x - partW/2) && (y1 < y + partH/2 && y1 > y - partH/2))
					{
						if (isFree[4*i+j])
						{
							pieces[currPiece]=new Vector2(x,y);
							isFree[4*i+j]=false;
							nowSequence[4*i+j]=currPiece;
						}
						break;
					}
				}
			}
			currPiece=-1;
			touched=false;
		}

		if (Input.GetKeyDown(KeyCode.Escape))
		{
			// Counts occupied slots; all 16 are needed before order is checked.
			byte countSeq=0;

			for (int i=0;i<isFree.Length;i++)
			{
				if (!isFree[i])
				{
					countSeq++;
				}
			}

			if (countSeq==isFree.Length)
			{
				// trueSequence[slot] is the tile index that must sit in that slot.
				byte[] trueSequence={2,7,5,1,3,15,10,4,11,6,13,0,8,12,9,14};

				allItemsSeq=0;
			
				for (int i=0;i<nowSequence.Length;i++)
				{
					if (nowSequence[i]==trueSequence[i])
					{
						allItemsSeq++;
					}
				}

				if (allItemsSeq==trueSequence.Length)
				{
					// The main camera is turned back on before WinGame runs.
					maincamera.SetActive(true);
					myMiniGame.WinGame();
					Destroy(this.gameObject);
				}
				else
				{
					QuitLose();
				}

			}
			else
			{
			    QuitLose();
			}



		}
	}

	void QuitLose()
	{

		// StartGame turned these controls off, and GameObject.Find does not return inactive
		// objects, so they come from the MiniGame that keeps them.
		myMiniGame.rightTouchPad.SetActive(true);
		myMiniGame.singleJoystick.SetActive(true);


		Debug.Log("loseExit");
		maincamera.SetActive(true);
		GameObject.Find("AudioEffects").GetComponent<AudioSource>().clip = audioError;
		GameObject.Find("AudioEffects").GetComponent<AudioSource>().Play();
		Global.isInMiniGame=false;
		this.gameObject.SetActive(false);
	}
}
