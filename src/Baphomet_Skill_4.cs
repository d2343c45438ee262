/*
 * Runs the fourth button. It costs 100 Soul, adds 60 to BS_timer and has a fixed 180 s cooldown;
 * there is no damage roll. While BS_timer is positive, this button stays disabled and the first
 * skill's Update slides the other buttons forward.
 */
using UnityEngine;

public class Baphomet_Skill_4 : MonoBehaviour
{
	public  GameObject Skill_Fire_Effect;
	public  UISprite CD_icon;
	public  Animator Baphomet_Animator;
	private float CD;
	public  UILabel CD_label;
	private GameObject Hit_WarriorFuBen_Dian;
	public  GameObject Say_Hit;

	void Start () 
	{
		// Only the first lock after load is 5.1 s. Each cast sets 180.1 s.
		CD=5.0f+0.1f;
		Hit_WarriorFuBen_Dian=GameObject.Find("Hit_WarriorFuBen_Dian");
	}

	void Update () 
	{
		if((CD-=Time.deltaTime)>0)
		{
			// The fill always divides by 180.1, so it is full right after a cast. The 5.1 s start
			// only fills about 0.03 of the icon.
			CD_icon.GetComponent<UISprite>().fillAmount=CD/180.1f;
			GetComponent<UIButton>().isEnabled=false;
		}
		if(CD>=1.0f)
		{
			CD_label.GetComponent<UILabel>().text=((int)CD).ToString();
		}
		if(CD<1.0f)
		{
			CD_label.GetComponent<UILabel>().text=string.Empty;
		}
		if(CD<=0)
		{
			CD_icon.GetComponent<UISprite>().fillAmount=0;
			GetComponent<UIButton>().isEnabled=true;
		}
		// Beyond the shared checks, this also stays disabled while BS_timer is running or Soul is
		// under 100.
		if(UI_Pointer_playing.Pointer==5||Warrior_Baphomet.Hiting||Warrior_Baphomet.Dead==1||Warrior_Baphomet.BS_timer>0||AppStore.Soul<100||UI_button_auto.state==true)
		{
			GetComponent<UIButton>().isEnabled=false;
		}
	}
		void OnClick()
	{
		if(UI_Pointer_playing.Pointer!=5&&Warrior_Baphomet.Hiting==false&&AppStore.Soul>=100)
		{
			Baphomet_Animator.Play("State_Wait");
			Warrior_Baphomet.Hiting=true;
			Instantiate(Say_Hit,transform.position,transform.rotation);
			Instantiate(Skill_Fire_Effect,Hit_WarriorFuBen_Dian.transform.position,Skill_Fire_Effect.transform.rotation);
			// Adds 60 to BS_timer rather than resetting it.
			Warrior_Baphomet.BS_timer+=60;
			CD=180.0f+0.1f;
			AppStore.Soul-=100;
		}
	}
}
