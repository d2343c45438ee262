/*
 * Runs one skill button: each frame it counts down a cooldown, shows it on a radial sprite and a
 * whole-second label, and enables or disables the button; a click plays the attack, rolls damage
 * into Game.Warrior_Attack_temp and spawns cast and hit effects. It also slides buttons 1, 2, 3,
 * 5, 6 and 7 in or out by BS_timer and prints ZF_timer. Start, Update and OnClick each recompute
 * the cooldown length from Skill_1_lv, so all three must change together.
 */
using UnityEngine;

public class LionKing_Skill_1 : MonoBehaviour {
	public GameObject Skill_Fire_Effect;//发射特效
	public GameObject Skill_BeHit_Effect;//受击特效
	public GameObject Fire_Effect_Csys;//发射点

	public GameObject[] Npc_Csys;
	public UISprite CD_icon;
	public Animator LionKing_Animator;

	private float CD;
	public UILabel CD_label;
	public UILabel LionKing_ZF;

	public UIButton Skill_1;
	public UIButton Skill_2;
	public UIButton Skill_3;
	public UIButton Skill_5;
	public UIButton Skill_6;
	public UIButton Skill_7;

	//魔法
	public GameObject GongJi_Effect;
	public GameObject Hit_WarriorFuBen_Dian;
	
	public GameObject Say_Hit;
	// Use this for initialization
	void Start () {
		// The cooldown loses 0.5 s per level from 5.1 s and is clamped to at least 0.5 s. Level 2
		// gives 4.1 s, and level 10 gives 0.1, which is raised to 0.5.
		CD = Mathf.Clamp (5.1f-0.5f*Warrior_LionKing.Skill_1_lv, 0.5f,5.1f);
	}
	
	// Update is called once per frame
	void Update () {
		//魔法
		if (Warrior_LionKing.BS_timer <= 0f) {
			// Tween direction follows BS_timer every frame: reverse while it is zero or less,
			// forward once it is positive.
			Skill_1.GetComponent<TweenPosition> ().PlayReverse ();
			Skill_2.GetComponent<TweenPosition> ().PlayReverse ();
			Skill_3.GetComponent<TweenPosition> ().PlayReverse ();
			Skill_5.GetComponent<TweenPosition> ().PlayReverse ();
			Skill_6.GetComponent<TweenPosition> ().PlayReverse ();
			Skill_7.GetComponent<TweenPosition> ().PlayReverse ();
		}

		if (Warrior_LionKing.BS_timer > 0f) {
			Skill_1.GetComponent<TweenPosition> ().PlayForward ();
			Skill_2.GetComponent<TweenPosition> ().PlayForward ();
			Skill_3.GetComponent<TweenPosition> ().PlayForward ();
			Skill_5.GetComponent<TweenPosition> ().PlayForward ();
			Skill_6.GetComponent<TweenPosition> ().PlayForward ();
			Skill_7.GetComponent<TweenPosition> ().PlayForward ();
		}

		// Minutes are ZF_timer/60, truncated and capped at 59, and seconds are the remainder, so
		// 125 s shows 02:05.
		LionKing_ZF.text = ((int)Mathf.Clamp(Warrior_LionKing.ZF_timer / 60f,0f,59f)).ToString ("00") + ":" + ((int)Mathf.Clamp(Warrior_LionKing.ZF_timer % 60f,0f,59f)).ToString ("00") + " 赐予增幅时间";

		// CD is decremented inside the test, and the fill is the share of the full cooldown that
		// is left.
		if ((CD -= Time.deltaTime) > 0f) {
			CD_icon.GetComponent<UISprite>().fillAmount = CD/Mathf.Clamp(5.1f-0.5f*Warrior_LionKing.Skill_1_lv, 0.5f,5.1f);
			GetComponent<UIButton>().isEnabled = false;
		}
		if(CD>=1f){
			CD_label.GetComponent<UILabel>().text = ((int)CD).ToString();
		}
		if(CD<1f){
			CD_label.GetComponent<UILabel>().text = string.Empty;
		}
		if (CD <= 0f) {
			CD_icon.GetComponent<UISprite>().fillAmount = 0f;
			GetComponent<UIButton> ().isEnabled = true;
		}

		// This check comes after the enable step, so any of these states overrides a finished
		// cooldown.
		if (UI_Pointer_playing.Pointer == 5 || Warrior_LionKing.Hiting||Warrior_LionKing.Dead==1 || UI_button_auto.state) {
			GetComponent<UIButton> ().isEnabled = false;
		}

	}
	void OnClick(){
		// Damage is Attack plus 20% per level, scaled by 0.9 to 1.1, and Random.Range excludes its
		// upper bound. Attack 100 at level 1 rolls from 108 to 131. Pointer is used as the index
		// into Npc_Csys.
		if (UI_Pointer_playing.Pointer != 5 && Warrior_LionKing.Hiting == false) {
			//播放skill1 animation
			LionKing_Animator.Play ("Hit");
			// While Hiting is set, the Update check in every skill script here disables its
			// button.
			Warrior_LionKing.Hiting = true;
			Instantiate(Say_Hit,transform.position,transform.rotation);

			//me的值
			Game.Warrior_Attack_temp = Random.Range((int)((Warrior_LionKing.Attack+Warrior_LionKing.Attack*0.2*Warrior_LionKing.Skill_1_lv)*0.9),(int)((Warrior_LionKing.Attack+Warrior_LionKing.Attack*0.2*Warrior_LionKing.Skill_1_lv)*1.1));
			//实例化Fire特效
			Instantiate(Skill_Fire_Effect,Fire_Effect_Csys.transform.position,Fire_Effect_Csys.transform.rotation);
			//实例化BeHit特效,........................特效会一直存在,然后结束了就不会显示了
			Instantiate(Skill_BeHit_Effect,Npc_Csys[UI_Pointer_playing.Pointer].transform.position,Skill_BeHit_Effect.transform.rotation);
			//CD计时器
			CD = Mathf.Clamp (5.1f-0.5f*Warrior_LionKing.Skill_1_lv, 0.5f,5.1f);
		}

		//魔法
		if (Warrior_LionKing.Wp_gongji > 0) {
			// This runs on every click, whether or not the skill fired, and spends one Wp_gongji
			// charge.
			Warrior_LionKing.Wp_gongji--;
			Instantiate(GongJi_Effect,Hit_WarriorFuBen_Dian.transform.position,GongJi_Effect.transform.rotation);
		}


	}
}
