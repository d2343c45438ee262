using UnityEngine;

/// <summary>
/// Shows the linked panel by moving it to the origin and then playing its fade and scale tweens.
/// </summary>
public class UI_Button_emojuntuan : MonoBehaviour {
	
	public UIPanel panel_UI;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnClick(){
		
		panel_UI.transform.position = new Vector3(0,0,0);
		panel_UI.GetComponent<TweenAlpha>().PlayForward();
		panel_UI.GetComponent<TweenScale>().PlayForward();
		
	}
	
}
