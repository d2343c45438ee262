/*
 * Runs a skill button that costs 8 soul from the shared AppStore.Soul. The button stays locked
 * while soul is short. An allowed click deducts the cost, plays the cast animation and rolls
 * doubled damage into Player.Attack_temp. It also spawns hit effects on the pointed NPC slot and,
 * when UI_Pointer_playing.tag2_Hit is not 5, on a second slot.
 */
using UnityEngine;

public class UI_Skill_4 : MonoBehaviour {

	public GameObject Skill_Fire_Effect;
	
	public GameObject Skill_Hit_Effect;
	
	
	public GameObject Player_Csys;
	
	public GameObject[] Npc_Csys;
	
	public UISprite CD_icon;
	
	public Animator Player_Animator;
	
	private float CD;
	
	public UILabel CD_label;
	
	private int soul_down;
	
	public GameObject Say_Hit;
	


	// Use this for initialization
	void Start () {
		
		// Cooldown drops 2 s per level within 0.5 to 20.1 s; level 5 gives 10.1 s.
		CD = Mathf.Clamp((20.1f - 2*Player.Skill_4_lv),0.5f,20.1f);
		
		// Soul cost per cast; both the button lock and the click check compare against it, so with
		// 7 soul the button stays off.
		soul_down = 8;
		
	}
	
	// Update is called once per frame
	void Update () {
		
		//CD
		if((CD -= Time.deltaTime)>0)
		{
			CD_icon.GetComponent<UISprite>().fillAmount = CD/(Mathf.Clamp((20.1f - 2*Player.Skill_4_lv),0.5f,20.1f));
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
		
		//条件禁用
		if(AppStore.Soul < soul_down || UI_Pointer_playing.Pointer == 5 || Player.Hiting || UI_button_auto.state)
		{
			GetComponent<UIButton>().isEnabled = false;
		}
		
		
	}
	
	void OnClick(){
		
		//指针不能选中玩家
		if(UI_Pointer_playing.Pointer != 5 && ! Player.Hiting && AppStore.Soul >= soul_down)
		{
			Player_Animator.Play("Skill34");
			
			Player.Hiting = true;
			
			Instantiate(Say_Hit,Say_Hit.transform.position,Say_Hit.transform.rotation);
			
			// Deducted once per cast, even when two slots are struck.
			AppStore.Soul -= soul_down;
			
			Instantiate(Skill_Fire_Effect,Player_Csys.transform.position,Player_Csys.transform.rotation);
			
			Player.Attack_temp = UnityEngine.Random.Range((int)((Player.Attack + Player.Attack*0.2*Player.Skill_4_lv)*0.9), (int)((Player.Attack + Player.Attack*0.2*Player.Skill_4_lv)*1.1)) * 2;
			
			Instantiate(Skill_Hit_Effect,Npc_Csys[UI_Pointer_playing.Pointer].transform.position,Skill_Hit_Effect.transform.rotation);
			
			
			if(UI_Pointer_playing.tag2_Hit != 5)
			{
				Player.Attack_temp = UnityEngine.Random.Range((int)((Player.Attack + Player.Attack*0.2*Player.Skill_4_lv)*0.9), (int)((Player.Attack + Player.Attack*0.2*Player.Skill_4_lv)*1.1)) * 2;
			
				Instantiate(Skill_Hit_Effect,Npc_Csys[UI_Pointer_playing.tag2_Hit].transform.position,Skill_Hit_Effect.transform.rotation);
				
			}
			
			
			CD = Mathf.Clamp((20.1f - 2*Player.Skill_4_lv),0.5f,20.1f);
		
		}
		
	}
	
}
