/*
 * Runs the first DragonLady skill button and also drives shared panel UI. Every frame it tweens
 * six skill buttons forward or back depending on whether Warrior_DragonLady.BS_timer is positive,
 * and writes ZF_timer as an mm:ss label. Its own cooldown scales with Skill_1_lv and drives the
 * fill, the countdown and the button state. A click plays Hit, rolls damage into
 * Game.Warrior_Attack_temp, and spawns a fire effect plus one hit effect on the NPC slot chosen by
 * UI_Pointer_playing.Pointer.
 */
using UnityEngine;

public class DragonLady_Skill_1 : MonoBehaviour
{

	public GameObject Skill_Fire_Effect;
	public GameObject Skill_BeHit_Effect;
	
	public GameObject Fire_Effect_Csys;
	public GameObject[] Npc_Csys;
	
	public UISprite CD_icon;
	public Animator DragonLady_Animator;
	float CD;
	public UILabel CD_label;

	public UILabel DragonLady_ZF;
	public UIButton Skill_1;
	public UIButton Skill_2;
	public UIButton Skill_3;
	public UIButton Skill_5;
	public UIButton Skill_6;
	public UIButton Skill_7;
	public GameObject GongJi_Effect;
	public GameObject Hit_WarriorFuBen_Dian;


	public GameObject Say_Hit;


	void Start ()
	{
		// Each level removes 0.3 s from 3.1 s, floored at 0.5; level 5 gives 1.6 s, level 8 gives
		// 0.7 and level 9 onward gives 0.5.
		CD=Mathf.Clamp(3.1f-0.3f*Warrior_DragonLady.Skill_1_lv,0.5f,3.1f);

	}

	void Update ()
	{

		// The two conditions are complementary, so exactly one tween direction is requested on
		// every frame, not just when BS_timer crosses zero.
		if(Warrior_DragonLady.BS_timer<=0)
		{
			Skill_1.GetComponent<TweenPosition>().PlayReverse();
			Skill_2.GetComponent<TweenPosition>().PlayReverse();
			Skill_3.GetComponent<TweenPosition>().PlayReverse();
			Skill_5.GetComponent<TweenPosition>().PlayReverse();
			Skill_6.GetComponent<TweenPosition>().PlayReverse();
			Skill_7.GetComponent<TweenPosition>().PlayReverse();
		}
		
		
		if(Warrior_DragonLady.BS_timer>0)
		{
			Skill_1.GetComponent<TweenPosition>().PlayForward();
			Skill_2.GetComponent<TweenPosition>().PlayForward();
			Skill_3.GetComponent<TweenPosition>().PlayForward();
			Skill_5.GetComponent<TweenPosition>().PlayForward();
			Skill_6.GetComponent<TweenPosition>().PlayForward();
			Skill_7.GetComponent<TweenPosition>().PlayForward();
		}
		
		
		
		// Minutes and seconds are each clamped to 0..59 and padded to two digits; ZF_timer 125.4
		// shows 02:05, and an hour or more shows 59 minutes.
		DragonLady_ZF.text=((int)Mathf.Clamp(Warrior_DragonLady.ZF_timer/60f,0,59)).ToString("00")+
			":"+
				((int)Mathf.Clamp(Warrior_DragonLady.ZF_timer%60f,0,59)).ToString("00")+
				" 赐予增幅时间";
		
		// CD drifts below zero while idle; the <=0 branch keeps the fill at 0 and the button
		// enabled.
		if((CD-=Time.deltaTime)>0)
		{
			CD_icon.GetComponent<UISprite>().fillAmount=CD/Mathf.Clamp(3.1f-0.3f*Warrior_DragonLady.Skill_1_lv,0.5f,3.1f);
			GetComponent<UIButton>().isEnabled=false;
			
		}
		
		if(CD>=1)
		{
			CD_label.GetComponent<UILabel> ().text = ((int)CD).ToString ();	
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
		// Runs last, so these blocks win over a finished cooldown.
		if(UI_Pointer_playing.Pointer==5||Warrior_DragonLady.Hiting||Warrior_DragonLady.Dead==1||UI_button_auto.state)
		{
			GetComponent<UIButton>().isEnabled=false;
		}
		
		
	}
	
	void OnClick ()
	{
		if(UI_Pointer_playing.Pointer!=5&&!Warrior_DragonLady.Hiting)
		{
			DragonLady_Animator.Play ("Hit");
			Warrior_DragonLady.Hiting=true;
			

			Instantiate(Say_Hit ,transform.position,transform.rotation);
			// Base is Attack*(1+0.2*level) with a 0.9x..1.1x spread; Attack 100 at level 3 gives
			// base 160 and Random.Range(144, 176), upper bound excluded.
			Game.Warrior_Attack_temp=(int)Random.Range((int)((Warrior_DragonLady.Attack+Warrior_DragonLady.Attack*0.2*Warrior_DragonLady.Skill_1_lv)*0.9), (int)((Warrior_DragonLady.Attack+Warrior_DragonLady.Attack*0.2*Warrior_DragonLady.Skill_1_lv)*1.1));	
			
			Instantiate(Skill_Fire_Effect,Fire_Effect_Csys.transform.position,Fire_Effect_Csys.transform.rotation);
			
			// Pointer indexes Npc_Csys directly, and the guard has ruled out 5, so the array must
			// cover every other value Pointer takes.
			Instantiate(Skill_BeHit_Effect,Npc_Csys[UI_Pointer_playing.Pointer].transform.position,Skill_BeHit_Effect.transform.rotation);	
			
			
			
			CD=Mathf.Clamp(3.1f-0.3f*Warrior_DragonLady.Skill_1_lv,0.5f,3.1f);
		}
		// This block sits outside the guard, so a rejected click still spends a Wp_gongji charge.
		if(Warrior_DragonLady.Wp_gongji>0)
		{

			Warrior_DragonLady.Wp_gongji--;
			Instantiate(GongJi_Effect,Hit_WarriorFuBen_Dian.transform.position ,GongJi_Effect.transform.rotation);	
		}
	}
}
