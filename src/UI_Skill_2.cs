/*
 * Runs one skill button. Each frame the cooldown counts down and shows as an icon fill and a
 * whole-second label. A click plays an attack animation, rolls damage into the shared
 * Player.Attack_temp, and spawns cast and hit effects on the NPC slot chosen by
 * UI_Pointer_playing.Pointer. Start sets the cooldown to full, so the button starts locked.
 */
using UnityEngine;

public class UI_Skill_2 : MonoBehaviour {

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
		
		// Cooldown drops 0.6 s per level and is kept within 0.5 to 6.1 s: level 3 gives 4.3 s, and
		// level 10 gives 0.1, which is raised to 0.5.
		CD = Mathf.Clamp((6.1f - 0.6f*Player.Skill_2_lv),0.5f,6.1f);
		
	}
	
	// Update is called once per frame
	void Update () {
		
		//CD
		if((CD -= Time.deltaTime)>0)
		{
			// Fill is the remaining time over the full cooldown, recomputed from the current
			// level, so 2.15 s left of 4.3 gives 0.5.
			CD_icon.GetComponent<UISprite>().fillAmount = CD/(Mathf.Clamp((6.1f - 0.6f*Player.Skill_2_lv),0.5f,6.1f));
			GetComponent<UIButton>().isEnabled = false;
		}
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
			// This runs after the ready check, so these conditions win in the same frame.
			GetComponent<UIButton>().isEnabled = false;
		}
		
		
	}
	
	void OnClick(){
		
		//指针不能选中玩家
		if(UI_Pointer_playing.Pointer != 5 && ! Player.Hiting)
		{
			Player_Animator.Play("Skill12");
			
			Player.Hiting = true;
			
			Instantiate(Say_Hit,Say_Hit.transform.position,Say_Hit.transform.rotation);
			
			// Example with Attack 100 at level 2: the base is 140, the integer roll is 126 to 153
			// (upper bound excluded), and times 1.5 gives 189 to 229.
			Player.Attack_temp = (int)((UnityEngine.Random.Range((int)((Player.Attack+Player.Attack*0.2*Player.Skill_2_lv)*0.9), (int)((Player.Attack+Player.Attack*0.2*Player.Skill_2_lv)*1.1))) * 1.5);
			
			Instantiate(Skill_Fire_Effect,Player_Csys.transform.position,Player_Csys.transform.rotation);
			
			Instantiate(Skill_Hit_Effect,Npc_Csys[UI_Pointer_playing.Pointer].transform.position,Skill_Hit_Effect.transform.rotation);
			
			Instantiate(Skill_BeHit_Effect,Npc_Csys[UI_Pointer_playing.Pointer].transform.position,Skill_BeHit_Effect.transform.rotation);
			
			CD = Mathf.Clamp((6.1f - 0.6f*Player.Skill_2_lv),0.5f,6.1f);
		
		}
		
	}
	
}
