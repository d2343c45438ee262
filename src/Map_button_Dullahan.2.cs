using UnityEngine;

/// <summary>
/// Map button for the fuben5 dungeon; same cooldown, lock and two-click rules as the other dungeon
/// buttons.
/// </summary>
public class Map_button_Dullahan : MonoBehaviour {
	public GameObject Button_Boss;
	public GameObject Button_DevilMaid;
	public GameObject Button_DragonLady;
	public GameObject Button_DarkSwordsman;
	public GameObject Button_Baphomet;
	public GameObject Button_LionKing;
	
	private float timer;
	public static bool on_xuanzhong=false;
	/// <summary>
	/// Cooldown in seconds; 1800 is 30 minutes.
	/// </summary>
	public static float Fuben5_timer=1800;
	private bool on_jinru=false;
	
	public GameObject state3_label;
	public GameObject state2_label;
	public UISprite Over;
	public UIPanel loading;

	
	// Use this for initialization
	void Start () {
		// A missing key reads as 0, so on a first run the cooldown starts finished.
		Fuben5_timer=PlayerPrefs.GetFloat("Fuben5_timer");
		Warrior_Dullahan.Have=PlayerPrefs.GetInt("Warrior_Dullahan_Have");
		Warrior_Dullahan.Dead=PlayerPrefs.GetInt("Warrior_Dullahan_Dead");
		Game.WP_hell=PlayerPrefs.GetInt("WP_hell");
		Game.Helling=PlayerPrefs.GetInt("Helling");
	}
	
	// Update is called once per frame
	void Update () {

		// Clamped to 0 to 1800 seconds each frame.
		Fuben5_timer = Mathf.Clamp(Fuben5_timer - Time.deltaTime, 0, 1800);

		// Hero not owned or dead: show the locked label and disable the button.
		if (Warrior_Dullahan.Have==0 || Warrior_Dullahan.Dead==1) {
			state2_label.GetComponent<UILabel>().color=new Color(1,1,1,0);
			state3_label.GetComponent<UILabel>().color=new Color(1,1,1,1);
			Over.color=new Color(1,1,1,1);
			GetComponent<UIButton>().isEnabled = false;
		}

		// Runs after the locked check, so a cooldown shows the timer instead. Example: 754 s shows
		// "12:34".
		if (Fuben5_timer>0) {
			state2_label.GetComponent<UILabel>().text=""+((int)Mathf.Clamp(Fuben5_timer/60,0,59)).ToString("00")+":"+((int)Mathf.Clamp(Fuben5_timer%60,0,59)).ToString("00");
			state2_label.GetComponent<UILabel>().color=new Color(1,1,1,1);
			state3_label.GetComponent<UILabel>().color=new Color(1,1,1,0);
			Over.color=new Color(1,1,1,1);
			GetComponent<UIButton>().isEnabled = false;
		}

		// Enabled only with no cooldown and a live, owned hero.
		if (Fuben5_timer<=0 && Warrior_Dullahan.Have==1 && Warrior_Dullahan.Dead==0) {
			state2_label.GetComponent<UILabel>().color=new Color(1,1,1,0);
			state3_label.GetComponent<UILabel>().color=new Color(1,1,1,0);
			Over.color=new Color(1,1,1,0);
			GetComponent<UIButton>().isEnabled = true;
		}

		if (on_jinru) {
			loading.transform.position=new Vector3(0,0,0);
			// The loading panel is shown for 2 seconds before the level loads.
			if ((timer+=Time.deltaTime)>=2) {

				Application.LoadLevel("fuben5");

				// Hard mode uses one ticket per entry.
				if (Game.Hell) {
					Game.WP_hell--;
					Game.Helling=1;
				}

				// Entering restarts the 30-minute cooldown.
				Fuben5_timer=1800;

				timer=0;
			}
		}

		// Saved every frame so state survives scene loads and restarts.
		PlayerPrefs.SetFloat("Fuben5_timer",Fuben5_timer);
		PlayerPrefs.SetInt("Helling",Game.Helling);
		PlayerPrefs.SetInt("WP_hell",Game.WP_hell);
	}

	void OnClick () {
		// A second click on the selected button starts entry.
		if (on_xuanzhong) {
			on_jinru=true;
		}

		// First click selects this button and clears the selection flag on all the others.
		if (!on_xuanzhong) {
			transform.localScale=new Vector3(1.2f,1.2f,1);
			Button_Boss.transform.localScale=new Vector3(1,1,1);
			Button_DevilMaid.transform.localScale=new Vector3(1,1,1);
			Button_DarkSwordsman.transform.localScale=new Vector3(1,1,1);
			Button_Baphomet.transform.localScale=new Vector3(1,1,1);
			Button_DragonLady.transform.localScale=new Vector3(1,1,1);
			Button_LionKing.transform.localScale=new Vector3(1,1,1);
			on_xuanzhong=true;
			Map_button_Boss.on_xuanzhong=false;
			Map_button_DevilMaid.on_xuanzhong=false;
			Map_button_DarkSwordsman.on_xuanzhong=false;
			Map_button_Baphomet.on_xuanzhong=false;
			Map_button_DragonLady.on_xuanzhong=false;
			Map_button_LionKing.on_xuanzhong=false;
		}
	}
}
