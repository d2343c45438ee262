/*
 * Runs a multi-hit single-target DragonLady skill button whose cooldown and damage scale with
 * Skill_2_lv. A click plays State_Hit, rolls damage into Game.Warrior_Attack_temp and sets on.
 * While on is set, Update spawns Skill_BeHit_Effect every 0.1 s for 0.3 s on the Npc_Csys slot
 * given by UI_Pointer_playing.Pointer.
 */
using UnityEngine;

public class DragonLady_Skill_6 : MonoBehaviour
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
		// 12.1 s minus 1.2 per level, floored at 3.1; level 5 gives 6.1 s, level 7 gives 3.7 and
		// level 8 onward gives 3.1.
		CD=Mathf.Clamp(12.1f-1.2f*Warrior_DragonLady.Skill_2_lv,3.1f,12.1f);
	}
	
	void Update ()
	{
		
		if((CD-=Time.deltaTime)>0)
		{
			CD_icon.GetComponent<UISprite>().fillAmount=CD/Mathf.Clamp(12.1f-1.2f*Warrior_DragonLady.Skill_2_lv,3.1f,12.1f);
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

			

			
			// HitCD resets to zero at each wave, so frame overshoot is dropped.
			if((HitCD+=Time.deltaTime)>=0.1)
			{			
				
				HitCD=0;
				

					// Pointer is read on every wave rather than stored at click time, so a change
					// of selection mid-burst moves the later effects.
					Instantiate(Skill_BeHit_Effect,Npc_Csys[UI_Pointer_playing.Pointer].transform.position,Skill_BeHit_Effect.transform.rotation);	
			

			}
			// This closes the 0.3 s window for about three waves; HitCD is left as is.
			if((timer+=Time.deltaTime)>=0.3)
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
			// Base is Attack*(1+0.2*level), rolled from 0.5x to 0.8x; Attack 100 at level 5 gives
			// base 200 and Random.Range(100, 160).
			Game.Warrior_Attack_temp=(int)Random.Range((int)((Warrior_DragonLady.Attack+Warrior_DragonLady.Attack*0.2*Warrior_DragonLady.Skill_2_lv)*0.5),(int)((Warrior_DragonLady.Attack+Warrior_DragonLady.Attack*0.2*Warrior_DragonLady.Skill_2_lv)*0.8));			
			
			Instantiate(Skill_Fire_Effect,Fire_Effect_Csys.transform.position,Skill_Fire_Effect.transform.rotation);
			
			
				
			
			CD=Mathf.Clamp(12.1f-1.2f*Warrior_DragonLady.Skill_2_lv,3.1f,12.1f);
			
			on=true;
		}
		// This runs whether or not the cast above happened, spending one Wp_gongji charge per
		// click.
		if(Warrior_DragonLady.Wp_gongji>0)
		{

			Warrior_DragonLady.Wp_gongji--;
			Instantiate(GongJi_Effect,Hit_WarriorFuBen_Dian.transform.position ,GongJi_Effect.transform.rotation);	
		}
	}
}
