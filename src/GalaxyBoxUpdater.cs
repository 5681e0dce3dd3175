using UnityEngine;

public class GalaxyBoxUpdater : MonoBehaviour {

	public Material galaxyBox;

	private Material workingMaterial;

	// Use this for initialization
	void Start () {
		// Copy the assigned material so the per-frame matrix writes never touch the shared asset.
		workingMaterial = new Material(galaxyBox);
		RenderSettings.skybox = workingMaterial;
	}
	
	// Update is called once per frame
	void Update () {
		workingMaterial.SetMatrix("_RotationMatrix", transform.localToWorldMatrix);
	}
}
