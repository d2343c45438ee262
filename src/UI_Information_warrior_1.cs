/*
 * Makes the first hero slot of the information panel selectable. A click marks this slot active
 * through the shared static on flags, sets the look and fire panels' warrior_num to 1
 * (Warrior_DevilMaid), and shows that hero's rank badge, star effects and sprite. Each frame,
 * Update turns Csys back to z = 0 while on is set and keeps the slot button on warrior_Csys. It
 * also plays the hero's Wait or Dead animation and shows its level and name while hero 1 is
 * selected.
 */
using UnityEngine;

public class UI_Information_warrior_1 : MonoBehaviour {
	public UISprite Csys;
	public UIButton warrior;
	public UISprite warrior_Csys;
	/// <summary>
	/// Static, so every instance shares it. OnClick sets it and clears the flags of the other
	/// panels; Update clears it once the rotation reaches 0.
	/// </summary>
	public static bool on = false;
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
	void Update () {
		// Copied every frame so the button follows warrior_Csys as it moves.
		warrior.transform.position = warrior_Csys.transform.position;
		if(UI_Information_warrior_1.on){
			if(Csys.transform.eulerAngles.z != 0){
				// MoveTowardsAngle turns at most 300 degrees per second, the shorter way round,
				// and stops exactly at 0. From z = 90 at 60 fps each step is 5 degrees, so it
				// takes about 18 frames.
				xz = Mathf.MoveTowardsAngle(Csys.transform.eulerAngles.z, 0, Time.deltaTime*300);
				Csys.transform.eulerAngles = new Vector3(0,0,xz);
			}
		}
		// Runs even when on is false, so the flag clears as soon as Csys sits at 0.
		if(Csys.transform.eulerAngles.z == 0){
			UI_Information_warrior_1.on = false;
		}
		// Index 1 of warrior_Animator is the sprite OnClick makes visible for this hero. The Dead
		// state also covers a hero that is not yet owned.
		if (Warrior_DevilMaid.Dead == 0 && Warrior_DevilMaid.Have == 1) {
			warrior_Animator[1].GetComponent<Animator>().Play("Wait");
		}
		if (Warrior_DevilMaid.Dead == 1 || Warrior_DevilMaid.Have == 0) {
			warrior_Animator[1].GetComponent<Animator>().Play("Dead");
		}
		// Written only while hero 1 is selected; otherwise the label keeps whatever was last
		// written to it.
		if (UI_Information_look.warrior_num == 1) {
			Name.GetComponent<UILabel> ().text = "Lv." + Warrior_DevilMaid.Lv + " " + Warrior_DevilMaid.Name;
		}
	}
	void OnClick(){
		UI_Information_warrior_1.on = true;
		UI_Information.on = false;
		UI_Information_boss.on = false;
		UI_Information_warrior_2.on = false;
		UI_Information_warrior_3.on = false;
		UI_Information_warrior_4.on = false;
		UI_Information_warrior_5.on = false;
		UI_Information_warrior_6.on = false;
		Look.GetComponent<TweenPosition> ().PlayReverse ();
		Fire.GetComponent<TweenPosition> ().PlayReverse ();
		BossLook.GetComponent<TweenPosition> ().PlayForward ();
		// Both panels keep their own warrior_num, so both are set. UI_Information_look_star reads
		// the look value to pick Warrior_DevilMaid.
		UI_Information_look.warrior_num = 1;
		UI_Information_fire.warrior_num = 1;
		king.GetComponent<UISprite> ().color = new Color (1f, 1f, 1f, 0);
		world1.GetComponent<UISprite> ().color = new Color (1f, 1f, 1f, 0);
		world2.GetComponent<UISprite> ().color = new Color (1f, 1f, 1f, 0);
		// The badge and effects follow star level. SLv 0 and 1 both show xiaji; 2 shows zhongji
		// with BY_effect; 3 shows shangji with HJ_effect; 4 shows zuishang with HJ_effect and
		// CS_effect. Any other SLv leaves the alphas from the previous click.
		switch (Warrior_DevilMaid.SLv) {
		case 0:
			xiaji.GetComponent<UISprite> ().color = new Color (1f, 1f, 1f, 1);
			zhongji.GetComponent<UISprite> ().color = new Color (1f, 1f, 1f, 0);
			shangji.GetComponent<UISprite> ().color = new Color (1f, 1f, 1f, 0);
			zuishang.GetComponent<UISprite> ().color = new Color (1f, 1f, 1f, 0);
			BY_effect.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0);
			HJ_effect.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0);
			CS_effect.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0);
			break;
		case 1:
			xiaji.GetComponent<UISprite> ().color = new Color (1f, 1f, 1f, 1);
			zhongji.GetComponent<UISprite> ().color = new Color (1f, 1f, 1f, 0);
			shangji.GetComponent<UISprite> ().color = new Color (1f, 1f, 1f, 0);
			zuishang.GetComponent<UISprite> ().color = new Color (1f, 1f, 1f, 0);
			BY_effect.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0);
			HJ_effect.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0);
			CS_effect.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0);
			break;
		case 2:
			xiaji.GetComponent<UISprite> ().color = new Color (1f, 1f, 1f, 0);
			zhongji.GetComponent<UISprite> ().color = new Color (1f, 1f, 1f, 1);
			shangji.GetComponent<UISprite> ().color = new Color (1f, 1f, 1f, 0);
			zuishang.GetComponent<UISprite> ().color = new Color (1f, 1f, 1f, 0);
			BY_effect.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1);
			HJ_effect.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0);
			CS_effect.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0);
			break;
		case 3:
			xiaji.GetComponent<UISprite> ().color = new Color (1f, 1f, 1f, 0);
			zhongji.GetComponent<UISprite> ().color = new Color (1f, 1f, 1f, 0);
			shangji.GetComponent<UISprite> ().color = new Color (1f, 1f, 1f, 1);
			zuishang.GetComponent<UISprite> ().color = new Color (1f, 1f, 1f, 0);
			BY_effect.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0);
			HJ_effect.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1);
			CS_effect.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0);
			break;
		case 4:
			xiaji.GetComponent<UISprite> ().color = new Color (1f, 1f, 1f, 0);
			zhongji.GetComponent<UISprite> ().color = new Color (1f, 1f, 1f, 0);
			shangji.GetComponent<UISprite> ().color = new Color (1f, 1f, 1f, 0);
			zuishang.GetComponent<UISprite> ().color = new Color (1f, 1f, 1f, 1);
			BY_effect.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0);
			HJ_effect.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1);
			CS_effect.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1);
			break;
		default:
			break;
		}
		// warrior_Animator needs at least seven entries. Only index 1 is made visible, which hides
		// any other hero sprite left showing.
		warrior_Animator[0].GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0);
		warrior_Animator[1].GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1);
		warrior_Animator[2].GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0);
		warrior_Animator[3].GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0);
		warrior_Animator[4].GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0);
		warrior_Animator[5].GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0);
		warrior_Animator[6].GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0);
	}
}
