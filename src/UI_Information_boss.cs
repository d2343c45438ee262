/*
 * Shows the boss entry of an information screen. A click marks this panel active and clears the
 * static `on` flags of the other panels. It then plays the button tweens and resets the look and
 * fire selections to 0. It also hides the grade and effect sprites, shows the one rank sprite
 * picked by `Player.SLv`, and shows only the first warrior sprite. Each frame while `on` is set,
 * `Update` turns `Csys` back to z = 0, then clears the flag.
 */
using UnityEngine;

public class UI_Information_boss : MonoBehaviour {
	public UISprite Csys;
	private float xz;
	public UIButton Look;
	public UIButton BossLook;
	public UIButton Fire;
	public UILabel Name;
	public GameObject[] warrior_Animator;
	public GameObject BY_effect;
	public GameObject HJ_effect;
	public GameObject CS_effect;
	public UISprite xiaji;
	public UISprite zhongji;
	public UISprite shangji;
	public UISprite zuishang;
	public UISprite king;
	public UISprite world1;
	public UISprite world2;
	public static bool on = false;
	void Update () {
		if (on) {
			if (Csys.transform.eulerAngles.z!=0) {
				// Turns at 400 degrees per second by the shortest way. For example, at 60 fps a
				// step is about 6.67 degrees, so z = 90 reaches 0 in about 14 frames.
				xz = Mathf.MoveTowardsAngle(Csys.transform.eulerAngles.z, 0f, Time.deltaTime*400);
				Csys.transform.eulerAngles=new Vector3(0f,0f,xz);
			}
		}

		// This check also runs when `on` is false. If a click comes while the angle is already 0,
		// the flag is cleared on the next frame.
		if (Csys.transform.eulerAngles.z==0) {
			on=false;
		}
		// `OnClick` sets this selection to 0, so after a click the label shows an unknown level
		// with the player's name.
		if (UI_Information_look.warrior_num==0) {
			Name.GetComponent<UILabel>().text="Lv.??? "+Player.Name;
		}
	}
	void OnClick(){
		on = true;
		UI_Information.on = false;
		UI_Information_warrior_1.on = false;
		UI_Information_warrior_2.on = false;
		UI_Information_warrior_3.on = false;
		UI_Information_warrior_4.on = false;
		UI_Information_warrior_5.on = false;
		UI_Information_warrior_6.on = false;
		Look.GetComponent<TweenPosition>().PlayForward();
		Fire.GetComponent<TweenPosition>().PlayForward();
		BossLook.GetComponent<TweenPosition>().PlayReverse();
		UI_Information_look.warrior_num=0;
		UI_Information_fire.warrior_num=0;
        // Alpha 0 hides each sprite but keeps its white tint.
        xiaji.GetComponent<UISprite>().color = new Color(1f,1f,1f,0f);
        zhongji.GetComponent<UISprite>().color = new Color(1f,1f,1f,0f);
        shangji.GetComponent<UISprite>().color = new Color(1f,1f,1f,0f);
        zuishang.GetComponent<UISprite>().color = new Color(1f,1f,1f,0f);
        BY_effect.GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0f);
        HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0f);
        CS_effect.GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0f);
		// An `SLv` outside 0–2 leaves all three rank sprites as they were.
		switch (Player.SLv) {
			case 0: {
				king.GetComponent<UISprite>().color = new Color(1f,1f,1f,1f);
				world1.GetComponent<UISprite>().color = new Color(1f,1f,1f,0f);
				world2.GetComponent<UISprite>().color = new Color(1f,1f,1f,0f);
				break;
			}
			case 1: {
				king.GetComponent<UISprite>().color = new Color(1f,1f,1f,0f);
				world1.GetComponent<UISprite>().color = new Color(1f,1f,1f,1f);
				world2.GetComponent<UISprite>().color = new Color(1f,1f,1f,0f);
				break;
			}
			case 2: {
				king.GetComponent<UISprite>().color = new Color(1f,1f,1f,0f);
				world1.GetComponent<UISprite>().color = new Color(1f,1f,1f,0f);
				world2.GetComponent<UISprite>().color = new Color(1f,1f,1f,1f);
				break;
			}
		}
		// Slots 1–6 are indexed directly, so the array needs at least seven elements.
		warrior_Animator[0].GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,1f);
		warrior_Animator[1].GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0f);
		warrior_Animator[2].GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0f);
		warrior_Animator[3].GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0f);
		warrior_Animator[4].GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0f);
		warrior_Animator[5].GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0f);
		warrior_Animator[6].GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0f);
		
	}
}
