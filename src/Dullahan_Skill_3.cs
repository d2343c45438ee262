/*
 * Handles the Dullahan's third skill button. Update counts the cooldown down, shows it as a sprite
 * fill and a whole-second label, and enables the button only when the cooldown is over and no
 * blocking state holds. A click that passes the pointer and Hiting check plays the hit animation,
 * stores a damage roll in Game.Warrior_Attack_temp, spawns the effects and restarts the cooldown.
 * Any click while Wp_gongji is positive also spends one charge on a normal attack.
 */
using UnityEngine;

public class Dullahan_Skill_3 : MonoBehaviour {
	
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
	
	//普攻号码
	public GameObject GongJi_Effect;
	public GameObject Hit_WarriorFuBen_Dian;
	
	// Use this for initialization
	void Start () {
		//初始化CD
		CD = Mathf.Clamp(12.1f - 1.2f * Warrior_Dullahan.Skill_3_lv,0.5f,12.1f);
	}
	
	// Update is called once per frame
	void Update () {
		//CD
		if((CD-= Time.deltaTime) > 0 ){
			// This uses the same clamp as Start: 12.1 minus 1.2 per Skill_3_lv, at least 0.5.
			// Level 5 gives 6.1.
			CD_icon.GetComponent<UISprite>().fillAmount = CD/Mathf.Clamp(12.1f - 1.2f * Warrior_Dullahan.Skill_3_lv,0.5f,12.1f);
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
		
		// Placed after the re-enable so that any blocking condition wins in the same frame.
		if(UI_Pointer_playing.Pointer == 5 || 
		   Warrior_Dullahan.Hiting == true ||
		   Warrior_Dullahan.Dead == 1 || UI_button_auto.state){
			GetComponent<UIButton>().isEnabled = false;
		}
		
	}
	
	void OnClick (){
		// The roll is Attack times (1 + 0.3 per Skill_3_lv), drawn from 1.4x up to, but not
		// including, 1.8x. For example, Attack 100 at level 2 gives 224..287.
		if(UI_Pointer_playing.Pointer != 5 && Warrior_Dullahan.Hiting == false){
			
			Dullahan_Animator.Play ("Hit");
			Warrior_Dullahan.Hiting = true;
			
			
			
			
			//说话
			Instantiate (Say_Hit,transform.position, transform.rotation);
			
			//伤害随机数
			Game.Warrior_Attack_temp = Random.Range((int)((Warrior_Dullahan.Attack + Warrior_Dullahan.Attack*0.3*Warrior_Dullahan.Skill_3_lv)*1.4),(int)((Warrior_Dullahan.Attack + Warrior_Dullahan.Attack*0.3*Warrior_Dullahan.Skill_3_lv)*1.8));
			
			Instantiate (Skill_Fire_Effect, Fire_Effect_Csys.transform.position, Fire_Effect_Csys.transform.rotation);
			
			Instantiate (Skill_BeHit_Effect, Npc_Csys[UI_Pointer_playing.Pointer].transform.position, Skill_BeHit_Effect.transform.rotation);
			
			//计算CD
			CD = Mathf.Clamp(12.1f - 1.2f * Warrior_Dullahan.Skill_3_lv,0.5f,12.1f);
		}
		
		//普攻区
		if(Warrior_Dullahan.Wp_gongji>0){
			Warrior_Dullahan.Wp_gongji -= 1;
			
			
			Instantiate (GongJi_Effect, Hit_WarriorFuBen_Dian.transform.position, GongJi_Effect.transform.rotation);
		}
	}
}
