using UnityEngine;

public class backspace : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// GetKeyUp is true once, on release, so Regions doesn't see the same release and go on to Menu.
		if (Input.GetKeyUp (KeyCode.Escape)) {
						Application.LoadLevel ("Regions");
				} 
	}
}
