using UnityEngine;

/// <summary>
/// Empty component; its Start does nothing, so attaching it has no effect on the scene.
/// </summary>
public class changeBallClothes : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
}
