/*
 * Runs a skill button whose click can strike two NPC slots: the pointed one and, when
 * UI_Pointer_playing.tag2_Hit is not 5, a second one. Each strike rolls damage into the shared
 * Player.Attack_temp, so the second roll replaces the first. The cooldown shows as an icon fill
 * and a label and starts full.
 */
using UnityEngine;

public class UI_Skill_3 : MonoBehaviour {

	
	public GameObject Skill_Fire_Effect;
	
	public GameObject Skill_Hit_Effect;
	
	public GameObject Skill_BeHit_Effect;
	
	public GameObject Player_Csys;
	
	public GameObject[] Npc_Csys;
	
	public UISprite CD_icon;
	
	public Animator Player_Animator;
	
	private float CD;
	
	public UILabel CD_label;
	
	public GameObject Say_Hit;
	


	// Use this for initialization
	void Start () {
		
		// Cooldown drops 1.5 s per level within 0.5 to 15.1 s: level 4 gives 9.1 s, and level 10
		// gives 0.1, which is raised to 0.5.
		CD = Mathf.Clamp((15.1f - 1.5f*Player.Skill_3_lv),0.5f,15.1f);
		
	}
	
	// Update is called once per frame
	void Update () {
		
		//CD
		if((CD -= Time.deltaTime)>0)
		{
			CD_icon.GetComponent<UISprite>().fillAmount = CD/(Mathf.Clamp((15.1f - 1.5f*Player.Skill_3_lv),0.5f,15.1f));
			GetComponent<UIButton>().isEnabled = false;
		}
		// Shows whole seconds only while at least one second remains; below that the label is
		// blanked.
		if(CD >= 1)
		{
			CD_label.GetComponent<UILabel>().text = ((int)CD).ToString();
		}
		
		if(CD < 1)
		{
			CD_label.GetComponent<UILabel>().text = string.Empty;
		}
	
		if(CD<=0)
		{
			CD_icon.GetComponent<UISprite>().fillAmount = 0;
			
			GetComponent<UIButton>().isEnabled = true;
			
		}
		
		//指针在玩家，按钮禁用
		if(UI_Pointer_playing.Pointer == 5 || Player.Hiting || UI_button_auto.state)
		{
			// Applied after the ready check, so a busy player, auto mode or pointer 5 keeps the
			// button off even once the cooldown ends.
			GetComponent<UIButton>().isEnabled = false;
		}
		
		
	}
	
	void OnClick(){
		
		//指针不能选中玩家
		if(UI_Pointer_playing.Pointer != 5 && ! Player.Hiting)
		{
			Player_Animator.Play("Skill34");
			
			Player.Hiting = true;
			
			Instantiate(Say_Hit,Say_Hit.transform.position,Say_Hit.transform.rotation);
			
			Instantiate(Skill_Fire_Effect,Player_Csys.transform.position,Player_Csys.transform.rotation);
			
			// Damage is the level-scaled attack rolled between 90% and 110%, then doubled; Attack
			// 100 at level 1 rolls 108 to 131, giving 216 to 262.
			Player.Attack_temp = UnityEngine.Random.Range((int)((Player.Attack + Player.Attack*0.2*Player.Skill_3_lv)*0.9), (int)((Player.Attack + Player.Attack*0.2*Player.Skill_3_lv)*1.1)) * 2;	
			
			Instantiate(Skill_Hit_Effect,Npc_Csys[UI_Pointer_playing.Pointer].transform.position,Skill_Hit_Effect.transform.rotation);
			
			Instantiate(Skill_BeHit_Effect,Npc_Csys[UI_Pointer_playing.Pointer].transform.position,Skill_BeHit_Effect.transform.rotation);
			
			
			// A value of 5 means there is no second target; otherwise the damage is rerolled and
			// the effects repeat on that slot, so Attack_temp ends up holding the second roll.
			if(UI_Pointer_playing.tag2_Hit != 5)
			{
				Player.Attack_temp = UnityEngine.Random.Range((int)((Player.Attack + Player.Attack*0.2*Player.Skill_3_lv)*0.9), (int)((Player.Attack + Player.Attack*0.2*Player.Skill_3_lv)*1.1)) * 2;	
			
				Instantiate(Skill_Hit_Effect,Npc_Csys[UI_Pointer_playing.tag2_Hit].transform.position,Skill_Hit_Effect.transform.rotation);
			
				Instantiate(Skill_BeHit_Effect,Npc_Csys[UI_Pointer_playing.tag2_Hit].transform.position,Skill_BeHit_Effect.transform.rotation);
				
			}
			
			
			CD = Mathf.Clamp((15.1f - 1.5f*Player.Skill_3_lv),0.5f,15.1f);
		
		}
		
	}
	
}
