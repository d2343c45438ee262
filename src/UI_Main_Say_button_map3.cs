/*
 * Clicking loads the scene "ciyuan", replacing the current scene.
 */
using UnityEngine;

public class UI_Main_Say_button_map3 : MonoBehaviour {
	void OnClick(){
		
		Application.LoadLevel("ciyuan");
	}
}
