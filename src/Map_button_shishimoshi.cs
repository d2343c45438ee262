/*
 * Toggles hell mode on the map. A click flips Game.Hell, Game.Helling and the background's
 * visibility. The button stays disabled for 0.1 s after each toggle and while WP_hell is at most
 * 0, and the label shows WP_hell.
 */
using UnityEngine;

public class Map_button_shishimoshi : MonoBehaviour {
	public GameObject BG;
	public UILabel Label_hell;
	float timer=0.1f;

	void Start () {
		Game.WP_hell=PlayerPrefs.GetInt("WP_hell");
	}

	void Update () {
		timer+=Time.deltaTime;

		if (timer<=0.1f || Game.WP_hell<=0) {
			GetComponent<UIButton>().isEnabled=false;
		}

		if (timer>0.1f && Game.WP_hell>=1) {
			GetComponent<UIButton>().isEnabled=true;
		}

		if (Game.Helling==1) {
			BG.GetComponent<SpriteRenderer>().color=new Color(0,0,0,0);
			Game.Hell=true;
		}

		// This runs after the Helling check, so when WP_hell is 0 or below, hell mode is forced
		// off even if Helling is 1.
		if (Game.Helling==0 || Game.WP_hell<=0) {
			BG.GetComponent<SpriteRenderer>().color=new Color(1,1,1,1);
			Game.Hell=false;
		}

		Label_hell.text=""+Game.WP_hell;
	}

	void OnClick () {
		if (!Game.Hell && timer>=0.1f) {
			BG.GetComponent<SpriteRenderer>().color=new Color(0,0,0,0);
			Game.Hell=true;
			Game.Helling=1;
			// Zeroing timer keeps the next block from undoing this toggle in the same click.
			timer=0;
		}
		if (Game.Hell && timer>=0.1f) {
			BG.GetComponent<SpriteRenderer>().color=new Color(1,1,1,1);
			Game.Hell=false;
			Game.Helling=0;
			timer=0;
		}
	}
}
