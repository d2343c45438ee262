/*
 * Runs a channeled skill shared through the static flag on. A click costing 50 soul only sets the
 * flag and restarts the cooldown. While the flag is set, Update replays the cast animation each
 * frame, keeps Player.Hiting and the camera shake on, and at a level-scaled interval rolls damage
 * and hits a random NPC slot. After a level-scaled duration, Update clears the flag and plays the
 * wait animation.
 */
using UnityEngine;

public class UI_Skill_5 : MonoBehaviour {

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
	
	public GameObject Say;
	
	private float Hittimer;
	
	private float HitCd;
	
	public static bool on = false;
	
	private int temp;
	


	// Use this for initialization
	void Start () {
		
		// Cooldown drops 12 s per level within 0.5 to 120.1 s; level 5 gives 60.1 s.
		CD = Mathf.Clamp((120.1f - 12*Player.Skill_5_lv),0.5f,120.1f);
		
		soul_down = 50;
		
		on = false;
		
	}
	
	// Update is called once per frame
	void Update () {
		
		//CD
		if((CD -= Time.deltaTime)>0)
		{
			CD_icon.GetComponent<UISprite>().fillAmount = CD/(Mathf.Clamp((120.1f - 12*Player.Skill_5_lv),0.5f,120.1f));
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
		
		
		if(on == true)
		{
			  Player_Animator.Play("Skill5");
			
			  Player.Hiting = true;
			
			  ShakeCamera.Zhendong = true;

			  // Picks slot 0 to 4 (upper bound excluded) every frame; only the pick made in a
			  // frame where a hit fires is used.
			  temp = UnityEngine.Random.Range(0,5);

			  // The hit interval shrinks 0.01 s per level, so level 5 fires about every 0.15 s.
			  if((HitCd+=Time.deltaTime) >= 0.2-(Player.Skill_5_lv*0.01))
		       {
			   // Damage rolls between 40% and 110% of the level-scaled attack, then is multiplied
			   // by 0.6.
			   Player.Attack_temp = (int)((UnityEngine.Random.Range((int)((Player.Attack+Player.Attack*0.2*Player.Skill_5_lv)*0.4), (int)((Player.Attack+Player.Attack*0.2*Player.Skill_5_lv)*1.1)))*0.6);	
			
			   Instantiate(Skill_Fire_Effect,Player_Csys.transform.position,Player_Csys.transform.rotation);


		
			   Instantiate(Skill_Hit_Effect,Npc_Csys[temp].transform.position,Skill_Hit_Effect.transform.rotation);
			
			   HitCd = 0;
		       }

		
			// The channel lasts 6 s plus 0.4 s per level; level 5 lasts 8 s.
			if((Hittimer+=Time.deltaTime) >= 6 +Player.Skill_5_lv * 0.4)
		   {
			   on = false;
			
			   Hittimer = 0;
			   
			   Player_Animator.Play("Wait");
			
			   ShakeCamera.Zhendong = false;
		   }
	 }

	}
	
	void OnClick(){
		
		//指针不能选中玩家
		if(UI_Pointer_playing.Pointer != 5 && ! Player.Hiting && AppStore.Soul >= soul_down)
		{
		  	on = true;
			
			Instantiate(Say_Hit,Say_Hit.transform.position,Say_Hit.transform.rotation);
			
			Instantiate(Say,Player_Csys.transform.position,Player_Csys.transform.rotation);

			AppStore.Soul -= soul_down;
			
			CD = Mathf.Clamp((120.1f - 12*Player.Skill_5_lv),0.5f,120.1f);
		
		}
		
	}
	
}
