/*
 * Spends 100 AppStore.Soul to add 60 seconds to Warrior_Dullahan.BS_timer, the timer
 * Dullahan_Skill_1 reads to slide the skill buttons. The button stays disabled while Soul is under
 * 100 or BS_timer is still positive, as well as under the same pointer, Hiting, death and auto
 * checks as the other skills. A cast sets a fixed 180.1 second cooldown.
 */
using UnityEngine;

public class Dullahan_Skill_4 : MonoBehaviour {
	
	//技能特效一
	public GameObject Skill_Fire_Effect;
	
	//私有自己用得Ctys
	private GameObject Hit_WarriorFuBen_Dian;
	
	//说话特效
	public GameObject Say_Hit;
	
	
	//技能UI组件CD
	public UISprite CD_icon;
	
	//动作机
	public Animator Dullahan_Animator;

	//CD
	float CD;

	//CDlabel
	public UILabel CD_label;
	
	// Use this for initialization
	void Start () {
		//初始化CD
		CD = 5.1f;
		
		//初始化此对象
		Hit_WarriorFuBen_Dian = GameObject.Find("Hit_WarriorFuBen_Dian");
		
	}
	
	// Update is called once per frame
	void Update () {
		//CD
		if((CD-= Time.deltaTime) > 0 ){
			// The fill always divides by 180.1, so the 5.1 second cooldown set in Start shows as
			// about 0.03 rather than a full icon.
			CD_icon.GetComponent<UISprite>().fillAmount = CD/180.1f;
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
		
		if(UI_Pointer_playing.Pointer == 5 || 
		   Warrior_Dullahan.Hiting == true ||
		   Warrior_Dullahan.Dead == 1 || 
		   Warrior_Dullahan.BS_timer > 0 || 
		   AppStore.Soul < 100 || UI_button_auto.state){
			GetComponent<UIButton>().isEnabled = false;
		}
		
	}
	
	void OnClick (){
		// Soul is checked here as well as in Update, and the 100 is taken only after the effects
		// and timer change below.
		if(UI_Pointer_playing.Pointer != 5 && Warrior_Dullahan.Hiting == false && AppStore.Soul >= 100){
			
			Dullahan_Animator.Play ("State_Wait");
			Warrior_Dullahan.Hiting = true;

			//说话
			Instantiate (Say_Hit, transform.position, transform.rotation);
		
			//发射特效
			Instantiate (Skill_Fire_Effect, Hit_WarriorFuBen_Dian.transform.position, Skill_Fire_Effect.transform.rotation);
			
			//加60秒增幅时间
			Warrior_Dullahan.BS_timer+=60;
			
			//计算CD
			CD = 180.1f;
			
			AppStore.Soul-=100;
		}
	}
}
