/*
 * Runs an area skill button for Warrior_DragonLady whose cooldown and damage both scale with
 * Skill_1_lv. A click plays State_Hit, rolls a small damage value into Game.Warrior_Attack_temp
 * and opens a 0.5 s burst. While the burst is on, Update spawns Skill_BeHit_Effect every 0.1 s on
 * each Npc_Csys slot whose Pointer_1..Pointer_5 flag reports an NPC. Button enabling follows the
 * same cooldown and Pointer, Hiting, Dead and auto checks as the other DragonLady skills.
 */
using UnityEngine;

public class DragonLady_Skill_5 : MonoBehaviour
{
	
	public GameObject Skill_Fire_Effect;
	public GameObject Skill_BeHit_Effect;
	
	public GameObject Fire_Effect_Csys;
	public GameObject[] Npc_Csys;
	
	public UISprite CD_icon;
	public Animator DragonLady_Animator;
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
		// 8.1 s minus 0.8 per level, floored at 3.1; level 2 gives 6.5 s, level 6 gives 3.3 and
		// level 7 onward gives 3.1.
		CD=Mathf.Clamp(8.1f-0.8f*Warrior_DragonLady.Skill_1_lv,3.1f,8.1f);
	}

	void Update ()
	{
		
		if((CD-=Time.deltaTime)>0)
		{
			CD_icon.GetComponent<UISprite>().fillAmount=CD/Mathf.Clamp(8.1f-0.8f*Warrior_DragonLady.Skill_1_lv,3.1f,8.1f);
			GetComponent<UIButton>().isEnabled=false;
			
		}
		
		if(CD>=1)
		{
			CD_label.text =((int)CD).ToString () ;	
		}
		if(CD<1)
		{
			CD_label.text =  string.Empty ;
		}
		
		if(CD<=0)
		{
			CD_icon.GetComponent<UISprite>().fillAmount=0;
			GetComponent<UIButton>().isEnabled=true;	
		}
		if(UI_Pointer_playing.Pointer==5||Warrior_DragonLady.Hiting||Warrior_DragonLady.Dead==1||UI_button_auto.state)
		{
			GetComponent<UIButton>().isEnabled=false;
		}
		if(on)
		{
			
			
			
			
			// At one wave per 0.1 s in a 0.5 s window, about five waves spawn, fewer on long
			// frames since reset drops the overshoot.
			if((HitCD+=Time.deltaTime)>=0.1)
			{			
				
				HitCD=0;
				
				
				// Pointer_N flags map to Npc_Csys[N-1], so five slots are needed.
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
			// Only timer and on are reset here, so leftover HitCD carries into the next burst.
			if((timer+=Time.deltaTime)>=0.5)
			{
				on=false;
				timer=0;
			}
		}
		
		
		
	}
	
	void OnClick ()
	{
		if(UI_Pointer_playing.Pointer!=5&&!Warrior_DragonLady.Hiting)
		{
			DragonLady_Animator.Play ("State_Hit");
			Warrior_DragonLady.Hiting=true;
			Instantiate(Say_Hit ,transform.position,transform.rotation);
			// Base is Attack*(1+0.1*level), rolled from 0.1x to 0.15x; Attack 1000 at level 2
			// gives base 1200 and Random.Range(120, 180), upper bound excluded.
			Game.Warrior_Attack_temp=(int)Random.Range((int)((Warrior_DragonLady.Attack+Warrior_DragonLady.Attack*0.1*Warrior_DragonLady.Skill_1_lv)*0.1),(int)((Warrior_DragonLady.Attack+Warrior_DragonLady.Attack*0.1*Warrior_DragonLady.Skill_1_lv)*0.15));			
			
			Instantiate(Skill_Fire_Effect,Fire_Effect_Csys.transform.position,Skill_Fire_Effect.transform.rotation);
			
			

			
			CD=Mathf.Clamp(8.1f-0.8f*Warrior_DragonLady.Skill_1_lv,3.1f,8.1f);
			
			// Setting on is what lets Update start the timed waves on the following frames.
			on=true;
		}
		if(Warrior_DragonLady.Wp_gongji>0)
		{

			Warrior_DragonLady.Wp_gongji--;
			Instantiate(GongJi_Effect,Hit_WarriorFuBen_Dian.transform.position ,GongJi_Effect.transform.rotation);	
		}
	}
}
