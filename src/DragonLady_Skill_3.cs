/*
 * Runs a single-target DragonLady skill button whose cooldown and damage scale with Skill_3_lv.
 * Update counts the cooldown down into the fill, label and button state, and OnClick casts only
 * when Pointer is not 5 and Hiting is clear, then restarts the cooldown.
 */
using UnityEngine;

public class DragonLady_Skill_3 : MonoBehaviour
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

	public GameObject Say_Hit;

	void Start ()
	{
		// 12.1 s minus 1.2 per level, floored at 0.5; level 3 gives 8.5 s, level 9 gives 1.3 and
		// level 10 onward gives 0.5.
		CD=Mathf.Clamp(12.1f-1.2f*Warrior_DragonLady.Skill_3_lv,0.5f,12.1f);
	}

	void Update ()
	{

		
		if((CD-=Time.deltaTime)>0)
		{
			CD_icon.GetComponent<UISprite>().fillAmount=CD/Mathf.Clamp(12.1f-1.2f*Warrior_DragonLady.Skill_3_lv,0.5f,12.1f);
			GetComponent<UIButton>().isEnabled=false;
			
		}
		
		if(CD>=1)
		{
			CD_label.text = ((int)CD).ToString () ;	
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
		// Every DragonLady skill click in these files sets Hiting, so while it stays set every one
		// of these buttons is disabled.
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
			// Base is Attack*(1+0.4*level), rolled from 0.9x to 1.1x; Attack 100 at level 5 gives
			// base 300 and Random.Range(270, 330).
			Game.Warrior_Attack_temp=(int)Random.Range((int)((Warrior_DragonLady.Attack+Warrior_DragonLady.Attack*0.4*Warrior_DragonLady.Skill_3_lv)*0.9),(int)((Warrior_DragonLady.Attack+Warrior_DragonLady.Attack*0.4*Warrior_DragonLady.Skill_3_lv)*1.1));			
			
			Instantiate(Skill_Fire_Effect,Fire_Effect_Csys.transform.position,Fire_Effect_Csys.transform.rotation);
			
			
			// The target slot comes straight from Pointer, so Npc_Csys needs an entry for it.
			Instantiate(Skill_BeHit_Effect,Npc_Csys[UI_Pointer_playing.Pointer].transform.position,Skill_BeHit_Effect.transform.rotation);	
			
			
			
			CD=Mathf.Clamp(12.1f-1.2f*Warrior_DragonLady.Skill_3_lv,0.5f,12.1f);
		}
		if(Warrior_DragonLady.Wp_gongji>0)
		{

			// A rejected click still spends a charge, because this block sits outside the guard.
			Warrior_DragonLady.Wp_gongji--;
			Instantiate(GongJi_Effect,Hit_WarriorFuBen_Dian.transform.position ,GongJi_Effect.transform.rotation);	
		}
	}
}
