/*
 * Third attack button, built like the second. Its cooldown comes from Skill_3_lv, it shares the
 * blocking checks, and it hits the Pointer slot plus the tag2_Hit slot when that is not 5. Its
 * damage roll uses the same 0.9..1.1 spread as the other skills, then multiplies the result by
 * 1.5.
 */
using UnityEngine;

public class DevilMaid_Skill_3 : MonoBehaviour {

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

		// Cooldown is 9.1 s less 0.9 s per level, floored at 0.5 s; level 5 gives 4.6 s, and level
		// 10 hits the floor.
		CD = (Mathf.Clamp(9.1F - 0.9F * Warrior_DevilMaid.Skill_3_lv, 0.5F, 9.1F));

	}
	
	void Update () {

		// Fill runs from 1 down to 0 over the level-based cooldown, and the button stays disabled
		// until CD passes zero.
		if ((CD -= Time.deltaTime) > 0)                                              //cd变灰
		{
			CD_icon.GetComponent<UISprite>().fillAmount = CD / (Mathf.Clamp(9.1F - 0.9F * Warrior_DevilMaid.Skill_3_lv, 0.5F, 9.1F));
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

		// This is checked last, so it overrides the re-enable above whenever a blocking state
		// holds.
		if (UI_Pointer_playing.Pointer == 5 || Warrior_DevilMaid.Hiting || Warrior_DevilMaid.Dead == 1 || UI_button_auto.state)
		{
			GetComponent<UIButton>().isEnabled = false;
		}
	
	}

	private void OnClick()
	{
		// Pointer 5 and an unfinished hit both reject the click, leaving the cooldown and damage
		// untouched.
		if (UI_Pointer_playing.Pointer != 5 && !Warrior_DevilMaid.Hiting)
		{
			DevilMaid_Animator.Play("Hit");
			Warrior_DevilMaid.Hiting = true;

			Instantiate(Say_Hit, transform.position, transform.rotation);

			// The rolled value is scaled by 1.5 and truncated; e.g. Attack 100 at Skill_3 level 0
			// rolls 90..109, giving 135..163.
			Game.Warrior_Attack_temp =(int)(UnityEngine.Random.Range((int)((Warrior_DevilMaid.Attack + Warrior_DevilMaid.Attack * (0.2 * Warrior_DevilMaid.Skill_3_lv)) * 0.9),   //最大随机
		                                                                (int)((Warrior_DevilMaid.Attack + Warrior_DevilMaid.Attack * (0.2 * Warrior_DevilMaid.Skill_3_lv)) * 1.1)) * 1.5);                                         
			Instantiate(Skill_Fire_Effect, Fire_Effect_Csys.transform.position, Fire_Effect_Csys.transform.rotation);
			Instantiate(Skill_Hit_Effect, Npc_Csys[UI_Pointer_playing.Pointer].transform.position, Skill_Hit_Effect.transform.rotation);
			
			Instantiate(Skill_BeHit_Effect, Npc_Csys[UI_Pointer_playing.Pointer].transform.position, Skill_BeHit_Effect.transform.rotation);
			

			// The second slot gets the same effects as the first; a value of 5 skips it.
			if (UI_Pointer_playing.tag2_Hit != 5)
			{
				Instantiate(Skill_Hit_Effect, Npc_Csys[UI_Pointer_playing.tag2_Hit].transform.position, Skill_Hit_Effect.transform.rotation);
				
				Instantiate(Skill_BeHit_Effect, Npc_Csys[UI_Pointer_playing.tag2_Hit].transform.position, Skill_BeHit_Effect.transform.rotation);
			}

			
			CD = (Mathf.Clamp(9.1F - 0.9F * Warrior_DevilMaid.Skill_3_lv, 0.5F, 9.1F));
		}
		// Every click spends one Wp_gongji charge while any remain, even when the guard rejects
		// it.
		if (Warrior_DevilMaid.Wp_gongji > 0)
		{
			Warrior_DevilMaid.Wp_gongji -= 1;
			
			Instantiate(GongJi_Effect, Hit_WarriorFuBen_Dian.transform.position, GongJi_Effect.transform.rotation);
		}
	}
}
