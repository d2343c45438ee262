/*
 * Keeps the store's buy buttons and first-purchase badges in step with AppStore state every frame,
 * and opens the store panel on click. While AppStore.buying is true, all six buy buttons are
 * disabled; they are re-enabled as soon as it turns false. AppStore.FirstBuy 0 shows the five
 * badges at full alpha and 1 hides them at zero alpha; any other value leaves them as they were. A
 * click moves the store panel to the origin and plays its tweens.
 */
using UnityEngine;

public class UI_Store : MonoBehaviour {

	public UIPanel panel_Store;
	
	public UIButton buy6;
	
	public UIButton buy18;
	
	public UIButton buy68;
	
	public UIButton buy288;
	
	public UIButton buy648;
	
	public UIButton buyVIP;
	
	public UISprite Tip_FirstBuy1;
	
	public UISprite Tip_FirstBuy2;
	
	public UISprite Tip_FirstBuy3;
	
	public UISprite Tip_FirstBuy4;
	
	public UISprite Tip_FirstBuy5;

	// Update is called once per frame
	void Update () {
		
		if(AppStore.buying == true)
		{
			buy6.GetComponent<UIButton>().isEnabled = false;
			
			buy18.GetComponent<UIButton>().isEnabled = false;
			
			buy68.GetComponent<UIButton>().isEnabled = false;
			
			buy288.GetComponent<UIButton>().isEnabled = false;
			
			buy648.GetComponent<UIButton>().isEnabled = false;
			
			buyVIP.GetComponent<UIButton>().isEnabled = false;
		}
		
		if(AppStore.buying == false)
		{
			buy6.GetComponent<UIButton>().isEnabled = true;
			
			buy18.GetComponent<UIButton>().isEnabled = true;
			
			buy68.GetComponent<UIButton>().isEnabled = true;
			
			buy288.GetComponent<UIButton>().isEnabled = true;
			
			buy648.GetComponent<UIButton>().isEnabled = true;
			
			buyVIP.GetComponent<UIButton>().isEnabled = true;
		}
		
		if(AppStore.FirstBuy == 0)
		{
			Tip_FirstBuy1.GetComponent<UISprite>().color = new Color(1f,1f,1f,1f);
			Tip_FirstBuy2.GetComponent<UISprite>().color = new Color(1f,1f,1f,1f);
			Tip_FirstBuy3.GetComponent<UISprite>().color = new Color(1f,1f,1f,1f);
			Tip_FirstBuy4.GetComponent<UISprite>().color = new Color(1f,1f,1f,1f);
			Tip_FirstBuy5.GetComponent<UISprite>().color = new Color(1f,1f,1f,1f);
		}
		
		if(AppStore.FirstBuy == 1)
		{
			Tip_FirstBuy1.GetComponent<UISprite>().color = new Color(1f,1f,1f,0f);
			Tip_FirstBuy2.GetComponent<UISprite>().color = new Color(1f,1f,1f,0f);
			Tip_FirstBuy3.GetComponent<UISprite>().color = new Color(1f,1f,1f,0f);
			Tip_FirstBuy4.GetComponent<UISprite>().color = new Color(1f,1f,1f,0f);
			Tip_FirstBuy5.GetComponent<UISprite>().color = new Color(1f,1f,1f,0f);
		}
		
		
		
	}
	
	void OnClick(){
		
		
		// The panel is shown by moving it to the origin; both tweens must sit on the panel object,
		// or GetComponent returns null.
		panel_Store.transform.position = new Vector3(0,0,0);
		
		panel_Store.GetComponent<TweenAlpha>().PlayForward();
		panel_Store.GetComponent<TweenScale>().PlayForward();
		
	}
	
}
