/*
 * While Zhendong is true, jitters the camera and fades in the red overlay and dims the background.
 * Otherwise it fades the overlay out.
 */
using UnityEngine;

public class ShakeCamera : MonoBehaviour {

	public static bool Zhendong=false ;
	private Vector3 deltaPos;
	public UISprite hongping;
	public GameObject BG;
	void Update () 
	{
		
		if(Zhendong==true)
		{
			// Removes last frame's offset before adding a new one inside radius 1/6, so the camera
			// does not drift.
			transform.localPosition -= deltaPos;  
			deltaPos =Random.insideUnitSphere  / 6;  
			transform.localPosition += deltaPos;
			hongping.GetComponent<TweenAlpha>().to = 1;
			BG.GetComponent<SpriteRenderer>().color = new Color (1f, 1f, 1f,0.3f);
		}	
		if(Zhendong==false)
		{
			hongping.GetComponent<TweenAlpha>().to = 0;
		}
		if (Zhendong==false && UI_Skill_6.on==false) {
			BG.GetComponent<SpriteRenderer>().color = new Color (1f, 1f, 1f,1f);
		}
	}
}
