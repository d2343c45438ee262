/*
 * Runs a skill button whose click starts a short burst instead of a single hit. Update spawns a
 * hit effect and rerolls damage into Game.Warrior_Attack_temp every 0.1 s while the on flag lasts.
 * The cooldown uses Skill_3_lv with a 5.1 s floor.
 */
using UnityEngine;

public class LionKing_Skill_7 : MonoBehaviour {
	public GameObject Skill_Fire_Effect;//发射特效
	public GameObject Skill_Hit_Effect;//技能特效
	public GameObject Skill_BeHit_Effect;//受击特效
	public GameObject Fire_Effect_Csys;//发射点

	public GameObject[] Npc_Csys;
	public UISprite CD_icon;
	public Animator LionKing_Animator;
	
	private float CD;
	public UILabel CD_label;
	
	//魔法
	public GameObject GongJi_Effect;
	public GameObject Hit_WarriorFuBen_Dian;

	/// <summary>
	/// Hit_timer measures the burst's total length, and Hit_CD measures time since the last tick.
	/// </summary>
	private float Hit_timer;
	private float Hit_CD;
	private bool on;
	
	public GameObject Say_Hit;
	// Use this for initialization
	void Start () {
		// The cooldown is 12.1 s minus 1.2 s per level, clamped to between 5.1 and 12.1 s. Level 3
		// gives 8.5 s, and level 6 or above gives 5.1 s.
		CD = Mathf.Clamp (12.1f-1.2f*Warrior_LionKing.Skill_3_lv, 5.1f,12.1f);
	}
	
	// Update is called once per frame
	void Update () {
		if ((CD -= Time.deltaTime) > 0f) {
			CD_icon.GetComponent<UISprite>().fillAmount = CD/Mathf.Clamp(12.1f-1.2f*Warrior_LionKing.Skill_3_lv, 5.1f,12.1f);
			GetComponent<UIButton>().isEnabled = false;
		}
		if(CD>=1f){
			CD_label.GetComponent<UILabel>().text = ((int)CD).ToString();
		}
		if(CD<1f){
			CD_label.GetComponent<UILabel>().text = string.Empty;
		}
		if (CD <= 0f) {
			CD_icon.GetComponent<UISprite>().fillAmount = 0f;
			GetComponent<UIButton> ().isEnabled = true;
		}
		
		if (UI_Pointer_playing.Pointer == 5 || Warrior_LionKing.Hiting||Warrior_LionKing.Dead==1 || UI_button_auto.state) {
			GetComponent<UIButton> ().isEnabled = false;
		}
		if (on) {
			//Hit
			if((Hit_CD+=Time.deltaTime) >= 0.1){
				Instantiate(Skill_BeHit_Effect,Npc_Csys[UI_Pointer_playing.Pointer].transform.position,Skill_BeHit_Effect.transform.rotation);
				Game.Warrior_Attack_temp = Random.Range((int)((Warrior_LionKing.Attack+Warrior_LionKing.Attack*0.2*Warrior_LionKing.Skill_3_lv)*1.2),(int)((Warrior_LionKing.Attack+Warrior_LionKing.Attack*0.2*Warrior_LionKing.Skill_3_lv)*1.5));
				Hit_CD = 0f;
			}
			// Only Hit_timer is reset here, so time left in Hit_CD carries over into the next
			// burst.
			if((Hit_timer+=Time.deltaTime) >= 0.3){
				on = false;
				Hit_timer = 0f;
			}
		}
	}
	
	void OnClick(){
		// Damage is not rolled here; it comes from the ticks that Update runs once on is set.
		if (UI_Pointer_playing.Pointer != 5 && Warrior_LionKing.Hiting==false) {
			//播放skill1 animation
			LionKing_Animator.Play ("State_Hit");
			Warrior_LionKing.Hiting = true;
			Instantiate(Say_Hit,transform.position,transform.rotation);

			//实例化Fire特效
			Instantiate(Skill_Fire_Effect,Fire_Effect_Csys.transform.position,Fire_Effect_Csys.transform.rotation);
			//实例化技能特效,........................特效会一直存在,然后结束了就不会显示了
			Instantiate(Skill_Hit_Effect,Npc_Csys[UI_Pointer_playing.Pointer].transform.position,Skill_Hit_Effect.transform.rotation);
			//持续打
			on = true;
			//CD计时器
			CD = Mathf.Clamp (12.1f-1.2f*Warrior_LionKing.Skill_3_lv, 5.1f,12.1f);
		}
		//魔法
		if (Warrior_LionKing.Wp_gongji > 0) {
			Warrior_LionKing.Wp_gongji--;
			Instantiate(GongJi_Effect,Hit_WarriorFuBen_Dian.transform.position,GongJi_Effect.transform.rotation);
		}
	}
}
