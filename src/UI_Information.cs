/*
 * Opens the information panel on click and resets it to its default view. OnClick moves the panel
 * to the origin, tweens it in and clears each sibling UI_Information_* on flag. It also resets
 * both look and fire selections to warrior 0 and leaves visible only warrior 0's sprite and the
 * title sprite that Player.SLv selects. Update refreshes the gold and soul labels every frame,
 * turns Csys back to 0 degrees while on is set, and shows a placeholder level with Player.Name
 * while warrior 0 is selected.
 */
using UnityEngine;

public class UI_Information : MonoBehaviour {

	/// <summary>
	/// Static and shared; Update clears it whenever Csys reads 0 degrees, whoever set it.
	/// </summary>
	public static bool on = false;
	public UIPanel Information_panel;
	public UISprite Csys;
	/// <summary>
	/// Next z angle of Csys, recomputed on each frame while it turns.
	/// </summary>
	float xz;
	public UIButton Look;
	public UIButton BossLook;
	public UIButton Fire;
	public UILabel Name;

	/// <summary>
	/// OnClick writes entries 0 to 6, so seven are required.
	/// </summary>
	public GameObject[] warrior_Animator;
	//特效辅助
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

	public UILabel Gold_label;
	public UILabel Soul_label;

	/// <summary>
	/// Parks the panel at (1000, 0, 0) until OnClick brings it to the origin.
	/// </summary>
	void Start () {
		Information_panel.transform.position = new Vector3 (1000, 0, 0);
				}
	void Update () {
		//资源显示
		Gold_label.GetComponent<UILabel>().text = Game.Gold.ToString();
		Soul_label.GetComponent<UILabel>().text = AppStore.Soul.ToString();

	 	if (on) {
			if (Csys.transform.eulerAngles.z != 0) {
				// MoveTowardsAngle takes the shorter way round, so the gap is at most 180 degrees;
				// at 10000 deg/s a 0.02 s frame allows 200, so Csys reaches 0 in one frame unless
				// frames are shorter than 0.018 s.
				xz = Mathf.MoveTowardsAngle (Csys.transform.eulerAngles.z, 0, Time.deltaTime * 10000);
				Csys.transform.eulerAngles = new Vector3 (0, 0, xz);
			}
		}
		// Sits outside the on check, so it also clears an on flag set elsewhere whenever Csys
		// already reads 0.
		if (Csys.transform.eulerAngles.z == 0) {
			on = false;
		}
		//未解锁勇者显示
		if (UI_Information_look.warrior_num == 0) {
			// Rewritten on every frame while warrior 0 is selected, replacing any other text put
			// on Name.
			Name.GetComponent<UILabel> ().text = "Lv.???" + " " + Player.Name;
				}
	}
	void OnClick () {
		Information_panel.transform.position = new Vector3 (0, 0, 0);
				Information_panel.GetComponent<TweenAlpha> ().PlayForward ();
				Information_panel.GetComponent<TweenScale> ().PlayForward ();
				on = true;

		// Clears the static on flag of each sibling info script.
		UI_Information_boss.on = false;
		UI_Information_warrior_1.on = false;
		UI_Information_warrior_2.on = false;
		UI_Information_warrior_3.on = false;
		UI_Information_warrior_4.on = false;
		UI_Information_warrior_5.on = false;
		UI_Information_warrior_6.on = false;

		Look.GetComponent<TweenPosition>().PlayForward();
		Fire.GetComponent<TweenPosition>().PlayForward();
		BossLook.GetComponent<TweenPosition>().PlayReverse();

		//刷新界面状态
		UI_Information_look.warrior_num = 0;
		// Both selections go back to 0, so UI_Close and Update treat the view as warrior 0.
		UI_Information_fire.warrior_num = 0;

		//按钮等级状态隐藏
		xiaji.GetComponent<UISprite>().color = new Color(1, 1, 1, 0);
		// Grade sprites are hidden by alpha only, as in UI_Close.
		zhongji.GetComponent<UISprite>().color = new Color(1, 1, 1, 0);
		shangji.GetComponent<UISprite>().color = new Color(1, 1, 1, 0);
		zuishang.GetComponent<UISprite>().color = new Color(1, 1, 1, 0);

		// Effects are hidden here because UI_Close's warrior-0 case leaves them untouched.
		BY_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
		HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
		CS_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);

		//隐藏勇者头像
		switch(Player.SLv)
		{
		    // Player.SLv 0, 1 and 2 each show one of king, world1 and world2; any other value
		    // leaves the three sprites unchanged.
		    case 0:
			king.GetComponent<UISprite>().color = new Color(1, 1, 1, 1);
			world1.GetComponent<UISprite>().color = new Color(1, 1, 1, 0);
			world2.GetComponent<UISprite>().color = new Color(1, 1, 1, 0);
			break;
		    case 1:
			king.GetComponent<UISprite>().color = new Color(1, 1, 1, 0);
			world1.GetComponent<UISprite>().color = new Color(1, 1, 1, 1);
			world2.GetComponent<UISprite>().color = new Color(1, 1, 1, 0);
			break;
		    case 2:
			king.GetComponent<UISprite>().color = new Color(1, 1, 1, 0);
			world1.GetComponent<UISprite>().color = new Color(1, 1, 1, 0);
			world2.GetComponent<UISprite>().color = new Color(1, 1, 1, 1);
				break;
		}

		//隐藏角色动画
		warrior_Animator[0].GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
		// Index 0 was made opaque just above; indexes 1 to 6 are hidden to match warrior_num 0.
		warrior_Animator[1].GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
		warrior_Animator[2].GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
		warrior_Animator[3].GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
		warrior_Animator[4].GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
		warrior_Animator[5].GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
		warrior_Animator[6].GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
	}
}
