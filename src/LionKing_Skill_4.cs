/*
 * Spends 100 Soul to add 60 s to BS_timer, which makes LionKing_Skill_1 slide the other buttons
 * forward. Its fixed cooldown is 180.1 s after a click.
 */
using UnityEngine;

public class LionKing_Skill_4 : MonoBehaviour {
	public GameObject Skill_Fire_Effect;//发射特效

	public UISprite CD_icon;
	public Animator LionKing_Animator;
	
	private float CD;
	public UILabel CD_label;

	private GameObject Hit_WarriorFuBen_Dian;

	public GameObject Say_Hit;
	// Use this for initialization
	void Start () {
		// The first cooldown is 5.1 s, but the fill divides by 180.1, so it starts near 0.03.
		CD = 5.1f;
		// GameObject.Find returns null if no object has this name when Start runs.
		Hit_WarriorFuBen_Dian = GameObject.Find("Hit_WarriorFuBen_Dian");
	}
	
	// Update is called once per frame
	void Update () {


		if ((CD -= Time.deltaTime) > 0f) { 
			CD_icon.GetComponent<UISprite>().fillAmount = CD/180.1f;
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
		
		// Also disabled while BS_timer is still running or Soul is under 100.
		if (UI_Pointer_playing.Pointer == 5 || Warrior_LionKing.Hiting||Warrior_LionKing.Dead==1 || Warrior_LionKing.BS_timer>0f || AppStore.Soul < 100 || UI_button_auto.state) {
			GetComponent<UIButton> ().isEnabled = false;
		}
	}
	
	void OnClick(){
		if (UI_Pointer_playing.Pointer != 5 && Warrior_LionKing.Hiting==false && AppStore.Soul >= 100) {
			//播放skill1 animation
			LionKing_Animator.Play ("State_Wait");
			Warrior_LionKing.Hiting = true;
			Instantiate(Say_Hit,transform.position,transform.rotation);

			//实例化Fire特效
			Instantiate(Skill_Fire_Effect,Hit_WarriorFuBen_Dian.transform.position,Skill_Fire_Effect.transform.rotation);
			// Adding, not assigning, lets a cast stack onto remaining BS_timer time.
			Warrior_LionKing.BS_timer += 60f;
			//CD计时器
			CD = 180.1f;

			AppStore.Soul-=100;
		}
	}
}
