/*
 * Drives one skill button for the DragonLady warrior. A click is accepted when the target pointer
 * is not 5 and no attack is in progress; it plays the hit animation, rolls a damage value into
 * Game.Warrior_Attack_temp, spawns effects and restarts the cooldown. Update counts that cooldown
 * down, redraws the sprite fill and label, and decides whether the button is enabled. For 0.3
 * seconds after a cast it also spawns hit effects on the targets.
 */
using UnityEngine;

public class DragonLady_Skill_7 : MonoBehaviour {
	
	//结算技能特效一
	public GameObject Skill_Fire_Effect;
	
	//结算技能特效二
	public GameObject Skill_BeHit_Effect;
	
	//技能特效发出处
	public GameObject Fire_Effect_Csys;
	
	//说话特效
	public GameObject Say_Hit;
	
	//敌人
	public GameObject[] Npc_Csys;
	
	//技能UI组件CD
	public UISprite CD_icon;
	
	//动作机
	public Animator DragonLady_Animator;
	
	//CD
	float CD;

	//CDlabel
	public UILabel CD_label;
	
	//普攻号码
	public GameObject GongJi_Effect;
	public GameObject Hit_WarriorFuBen_Dian;
	
	//触发数字跳动
	private float timer;
	//开启数字跳动
	private bool on = false;
	
	private float HitCD;
	
	// Use this for initialization
	void Start () {
		// The cooldown shrinks by 2 s per Skill_3_lv and is kept within 5.1..20.1. Level 3 gives
		// 14.1, while level 8 would give 4.1 and is raised to 5.1. Starting with this value keeps
		// the button locked for that long after load.
		CD = Mathf.Clamp(20.1f - 2f * Warrior_DragonLady.Skill_3_lv,5.1f,20.1f);
		
	}
	
	// Update is called once per frame
	void Update () {
		
		//CD
		if((CD-= Time.deltaTime) > 0 ){
			// Dividing by the same clamped full duration makes the fill run from 1 just after a
			// cast down toward 0.
			CD_icon.GetComponent<UISprite>().fillAmount = CD/Mathf.Clamp(20.1f - 2f * Warrior_DragonLady.Skill_3_lv,5.1f,20.1f);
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
		
		// This check runs after the re-enable above, so a pointer of 5, an attack in progress,
		// death or the auto state overrides a finished cooldown.
		if(UI_Pointer_playing.Pointer == 5 || 
		   Warrior_DragonLady.Hiting == true ||
		   Warrior_DragonLady.Dead == 1 || UI_button_auto.state){
			GetComponent<UIButton>().isEnabled = false;
		}
		
		
		if(on){
			// This ticks every 0.1 s while on is set. Within the 0.3 s window below, that gives
			// about three bursts per cast, each on the pointer's enemy and, when tag2_Hit is not
			// 5, on a second enemy too.
			if((HitCD+= Time.deltaTime)>=0.1){
				HitCD = 0;
				Instantiate (Skill_BeHit_Effect, Npc_Csys[UI_Pointer_playing.Pointer].transform.position, Skill_BeHit_Effect.transform.rotation);
				
				if(UI_Pointer_playing.tag2_Hit != 5){
					Instantiate (Skill_BeHit_Effect, Npc_Csys[UI_Pointer_playing.tag2_Hit].transform.position, Skill_BeHit_Effect.transform.rotation);
				}
				
			}
			
			//停止攻击动作
			if((timer += Time.deltaTime) >= 0.3){
				on = false;
				timer = 0;
			}
		}
		
	}
	
	void OnClick (){
		// The damage roll below takes Attack times (1 + 0.4 per Skill_3_lv) and draws an int from
		// 1.0x up to, but not including, 1.6x. For example, Attack 100 at level 2 gives 180..287.
		if(UI_Pointer_playing.Pointer != 5 && Warrior_DragonLady.Hiting == false){
			
			DragonLady_Animator.Play ("State_Hit");
			Warrior_DragonLady.Hiting = true;
			
			
			
			
			//说话
			Instantiate (Say_Hit,transform.position, transform.rotation);
			
			//伤害随机数
			Game.Warrior_Attack_temp = Random.Range((int)((Warrior_DragonLady.Attack + Warrior_DragonLady.Attack*0.4*Warrior_DragonLady.Skill_3_lv)*1.0),(int)((Warrior_DragonLady.Attack + Warrior_DragonLady.Attack*0.4*Warrior_DragonLady.Skill_3_lv)*1.6));
			
			//发射特效
			Instantiate (Skill_Fire_Effect, Fire_Effect_Csys.transform.position, Skill_Fire_Effect.transform.rotation);
			
			//计算CD
			CD = Mathf.Clamp (20.1f - 2f * Warrior_DragonLady.Skill_3_lv,5.1f,20.1f);
			
			// Starts the repeated hit effects handled in Update, which clears on and resets timer
			// when the 0.3 s window ends.
			on = true;
			
			
		}
		
		//普攻区
		if(Warrior_DragonLady.Wp_gongji>0){
			// This runs on every click, whether or not the guard above let the skill fire,
			// spending one Wp_gongji charge per click.
			Warrior_DragonLady.Wp_gongji -= 1;
			
			
			Instantiate (GongJi_Effect, Hit_WarriorFuBen_Dian.transform.position, GongJi_Effect.transform.rotation);
		}
		
	}
}
