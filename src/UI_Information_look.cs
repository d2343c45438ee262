/*
 * Shows a detail panel for one of seven characters. A click plays the panel's fade and scale
 * tweens and hides a set of character and effect sprites. Every frame, Update reads the static
 * warrior_num and copies that character's stats into the panel's labels, bars and sprites. Index 0
 * reads the Player class and shows fixed maximum values; indexes 1 to 6 each read one Warrior_
 * class through the same steps: one visible icon, a star sprite from SLv, soul and experience
 * against level-based thresholds, then level, HP and attack. Nothing is cached, so stat changes
 * show on the next frame.
 */
using UnityEngine;

public class UI_Information_look : MonoBehaviour {
	/// <summary>
	/// Selects which character Update shows: 0 is the player and 1 to 6 are the warrior classes.
	/// Being static, it is shared by every instance and can be set from any code. It is read every
	/// frame, and a value outside 0 to 6 matches no case, so the panel keeps whatever it last
	/// showed.
	/// </summary>
	public static int warrior_num;
	
	/// <summary>
	/// Panel that OnClick moves and tweens; it must carry both a TweenAlpha and a TweenScale
	/// component, or the GetComponent calls in OnClick return nothing.
	/// </summary>
	public UIPanel Information_look;
	/// <summary>
	/// OnClick indexes entries 0 to 6 and reads a SpriteRenderer from each, so this array needs at
	/// least seven objects that each have one.
	/// </summary>
	public GameObject[] warrior_Animator;
	/// <summary>
	/// Update writes indexes 0 to 6 in every case, so seven entries with a UISprite each are
	/// needed; each case gives a nonzero alpha to the icon whose index equals warrior_num.
	/// </summary>
	public GameObject[] icon;

	public UILabel label_name;
	/// <summary>
	/// Four star sprites for star levels 1 to 4. For a warrior, index SLv minus 1 is made opaque
	/// and the other three transparent; the player always shows index 3.
	/// </summary>
	public UISprite[] sprite_Slv;

	/// <summary>
	/// Each label and bar pair shows a current value over a threshold, with the bar's barSize set
	/// to the same ratio clamped to 0..1.
	/// </summary>
	public UILabel label_soul;
	public UIScrollBar bar_soul;
	public UILabel label_exp;
	public UIScrollBar bar_exp;
	public UILabel label_lv;

	public UILabel label_hp;
	public UILabel label_atk;

	/// <summary>
	/// These three effect objects are hidden in OnClick in the same way as the character sprites,
	/// through their SpriteRenderer alpha.
	/// </summary>
	public GameObject BY_effect;
	public GameObject HJ_effect;
	public GameObject CS_effect;

	/// <summary>
	/// Runs when this object is clicked and opens the panel; it changes no stats, since Update
	/// fills in the contents on its own every frame.
	/// </summary>
	void OnClick()
	{
		// Puts the panel at the world origin before the tweens start, so the fade and scale both
		// play at the position where it is shown.
		Information_look.transform.position = new Vector3 (0,0,0);
		Information_look.GetComponent<TweenAlpha>().PlayForward();
		Information_look.GetComponent<TweenScale>().PlayForward();

		// Alpha 0 with white RGB hides each character sprite without deactivating its object, so
		// other code can show it again by restoring the alpha alone.
		warrior_Animator[0].GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
		warrior_Animator[1].GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
		warrior_Animator[2].GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
		warrior_Animator[3].GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
		warrior_Animator[4].GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
		warrior_Animator[5].GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
		warrior_Animator[6].GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);

		// The three effect sprites are cleared the same way, so none of them stay visible when the
		// panel opens.
		BY_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
		HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
		CS_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
	}

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

		// One case per character index. Every case rewrites the same set of widgets, so switching
		// warrior_num fully replaces the previous character's display on the next frame.
		switch (warrior_num)
				{
				// The player has no star or level values here; all of its progress widgets get
				// constants, and only name, HP and attack come from Player.
				case 0:
						icon [0].GetComponent<UISprite> ().color = new Color (1, 1, 1, 1);
						icon [1].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
						icon [2].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
						icon [3].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
						icon [4].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
						icon [5].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
						icon [6].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);

						// The name is wrapped in the 【 】 brackets, the same format every other
						// case uses.
						label_name.GetComponent<UILabel> ().text = "【 "+Player.Name+" 】";

						// Only the fourth star sprite is shown for the player, whatever the
						// player's stats are.
						sprite_Slv [0].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
						sprite_Slv [1].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
						sprite_Slv [2].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
						sprite_Slv [3].GetComponent<UISprite> ().color = new Color (1, 1, 1, 1);

						// Soul and experience both read "Max/Max" with full bars, and the level
						// label is the fixed text "999".
						label_soul.GetComponent<UILabel> ().text = "Max/Max";
						bar_soul.GetComponent<UIScrollBar> ().barSize = 1; 

						label_exp.GetComponent<UILabel>().text = "Max/Max";
						bar_exp.GetComponent<UIScrollBar>().barSize = 1; 
						label_lv.GetComponent<UILabel>().text = "999";

						// HP is shown as current over maximum, for example "80/120".
						label_hp.GetComponent<UILabel> ().text = Player.Hp +"/"+ Player.HpMax;
						label_atk.GetComponent<UILabel> ().text = Player.Attack.ToString();
						break;
				// Case 1 reads Warrior_DevilMaid and makes icon 1 the visible one; cases 2 to 6
				// repeat the same steps for their own class.
				case 1:
						icon [0].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
						icon [1].GetComponent<UISprite> ().color = new Color (1, 1, 1, 1);
						icon [2].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
						icon [3].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
						icon [4].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
						icon [5].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
						icon [6].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);

						label_name.GetComponent<UILabel> ().text = "【 "+Warrior_DevilMaid.Name+" 】";
						// An SLv of 1 to 4 shows the star sprite at index SLv minus 1. Any other
						// SLv matches no case, so the four star sprites keep the colors they had
						// on the previous frame.
						switch (Warrior_DevilMaid.SLv)
						{
						case 1:
								sprite_Slv [0].GetComponent<UISprite> ().color = new Color (1, 1, 1, 1);
								sprite_Slv [1].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
								sprite_Slv [2].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
								sprite_Slv [3].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
								break;
						case 2:
								sprite_Slv [0].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
								sprite_Slv [1].GetComponent<UISprite> ().color = new Color (1, 1, 1, 1);
								sprite_Slv [2].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
								sprite_Slv [3].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
								break;
						case 3:
								sprite_Slv [0].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
								sprite_Slv [1].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
								sprite_Slv [2].GetComponent<UISprite> ().color = new Color (1, 1, 1, 1);
								sprite_Slv [3].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
								break;
						case 4:
								sprite_Slv [0].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
								sprite_Slv [1].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
								sprite_Slv [2].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
								sprite_Slv [3].GetComponent<UISprite> ().color = new Color (1, 1, 1, 1);
								break;
						}

						// Below star level 4 the label shows the soul needed, 2000*(SLv^3+1)+8000.
						// For example, SLv 2 gives 2000*9+8000 = 26000, so the label reads
						// "soul/26000".
						if (Warrior_DevilMaid.SLv < 4)
						{
							label_soul.GetComponent<UILabel>().text =  AppStore.Soul +"/"+  (2000*(Warrior_DevilMaid.SLv*Warrior_DevilMaid.SLv * Warrior_DevilMaid.SLv +1)+8000).ToString();
						}

						// At star level 4 the label drops the threshold and shows "/Max". An SLv
						// above 4 fails both tests, so the label keeps its previous text.
						if (Warrior_DevilMaid.SLv == 4)
						{
							label_soul.GetComponent<UILabel>().text = AppStore.Soul + "/Max";
						}
							
						// Soul is divided by 2000*(SLv^3+1)+8000. For example, SLv 1 with 6000 soul
						// gives 6000/12000 = 0.5. The float casts avoid integer division. The clamp
						// keeps barSize in 0 to 1, so surplus soul shows a full bar, and a
						// negative value shows an empty one. The divisor is at least 10000, so it
						// is never zero.
						bar_soul.GetComponent<UIScrollBar>().barSize = Mathf.Clamp((float)AppStore.Soul / (float)(2000*(Warrior_DevilMaid.SLv*Warrior_DevilMaid.SLv * Warrior_DevilMaid.SLv +1)+8000), 0, 1); 

						// Below level 100 the label shows Exp over 30*(Lv^3+1)+350. For example,
						// Lv 1 gives 30*2+350 = 410.
						if (Warrior_DevilMaid.Lv < 100)
						{
							label_exp.GetComponent<UILabel>().text =Warrior_DevilMaid.Exp +"/"+ (30*(Warrior_DevilMaid.Lv*Warrior_DevilMaid.Lv * Warrior_DevilMaid.Lv +1)+350).ToString();
						}

						// At level 100 the label reads "Max/Max"; a level above 100 matches
						// neither test and leaves the label's old text in place.
						if (Warrior_DevilMaid.Lv == 100)
						{
							label_exp.GetComponent<UILabel>().text = "Max/Max";
						}

						// Same clamped float ratio as the soul bar. At Lv 10 the divisor is
						// 30*1001+350 = 30380, so 15190 exp fills half the bar. At Lv 100 the
						// divisor is 30000380, so the bar is not forced full even though the label
						// says Max.
						bar_exp.GetComponent<UIScrollBar>().barSize = Mathf.Clamp((float)Warrior_DevilMaid.Exp / (float)(30*(Warrior_DevilMaid.Lv*Warrior_DevilMaid.Lv * Warrior_DevilMaid.Lv +1)+350), 0, 1); 
						// The level label shows Lv as a plain number, unlike the player's fixed
						// "999".
						label_lv.GetComponent<UILabel>().text = Warrior_DevilMaid.Lv.ToString();

						label_hp.GetComponent<UILabel> ().text = Warrior_DevilMaid.Hp +"/"+ Warrior_DevilMaid.HpMax;
						// Attack is shown as a bare number, with no maximum.
						label_atk.GetComponent<UILabel> ().text = Warrior_DevilMaid.Attack.ToString();

						break;
				// Case 2 reads Warrior_DragonLady and makes icon 2 the visible one; otherwise the
				// steps match case 1.
				case 2:
						icon [0].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
						icon [1].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
						icon [2].GetComponent<UISprite> ().color = new Color (1, 1, 1, 1);
						icon [3].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
						icon [4].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
						icon [5].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
						icon [6].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);

						label_name.GetComponent<UILabel> ().text = "【 "+Warrior_DragonLady.Name+" 】";
						// Star sprite for DragonLady's SLv; values outside 1 to 4 leave the four
						// sprites unchanged.
						switch (Warrior_DragonLady.SLv)
						{
						case 1:
								sprite_Slv [0].GetComponent<UISprite> ().color = new Color (1, 1, 1, 1);
								sprite_Slv [1].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
								sprite_Slv [2].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
								sprite_Slv [3].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
								break;
						case 2:
								sprite_Slv [0].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
								sprite_Slv [1].GetComponent<UISprite> ().color = new Color (1, 1, 1, 1);
								sprite_Slv [2].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
								sprite_Slv [3].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
								break;
						case 3:
								sprite_Slv [0].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
								sprite_Slv [1].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
								sprite_Slv [2].GetComponent<UISprite> ().color = new Color (1, 1, 1, 1);
								sprite_Slv [3].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
								break;
						case 4:
								sprite_Slv [0].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
								sprite_Slv [1].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
								sprite_Slv [2].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
								sprite_Slv [3].GetComponent<UISprite> ().color = new Color (1, 1, 1, 1);
								break;
						}

						// For SLv 3 the threshold is 2000*28+8000 = 64000.
						if (Warrior_DragonLady.SLv < 4)
						{
								label_soul.GetComponent<UILabel> ().text = AppStore.Soul + "/" + (2000 * (Warrior_DragonLady.SLv * Warrior_DragonLady.SLv * Warrior_DragonLady.SLv + 1) + 8000).ToString ();
						}
						
						if (Warrior_DragonLady.SLv == 4)
						{
								label_soul.GetComponent<UILabel> ().text = AppStore.Soul + "/Max";
						}
						
						// The bar is computed even at star level 4, where the divisor is
						// 2000*65+8000 = 138000. The bar can therefore still be partly filled
						// while the label shows "/Max".
						bar_soul.GetComponent<UIScrollBar> ().barSize = Mathf.Clamp ((float)AppStore.Soul / (float)(2000 * (Warrior_DragonLady.SLv * Warrior_DragonLady.SLv * Warrior_DragonLady.SLv + 1) + 8000), 0, 1); 
						
						// For Lv 2 the threshold is 30*9+350 = 620.
						if (Warrior_DragonLady.Lv < 100)
						{
								label_exp.GetComponent<UILabel> ().text = Warrior_DragonLady.Exp + "/" + (30 * (Warrior_DragonLady.Lv * Warrior_DragonLady.Lv * Warrior_DragonLady.Lv + 1) + 350).ToString ();
						}
						
						if (Warrior_DragonLady.Lv == 100)
						{
								label_exp.GetComponent<UILabel> ().text = "Max/Max";
						}
						
						// Experience bar for DragonLady, clamped to 0..1 the same way as in case
						// 1.
						bar_exp.GetComponent<UIScrollBar> ().barSize = Mathf.Clamp ((float)Warrior_DragonLady.Exp / (float)(30 * (Warrior_DragonLady.Lv * Warrior_DragonLady.Lv * Warrior_DragonLady.Lv + 1) + 350), 0, 1); 
						label_lv.GetComponent<UILabel> ().text = Warrior_DragonLady.Lv.ToString();

						// HP for DragonLady, as current over maximum.
						label_hp.GetComponent<UILabel> ().text = Warrior_DragonLady.Hp +"/"+ Warrior_DragonLady.HpMax;
						label_atk.GetComponent<UILabel> ().text = Warrior_DragonLady.Attack.ToString();

						break;
				// Case 3 reads Warrior_DarkSwordsman and makes icon 3 the visible one.
				case 3:
						icon [0].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
						icon [1].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
						icon [2].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
						icon [3].GetComponent<UISprite> ().color = new Color (1, 1, 1, 1);
						icon [4].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
						icon [5].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
						icon [6].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);

						label_name.GetComponent<UILabel> ().text = "【 "+Warrior_DarkSwordsman.Name+" 】";
						// Star sprite for DarkSwordsman's SLv, picked as in the earlier cases.
						switch (Warrior_DarkSwordsman.SLv)
						{
						case 1:
								sprite_Slv [0].GetComponent<UISprite> ().color = new Color (1, 1, 1, 1);
								sprite_Slv [1].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
								sprite_Slv [2].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
								sprite_Slv [3].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
								break;
						case 2:
								sprite_Slv [0].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
								sprite_Slv [1].GetComponent<UISprite> ().color = new Color (1, 1, 1, 1);
								sprite_Slv [2].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
								sprite_Slv [3].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
								break;
						case 3:
								sprite_Slv [0].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
								sprite_Slv [1].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
								sprite_Slv [2].GetComponent<UISprite> ().color = new Color (1, 1, 1, 1);
								sprite_Slv [3].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
								break;
						case 4:
								sprite_Slv [0].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
								sprite_Slv [1].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
								sprite_Slv [2].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
								sprite_Slv [3].GetComponent<UISprite> ().color = new Color (1, 1, 1, 1);
								break;
						}

						// If SLv is 0, this test still passes and the label reads "soul/10000",
						// while the star switch above matches no case.
						if (Warrior_DarkSwordsman.SLv < 4)
						{
								label_soul.GetComponent<UILabel> ().text = AppStore.Soul + "/" + (2000 * (Warrior_DarkSwordsman.SLv * Warrior_DarkSwordsman.SLv * Warrior_DarkSwordsman.SLv + 1) + 8000).ToString ();
						}
						
						// At SLv 4 the label shows "/Max" instead of a threshold.
						if (Warrior_DarkSwordsman.SLv == 4)
						{
								label_soul.GetComponent<UILabel> ().text = AppStore.Soul + "/Max";
						}
						
						bar_soul.GetComponent<UIScrollBar> ().barSize = Mathf.Clamp ((float)AppStore.Soul / (float)(2000 * (Warrior_DarkSwordsman.SLv * Warrior_DarkSwordsman.SLv * Warrior_DarkSwordsman.SLv + 1) + 8000), 0, 1); 
						
						// For Lv 5 the threshold is 30*126+350 = 4130.
						if (Warrior_DarkSwordsman.Lv < 100)
						{
								label_exp.GetComponent<UILabel> ().text = Warrior_DarkSwordsman.Exp + "/" + (30 * (Warrior_DarkSwordsman.Lv * Warrior_DarkSwordsman.Lv * Warrior_DarkSwordsman.Lv + 1) + 350).ToString ();
						}
						
						if (Warrior_DarkSwordsman.Lv == 100)
						{
								label_exp.GetComponent<UILabel> ().text = "Max/Max";
						}
						
						// At Lv 0 the divisor is 30*1+350 = 380, the smallest value this formula
						// gives for a level of 0 or more.
						bar_exp.GetComponent<UIScrollBar> ().barSize = Mathf.Clamp ((float)Warrior_DarkSwordsman.Exp / (float)(30 * (Warrior_DarkSwordsman.Lv * Warrior_DarkSwordsman.Lv * Warrior_DarkSwordsman.Lv + 1) + 350), 0, 1); 
						label_lv.GetComponent<UILabel> ().text = Warrior_DarkSwordsman.Lv.ToString();

						// HP and attack for DarkSwordsman, in the same formats as the other cases.
						label_hp.GetComponent<UILabel> ().text = Warrior_DarkSwordsman.Hp +"/"+ Warrior_DarkSwordsman.HpMax;
						label_atk.GetComponent<UILabel> ().text = Warrior_DarkSwordsman.Attack.ToString();

						break;
				// Case 4 reads Warrior_Baphomet; icon 4 is the only icon given a nonzero alpha.
				case 4:
						icon [0].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
						icon [1].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
						icon [2].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
						icon [3].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
						icon [4].GetComponent<UISprite> ().color = new Color (1, 1, 1, 4);
						icon [5].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
						icon [6].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);

						label_name.GetComponent<UILabel> ().text = "【 "+Warrior_Baphomet.Name+" 】";
						// Star sprite for Baphomet's SLv.
						switch (Warrior_Baphomet.SLv)
						{
						case 1:
								sprite_Slv [0].GetComponent<UISprite> ().color = new Color (1, 1, 1, 1);
								sprite_Slv [1].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
								sprite_Slv [2].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
								sprite_Slv [3].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
								break;
						case 2:
								sprite_Slv [0].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
								sprite_Slv [1].GetComponent<UISprite> ().color = new Color (1, 1, 1, 1);
								sprite_Slv [2].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
								sprite_Slv [3].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
								break;
						case 3:
								sprite_Slv [0].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
								sprite_Slv [1].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
								sprite_Slv [2].GetComponent<UISprite> ().color = new Color (1, 1, 1, 1);
								sprite_Slv [3].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
								break;
						case 4:
								sprite_Slv [0].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
								sprite_Slv [1].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
								sprite_Slv [2].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
								sprite_Slv [3].GetComponent<UISprite> ().color = new Color (1, 1, 1, 1);
								break;
						}

						// The soul threshold for Baphomet uses the same 2000*(SLv^3+1)+8000
						// formula as every warrior.
						if (Warrior_Baphomet.SLv < 4)
						{
								label_soul.GetComponent<UILabel> ().text = AppStore.Soul + "/" + (2000 * (Warrior_Baphomet.SLv * Warrior_Baphomet.SLv * Warrior_Baphomet.SLv + 1) + 8000).ToString ();
						}
						
						if (Warrior_Baphomet.SLv == 4)
						{
								label_soul.GetComponent<UILabel> ().text = AppStore.Soul + "/Max";
						}
						
						// Soul bar for Baphomet; AppStore.Soul is the same value shown in every
						// case, and only the threshold differs with each warrior's SLv.
						bar_soul.GetComponent<UIScrollBar> ().barSize = Mathf.Clamp ((float)AppStore.Soul / (float)(2000 * (Warrior_Baphomet.SLv * Warrior_Baphomet.SLv * Warrior_Baphomet.SLv + 1) + 8000), 0, 1); 
						
						// For Lv 20 the threshold is 30*8001+350 = 240380.
						if (Warrior_Baphomet.Lv < 100)
						{
								label_exp.GetComponent<UILabel> ().text = Warrior_Baphomet.Exp + "/" + (30 * (Warrior_Baphomet.Lv * Warrior_Baphomet.Lv * Warrior_Baphomet.Lv + 1) + 350).ToString ();
						}
						
						if (Warrior_Baphomet.Lv == 100)
						{
								label_exp.GetComponent<UILabel> ().text = "Max/Max";
						}
						
						// Experience bar for Baphomet, clamped to 0..1.
						bar_exp.GetComponent<UIScrollBar> ().barSize = Mathf.Clamp ((float)Warrior_Baphomet.Exp / (float)(30 * (Warrior_Baphomet.Lv * Warrior_Baphomet.Lv * Warrior_Baphomet.Lv + 1) + 350), 0, 1); 
						label_lv.GetComponent<UILabel> ().text = Warrior_Baphomet.Lv.ToString();

						// HP and attack for Baphomet.
						label_hp.GetComponent<UILabel> ().text = Warrior_Baphomet.Hp +"/"+ Warrior_Baphomet.HpMax;
						label_atk.GetComponent<UILabel> ().text = Warrior_Baphomet.Attack.ToString();

						break;
				// Case 5 reads Warrior_Dullahan; icon 5 is the only icon given a nonzero alpha.
				case 5:
						icon [0].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
						icon [1].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
						icon [2].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
						icon [3].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
						icon [4].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
						icon [5].GetComponent<UISprite> ().color = new Color (1, 1, 1,5);
						icon [6].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);

						label_name.GetComponent<UILabel> ().text = "【 "+Warrior_Dullahan.Name+" 】";
						// Star sprite for Dullahan's SLv.
						switch (Warrior_Dullahan.SLv)
						{
						case 1:
								sprite_Slv [0].GetComponent<UISprite> ().color = new Color (1, 1, 1, 1);
								sprite_Slv [1].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
								sprite_Slv [2].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
								sprite_Slv [3].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
								break;
						case 2:
								sprite_Slv [0].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
								sprite_Slv [1].GetComponent<UISprite> ().color = new Color (1, 1, 1, 1);
								sprite_Slv [2].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
								sprite_Slv [3].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
								break;
						case 3:
								sprite_Slv [0].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
								sprite_Slv [1].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
								sprite_Slv [2].GetComponent<UISprite> ().color = new Color (1, 1, 1, 1);
								sprite_Slv [3].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
								break;
						case 4:
								sprite_Slv [0].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
								sprite_Slv [1].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
								sprite_Slv [2].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
								sprite_Slv [3].GetComponent<UISprite> ().color = new Color (1, 1, 1, 1);
								break;
						}

						// Soul threshold for Dullahan, shown while SLv is below 4.
						if (Warrior_Dullahan.SLv < 4)
						{
								label_soul.GetComponent<UILabel> ().text = AppStore.Soul + "/" + (2000 * (Warrior_Dullahan.SLv * Warrior_Dullahan.SLv * Warrior_Dullahan.SLv + 1) + 8000).ToString ();
						}
						
						if (Warrior_Dullahan.SLv == 4)
						{
								label_soul.GetComponent<UILabel> ().text = AppStore.Soul + "/Max";
						}
						
						// Soul bar for Dullahan, clamped to 0..1 the same way as the other cases.
						bar_soul.GetComponent<UIScrollBar> ().barSize = Mathf.Clamp ((float)AppStore.Soul / (float)(2000 * (Warrior_Dullahan.SLv * Warrior_Dullahan.SLv * Warrior_Dullahan.SLv + 1) + 8000), 0, 1); 
						
						// The largest threshold this label shows is at Lv 99: 99^3 = 970299, so
						// 30*970300+350 = 29109350.
						if (Warrior_Dullahan.Lv < 100)
						{
								label_exp.GetComponent<UILabel> ().text = Warrior_Dullahan.Exp + "/" + (30 * (Warrior_Dullahan.Lv * Warrior_Dullahan.Lv * Warrior_Dullahan.Lv + 1) + 350).ToString ();
						}
						
						if (Warrior_Dullahan.Lv == 100)
						{
								label_exp.GetComponent<UILabel> ().text = "Max/Max";
						}
						
						// Experience bar for Dullahan.
						bar_exp.GetComponent<UIScrollBar> ().barSize = Mathf.Clamp ((float)Warrior_Dullahan.Exp / (float)(30 * (Warrior_Dullahan.Lv * Warrior_Dullahan.Lv * Warrior_Dullahan.Lv + 1) + 350), 0, 1); 
						label_lv.GetComponent<UILabel> ().text = Warrior_Dullahan.Lv.ToString();

						// HP and attack for Dullahan.
						label_hp.GetComponent<UILabel> ().text = Warrior_Dullahan.Hp +"/"+ Warrior_Dullahan.HpMax;
						label_atk.GetComponent<UILabel> ().text = Warrior_Dullahan.Attack.ToString();

						break;
				// Case 6 reads Warrior_LionKing; icon 6 is the only icon given a nonzero alpha. No
				// case follows, so index 6 is the highest that changes the panel.
				case 6:
						icon [0].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
						icon [1].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
						icon [2].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
						icon [3].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
						icon [4].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
						icon [5].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
						icon [6].GetComponent<UISprite> ().color = new Color (1, 1, 1, 6);

						label_name.GetComponent<UILabel> ().text = "【 "+Warrior_LionKing.Name+" 】";
						// Star sprite for LionKing's SLv.
						switch (Warrior_LionKing.SLv)
						{
						case 1:
								sprite_Slv [0].GetComponent<UISprite> ().color = new Color (1, 1, 1, 1);
								sprite_Slv [1].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
								sprite_Slv [2].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
								sprite_Slv [3].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
								break;
						case 2:
								sprite_Slv [0].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
								sprite_Slv [1].GetComponent<UISprite> ().color = new Color (1, 1, 1, 1);
								sprite_Slv [2].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
								sprite_Slv [3].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
								break;
						case 3:
								sprite_Slv [0].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
								sprite_Slv [1].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
								sprite_Slv [2].GetComponent<UISprite> ().color = new Color (1, 1, 1, 1);
								sprite_Slv [3].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
								break;
						case 4:
								sprite_Slv [0].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
								sprite_Slv [1].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
								sprite_Slv [2].GetComponent<UISprite> ().color = new Color (1, 1, 1, 0);
								sprite_Slv [3].GetComponent<UISprite> ().color = new Color (1, 1, 1, 1);
								break;
						}

						// Soul threshold for LionKing, for SLv below 4.
						if (Warrior_LionKing.SLv < 4)
						{
								label_soul.GetComponent<UILabel> ().text = AppStore.Soul + "/" + (2000 * (Warrior_LionKing.SLv * Warrior_LionKing.SLv * Warrior_LionKing.SLv + 1) + 8000).ToString ();
						}
						
						// At SLv 4 the LionKing label shows "/Max".
						if (Warrior_LionKing.SLv == 4)
						{
								label_soul.GetComponent<UILabel> ().text = AppStore.Soul + "/Max";
						}
						
						// Soul bar for LionKing.
						bar_soul.GetComponent<UIScrollBar> ().barSize = Mathf.Clamp ((float)AppStore.Soul / (float)(2000 * (Warrior_LionKing.SLv * Warrior_LionKing.SLv * Warrior_LionKing.SLv + 1) + 8000), 0, 1); 
						
						// Experience threshold for LionKing, for levels below 100.
						if (Warrior_LionKing.Lv < 100)
						{
								label_exp.GetComponent<UILabel> ().text = Warrior_LionKing.Exp + "/" + (30 * (Warrior_LionKing.Lv * Warrior_LionKing.Lv * Warrior_LionKing.Lv + 1) + 350).ToString ();
						}
						
						if (Warrior_LionKing.Lv == 100)
						{
								label_exp.GetComponent<UILabel> ().text = "Max/Max";
						}
						
						// Experience bar for LionKing, using the same divisor as the label above.
						bar_exp.GetComponent<UIScrollBar> ().barSize = Mathf.Clamp ((float)Warrior_LionKing.Exp / (float)(30 * (Warrior_LionKing.Lv * Warrior_LionKing.Lv * Warrior_LionKing.Lv + 1) + 350), 0, 1); 
						label_lv.GetComponent<UILabel> ().text = Warrior_LionKing.Lv.ToString();

						// HP and attack for LionKing are the last values written before the
						// frame's switch ends.
						label_hp.GetComponent<UILabel> ().text = Warrior_LionKing.Hp +"/"+ Warrior_LionKing.HpMax;
						label_atk.GetComponent<UILabel> ().text = Warrior_LionKing.Attack.ToString();
						break;
				}
	}
}
