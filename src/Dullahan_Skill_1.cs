/*
 * Runs the Dullahan's first skill button. Every frame it also slides six skill buttons with their
 * TweenPosition according to Warrior_Dullahan.BS_timer, and writes ZF_timer as mm:ss with each
 * part clamped to 0..59, so 125 seconds shows as 02:05. Casting follows the same path as the other
 * skill buttons: check the pointer and Hiting, play the animation, roll damage into
 * Game.Warrior_Attack_temp, spawn the fire and hit effects, and restart the cooldown that Update
 * counts down.
 */
using UnityEngine;

public class Dullahan_Skill_1 : MonoBehaviour {
	
	//技能特效一
	public GameObject Skill_Fire_Effect;
	
	//技能打击效果
	public GameObject Skill_BeHit_Effect;
	
	//技能打击发出处
	public GameObject Fire_Effect_Csys;
	
	//说话特效
	public GameObject Say_Hit;
	
	//敌人
	public GameObject[] Npc_Csys;
	
	//技能UI组件CD
	public UISprite CD_icon;
	
	//动作机
	public Animator Dullahan_Animator;

	//CD
	float CD;

	//CDlabel
	public UILabel CD_label;
	
	
	//增幅时间
	public UILabel Dullahan_ZF;
	
	
	//技能动画开关
	public UIButton Skill_1;
	public UIButton Skill_2;
	public UIButton Skill_3;
	public UIButton Skill_5;
	public UIButton Skill_6;
	public UIButton Skill_7;
	
	//普攻号码
	public GameObject GongJi_Effect;
	public GameObject Hit_WarriorFuBen_Dian;
	
	// Use this for initialization
	void Start () {
		//初始化CD
		CD = Mathf.Clamp(5.1f - 0.5f * Warrior_Dullahan.Skill_1_lv,0.5f,5.1f);
	}
	
	// Update is called once per frame
	void Update () {
		
		// Both directions are requested every frame, not only when the sign changes, so the
		// buttons follow BS_timer as Dullahan_Skill_4 adds 60 per cast.
		if(Warrior_Dullahan.BS_timer<=0){
			
			Skill_1.GetComponent<TweenPosition>().PlayReverse();
			Skill_2.GetComponent<TweenPosition>().PlayReverse();
			Skill_3.GetComponent<TweenPosition>().PlayReverse();
			Skill_5.GetComponent<TweenPosition>().PlayReverse();
			Skill_6.GetComponent<TweenPosition>().PlayReverse();
			Skill_7.GetComponent<TweenPosition>().PlayReverse();
		}
		
		if(Warrior_Dullahan.BS_timer>0){

			Skill_1.GetComponent<TweenPosition>().PlayForward();
			Skill_2.GetComponent<TweenPosition>().PlayForward();
			Skill_3.GetComponent<TweenPosition>().PlayForward();
			Skill_5.GetComponent<TweenPosition>().PlayForward();
			Skill_6.GetComponent<TweenPosition>().PlayForward();
			Skill_7.GetComponent<TweenPosition>().PlayForward();
		}
		
		
		
		//增幅剩余时间
		Dullahan_ZF.text = ((int)Mathf.Clamp(Warrior_Dullahan.ZF_timer/60,0,59)).ToString("00") + ":" + ((int)Mathf.Clamp(Warrior_Dullahan.ZF_timer%60,0,59)).ToString("00") + " 赐予增幅时间";
		
		
		
		//CD
		if((CD-= Time.deltaTime) > 0 ){
			// This uses the same clamp as Start: 5.1 minus 0.5 per Skill_1_lv, at least 0.5. Level
			// 4 gives 3.1, so at 1.55 s remaining the fill reads 0.5.
			CD_icon.GetComponent<UISprite>().fillAmount = CD/Mathf.Clamp(5.1f - 0.5f * Warrior_Dullahan.Skill_1_lv,0.5f,5.1f);;
			GetComponent<UIButton>().isEnabled = false;
		}
		
		
		//CD LABEL
		if(CD>=1){
			CD_label.GetComponent<UILabel>().text = "" + (int)CD;
		}
		
		if(CD<1){
			CD_label.GetComponent<UILabel>().text = "";
		}
		
		
		if(CD <= 0 ){
			CD_icon.GetComponent<UISprite>().fillAmount = 0;
			GetComponent<UIButton>().isEnabled = true;
		}
		
		// Evaluated last so it overrides the re-enable above; the pointer value 5 matches the
		// check in OnClick.
		if(UI_Pointer_playing.Pointer == 5 || 
		   Warrior_Dullahan.Hiting == true ||
		   Warrior_Dullahan.Dead == 1 || UI_button_auto.state){
			GetComponent<UIButton>().isEnabled = false;
		}
		

		
		
		
		
	}
	
	void OnClick (){
		// Damage is Attack times (1 + 0.2 per Skill_1_lv), rolled as an int from 0.9x up to, but
		// not including, 1.1x. For example, Attack 100 at level 5 gives 180..219.
		if(UI_Pointer_playing.Pointer != 5 && Warrior_Dullahan.Hiting == false){
			
			Dullahan_Animator.Play ("Hit");
			Warrior_Dullahan.Hiting = true;
			
			
			
			
			//说话
			Instantiate (Say_Hit,transform.position, transform.rotation);
			
			//伤害随机数
			Game.Warrior_Attack_temp = Random.Range((int)((Warrior_Dullahan.Attack + Warrior_Dullahan.Attack*0.2*Warrior_Dullahan.Skill_1_lv)*0.9),(int)((Warrior_Dullahan.Attack + Warrior_Dullahan.Attack*0.2*Warrior_Dullahan.Skill_1_lv)*1.1));
			
			Instantiate (Skill_Fire_Effect, Fire_Effect_Csys.transform.position, Fire_Effect_Csys.transform.rotation);
			
			// Only the enemy at the current pointer index gets the hit effect.
			Instantiate (Skill_BeHit_Effect, Npc_Csys[UI_Pointer_playing.Pointer].transform.position, Skill_BeHit_Effect.transform.rotation);
			
			//计算CD
			CD = Mathf.Clamp(5.1f - 0.5f * Warrior_Dullahan.Skill_1_lv,0.5f,5.1f);;
		}
		
		
		//普攻区
		if(Warrior_Dullahan.Wp_gongji>0){
			// Charges are spent on every click, even when the check above rejected the cast.
			Warrior_Dullahan.Wp_gongji -= 1;
			
			
			Instantiate (GongJi_Effect, Hit_WarriorFuBen_Dian.transform.position, GongJi_Effect.transform.rotation);
		}
	}
}
