/*
 * Area skill whose hit effects repeat. A click opens a short window during which Update spawns a
 * be-hit effect on every occupied slot every 0.2 s. Cooldown and damage scale with Skill_2_lv, and
 * the display and blocking rules match the other skill buttons. The on flag, timer and HitCD carry
 * the window's state between frames.
 */
using UnityEngine;

public class DevilMaid_Skill_6 : MonoBehaviour {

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

	/// <summary>
	/// Elapsed time of the current burst window; it is reset to 0 when the window ends.
	/// </summary>
	private float timer;

	private bool on;
	/// <summary>
	/// Time since the last burst. It is not reset on click, so the first burst of a new window can
	/// come sooner than 0.2 s.
	/// </summary>
	private float HitCD;

	public GameObject Say_Hit;

	void Start () {

		// Cooldown is 15.1 s less 1.5 s per level, floored at 3.1 s; level 4 gives 9.1 s, and
		// level 9 is clamped.
		CD = (Mathf.Clamp(15.1F - 1.5F * Warrior_DevilMaid.Skill_2_lv, 3.1F, 15.1F));

	}
	
	void Update () {

		if ((CD -= Time.deltaTime) > 0)                                              //cd变灰
		{
			CD_icon.GetComponent<UISprite>().fillAmount = CD / (Mathf.Clamp(15.1F - 1.5F * Warrior_DevilMaid.Skill_2_lv, 3.1F, 15.1F));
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

		if (UI_Pointer_playing.Pointer == 5 || Warrior_DevilMaid.Hiting || Warrior_DevilMaid.Dead == 1 || UI_button_auto.state)
		{
			GetComponent<UIButton>().isEnabled = false;
		}

		if (on)
		{
			// A burst fires each time 0.2 s accumulates, which gives about three bursts in the 0.6
			// s window, depending on frame timing.
			if ((HitCD += Time.deltaTime) >= 0.2)
			{
				HitCD = 0;

				if (Pointer_1.HaveNpc)
				{
					Instantiate(Skill_BeHit_Effect, Npc_Csys[0].transform.position, Skill_BeHit_Effect.transform.rotation);
				}
				if (Pointer_2.HaveNpc)
				{
					Instantiate(Skill_BeHit_Effect, Npc_Csys[1].transform.position, Skill_BeHit_Effect.transform.rotation);
				}
				if (Pointer_3.HaveNpc)
				{
					Instantiate(Skill_BeHit_Effect, Npc_Csys[2].transform.position, Skill_BeHit_Effect.transform.rotation);
				}
				if (Pointer_4.HaveNpc)
				{
					Instantiate(Skill_BeHit_Effect, Npc_Csys[3].transform.position, Skill_BeHit_Effect.transform.rotation);
				}
				if (Pointer_5.HaveNpc)
				{
					Instantiate(Skill_BeHit_Effect, Npc_Csys[4].transform.position, Skill_BeHit_Effect.transform.rotation);
				}
			}

			// The window ends after 0.6 s of accumulated frame time, and timer is zeroed so the
			// next click starts a fresh window.
			if ((timer += Time.deltaTime) >= 0.6)
			{
				on = false;
				timer = 0;
			}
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
			// This effect is spawned at the prefab's own position, not at a slot.
			Instantiate(Skill_Hit_Effect, Skill_Hit_Effect.transform.position, Skill_Hit_Effect.transform.rotation);
			
			CD = (Mathf.Clamp(15.1F - 1.5F * Warrior_DevilMaid.Skill_2_lv, 3.1F, 15.1F));
			
			// The roll is 0.6..0.8 of Attack × (1 + 0.3 × level); Attack 100 at level 0 gives
			// 60..79, as the int maximum is exclusive.
			Game.Warrior_Attack_temp = UnityEngine.Random.Range((int)((Warrior_DevilMaid.Attack + Warrior_DevilMaid.Attack * (0.3 * Warrior_DevilMaid.Skill_2_lv)) * 0.6),   //最大随机
			                                                    (int)((Warrior_DevilMaid.Attack + Warrior_DevilMaid.Attack * (0.3 * Warrior_DevilMaid.Skill_2_lv)) * 0.8));   
			
			// Opens the burst window that Update handles.
			on = true;
		}

		// This applies to every click, accepted or not, spending one Wp_gongji charge.
		if (Warrior_DevilMaid.Wp_gongji > 0)
		{
			Warrior_DevilMaid.Wp_gongji -= 1;
			
			Instantiate(GongJi_Effect, Hit_WarriorFuBen_Dian.transform.position, GongJi_Effect.transform.rotation);
		}
	}
}
