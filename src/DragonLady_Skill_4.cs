/*
 * Runs a DragonLady button that costs 100 AppStore.Soul. A click adds 60 to
 * Warrior_DragonLady.BS_timer, which DragonLady_Skill_1 reads to tween the skill buttons, and
 * starts a fixed 180.1 s cooldown.
 */
using UnityEngine;

public class DragonLady_Skill_4 : MonoBehaviour
{
	public GameObject Skill_Fire_Effect;
	
	
	public UISprite CD_icon;

	public Animator DragonLady_Animator;
	float CD;
	public UILabel CD_label;


	GameObject Hit_WarriorFuBen_Dian;


	public GameObject Say_Hit;
	void Start ()
	{
		CD=5.1f;
		// It is found by name at start rather than assigned, so an object with exactly this name
		// must exist in the scene.
		Hit_WarriorFuBen_Dian=GameObject.Find("Hit_WarriorFuBen_Dian");
	}

	void Update ()
	{

				
					if((CD-=Time.deltaTime)>0)
					{
						// The fill is measured against 180.1 s, so the initial 5.1 s wait starts
						// at about 0.03 fill.
						CD_icon.GetComponent<UISprite>().fillAmount=CD/180.1f;
						GetComponent<UIButton>().isEnabled=false;
					}
					
					if(CD>=1)
					{
						CD_label.text = ((int)CD).ToString () ;	
					}
					if(CD<1)
					{
						CD_label.text =  string.Empty ;
					}
					
					if(CD<=0)
					{
						CD_icon.GetComponent<UISprite>().fillAmount=0;
						GetComponent<UIButton>().isEnabled=true;	
					}
					// Unlike the other DragonLady skills, this button also blocks while BS_timer
					// is running or Soul is under 100.
					if(UI_Pointer_playing.Pointer==5||Warrior_DragonLady.Hiting||Warrior_DragonLady.Dead==1||Warrior_DragonLady.BS_timer>0||AppStore.Soul<100||UI_button_auto.state)
					{
						GetComponent<UIButton>().isEnabled=false;
					}

		
	}

	void OnClick ()
	{
		// The Soul check here repeats the enable rule, so a click with under 100 Soul does
		// nothing.
		if(UI_Pointer_playing.Pointer!=5&&!Warrior_DragonLady.Hiting&&AppStore.Soul>=100)
		{
			DragonLady_Animator.Play ("State_Wait");
			Warrior_DragonLady.Hiting=true;


			Instantiate(Say_Hit ,transform.position,transform.rotation);

			Instantiate(Skill_Fire_Effect,Hit_WarriorFuBen_Dian.transform.position ,Skill_Fire_Effect.transform.rotation);


			// += adds to any remaining BS_timer rather than replacing it.
			Warrior_DragonLady.BS_timer+=60;
			CD=180.1f;
			AppStore.Soul-=100;


		}

	}
}
