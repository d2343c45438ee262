/*
 * Runs the first Baphomet attack button. Each frame Update counts the cooldown down, draws it on
 * the icon and label, and sets whether the button is enabled. A click, when allowed, plays the hit
 * animation, rolls damage into Game.Warrior_Attack_temp, spawns the cast and impact effects and
 * restarts the cooldown. Update also slides six skill buttons in or out by BS_timer and shows
 * ZF_timer as minutes and seconds.
 */
using System;
using UnityEngine;

public class Baphomet_Skill_1 : MonoBehaviour
{
	public  GameObject Skill_Fire_Effect;
	public  GameObject Skill_BeHit_Effect;
	public  GameObject Fire_Effect_Csys;
	public  GameObject[] Npc_Csys;
	public  UISprite CD_icon;
	public  Animator Baphomet_Animator;
	private float CD;
	public  UILabel CD_label;
	public  UILabel Baphomet_ZF;

	public  UIButton Skill_1;
	public  UIButton Skill_2;
	public  UIButton Skill_3;
	public  UIButton Skill_5;
	public  UIButton Skill_6;
	public  UIButton Skill_7;
	public  GameObject GongJi_Effect;
	public  GameObject Hit_WarriorFuBen_Dian;
	public  GameObject Say_Hit;
	
	void Start () 
	{
		// The cooldown drops 0.3 s per Skill_1_lv from 3.1 s and is clamped to at least 0.5 s.
		// Level 2 gives 2.5 s; level 9 would give 0.4 s and becomes 0.5 s. Setting it here keeps
		// the button locked right after load.
		CD=Mathf.Clamp(3.1f-0.3f*Warrior_Baphomet.Skill_1_lv,0.5f,3.1f);
	}

	void Update () 
	{
		if(Warrior_Baphomet.BS_timer<=0)
		{
			Skill_1.GetComponent<TweenPosition>().PlayReverse();
			Skill_2.GetComponent<TweenPosition>().PlayReverse();
			Skill_3.GetComponent<TweenPosition>().PlayReverse();
			Skill_5.GetComponent<TweenPosition>().PlayReverse();
			Skill_6.GetComponent<TweenPosition>().PlayReverse();
			Skill_7.GetComponent<TweenPosition>().PlayReverse();
		}
		if(Warrior_Baphomet.BS_timer>0)
		{
			Skill_1.GetComponent<TweenPosition>().PlayForward();
			Skill_2.GetComponent<TweenPosition>().PlayForward();
			Skill_3.GetComponent<TweenPosition>().PlayForward();
			Skill_5.GetComponent<TweenPosition>().PlayForward();
			Skill_6.GetComponent<TweenPosition>().PlayForward();
			Skill_7.GetComponent<TweenPosition>().PlayForward();
		}
		// A ZF_timer of 125 gives 125/60 = 2 and 125%60 = 5, shown as 02:05. Each part is clamped
		// to 0..59.
		Baphomet_ZF.text=((int)Mathf.Clamp(Warrior_Baphomet.ZF_timer/60f,0f,59f)).ToString("00")+":"+((int)Mathf.Clamp(Warrior_Baphomet.ZF_timer%60f,0f,59f)).ToString("00")+" 赐予增幅时间";

		// CD is reduced before the test, so the fill is the time left over the full cooldown: 1.25
		// s left of 2.5 s shows half.
		if((CD-=Time.deltaTime)>0)
		{
			CD_icon.GetComponent<UISprite>().fillAmount=CD/Mathf.Clamp(3.1f-0.3f*Warrior_Baphomet.Skill_1_lv,0.5f,3.1f);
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
		// This check runs after the re-enable above, so any of these flags keeps the button
		// disabled this frame.
		if(UI_Pointer_playing.Pointer==5||Warrior_Baphomet.Hiting||Warrior_Baphomet.Dead==1||UI_button_auto.state==true)
		{
			GetComponent<UIButton>().isEnabled=false;
		}
	}
	void OnClick()
	{
		if(UI_Pointer_playing.Pointer!=5&&Warrior_Baphomet.Hiting==false)
		{
			Baphomet_Animator.Play("Hit");
			Warrior_Baphomet.Hiting=true;
			Instantiate(Say_Hit,transform.position,transform.rotation);
			// Base damage is Attack + Attack*0.2*level, scaled by 0.9..1.1. With Attack 100 at
			// level 2 the base is 140, so Range(126,154) gives 126..153, because the int upper
			// bound is exclusive.
			Game.Warrior_Attack_temp=UnityEngine.Random.Range((int)((Warrior_Baphomet.Attack+Warrior_Baphomet.Attack*0.2*Warrior_Baphomet.Skill_1_lv)*0.9),(int)((Warrior_Baphomet.Attack+Warrior_Baphomet.Attack*0.2*Warrior_Baphomet.Skill_1_lv)*1.1));
			Instantiate(Skill_Fire_Effect,Fire_Effect_Csys.transform.position,Fire_Effect_Csys.transform.rotation);
			Instantiate(Skill_BeHit_Effect,Npc_Csys[UI_Pointer_playing.Pointer].transform.position,Skill_BeHit_Effect.transform.rotation);
			CD=Mathf.Clamp(3.1f-0.3f*Warrior_Baphomet.Skill_1_lv,0.5f,3.1f);
		}
		// This check is outside the cast guard, so a click spends one Wp_gongji even when the
		// skill did not fire.
		if(Warrior_Baphomet.Wp_gongji>0)
		{
			Warrior_Baphomet.Wp_gongji-=1;
			Instantiate(GongJi_Effect,Hit_WarriorFuBen_Dian.transform.position,GongJi_Effect.transform.rotation);
		}
	}
}
