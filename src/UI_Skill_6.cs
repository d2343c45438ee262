/*
 * Runs a 30-second area skill costing 100 soul, shared through the static flag on. A click plays
 * the cast animation, sets Player.Hiting and on, deducts soul, restarts the cooldown and spawns
 * four cast effects. While on is set, Update dims the background to 30% alpha and holds Soul.temp
 * at 1. Once per second it rolls damage into Player.Attack_temp and spawns a hit effect for each
 * of the five Pointer_1 to Pointer_5 slots that reports an NPC. After 30 s, Update clears on,
 * resets Soul.temp to 0 and restores full alpha.
 */
using UnityEngine;

public class UI_Skill_6 : MonoBehaviour {

	public GameObject Skill_Fire_Effect_1;
	
	public GameObject Skill_Fire_Effect_2;
	
	public GameObject Skill_Fire_Effect_3;
	
	public GameObject Skill_Fire_Effect_4;
	
	public GameObject Skill_BeHit_Effect;
	
	public GameObject Player_Csys;
	
	public GameObject Dust_Csys;
	
	public GameObject AOE_Csys;
	
	public UISprite CD_icon;
	
	public Animator Player_Animator;
	
	private float CD;
	
	public UILabel CD_label;
	
	private int soul_down;
	
	public GameObject[] Npc_Csys;
	
	private float Skill6_timer;
	
	public GameObject BG;
	
	public static bool on = false;
	
	private float CD_hit;
	
	public GameObject Say_Hit;
	


	// Use this for initialization
	void Start () {
		
		// Cooldown drops 24 s per level within 0.5 to 240.1 s; level 5 gives 120.1 s.
		CD = Mathf.Clamp((240.1f - 24*Player.Skill_6_lv),0.5f,240.1f);
		
		soul_down = 100;
		
		on = false;
		
	}
	
	// Update is called once per frame
	void Update () {
		
		//CD
		if((CD -= Time.deltaTime)>0)
		{
			CD_icon.GetComponent<UISprite>().fillAmount = CD/(Mathf.Clamp((240.1f - 24*Player.Skill_6_lv),0.5f,240.1f));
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
		if(AppStore.Soul < soul_down || UI_Pointer_playing.Pointer == 5 || Player.Hiting || on == true || UI_button_auto.state)
		{
			// Because on is part of this lock, the button stays off for the whole 30 s, whatever
			// Player.Hiting holds.
			GetComponent<UIButton>().isEnabled = false;
		}
		
		
		if(on == true)
		{
			BG.GetComponent<SpriteRenderer>().color = new Color (1f,1f,1f,0.3f);
			
			Soul.temp = 1;

			// CD_hit gathers frame time; a tick fires once at least 1 s has built up, then
			// restarts from 0 and drops any overshoot.
			if((CD_hit+=Time.deltaTime) >= 1f)
			   {
			
			// Each slot N checks its own Pointer_N flag and uses Npc_Csys[N-1]; every hit
			// overwrites Attack_temp, so after a tick it holds the last slot's roll.
			if(Pointer_1.HaveNpc == true)
			{
			    // Example with Attack 100 at level 5: the base is 200, the roll is 180 to 219, and
			    // times 0.3 gives 54 to 65 per tick.
			    Player.Attack_temp = (int)((UnityEngine.Random.Range((int)((Player.Attack+Player.Attack*0.2*Player.Skill_6_lv)*0.9), (int)((Player.Attack+Player.Attack*0.2*Player.Skill_6_lv)*1.1)))*0.3);
			
			    Instantiate(Skill_BeHit_Effect,Npc_Csys[0].transform.position,Skill_BeHit_Effect.transform.rotation);
			}
			
			if(Pointer_2.HaveNpc == true)
			{
			    Player.Attack_temp = (int)((UnityEngine.Random.Range((int)((Player.Attack+Player.Attack*0.2*Player.Skill_6_lv)*0.9), (int)((Player.Attack+Player.Attack*0.2*Player.Skill_6_lv)*1.1)))*0.3);
			
			    Instantiate(Skill_BeHit_Effect,Npc_Csys[1].transform.position,Skill_BeHit_Effect.transform.rotation);
			}
			
			if(Pointer_3.HaveNpc == true)
			{
			    Player.Attack_temp = (int)((UnityEngine.Random.Range((int)((Player.Attack+Player.Attack*0.2*Player.Skill_6_lv)*0.9), (int)((Player.Attack+Player.Attack*0.2*Player.Skill_6_lv)*1.1)))*0.3);
			
			    Instantiate(Skill_BeHit_Effect,Npc_Csys[2].transform.position,Skill_BeHit_Effect.transform.rotation);
			}
			
			if(Pointer_4.HaveNpc == true)
			{
			    Player.Attack_temp = (int)((UnityEngine.Random.Range((int)((Player.Attack+Player.Attack*0.2*Player.Skill_6_lv)*0.9), (int)((Player.Attack+Player.Attack*0.2*Player.Skill_6_lv)*1.1)))*0.3);
			
			    Instantiate(Skill_BeHit_Effect,Npc_Csys[3].transform.position,Skill_BeHit_Effect.transform.rotation);
			}
			
			if(Pointer_5.HaveNpc == true)
			{
			    Player.Attack_temp = (int)((UnityEngine.Random.Range((int)((Player.Attack+Player.Attack*0.2*Player.Skill_6_lv)*0.9), (int)((Player.Attack+Player.Attack*0.2*Player.Skill_6_lv)*1.1)))*0.3);
			
			    Instantiate(Skill_BeHit_Effect,Npc_Csys[4].transform.position,Skill_BeHit_Effect.transform.rotation);
			}
			
			CD_hit = 0;
		       }
			
			// The duration is fixed at 30 s and does not scale with level; the timer is reset so
			// the next cast starts from zero.
			if((Skill6_timer+=Time.deltaTime) >= 30)
		    {
			   on = false;
			
			   Skill6_timer = 0;
			   
			   Soul.temp = 0;
			   
			   BG.GetComponent<SpriteRenderer>().color = new Color (1f,1f,1f,1f);
		    }
			
		}
		
	}
	
	void OnClick(){
		
		//指针不能选中玩家
		if(UI_Pointer_playing.Pointer != 5 && ! Player.Hiting && AppStore.Soul >= soul_down && on == false)
		{
		  	Player_Animator.Play("Skill6");
			
			Player.Hiting = true;
			
			on = true;
			
			Instantiate(Say_Hit,Say_Hit.transform.position,Say_Hit.transform.rotation);
			
			AppStore.Soul -= soul_down;
			
			Instantiate(Skill_Fire_Effect_1,Player_Csys.transform.position,Player_Csys.transform.rotation);
			
			Instantiate(Skill_Fire_Effect_2,Dust_Csys.transform.position,Dust_Csys.transform.rotation);
			
			// Effects 3 and 4 spawn at their own prefab positions rather than at a marker object.
			Instantiate(Skill_Fire_Effect_3,Skill_Fire_Effect_3.transform.position,Skill_Fire_Effect_3.transform.rotation);
			
			Instantiate(Skill_Fire_Effect_4,Skill_Fire_Effect_4.transform.position,Skill_Fire_Effect_4.transform.rotation);
			
			CD = Mathf.Clamp((240.1f - 24*Player.Skill_6_lv),0.5f,240.1f);
		
		}
		
		
	}
	
}
