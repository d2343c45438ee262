/*
 * Runs the seventh button, a heavy hit with a chance of a fixed huge damage value. Its click rolls
 * a 1..9 number to choose between a scaled 2.2..2.6 hit and the big value, which also spawns
 * Miaosha_Effect on the target. The cooldown follows Skill_3_lv and has a floor of 5.1 s.
 */
using System;
using UnityEngine;

public class Baphomet_Skill_7 : MonoBehaviour
{
	public  GameObject Skill_Fire_Effect;
	public  GameObject Skill_BeHit_Effect;
	public  GameObject Fire_Effect_Csys;
	public  GameObject[] Npc_Csys;
	public  UISprite CD_icon;
	public  Animator Baphomet_Animator;
	private float CD;
	public  UILabel CD_label;
	public  GameObject GongJi_Effect;
	public  GameObject Hit_WarriorFuBen_Dian;
	private int temp;
	public  GameObject Miaosha_Effect;
	public  GameObject Say_Hit;

	void Start () 
	{
		// The cooldown is 20.1 - 2*Skill_3_lv, kept within 5.1..20.1. Level 5 gives 10.1 s; level
		// 8 would give 4.1 s and is clamped to 5.1 s.
		CD=Mathf.Clamp(20.1f-2.0f*Warrior_Baphomet.Skill_3_lv,5.1f,20.1f);
	}

	void Update () 
	{
		if((CD-=Time.deltaTime)>0)
		{
			CD_icon.GetComponent<UISprite>().fillAmount=CD/Mathf.Clamp(20.1f-2.0f*Warrior_Baphomet.Skill_3_lv,5.1f,20.1f);
			GetComponent<UIButton>().isEnabled=false;
		}
		if(CD>=1.0f)
		{
			CD_label.GetComponent<UILabel>().text=((int)CD).ToString();
		}
		if(CD<1.0f)
		{
			CD_label.GetComponent<UILabel>().text=string.Empty;
		}
		if(CD<=0)
		{
			CD_icon.GetComponent<UISprite>().fillAmount=0;
			GetComponent<UIButton>().isEnabled=true;
		}
		if(UI_Pointer_playing.Pointer==5||Warrior_Baphomet.Hiting||Warrior_Baphomet.Dead==1||UI_button_auto.state==true)
		{
			GetComponent<UIButton>().isEnabled=false;
		}
	}
	void OnClick()
	{
		if(UI_Pointer_playing.Pointer!=5&&Warrior_Baphomet.Hiting==false)
		{
			Baphomet_Animator.Play("State_Hit");
			Warrior_Baphomet.Hiting=true;
			Instantiate(Say_Hit,transform.position,transform.rotation);
			// The cooldown restarts before the roll, so both outcomes cost the same wait.
			CD=Mathf.Clamp(20.1f-2.0f*Warrior_Baphomet.Skill_3_lv,5.1f,20.1f);
			// The int Range(1,10) yields 1..9. Values 1..8 pick the normal hit, 8 chances in 9; a
			// 9 picks the fixed value.
			temp=UnityEngine.Random.Range(1,10);
			if(temp<=8)
			{
				// With Attack 100 at level 1 the base is 120, so the roll is Range(264,312), which
				// yields 264..311.
				Game.Warrior_Attack_temp=UnityEngine.Random.Range((int)((Warrior_Baphomet.Attack+Warrior_Baphomet.Attack*0.2*Warrior_Baphomet.Skill_3_lv)*2.2),(int)((Warrior_Baphomet.Attack+Warrior_Baphomet.Attack*0.2*Warrior_Baphomet.Skill_3_lv)*2.6));	
			}
			if(temp>8)
			{
				// Fixed damage, not random. Attack 100 gives 999999 + 500 = 1000499.
				Game.Warrior_Attack_temp=999999+Warrior_Baphomet.Attack*5;
				Instantiate(Miaosha_Effect,Npc_Csys[UI_Pointer_playing.Pointer].transform.position,Miaosha_Effect.transform.rotation);
			}
			Instantiate(Skill_Fire_Effect,Fire_Effect_Csys.transform.position,Fire_Effect_Csys.transform.rotation);

			Instantiate(Skill_BeHit_Effect,Npc_Csys[UI_Pointer_playing.Pointer].transform.position,Skill_BeHit_Effect.transform.rotation);
		}
		if(Warrior_Baphomet.Wp_gongji>0)
		{
			Warrior_Baphomet.Wp_gongji-=1;
			Instantiate(GongJi_Effect,Hit_WarriorFuBen_Dian.transform.position,GongJi_Effect.transform.rotation);
		}
	}
}
