/*
 * Runs the sixth button, a stronger hit that also heals. Its damage scales at 0.4 per Skill_2_lv,
 * and its heal is twice the rolled damage, reported through HP_BeHit_warrior's static fields. The
 * cooldown follows Skill_2_lv and has a floor of 3.1 s.
 */
using System;
using UnityEngine;

public class Baphomet_Skill_6 : MonoBehaviour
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
		// The cooldown is 9.1 - 0.9*Skill_2_lv, kept within 3.1..9.1. Level 4 gives 5.5 s; level 7
		// would give 2.8 s and is clamped to 3.1 s.
		CD=Mathf.Clamp(9.1f-0.9f*Warrior_Baphomet.Skill_2_lv,3.1f,9.1f);
	}


	void Update () 
	{
		if((CD-=Time.deltaTime)>0)
		{
			CD_icon.GetComponent<UISprite>().fillAmount=CD/Mathf.Clamp(9.1f-0.9f*Warrior_Baphomet.Skill_2_lv,3.1f,9.1f);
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
			// The base here is Attack + Attack*0.4*level. Attack 100 at level 2 gives 180, and
			// 1.2..1.6 of that is Range(216,288), which yields 216..287.
			Game.Warrior_Attack_temp=UnityEngine.Random.Range((int)((Warrior_Baphomet.Attack+Warrior_Baphomet.Attack*0.4*Warrior_Baphomet.Skill_2_lv)*1.2),(int)((Warrior_Baphomet.Attack+Warrior_Baphomet.Attack*0.4*Warrior_Baphomet.Skill_2_lv)*1.6));
			Instantiate(Skill_Fire_Effect,Fire_Effect_Csys.transform.position,Skill_Fire_Effect.transform.rotation);

			Instantiate(Skill_BeHit_Effect,Npc_Csys[UI_Pointer_playing.Pointer].transform.position,Skill_BeHit_Effect.transform.rotation);
			CD=Mathf.Clamp(9.1f-0.9f*Warrior_Baphomet.Skill_2_lv,3.1f,9.1f);
				Instantiate(HPup_BT_skill56,Hit_WarriorFuBen_Dian.transform.position,HPup_BT_skill56.transform.rotation);
				// Heals twice the damage rolled just above. A roll of 250 adds 500 Hp and shows
				// "+500".
				Warrior_Baphomet.Hp+=Game.Warrior_Attack_temp*2;
				HP_BeHit_warrior.BeHit="+"+Game.Warrior_Attack_temp*2;
				// Static fields on HP_BeHit_warrior feed the popup spawned just above.
				HP_BeHit_warrior.temp=2;
		}
		if(Warrior_Baphomet.Wp_gongji>0)
		{
			Warrior_Baphomet.Wp_gongji-=1;
			Instantiate(GongJi_Effect,Hit_WarriorFuBen_Dian.transform.position,GongJi_Effect.transform.rotation);
		}
	}
}
