/*
 * Drives the first attack button. A cooldown counter derived from Skill_1_lv ticks down in Update,
 * which greys the icon, shows whole seconds and re-enables the button. OnClick rolls damage into
 * Game.Warrior_Attack_temp, spawns effects at the Npc_Csys slot chosen by
 * UI_Pointer_playing.Pointer, and restarts the cooldown. Update also slides six skill buttons in
 * or out by the sign of Warrior_DevilMaid.BS_timer, and prints ZF_timer as minutes and seconds.
 */
using UnityEngine;

public class DevilMaid_Skill_1 : MonoBehaviour {

	public GameObject Skill_Fire_Effect;

	public GameObject Skill_Hit_Effect;

	public GameObject Skill_BeHit_Effect;

	public GameObject Fire_Effect_Csys;

	public GameObject[] Npc_Csys;

	public UISprite CD_icon;

	public Animator DevilMaid_Animator;

	private float CD;

	public UILabel CD_label;

	public UILabel DevilMaid_ZF;

	public UIButton Skill_1;
	
	public UIButton Skill_2;
	
	public UIButton Skill_3;

	public UIButton Skill_5;

	public UIButton Skill_6;
	
	public UIButton Skill_7;
	
	public GameObject GongJi_Effect;
	public GameObject Hit_WarriorFuBen_Dian;

	public GameObject Say_Hit;

	void Start () {

		// Cooldown falls 0.3 s per level from 3.1 s and is floored at 0.5 s; level 2 gives 2.5 s,
		// and level 9 would give 0.4 s, which is clamped to 0.5 s.
		CD = (Mathf.Clamp(3.1F - 0.3F * Warrior_DevilMaid.Skill_1_lv, 0.5F, 3.1F));

	}

	void Update () {

		// Both branches are tested every frame, so the tweens play forward while BS_timer is
		// positive and play back once it reaches zero.
		if (Warrior_DevilMaid.BS_timer <= 0)
		{
			Skill_1.GetComponent<TweenPosition>().PlayReverse();
			Skill_2.GetComponent<TweenPosition>().PlayReverse();
			Skill_3.GetComponent<TweenPosition>().PlayReverse();
			
			Skill_5.GetComponent<TweenPosition>().PlayReverse();
			Skill_6.GetComponent<TweenPosition>().PlayReverse();
			Skill_7.GetComponent<TweenPosition>().PlayReverse();
		}
		if (Warrior_DevilMaid.BS_timer > 0)
		{
			Skill_1.GetComponent<TweenPosition>().PlayForward();
			Skill_2.GetComponent<TweenPosition>().PlayForward();
			Skill_3.GetComponent<TweenPosition>().PlayForward();
			
			Skill_5.GetComponent<TweenPosition>().PlayForward();
			Skill_6.GetComponent<TweenPosition>().PlayForward();
			Skill_7.GetComponent<TweenPosition>().PlayForward();
		}

		// Minutes and seconds are each clamped to 0..59 and zero-padded; a ZF_timer of 125 shows
		// 02:05.
		DevilMaid_ZF.text = ((int)(Mathf.Clamp(Warrior_DevilMaid.ZF_timer / 60, 0, 59))).ToString("00") + ":" + ((int)(Mathf.Clamp(Warrior_DevilMaid.ZF_timer % 60, 0, 59))).ToString("00") + " 赐予增幅时间";
		
		// CD is decremented inside the test, so it drops every frame and keeps going negative
		// after expiry. The fill is the remaining time over the full level-based cooldown.
		if ((CD -= Time.deltaTime) > 0)                                              //cd变灰
		{
			CD_icon.GetComponent<UISprite>().fillAmount = CD / (Mathf.Clamp(3.1F - 0.3F * Warrior_DevilMaid.Skill_1_lv, 0.5F, 3.1F));
			GetComponent<UIButton>().isEnabled = false;
		}
		if (CD >= 1)
		{
			CD_label.GetComponent<UILabel>().text = ((int)CD).ToString();
		}
		if (CD < 1)
		{
			CD_label.GetComponent<UILabel>().text = string.Empty;
		}
		if (CD <= 0)
		{

			CD_icon.GetComponent<UISprite>().fillAmount = 0;
			
			GetComponent<UIButton>().isEnabled = true;
		}

		// This check runs after the re-enable above, so a blocking state wins over a finished
		// cooldown in the same frame.
		if (UI_Pointer_playing.Pointer == 5 || Warrior_DevilMaid.Hiting || Warrior_DevilMaid.Dead == 1 || UI_button_auto.state)
		{
			GetComponent<UIButton>().isEnabled = false;
		}
	
	}

	private void OnClick()
	{
		// A Pointer of 5 is rejected here, so the Npc_Csys lookups below never use index 5. Hiting
		// blocks further skills until it is cleared elsewhere.
		if (UI_Pointer_playing.Pointer != 5 && !Warrior_DevilMaid.Hiting)
		{
			DevilMaid_Animator.Play("Hit");

			Instantiate(Say_Hit, transform.position, transform.rotation);

			Warrior_DevilMaid.Hiting = true;

			// The roll is 0.9..1.1 of Attack × (1 + 0.2 × level), and the int maximum is
			// exclusive; Attack 100 at level 1 yields 108..131.
			Game.Warrior_Attack_temp = UnityEngine.Random.Range((int)((Warrior_DevilMaid.Attack + Warrior_DevilMaid.Attack * (0.2 * Warrior_DevilMaid.Skill_1_lv)) * 0.9),   //最大随机
		                                                    (int)((Warrior_DevilMaid.Attack + Warrior_DevilMaid.Attack * (0.2 * Warrior_DevilMaid.Skill_1_lv)) * 1.1));                                          
			Instantiate(Skill_Fire_Effect, Fire_Effect_Csys.transform.position, Fire_Effect_Csys.transform.rotation);
			Instantiate(Skill_Hit_Effect, Npc_Csys[UI_Pointer_playing.Pointer].transform.position, Skill_Hit_Effect.transform.rotation);
			
			Instantiate(Skill_BeHit_Effect, Npc_Csys[UI_Pointer_playing.Pointer].transform.position, Skill_BeHit_Effect.transform.rotation);
			
			CD = (Mathf.Clamp(3.1F - 0.3F * Warrior_DevilMaid.Skill_1_lv, 0.5F, 3.1F));
		}
		// This sits outside the guard, so every click, even a rejected one, spends one Wp_gongji
		// charge while any remain.
		if (Warrior_DevilMaid.Wp_gongji > 0)
		{
			Warrior_DevilMaid.Wp_gongji -= 1;
			
			Instantiate(GongJi_Effect, Hit_WarriorFuBen_Dian.transform.position, GongJi_Effect.transform.rotation);
		}
 	}
}
