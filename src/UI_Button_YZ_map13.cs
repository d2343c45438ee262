/*
 * On click, stores 13 in Game.YZ_Fuben_Mun, moves panel_UI to the origin and plays its alpha and
 * scale tweens forward.
 */
using UnityEngine;

public class UI_Button_YZ_map13 : MonoBehaviour {
	
	public UIPanel panel_UI;
	
	void OnClick()
	{
		Game.YZ_Fuben_Mun = 13;
		panel_UI.transform.position = new Vector3(0,0,0);
		
		panel_UI.GetComponent <TweenAlpha>().PlayForward ();
		
		panel_UI.GetComponent <TweenScale>().PlayForward ();
		
	}
	
}
