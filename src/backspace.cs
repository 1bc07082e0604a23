using UnityEngine;

public class backspace : MonoBehaviour {

   public backspace()
	{

	}

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// GetKey is true every frame Escape is held, not once.
		if (Input.GetKey (KeyCode.Escape)) {
						Application.LoadLevel ("Regions");
				} 
	}
}
