/*
 * Area attack button that hits every occupied slot instead of one target. Its cooldown and damage
 * both scale with Skill_1_lv, and it shares the countdown display and blocking checks of the other
 * skill buttons. A click spawns hit effects for each Pointer_1..Pointer_5 whose HaveNpc is true,
 * at Npc_Csys indexes 0..4. It then sets the cooldown and rolls damage into
 * Game.Warrior_Attack_temp.
 */
using UnityEngine;

public class DevilMaid_Skill_5 : MonoBehaviour {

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

		// Cooldown is 8.1 s less 0.8 s per Skill_1_lv level, with a 3.1 s floor; level 6 gives 3.3
		// s, and level 7 is clamped to 3.1 s.
		CD = (Mathf.Clamp(8.1F - 0.8F * Warrior_DevilMaid.Skill_1_lv, 3.1F, 8.1F));

	}

	void Update () {

		// The fill is the remaining time over the full cooldown, and the button stays disabled
		// while it is above zero.
		if ((CD -= Time.deltaTime) > 0)                                              //cd变灰
		{
			CD_icon.GetComponent<UISprite>().fillAmount = CD / (Mathf.Clamp(8.1F - 0.8F * Warrior_DevilMaid.Skill_1_lv, 3.1F, 8.1F));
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

		// This runs after the re-enable, so these states still lock the button once the cooldown
		// ends.
		if (UI_Pointer_playing.Pointer == 5 || Warrior_DevilMaid.Hiting || Warrior_DevilMaid.Dead == 1 || UI_button_auto.state)
		{
			GetComponent<UIButton>().isEnabled = false;
		}
	
	}

	private void OnClick()
	{
		if (UI_Pointer_playing.Pointer != 5 && !Warrior_DevilMaid.Hiting)
		{
			DevilMaid_Animator.Play("State_Hit");

			Warrior_DevilMaid.Hiting = true;

			Instantiate(Say_Hit, transform.position, transform.rotation);

			
			Instantiate(Skill_Fire_Effect, Fire_Effect_Csys.transform.position, Skill_Fire_Effect.transform.rotation);

			// Each slot is checked on its own, so any mix of occupied slots gets effects; with
			// none occupied, only the fire effect appears.
			if (Pointer_1.HaveNpc)
			{
				Instantiate(Skill_Hit_Effect, Npc_Csys[0].transform.position, Skill_Hit_Effect.transform.rotation);
				
				Instantiate(Skill_BeHit_Effect, Npc_Csys[0].transform.position, Skill_BeHit_Effect.transform.rotation);
			}
			if (Pointer_2.HaveNpc)
			{
				Instantiate(Skill_Hit_Effect, Npc_Csys[1].transform.position, Skill_Hit_Effect.transform.rotation);
				
				Instantiate(Skill_BeHit_Effect, Npc_Csys[1].transform.position, Skill_BeHit_Effect.transform.rotation);
			}
			if (Pointer_3.HaveNpc)
			{
				Instantiate(Skill_Hit_Effect, Npc_Csys[2].transform.position, Skill_Hit_Effect.transform.rotation);
				
				Instantiate(Skill_BeHit_Effect, Npc_Csys[2].transform.position, Skill_BeHit_Effect.transform.rotation);
			}
			if (Pointer_4.HaveNpc)
			{
				Instantiate(Skill_Hit_Effect, Npc_Csys[3].transform.position, Skill_Hit_Effect.transform.rotation);
				
				Instantiate(Skill_BeHit_Effect, Npc_Csys[3].transform.position, Skill_BeHit_Effect.transform.rotation);
			}
			if (Pointer_5.HaveNpc)
			{
				Instantiate(Skill_Hit_Effect, Npc_Csys[4].transform.position, Skill_Hit_Effect.transform.rotation);
				
				Instantiate(Skill_BeHit_Effect, Npc_Csys[4].transform.position, Skill_BeHit_Effect.transform.rotation);
			}
			CD = (Mathf.Clamp(8.1F - 0.8F * Warrior_DevilMaid.Skill_1_lv, 3.1F, 8.1F));

			// The spread is wider than the single-target skills: 0.7..1.1 of Attack × (1 + 0.2 ×
			// level). Attack 100 at level 0 gives 70..109, since the int maximum is exclusive.
			Game.Warrior_Attack_temp = UnityEngine.Random.Range((int)((Warrior_DevilMaid.Attack + Warrior_DevilMaid.Attack * (0.2 * Warrior_DevilMaid.Skill_1_lv)) * 0.7),   //最大随机
			                                                    (int)((Warrior_DevilMaid.Attack + Warrior_DevilMaid.Attack * (0.2 * Warrior_DevilMaid.Skill_1_lv)) * 1.1));   

		}
		// This runs for every click, accepted or not, while Wp_gongji charges remain.
		if (Warrior_DevilMaid.Wp_gongji > 0)
		{
			Warrior_DevilMaid.Wp_gongji -= 1;
			
			Instantiate(GongJi_Effect, Hit_WarriorFuBen_Dian.transform.position, GongJi_Effect.transform.rotation);
		}
 	}
}
