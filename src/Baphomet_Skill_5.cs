/*
 * Runs the fifth button, a weaker hit that also heals. Its click rolls damage, then adds that same
 * amount to Warrior_Baphomet.Hp and fills HP_BeHit_warrior's static fields for the heal popup. The
 * cooldown scales with Skill_1_lv, like the first skill, but cannot fall under 3.1 s.
 */
using System;
using UnityEngine;

public class Baphomet_Skill_5 : MonoBehaviour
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
	public  GameObject HPup_BT_skill56;
	public  GameObject Say_Hit;

	void Start () 
	{
		// The cooldown is 6.1 - 0.6*Skill_1_lv, kept within 3.1..6.1. At level 5 it reaches the
		// 3.1 s floor, and higher levels stay there.
		CD=Mathf.Clamp(6.1f-0.6f*Warrior_Baphomet.Skill_1_lv,3.1f,6.1f);
	}
	void Update () 
	{
		if((CD-=Time.deltaTime)>0)
		{
			CD_icon.GetComponent<UISprite>().fillAmount=CD/Mathf.Clamp(6.1f-0.6f*Warrior_Baphomet.Skill_1_lv,3.1f,6.1f);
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
			// Damage is 0.6..0.9 times the base. Attack 100 at level 2 gives 140, so the roll is
			// Range(84,126), which yields 84..125.
			Game.Warrior_Attack_temp=UnityEngine.Random.Range((int)((Warrior_Baphomet.Attack+Warrior_Baphomet.Attack*0.2*Warrior_Baphomet.Skill_1_lv)*0.6),(int)((Warrior_Baphomet.Attack+Warrior_Baphomet.Attack*0.2*Warrior_Baphomet.Skill_1_lv)*0.9));
			Instantiate(Skill_Fire_Effect,Fire_Effect_Csys.transform.position,Skill_Fire_Effect.transform.rotation);
				Instantiate(Skill_BeHit_Effect,Npc_Csys[UI_Pointer_playing.Pointer].transform.position,Skill_BeHit_Effect.transform.rotation);
			CD=Mathf.Clamp(6.1f-0.6f*Warrior_Baphomet.Skill_1_lv,3.1f,6.1f);
				Instantiate(HPup_BT_skill56,Hit_WarriorFuBen_Dian.transform.position,HPup_BT_skill56.transform.rotation);
				// The heal equals the damage just rolled. This line must come after the roll
				// above, or it would use the previous cast's value.
				Warrior_Baphomet.Hp+=Game.Warrior_Attack_temp*1;
				HP_BeHit_warrior.BeHit="+"+Game.Warrior_Attack_temp*1;
				// temp and BeHit are static on HP_BeHit_warrior, so they must be set for the popup
				// text just spawned to show them.
				HP_BeHit_warrior.temp=2;
		}
		if(Warrior_Baphomet.Wp_gongji>0)
		{
			Warrior_Baphomet.Wp_gongji-=1;
			Instantiate(GongJi_Effect,Hit_WarriorFuBen_Dian.transform.position,GongJi_Effect.transform.rotation);
		}
	}
}
