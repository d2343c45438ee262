/*
 * Clicking loads the scene "map", replacing the current scene.
 */
using UnityEngine;

public class UI_Main_Say_button_map1 : MonoBehaviour {
	void OnClick(){
		
		
		Application.LoadLevel("map");
	}
}
