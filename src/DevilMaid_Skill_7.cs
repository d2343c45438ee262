/*
 * Runs a cooldown-gated skill button for Warrior_DevilMaid. The cooldown scales with Skill_3_lv,
 * and while it runs the button is greyed and shows a radial fill and a whole-second countdown. A
 * click plays the hit animation, spawns effects, writes a random damage roll to
 * Game.Warrior_Attack_temp and opens a 0.6-second burst. During that burst Update spawns
 * Skill_BeHit_Effect every 0.2 seconds at each Npc_Csys slot whose matching Pointer_1..Pointer_5
 * flag reports an NPC.
 */
using UnityEngine;

public class DevilMaid_Skill_7 : MonoBehaviour
{

	public GameObject Skill_Fire_Effect;
	public GameObject Skill_Hit_Effect;
	public GameObject Skill_BeHit_Effect;  

	public GameObject Fire_Effect_Csys;
	public GameObject[] Npc_Csys;

	public UISprite CD_icon;
	public Animator DevilMaid_Animator;
	float CD;
	public UILabel CD_label;

	public GameObject GongJi_Effect;
	public GameObject Hit_WarriorFuBen_Dian;
	float timer=0;
	bool on=false;
	float  HitCD=0;

	public GameObject Say_Hit;

	void Start ()
	{
		// The cooldown starts full, so the skill cannot fire as soon as the scene loads; each
		// level cuts 2 seconds within 3.1..20.1, so level 8 gives 4.1 and level 9 onward gives
		// 3.1.
		CD=Mathf.Clamp(20.1f-2f*Warrior_DevilMaid.Skill_3_lv,3.1f,20.1f);
	}

	void Update ()
	{

		// CD is decremented before the test and keeps sliding below zero while idle, which the <=0
		// branch below absorbs.
		if((CD-=Time.deltaTime)>0)
		{
			// Fill runs from 1 down to 0 against the full cooldown for the current level, e.g.
			// Skill_3_lv 4 gives 20.1-8 = 12.1 seconds.
			CD_icon.GetComponent<UISprite>().fillAmount=CD/Mathf.Clamp(20.1f-2f*Warrior_DevilMaid.Skill_3_lv,3.1f,20.1f);
			GetComponent<UIButton>().isEnabled=false;
			
		}
		
		// Seconds are truncated, so 2.7 shows 2, and under one second the label is cleared rather
		// than showing 0.
		if(CD>=1)
		{
			CD_label.GetComponent<UILabel> ().text = ((int)CD).ToString ();	
		}
		if(CD<1)
		{
			CD_label.GetComponent<UILabel>().text =  string.Empty ;
		}
		
		if(CD<=0)
		{
			CD_icon.GetComponent<UISprite>().fillAmount=0;
			GetComponent<UIButton>().isEnabled=true;	
		}
		// This runs after the ready check, so these conditions override a finished cooldown in the
		// same frame; Pointer value 5 blocks the skill here and in OnClick.
		if(UI_Pointer_playing.Pointer==5||Warrior_DevilMaid.Hiting||Warrior_DevilMaid.Dead==1||UI_button_auto.state)
		{
			GetComponent<UIButton>().isEnabled=false;
		}
		if(on)
		{
			
			
			
			
			// HitCD resets to zero at 0.2 s, dropping any frame overshoot, so the 0.6 s window
			// yields about three waves.
			if((HitCD+=Time.deltaTime)>=0.2)
			{			
				
				HitCD=0;
				
				
				// Pointer_N maps to Npc_Csys[N-1], so Npc_Csys needs five entries.
				if(Pointer_1.HaveNpc)
				{
					Instantiate(Skill_BeHit_Effect,Npc_Csys[0].transform.position,Skill_BeHit_Effect.transform.rotation);	
				}
				if(Pointer_2.HaveNpc)
				{
					Instantiate(Skill_BeHit_Effect,Npc_Csys[1].transform.position,Skill_BeHit_Effect.transform.rotation);	
				}
				if(Pointer_3.HaveNpc)
				{
					Instantiate(Skill_BeHit_Effect,Npc_Csys[2].transform.position,Skill_BeHit_Effect.transform.rotation);	
				}
				if(Pointer_4.HaveNpc)
				{
					Instantiate(Skill_BeHit_Effect,Npc_Csys[3].transform.position,Skill_BeHit_Effect.transform.rotation);	
				}
				if(Pointer_5.HaveNpc)
				{
					Instantiate(Skill_BeHit_Effect,Npc_Csys[4].transform.position,Skill_BeHit_Effect.transform.rotation);	
				}
				
				
			}
			// Only timer and on are reset here; HitCD keeps its leftover into the next burst.
			if((timer+=Time.deltaTime)>=0.6)
			{
				on=false;
				timer=0;
			}
		}
		
		
		
	}
	
	void OnClick ()
	{
		// A click on Pointer 5 or while Hiting is set skips the cast, but the Wp_gongji block
		// below still runs.
		if(UI_Pointer_playing.Pointer!=5&&!Warrior_DevilMaid.Hiting)
		{
			DevilMaid_Animator.Play ("State_Hit");
			Warrior_DevilMaid.Hiting=true;
			
			Instantiate(Say_Hit ,transform.position,transform.rotation);
			Instantiate(Skill_Fire_Effect,Fire_Effect_Csys.transform.position,Skill_Fire_Effect.transform.rotation);
			// Skill_Hit_Effect spawns at its own prefab position, not at a target.
			Instantiate(Skill_Hit_Effect,Skill_Hit_Effect.transform.position,Skill_Hit_Effect.transform.rotation);
			
			
			CD=Mathf.Clamp(20.1f-2f*Warrior_DevilMaid.Skill_3_lv,3.1f,20.1f);
			
			// Base is Attack*(1+0.8*level), rolled from 0.8x to 1.5x; Attack 100 at level 2 gives
			// base 260 and Random.Range(208, 390), whose int overload excludes 390.
			Game.Warrior_Attack_temp=(int)Random.Range((int)((Warrior_DevilMaid.Attack+Warrior_DevilMaid.Attack*0.8*Warrior_DevilMaid.Skill_3_lv)*0.8),(int)((Warrior_DevilMaid.Attack+Warrior_DevilMaid.Attack*0.8*Warrior_DevilMaid.Skill_3_lv)*1.5));	
			on=true;
		}
		if(Warrior_DevilMaid.Wp_gongji>0)
		{

			// Each click spends one Wp_gongji charge and spawns GongJi_Effect at
			// Hit_WarriorFuBen_Dian.
			Warrior_DevilMaid.Wp_gongji--;

			Instantiate(GongJi_Effect,Hit_WarriorFuBen_Dian.transform.position ,GongJi_Effect.transform.rotation);	
		}
	}
}
