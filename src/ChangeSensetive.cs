using UnityEngine;

/// <summary>
/// Keeps the sensitivity that Take's "Sensetives" screen sends to the Player.
/// </summary>
public class ChangeSensetive : MonoBehaviour {

	public float sensetive = 5f;

	public void Change (float value) {
		sensetive = value;
	}
}
