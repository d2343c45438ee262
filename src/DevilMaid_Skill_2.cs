/*
 * Second attack button, with the same cooldown display and blocking rules as the first but timed
 * from Skill_2_lv. A click rolls damage, plays effects on the UI_Pointer_playing.Pointer slot, and
 * repeats the hit effects on the tag2_Hit slot unless that value is 5.
 */
using UnityEngine;

public class DevilMaid_Skill_2 : MonoBehaviour {

	public GameObject Skill_Fire_Effect;
	
	public GameObject Skill_Hit_Effect;
	
	public GameObject Skill_BeHit_Effect;
	
	public GameObject Fire_Effect_Csys;
	
	public GameObject[] Npc_Csys;
	
	public UISprite CD_icon;
	
	public Animator DevilMaid_Animator;
	
	private float CD;
	
	public UILabel CD_label;

	public GameObject GongJi_Effect;
	public GameObject Hit_WarriorFuBen_Dian;

	public GameObject Say_Hit;

	void Start () {

		// Cooldown is 6.1 s less 0.6 s per level, never under 0.5 s; level 3 gives 4.3 s.
		CD = (Mathf.Clamp(6.1F - 0.6F * Warrior_DevilMaid.Skill_2_lv, 0.5F, 6.1F));

	}

	void Update() {

		// The fill is the remaining time over the full cooldown, so it shrinks from 1 toward 0 as
		// the button unlocks.
		if ((CD -= Time.deltaTime) > 0)                                              //cd变灰
		{
			CD_icon.GetComponent<UISprite>().fillAmount = CD / (Mathf.Clamp(6.1F - 0.6F * Warrior_DevilMaid.Skill_2_lv, 0.5F, 6.1F));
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

		// This comes after the enabling branch, so a blocking state keeps the button disabled even
		// when the cooldown has run out.
		if (UI_Pointer_playing.Pointer == 5 || Warrior_DevilMaid.Hiting || Warrior_DevilMaid.Dead == 1 || UI_button_auto.state)
		{
			GetComponent<UIButton>().isEnabled = false;
		}
	}

	private void OnClick()
	{
		if (UI_Pointer_playing.Pointer != 5 && !Warrior_DevilMaid.Hiting)
		{
			
			DevilMaid_Animator.Play("Hit");
			Warrior_DevilMaid.Hiting = true;

			Instantiate(Say_Hit, transform.position, transform.rotation);
			
			// Damage scales with Skill_2_lv: 90..110% of Attack × (1 + 0.2 × level).
			Game.Warrior_Attack_temp = UnityEngine.Random.Range((int)((Warrior_DevilMaid.Attack + Warrior_DevilMaid.Attack * (0.2 * Warrior_DevilMaid.Skill_2_lv)) * 0.9),   //最大随机
		                                                    (int)((Warrior_DevilMaid.Attack + Warrior_DevilMaid.Attack * (0.2 * Warrior_DevilMaid.Skill_2_lv)) * 1.1));    
			Instantiate(Skill_Fire_Effect, Fire_Effect_Csys.transform.position, Fire_Effect_Csys.transform.rotation);
			Instantiate(Skill_Hit_Effect, Npc_Csys[UI_Pointer_playing.Pointer].transform.position, Skill_Hit_Effect.transform.rotation);
			
			Instantiate(Skill_BeHit_Effect, Npc_Csys[UI_Pointer_playing.Pointer].transform.position, Skill_BeHit_Effect.transform.rotation);
			

			// A tag2_Hit of 5 means there is no second slot; any other value is used directly as
			// an Npc_Csys index.
			if (UI_Pointer_playing.tag2_Hit != 5)
			{
					Instantiate(Skill_Hit_Effect, Npc_Csys[UI_Pointer_playing.tag2_Hit].transform.position, Skill_Hit_Effect.transform.rotation);
					
					Instantiate(Skill_BeHit_Effect, Npc_Csys[UI_Pointer_playing.tag2_Hit].transform.position, Skill_BeHit_Effect.transform.rotation);
			}
			
			// The cooldown restarts only when a click passes the guard.
			CD = (Mathf.Clamp(6.1F - 0.6F * Warrior_DevilMaid.Skill_2_lv, 0.5F, 6.1F));
		}
		// This runs on every click regardless of the guard, spending one Wp_gongji charge and
		// spawning its effect.
		if (Warrior_DevilMaid.Wp_gongji > 0)
		{
			Warrior_DevilMaid.Wp_gongji -= 1;
			
			Instantiate(GongJi_Effect, Hit_WarriorFuBen_Dian.transform.position, GongJi_Effect.transform.rotation);
		}
 	}
}
