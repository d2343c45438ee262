/*
 * Opens a fixed external web page in the system browser when clicked.
 */
using UnityEngine;

public class UI_Store_GG_OL : MonoBehaviour {

	void OnClick(){
		
		Application.OpenURL("https://apps.example/developer/id0000000000");
	}
	
}
