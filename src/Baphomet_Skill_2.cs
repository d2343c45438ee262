/*
 * Runs the second attack button with the same cycle as the first: a per-frame cooldown display,
 * flag-based disabling, and a click that rolls damage, spawns effects and restarts the cooldown.
 * Only the cooldown curve and the damage multipliers differ.
 */
using System;
using UnityEngine;

public class Baphomet_Skill_2 : MonoBehaviour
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
	public  GameObject Say_Hit;

	void Start () 
	{
		// The cooldown drops 0.6 s per Skill_2_lv from 6.1 s, with a floor of 0.5 s. Level 3 gives
		// 4.3 s; level 10 would give 0.1 s and is clamped to 0.5 s.
		CD=Mathf.Clamp(6.1f-0.6f*Warrior_Baphomet.Skill_2_lv,0.5f,6.1f);
	}
	void Update () 
	{
		if((CD-=Time.deltaTime)>0)
		{
			CD_icon.GetComponent<UISprite>().fillAmount=CD/Mathf.Clamp(6.1f-0.6f*Warrior_Baphomet.Skill_2_lv,0.5f,6.1f);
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
		// The value 5 for Pointer blocks the cast here, which keeps it from being used as an
		// Npc_Csys index below.
		if(UI_Pointer_playing.Pointer!=5&&Warrior_Baphomet.Hiting==false)
		{
			Baphomet_Animator.Play("Hit");
			Warrior_Baphomet.Hiting=true;
			Instantiate(Say_Hit,transform.position,transform.rotation);
			// Damage is 1.2..1.5 times the scaled base. Attack 100 at level 1 gives a base of 120,
			// so the roll is Range(144,180), which yields 144..179.
			Game.Warrior_Attack_temp=UnityEngine.Random.Range((int)((Warrior_Baphomet.Attack+Warrior_Baphomet.Attack*0.2*Warrior_Baphomet.Skill_2_lv)*1.2),(int)((Warrior_Baphomet.Attack+Warrior_Baphomet.Attack*0.2*Warrior_Baphomet.Skill_2_lv)*1.5));
			Instantiate(Skill_Fire_Effect,Fire_Effect_Csys.transform.position,Fire_Effect_Csys.transform.rotation);
			Instantiate(Skill_BeHit_Effect,Npc_Csys[UI_Pointer_playing.Pointer].transform.position,Skill_BeHit_Effect.transform.rotation);
			CD=Mathf.Clamp(6.1f-0.6f*Warrior_Baphomet.Skill_2_lv,0.5f,6.1f);
		}
		// Wp_gongji is consumed on any click while it is positive, whether or not the cast passed
		// its guard.
		if(Warrior_Baphomet.Wp_gongji>0)
		{
			Warrior_Baphomet.Wp_gongji-=1;
			Instantiate(GongJi_Effect,Hit_WarriorFuBen_Dian.transform.position,GongJi_Effect.transform.rotation);
		}
	}
}
