/*
 * Spends 100 AppStore.Soul to add 60 to Warrior_DevilMaid.BS_timer, which the first skill's Update
 * reads to slide six skill buttons out. It then locks itself for 180.1 s.
 */
using UnityEngine;

public class DevilMaid_Skill_4 : MonoBehaviour {

	public GameObject Skill_Fire_Effect;
	public UISprite CD_icon;

	public Animator DevilMaid_Animator;

	private float CD;
	
	public UILabel CD_label;

	private GameObject Hit_WarriorFuBen_Dian;

	public GameObject Say_Hit;

	void Start () {

		CD = 5.1F;

		// The object is looked up by name at startup, so the scene must contain an object with
		// exactly this name.
		Hit_WarriorFuBen_Dian = GameObject.Find("Hit_WarriorFuBen_Dian");
	}
	
	void Update () {

		if ((CD -= Time.deltaTime) > 0)                                       
		{
			// The fill always divides by 180.1, so the initial 5.1 s lock starts at about 0.03
			// fill.
			CD_icon.GetComponent<UISprite>().fillAmount = CD / 180.1f;
			GetComponent<UIButton>().isEnabled = false;
		}
		if (CD >= 1)
		{
			CD_label.GetComponent<UILabel>().text = ((int)CD).ToString();
		}
		if (CD < 1)
		{
			CD_label.GetComponent<UILabel>().text = string.Empty;
		}
		if (CD <= 0)
		{
			
			CD_icon.GetComponent<UISprite>().fillAmount = 0;
			
			GetComponent<UIButton>().isEnabled = true;
		}

		// The button is also disabled while BS_timer runs or Soul is below 100, so the effect
		// cannot stack while active.
		if (UI_Pointer_playing.Pointer == 5 || Warrior_DevilMaid.Hiting || Warrior_DevilMaid.Dead == 1 || Warrior_DevilMaid.BS_timer > 0 || AppStore.Soul < 100 || UI_button_auto.state)
		{
			GetComponent<UIButton>().isEnabled = false;
		}
	}

	void OnClick()
	{
		if (UI_Pointer_playing.Pointer != 5 && !Warrior_DevilMaid.Hiting && AppStore.Soul >= 100)
		{
			
			DevilMaid_Animator.Play("State_Wait");

			Warrior_DevilMaid.Hiting = true;

			Instantiate(Say_Hit, transform.position, transform.rotation);

			Instantiate(Skill_Fire_Effect, Hit_WarriorFuBen_Dian.transform.position, Skill_Fire_Effect.transform.rotation);
			
			Warrior_DevilMaid.BS_timer += 60;

		
			CD = 180.1F;

			AppStore.Soul -= 100;
		}
	}
}
