/*
 * Drives a main screen with six warriors and a boss panel. Each frame it resets a group of static
 * flags owned by other classes, plays a standing or fallen animation for each warrior, and now and
 * then gives a living warrior a random spoken line that also spawns a matching object. It rebuilds
 * the name and level labels, and it uses the static Duihuakuang_Mun selection to choose which
 * icon, button panel and timer text to show. It also counts down six reset timers held as static
 * fields on the Map_button_* classes. Start loads those timers and the player name from
 * PlayerPrefs, and Update writes the timers back every frame, so the countdown carries over
 * between loads of this screen.
 */
using UnityEngine;

/// <summary>
/// Every field is per instance except Duihuakuang_Mun, which is static and is set outside this
/// class to pick the view drawn below.
/// </summary>
public class UI_Main : MonoBehaviour {
	
	/// <summary>
	/// Animators for the six warrior figures. Update plays "stand" on each one whose warrior has
	/// Have 1 and Dead 0, and "down1" when Have is 0 or Dead is 1.
	/// </summary>
	public Animator DevilMaid;
	public Animator DragonLady;
	public Animator DarkSwordsman;
	public Animator Baphomet;
	public Animator Dullahan;
	public Animator LionKing;
	
	/// <summary>
	/// Each of the six speech slots below works the same way. The label shows the line, and the
	/// _text field holds what Update copies into the label. The fanyan*_temp field keeps the last
	/// roll. The timer counts seconds up to its slot's threshold, and the _on flag marks a roll
	/// that has not yet been applied.
	/// </summary>
	public UILabel fayan1;
	string				fayan1_text;
	int					fanyan1_temp;
	/// <summary>
	/// Starting values above zero make the first roll come sooner than later ones: starting at 10
	/// against a threshold of 28 gives the first roll after 18 seconds, then one every 28 seconds.
	/// </summary>
	float				fayan1_timer = 10f;
	bool				fayan1_on = false;
	public UILabel fayan2;
	string				fayan2_text;
	int					fanyan2_temp;
	float				fayan2_timer = 5f;
	bool				fayan2_on = false;
	public UILabel fayan3;
	string				fayan3_text;
	int					fanyan3_temp;
	float				fayan3_timer = 8f;
	bool				fayan3_on = false;
	public UILabel fayan4;
	string				fayan4_text;
	int					fanyan4_temp;
	float				fayan4_timer = 15f;
	bool				fayan4_on = false;
	public UILabel fayan5;
	string				fayan5_text;
	int					fanyan5_temp;
	float				fayan5_timer = 3f;
	bool				fayan5_on = false;
	public UILabel fayan6;
	string				fayan6_text;
	int					fanyan6_temp;
	float				fayan6_timer = 5f;
	bool				fayan6_on = false;
	
	/// <summary>
	/// Update treats 0 as the boss view and 1 to 6 as one warrior each, in the order DevilMaid,
	/// DragonLady, DarkSwordsman, Baphomet, Dullahan, LionKing. Any other value leaves the last
	/// drawn view in place.
	/// </summary>
	public static int      Duihuakuang_Mun;			//对话框编号
	/// <summary>
	/// Only the icon that matches Duihuakuang_Mun is made opaque, and the others get alpha 0. The
	/// labels are rewritten every frame with level and name.
	/// </summary>
	public UISprite	icon_boss;
	public UILabel	label_boss;
	public UISprite	icon_DevilMaid;
	public UILabel	label_DevilMaid;
	public UISprite	icon_DragonLady;
	public UILabel	label_DragonLady;
	public UISprite	icon_DarkSwordsman;
	public UILabel	label_DarkSwordsman;
	public UISprite	icon_Baphomet;
	public UILabel	label_Baphomet;
	public UISprite	icon_Dullahan;
	public UILabel	label_Dullahan;
	public UISprite	icon_LionKing;
	public UILabel	label_LionKing;
	
	/// <summary>
	/// Each panel is moved with its TweenPosition every frame. The boss panel plays forward only in
	/// view 0, and the warrior panel plays forward in views 1 to 6.
	/// </summary>
	public UIPanel	Panel_button_boss;			//按钮面板
	public UIPanel	Panel_button_warrior;		//按钮面板
	
	
	/// <summary>
	/// In warrior views both labels read as mm:ss, and in view 0 both are cleared to an empty text.
	/// </summary>
	public UILabel	label_zengfushijian;		//侍从增幅时间
	public UILabel	label_chongzhishijian;		//副本重置时间
	
	/// <summary>
	/// Templates copied by Instantiate at their own position and rotation when a spoken line is
	/// shown. DM, DL, DS, BH, DH and LK pair with the six warriors in the order above, and suffixes
	/// 1 to 5 match roll results 5 to 9. This class keeps no reference to the copies it makes.
	/// </summary>
	public GameObject	DM_1;
	public GameObject	DM_2;
	public GameObject	DM_3;
	public GameObject	DM_4;
	public GameObject	DM_5;
	public GameObject	DL_1;
	public GameObject	DL_2;
	public GameObject	DL_3;
	public GameObject	DL_4;
	public GameObject	DL_5;
	public GameObject	DS_1;
	public GameObject	DS_2;
	public GameObject	DS_3;
	public GameObject	DS_4;
	public GameObject	DS_5;
	public GameObject	BH_1;
	public GameObject	BH_2;
	public GameObject	BH_3;
	public GameObject	BH_4;
	public GameObject	BH_5;
	public GameObject	DH_1;
	public GameObject	DH_2;
	public GameObject	DH_3;
	public GameObject	DH_4;
	public GameObject	DH_5;
	public GameObject	LK_1;
	public GameObject	LK_2;
	public GameObject	LK_3;
	public GameObject	LK_4;
	public GameObject	LK_5;

	
	/// <summary>
	/// Restores the reset timers and the player name. PlayerPrefs.GetFloat returns 0 for a missing
	/// key, so on a first run every reset timer starts at zero.
	/// </summary>
	void Start () { 
		Map_button_DevilMaid.Fuben1_timer = PlayerPrefs.GetFloat("Fuben1_timer");
		Map_button_DragonLady.Fuben2_timer = PlayerPrefs.GetFloat("Fuben2_timer");		
		Map_button_DarkSwordsman.Fuben3_timer = PlayerPrefs.GetFloat("Fuben3_timer");			
		Map_button_Baphomet.Fuben4_timer = PlayerPrefs.GetFloat("Fuben4_timer");		
		Map_button_Dullahan.Fuben5_timer = PlayerPrefs.GetFloat("Fuben5_timer");		
		Map_button_LionKing.Fuben6_timer = PlayerPrefs.GetFloat("Fuben6_timer");
		Player.Name = PlayerPrefs.GetString("Name");
		// Game.Map_Mun is put back to 0 each time this screen starts.
		Game.Map_Mun = 0;
		// Drops any pending roll and makes all six speech labels fully transparent, so no line
		// shows until a roll picks one.
		fayan1_on = false;
		fayan2_on = false;
		fayan3_on = false;
		fayan4_on = false;
		fayan5_on = false;
		fayan6_on = false;
		fayan1.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 0f);
		fayan2.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 0f);
		fayan3.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 0f);
		fayan4.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 0f);
		fayan5.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 0f);
		fayan6.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 0f);
	}
	
	/// <summary>
	/// Runs once per frame in a fixed order. It resets the shared flags, syncs the speech labels,
	/// advances the speech timers, applies each warrior's state and pending roll, refreshes names
	/// and the selected view, then counts down and saves the reset timers.
	/// </summary>
	void Update () {
		// These static values from other classes are put back to 0, false or 0f at the start of
		// every frame while this component runs.
		Game.Helling = 0;
		ShakeCamera.Zhendong = false;
		UI_Skill_5.on = false;
		UI_Skill_6.on = false;
		Warrior_DevilMaid.BS_timer = 0f;
		Warrior_DragonLady.BS_timer = 0f;
		Warrior_DarkSwordsman.BS_timer = 0f;
		Warrior_Baphomet.BS_timer = 0f;
		Warrior_Dullahan.BS_timer = 0f;
		Warrior_LionKing.BS_timer = 0f;
		Game.CY_firing = false;
		
		// The text is copied before the rolls below change the _text fields. A newly chosen line
		// therefore reaches its label one frame after the label's colour was made opaque.
		fayan1.GetComponent<UILabel>().text = fayan1_text;
		fayan2.GetComponent<UILabel>().text = fayan2_text;
		fayan3.GetComponent<UILabel>().text = fayan3_text;
		fayan4.GetComponent<UILabel>().text = fayan4_text;
		fayan5.GetComponent<UILabel>().text = fayan5_text;
		fayan6.GetComponent<UILabel>().text = fayan6_text;
		
		// Random.Range with int arguments excludes the upper bound, so the roll is 0 to 9. The
		// timer restarts at 0 and keeps counting whether or not the warrior is present, and _on
		// stays set until the warrior can use it.
		if((fayan1_timer += Time.deltaTime) >= 28f)
		{
			fanyan1_temp = Random.Range(0, 10);
			fayan1_timer = 0f;
			fayan1_on = true;
		}
		// Same pattern with other periods. Slots 2 to 6 first roll after 25, 19, 10, 26 and 31
		// seconds, then every 30, 27, 25, 29 and 36 seconds.
		if((fayan2_timer += Time.deltaTime) >= 30f)
		{
			fanyan2_temp = Random.Range(0, 10);
			fayan2_timer = 0f;
			fayan2_on = true;
		}		
		if((fayan3_timer += Time.deltaTime) >= 27f)
		{
			fanyan3_temp = Random.Range(0, 10);
			fayan3_timer = 0f;
			fayan3_on = true;
		}		
		if((fayan4_timer += Time.deltaTime) >= 25f)
		{
			fanyan4_temp = Random.Range(0, 10);
			fayan4_timer = 0f;
			fayan4_on = true;
		}		
		if((fayan5_timer += Time.deltaTime) >= 29f)
		{
			fanyan5_temp = Random.Range(0, 10);
			fayan5_timer = 0f;
			fayan5_on = true;
		}		
		if((fayan6_timer += Time.deltaTime) >= 36f)
		{
			fanyan6_temp = Random.Range(0, 10);
			fayan6_timer = 0f;
			fayan6_on = true;
		}
		
		// A warrior with Have 0 or Dead 1 is shown fallen, and its label is hidden and emptied
		// every frame. A pending roll is kept and is applied only once the warrior has Have 1 and
		// Dead 0 again.
		if((Warrior_DevilMaid.Have == 0)||(Warrior_DevilMaid.Dead == 1))
		{
			DevilMaid.Play("down1");
			fayan1.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 0f);
			fayan1_text = string.Empty;
		}
		if((Warrior_DevilMaid.Have == 1) && (Warrior_DevilMaid.Dead == 0))
		{
			DevilMaid.Play("stand");
		}
		// Applies a pending roll once and clears the flag. Rolls 0 to 4 hide the label, so half of
		// the possible results say nothing, while 5 to 9 each show a fixed line and spawn the
		// matching DM copy. A shown line stays on screen until a later roll of 0 to 4 hides it or
		// the warrior falls.
		if((Warrior_DevilMaid.Have == 1) && (Warrior_DevilMaid.Dead == 0) && (fayan1_on == true))
		{
			fayan1_on = false;
			switch(fanyan1_temp)
			{
			// Cases 0 to 4 are identical: they set alpha to 0 and empty the text.
			case 0:
				fayan1.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 0f);
				fayan1_text = string.Empty;
				break;
			case 1:
				fayan1.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 0f);
				fayan1_text = string.Empty;
				break;
			case 2:
				fayan1.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 0f);
				fayan1_text = string.Empty;
				break;
			case 3:
				fayan1.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 0f);
				fayan1_text = string.Empty;
				break;
			case 4:
				fayan1.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 0f);
				fayan1_text = string.Empty;
				break;
			// Alpha 1 makes the label visible. Each roll of 5 adds one more copy of DM_1, and the
			// same holds for 6 to 9 with DM_2 to DM_5.
			case 5:
				fayan1.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 1f);
				fayan1_text = "主人，今天心情好吗？";
				Instantiate(DM_1, DM_1.transform.position, DM_1.transform.rotation);
				break;
			case 6:
				fayan1.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 1f);
				fayan1_text = "主人，要不我们去外面世界看看吧";
				Instantiate(DM_2, DM_2.transform.position, DM_2.transform.rotation);
				break;
			case 7:
				fayan1.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 1f);
				fayan1_text = "被雷电击中是什么感觉呢？";
				Instantiate(DM_3, DM_3.transform.position, DM_3.transform.rotation);
				break;
			case 8:
				fayan1.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 1f);
				fayan1_text = "主人，怎么总是不说话呢";
				Instantiate(DM_4, DM_4.transform.position, DM_4.transform.rotation);
				break;
			case 9:
				fayan1.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 1f);
				fayan1_text = "啊……好郁闷啊";
				Instantiate(DM_5, DM_5.transform.position, DM_5.transform.rotation);
				break;
			default:
				break;
			}
		}

		// Same handling for the second slot, driven by Warrior_DragonLady and using the DL
		// templates.
		if((Warrior_DragonLady.Have == 0)||(Warrior_DragonLady.Dead == 1))
		{
			DragonLady.Play("down1");
			fayan2.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 0f);
			fayan2_text = string.Empty;
		}
		if((Warrior_DragonLady.Have == 1) && (Warrior_DragonLady.Dead == 0))
		{
			DragonLady.Play("stand");
		}
		if((Warrior_DragonLady.Have == 1) && (Warrior_DragonLady.Dead == 0) && (fayan2_on == true))
		{
			fayan2_on = false;
			switch(fanyan2_temp)
			{
			case 0:
				fayan2.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 0f);
				fayan2_text = string.Empty;
				break;
			case 1:
				fayan2.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 0f);
				fayan2_text = string.Empty;
				break;
			case 2:
				fayan2.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 0f);
				fayan2_text = string.Empty;
				break;
			case 3:
				fayan2.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 0f);
				fayan2_text = string.Empty;
				break;
			case 4:
				fayan2.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 0f);
				fayan2_text = string.Empty;
				break;
			case 5:
				fayan2.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 1f);
				fayan2_text = "有点冷哦";
				Instantiate(DL_1, DL_1.transform.position, DL_1.transform.rotation);
				break;
			case 6:
				fayan2.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 1f);
				fayan2_text = "啊？鳞片又掉了";
				Instantiate(DL_2, DL_2.transform.position, DL_2.transform.rotation);
				break;
			case 7:
				fayan2.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 1f);
				fayan2_text = "好讨厌的尾巴啊……";
				Instantiate(DL_3, DL_3.transform.position, DL_3.transform.rotation);
				break;
			case 8:
				fayan2.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 1f);
				fayan2_text = "主人，喜欢龙族吗？";
				Instantiate(DL_4, DL_4.transform.position, DL_4.transform.rotation);
				break;
			case 9:
				fayan2.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 1f);
				fayan2_text = "呜呜……又碰到角了";
				Instantiate(DL_5, DL_5.transform.position, DL_5.transform.rotation);
				break;
			default:
				break;
			}
		}

		// Same handling for the third slot, driven by Warrior_DarkSwordsman and using the DS
		// templates.
		if((Warrior_DarkSwordsman.Have == 0)||(Warrior_DarkSwordsman.Dead == 1))
		{
			DarkSwordsman.Play("down1");
			fayan3.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 0f);
			fayan3_text = string.Empty;
		}
		if((Warrior_DarkSwordsman.Have == 1) && (Warrior_DarkSwordsman.Dead == 0))
		{
			DarkSwordsman.Play("stand");
		}
		if((Warrior_DarkSwordsman.Have == 1) && (Warrior_DarkSwordsman.Dead == 0) && (fayan3_on == true))
		{
			fayan3_on = false;
			switch(fanyan3_temp)
			{
			case 0:
				fayan3.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 0f);
				fayan3_text = string.Empty;
				break;
			case 1:
				fayan3.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 0f);
				fayan3_text = string.Empty;
				break;
			case 2:
				fayan3.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 0f);
				fayan3_text = string.Empty;
				break;
			case 3:
				fayan3.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 0f);
				fayan3_text = string.Empty;
				break;
			case 4:
				fayan3.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 0f);
				fayan3_text = string.Empty;
				break;
			case 5:
				fayan3.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 1f);
				fayan3_text = "吾王果然是最强的存在";
				Instantiate(DS_1, DS_1.transform.position, DS_1.transform.rotation);
				break;
			case 6:
				fayan3.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 1f);
				fayan3_text = "背后受伤简直就是剑士的耻辱";
				Instantiate(DS_2, DS_2.transform.position, DS_2.transform.rotation);
				break;
			case 7:
				fayan3.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 1f);
				fayan3_text = "刃上的血迹真脏";
				Instantiate(DS_3, DS_3.transform.position, DS_3.transform.rotation);
				break;
			case 8:
				fayan3.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 1f);
				fayan3_text = "什么时候才能和王一样强大呢？";
				Instantiate(DS_4, DS_4.transform.position, DS_4.transform.rotation);
				break;
			case 9:
				fayan3.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 1f);
				fayan3_text = "面对疾风吧……";
				Instantiate(DS_5, DS_5.transform.position, DS_5.transform.rotation);
				break;
			default:
				break;
			}
		}

		// Same handling for the fourth slot, driven by Warrior_Baphomet and using the BH
		// templates.
		if((Warrior_Baphomet.Have == 0)||(Warrior_Baphomet.Dead == 1))
		{
			Baphomet.Play("down1");
			fayan4.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 0f);
			fayan4_text = string.Empty;
		}
		if((Warrior_Baphomet.Have == 1) && (Warrior_Baphomet.Dead == 0))
		{
			Baphomet.Play("stand");
		}
		if((Warrior_Baphomet.Have == 1) && (Warrior_Baphomet.Dead == 0) && (fayan4_on == true))
		{
			fayan4_on = false;
			switch(fanyan4_temp)
			{
			case 0:
				fayan4.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 0f);
				fayan4_text = string.Empty;
				break;
			case 1:
				fayan4.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 0f);
				fayan4_text = string.Empty;
				break;
			case 2:
				fayan4.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 0f);
				fayan4_text = string.Empty;
				break;
			case 3:
				fayan4.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 0f);
				fayan4_text = string.Empty;
				break;
			case 4:
				fayan4.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 0f);
				fayan4_text = string.Empty;
				break;
			case 5:
				fayan4.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 1f);
				fayan4_text = "要去清理门口的下等生物吗？";
				Instantiate(BH_1, BH_1.transform.position, BH_1.transform.rotation);
				break;
			case 6:
				fayan4.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 1f);
				fayan4_text = "主人，要来杯82年的血酒吗？";
				Instantiate(BH_2, BH_2.transform.position, BH_2.transform.rotation);
				break;
			case 7:
				fayan4.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 1f);
				fayan4_text = "哟呵呵……好像又来了几个不错的";
				Instantiate(BH_3, BH_3.transform.position, BH_3.transform.rotation);
				break;
			case 8:
				fayan4.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 1f);
				fayan4_text = "灵魂，好喜欢啊";
				Instantiate(BH_4, BH_4.transform.position, BH_4.transform.rotation);
				break;
			case 9:
				fayan4.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 1f);
				fayan4_text = "一切都奉献给王";
				Instantiate(BH_5, BH_5.transform.position, BH_5.transform.rotation);
				break;
			default:
				break;
			}
		}
		
		
		// Same handling for the fifth slot, driven by Warrior_Dullahan and using the DH templates.
		if((Warrior_Dullahan.Have == 0)||(Warrior_Dullahan.Dead == 1))
		{
			Dullahan.Play("down1");
			fayan5.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 0f);
			fayan5_text = string.Empty;
		}
		if((Warrior_Dullahan.Have == 1) && (Warrior_Dullahan.Dead == 0))
		{
			Dullahan.Play("stand");
		}
		if((Warrior_Dullahan.Have == 1) && (Warrior_Dullahan.Dead == 0) && (fayan5_on == true))
		{
			fayan5_on = false;
			switch(fanyan5_temp)
			{
			case 0:
				fayan5.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 0f);
				fayan5_text = string.Empty;
				break;
			case 1:
				fayan5.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 0f);
				fayan5_text = string.Empty;
				break;
			case 2:
				fayan5.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 0f);
				fayan5_text = string.Empty;
				break;
			case 3:
				fayan5.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 0f);
				fayan5_text = string.Empty;
				break;
			case 4:
				fayan5.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 0f);
				fayan5_text = string.Empty;
				break;
			case 5:
				fayan5.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 1f);
				fayan5_text = "……";
				Instantiate(DH_1, DH_1.transform.position, DH_1.transform.rotation);
				break;
			case 6:
				fayan5.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 1f);
				fayan5_text = "守护……城堡……";
				Instantiate(DH_2, DH_2.transform.position, DH_2.transform.rotation);
				break;
			case 7:
				fayan5.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 1f);
				fayan5_text = "呼……";
				Instantiate(DH_3, DH_3.transform.position, DH_3.transform.rotation);
				break;
			case 8:
				fayan5.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 1f);
				fayan5_text = "需要……更多的……祭品";
				Instantiate(DH_4, DH_4.transform.position, DH_4.transform.rotation);
				break;
			case 9:
				fayan5.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 1f);
				fayan5_text = "斩……杀……";
				Instantiate(DH_5, DH_5.transform.position, DH_5.transform.rotation);
				break;
			default:
				break;
			}
		}
		
		// Same handling for the sixth slot, driven by Warrior_LionKing and using the LK templates.
		if((Warrior_LionKing.Have == 0)||(Warrior_LionKing.Dead == 1))
		{
			LionKing.Play("down1");
			fayan6.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 0f);
			fayan6_text = string.Empty;
		}
		if((Warrior_LionKing.Have == 1) && (Warrior_LionKing.Dead == 0))
		{
			LionKing.Play("stand");
		}
		if((Warrior_LionKing.Have == 1) && (Warrior_LionKing.Dead == 0) && (fayan6_on == true))
		{
			fayan6_on = false;
			switch(fanyan6_temp)
			{
			case 0:
				fayan6.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 0f);
				fayan6_text = string.Empty;
				break;
			case 1:
				fayan6.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 0f);
				fayan6_text = string.Empty;
				break;
			case 2:
				fayan6.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 0f);
				fayan6_text = string.Empty;
				break;
			case 3:
				fayan6.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 0f);
				fayan6_text = string.Empty;
				break;
			case 4:
				fayan6.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 0f);
				fayan6_text = string.Empty;
				break;
			case 5:
				fayan6.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 1f);
				fayan6_text = "哇吼！…………";
				Instantiate(LK_1, LK_1.transform.position, LK_1.transform.rotation);
				break;
			case 6:
				fayan6.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 1f);
				fayan6_text = "喵……";
				Instantiate(LK_2, LK_2.transform.position, LK_2.transform.rotation);
				break;
			case 7:
				fayan6.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 1f);
				fayan6_text = "哇吼…哇吼……";
				Instantiate(LK_3, LK_3.transform.position, LK_3.transform.rotation);
				break;
			case 8:
				fayan6.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 1f);
				fayan6_text = "哇吼^v^";
				Instantiate(LK_4, LK_4.transform.position, LK_4.transform.rotation);
				break;
			case 9:
				fayan6.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 1f);
				fayan6_text = "吼……";
				Instantiate(LK_5, LK_5.transform.position, LK_5.transform.rotation);
				break;
			default:
				break;
			}
		}
		
		// Names and levels are rebuilt every frame, so a level changed elsewhere shows on the next
		// frame. The boss entry uses the Player.Name loaded in Start and shows no real level.
		label_boss.text = "Lv???" + " " + Player.Name;
		label_DevilMaid.text = "Lv" + Warrior_DevilMaid.Lv + " " + "恶魔女仆";
		label_DragonLady.text = "Lv" + Warrior_DragonLady.Lv + " " + "极龙魔女";
		label_DarkSwordsman.text = "Lv" + Warrior_DarkSwordsman.Lv + " " + "暗黑剑士";
		label_Baphomet.text = "Lv" + Warrior_Baphomet.Lv + " " + "绯红地狱";
		label_Dullahan.text = "Lv" + Warrior_Dullahan.Lv + " " + "无头骑士";
		label_LionKing.text = "Lv" + Warrior_LionKing.Lv + " " + "白银狮王";
		// Chooses the view from Duihuakuang_Mun. Each warrior case pairs that warrior's ZF_timer
		// with the Fuben timer of the same index.
		switch(Duihuakuang_Mun)
		{
		case 0:
			icon_boss.GetComponent<UISprite>().color = new Color(1f, 1f, 1f, 1f);
			icon_DevilMaid.GetComponent<UISprite>().color = new Color(1f, 1f, 1f, 0f);
			icon_DragonLady.GetComponent<UISprite>().color = new Color(1f, 1f, 1f, 0f);
			icon_DarkSwordsman.GetComponent<UISprite>().color = new Color(1f, 1f, 1f, 0f);
			icon_Baphomet.GetComponent<UISprite>().color = new Color(1f, 1f, 1f, 0f);
			icon_Dullahan.GetComponent<UISprite>().color = new Color(1f, 1f, 1f, 0f);
			icon_LionKing.GetComponent<UISprite>().color = new Color(1f, 1f, 1f, 0f);	

			// The tweens are started every frame rather than only on a change, so PlayForward and
			// PlayReverse are called again while already moving or resting in that direction.
			Panel_button_boss.GetComponent<TweenPosition>().PlayForward();
			Panel_button_warrior.GetComponent<TweenPosition>().PlayReverse();
			
			label_zengfushijian.text = "";
			label_chongzhishijian.text = "";
			
			break;
		case 1:
			icon_boss.GetComponent<UISprite>().color = new Color(1f, 1f, 1f, 0f);
			icon_DevilMaid.GetComponent<UISprite>().color = new Color(1f, 1f, 1f, 1f);
			icon_DragonLady.GetComponent<UISprite>().color = new Color(1f, 1f, 1f, 0f);
			icon_DarkSwordsman.GetComponent<UISprite>().color = new Color(1f, 1f, 1f, 0f);
			icon_Baphomet.GetComponent<UISprite>().color = new Color(1f, 1f, 1f, 0f);
			icon_Dullahan.GetComponent<UISprite>().color = new Color(1f, 1f, 1f, 0f);
			icon_LionKing.GetComponent<UISprite>().color = new Color(1f, 1f, 1f, 0f);	
			
			Panel_button_boss.GetComponent<TweenPosition>().PlayReverse();
			Panel_button_warrior.GetComponent<TweenPosition>().PlayForward();
			
			// Minutes are the whole minutes clamped to 59, and seconds are the remainder
			// truncated. For example, ZF_timer 125.7 gives 125.7/60 = 2.09, shown as 02, and
			// 125.7%60 = 5.7, shown as 05, so the label reads 02:05. Any value of 3600 seconds or
			// more still shows 59 minutes.
			label_zengfushijian.text = "赐予增幅时间： " 
				+ ((int)Mathf.Clamp(Warrior_DevilMaid.ZF_timer/60f, 0f, 59f)).ToString("00") + ":" + ((int)Mathf.Clamp(Warrior_DevilMaid.ZF_timer%60f, 0f, 59f)).ToString("00");
			
			// A reset timer of 1800, the highest value the countdown below keeps, reads 30:00
			// (1800/60 = 30, 1800%60 = 0), and 0 reads 00:00.
			label_chongzhishijian.text = "副本重置时间： " 	
				+ ((int)Mathf.Clamp(Map_button_DevilMaid.Fuben1_timer/60f, 0f, 59f)).ToString("00") + ":" + ((int)Mathf.Clamp(Map_button_DevilMaid.Fuben1_timer%60f, 0f, 59f)).ToString("00");		
			
			
			break;
		// Views 2 to 6 repeat view 1 for the next warrior. Only the opaque icon and the timer
		// sources change.
		case 2:
			icon_boss.GetComponent<UISprite>().color = new Color(1f, 1f, 1f, 0f);
			icon_DevilMaid.GetComponent<UISprite>().color = new Color(1f, 1f, 1f, 0f);
			icon_DragonLady.GetComponent<UISprite>().color = new Color(1f, 1f, 1f, 1f);
			icon_DarkSwordsman.GetComponent<UISprite>().color = new Color(1f, 1f, 1f, 0f);
			icon_Baphomet.GetComponent<UISprite>().color = new Color(1f, 1f, 1f, 0f);
			icon_Dullahan.GetComponent<UISprite>().color = new Color(1f, 1f, 1f, 0f);
			icon_LionKing.GetComponent<UISprite>().color = new Color(1f, 1f, 1f, 0f);	
			Panel_button_boss.GetComponent<TweenPosition>().PlayReverse();
			Panel_button_warrior.GetComponent<TweenPosition>().PlayForward();
			
			label_zengfushijian.text = "赐予增幅时间： " 
				+ ((int)Mathf.Clamp(Warrior_DragonLady.ZF_timer/60f, 0f, 59f)).ToString("00") + ":" + ((int)Mathf.Clamp(Warrior_DragonLady.ZF_timer%60f, 0f, 59f)).ToString("00");
			
			label_chongzhishijian.text = "副本重置时间： " 	
				+ ((int)Mathf.Clamp(Map_button_DragonLady.Fuben2_timer/60f, 0f, 59f)).ToString("00") + ":" + ((int)Mathf.Clamp(Map_button_DragonLady.Fuben2_timer%60f, 0f, 59f)).ToString("00");			
			
			
			
			break;
		case 3:
			icon_boss.GetComponent<UISprite>().color = new Color(1f, 1f, 1f, 0f);
			icon_DevilMaid.GetComponent<UISprite>().color = new Color(1f, 1f, 1f, 0f);
			icon_DragonLady.GetComponent<UISprite>().color = new Color(1f, 1f, 1f, 0f);
			icon_DarkSwordsman.GetComponent<UISprite>().color = new Color(1f, 1f, 1f, 1f);
			icon_Baphomet.GetComponent<UISprite>().color = new Color(1f, 1f, 1f, 0f);
			icon_Dullahan.GetComponent<UISprite>().color = new Color(1f, 1f, 1f, 0f);
			icon_LionKing.GetComponent<UISprite>().color = new Color(1f, 1f, 1f, 0f);	
			Panel_button_boss.GetComponent<TweenPosition>().PlayReverse();
			Panel_button_warrior.GetComponent<TweenPosition>().PlayForward();
			
			label_zengfushijian.text = "赐予增幅时间： " 
				+ ((int)Mathf.Clamp(Warrior_DarkSwordsman.ZF_timer/60f, 0f, 59f)).ToString("00") + ":" + ((int)Mathf.Clamp(Warrior_DarkSwordsman.ZF_timer%60f, 0f, 59f)).ToString("00");
			
			label_chongzhishijian.text = "副本重置时间： " 	
				+ ((int)Mathf.Clamp(Map_button_DarkSwordsman.Fuben3_timer/60f, 0f, 59f)).ToString("00") + ":" + ((int)Mathf.Clamp(Map_button_DarkSwordsman.Fuben3_timer%60f, 0f, 59f)).ToString("00");			
			
			
			
			break;
		case 4:
			icon_boss.GetComponent<UISprite>().color = new Color(1f, 1f, 1f, 0f);
			icon_DevilMaid.GetComponent<UISprite>().color = new Color(1f, 1f, 1f, 0f);
			icon_DragonLady.GetComponent<UISprite>().color = new Color(1f, 1f, 1f, 0f);
			icon_DarkSwordsman.GetComponent<UISprite>().color = new Color(1f, 1f, 1f, 0f);
			icon_Baphomet.GetComponent<UISprite>().color = new Color(1f, 1f, 1f, 1f);
			icon_Dullahan.GetComponent<UISprite>().color = new Color(1f, 1f, 1f, 0f);
			icon_LionKing.GetComponent<UISprite>().color = new Color(1f, 1f, 1f, 0f);	
			Panel_button_boss.GetComponent<TweenPosition>().PlayReverse();
			Panel_button_warrior.GetComponent<TweenPosition>().PlayForward();
			
			label_zengfushijian.text = "赐予增幅时间： " 
				+ ((int)Mathf.Clamp(Warrior_Baphomet.ZF_timer/60f, 0f, 59f)).ToString("00") + ":" + ((int)Mathf.Clamp(Warrior_Baphomet.ZF_timer%60f, 0f, 59f)).ToString("00");
			
			label_chongzhishijian.text = "副本重置时间： " 	
				+ ((int)Mathf.Clamp(Map_button_Baphomet.Fuben4_timer/60f, 0f, 59f)).ToString("00") + ":" + ((int)Mathf.Clamp(Map_button_Baphomet.Fuben4_timer%60f, 0f, 59f)).ToString("00");				
			
			
			break;
		case 5:
			icon_boss.GetComponent<UISprite>().color = new Color(1f, 1f, 1f, 0f);
			icon_DevilMaid.GetComponent<UISprite>().color = new Color(1f, 1f, 1f, 0f);
			icon_DragonLady.GetComponent<UISprite>().color = new Color(1f, 1f, 1f, 0f);
			icon_DarkSwordsman.GetComponent<UISprite>().color = new Color(1f, 1f, 1f, 0f);
			icon_Baphomet.GetComponent<UISprite>().color = new Color(1f, 1f, 1f, 0f);
			icon_Dullahan.GetComponent<UISprite>().color = new Color(1f, 1f, 1f, 1f);
			icon_LionKing.GetComponent<UISprite>().color = new Color(1f, 1f, 1f, 0f);	
			Panel_button_boss.GetComponent<TweenPosition>().PlayReverse();
			Panel_button_warrior.GetComponent<TweenPosition>().PlayForward();
			
			label_zengfushijian.text = "赐予增幅时间： " 
				+ ((int)Mathf.Clamp(Warrior_Dullahan.ZF_timer/60f, 0f, 59f)).ToString("00") + ":" + ((int)Mathf.Clamp(Warrior_Dullahan.ZF_timer%60f, 0f, 59f)).ToString("00");
			
			label_chongzhishijian.text = "副本重置时间： " 	
				+ ((int)Mathf.Clamp(Map_button_Dullahan.Fuben5_timer/60f, 0f, 59f)).ToString("00") + ":" + ((int)Mathf.Clamp(Map_button_Dullahan.Fuben5_timer%60f, 0f, 59f)).ToString("00");			
			
			break;
		case 6:
			icon_boss.GetComponent<UISprite>().color = new Color(1f, 1f, 1f, 0f);
			icon_DevilMaid.GetComponent<UISprite>().color = new Color(1f, 1f, 1f, 0f);
			icon_DragonLady.GetComponent<UISprite>().color = new Color(1f, 1f, 1f, 0f);
			icon_DarkSwordsman.GetComponent<UISprite>().color = new Color(1f, 1f, 1f, 0f);
			icon_Baphomet.GetComponent<UISprite>().color = new Color(1f, 1f, 1f, 0f);
			icon_Dullahan.GetComponent<UISprite>().color = new Color(1f, 1f, 1f, 0f);
			icon_LionKing.GetComponent<UISprite>().color = new Color(1f, 1f, 1f, 1f);	
			Panel_button_boss.GetComponent<TweenPosition>().PlayReverse();
			Panel_button_warrior.GetComponent<TweenPosition>().PlayForward();
			
			label_zengfushijian.text = "赐予增幅时间： " 
				+ ((int)Mathf.Clamp(Warrior_LionKing.ZF_timer/60f, 0f, 59f)).ToString("00") + ":" + ((int)Mathf.Clamp(Warrior_LionKing.ZF_timer%60f, 0f, 59f)).ToString("00");
			
			label_chongzhishijian.text = "副本重置时间： " 	
				+ ((int)Mathf.Clamp(Map_button_LionKing.Fuben6_timer/60f, 0f, 59f)).ToString("00") + ":" + ((int)Mathf.Clamp(Map_button_LionKing.Fuben6_timer%60f, 0f, 59f)).ToString("00");				
			
			
			break;
		// Any other value changes nothing here, so the icons, panels and timer labels keep
		// whatever the last valid view set.
		default:
			break;
		}

		
		// Each reset timer drops by the frame time and is held between 0 and 1800. It only counts
		// down while this Update runs, because Start adds no time for the period the screen was
		// not running.
		Map_button_DevilMaid.Fuben1_timer = Mathf.Clamp(Map_button_DevilMaid.Fuben1_timer-Time.deltaTime, 0f, 1800f);
		Map_button_DragonLady.Fuben2_timer = Mathf.Clamp(Map_button_DragonLady.Fuben2_timer-Time.deltaTime, 0f, 1800f);
		Map_button_DarkSwordsman.Fuben3_timer = Mathf.Clamp(Map_button_DarkSwordsman.Fuben3_timer-Time.deltaTime, 0f, 1800f);		
		Map_button_Baphomet.Fuben4_timer = Mathf.Clamp(Map_button_Baphomet.Fuben4_timer-Time.deltaTime, 0f, 1800f);		
		Map_button_Dullahan.Fuben5_timer = Mathf.Clamp(Map_button_Dullahan.Fuben5_timer-Time.deltaTime, 0f, 1800f);		
		Map_button_LionKing.Fuben6_timer = Mathf.Clamp(Map_button_LionKing.Fuben6_timer-Time.deltaTime, 0f, 1800f);	
		
		// Saved every frame so Start can restore the remaining time the next time this screen
		// loads.
		PlayerPrefs.SetFloat("Fuben1_timer", Map_button_DevilMaid.Fuben1_timer);
		PlayerPrefs.SetFloat("Fuben2_timer", Map_button_DragonLady.Fuben2_timer);
		PlayerPrefs.SetFloat("Fuben3_timer", Map_button_DarkSwordsman.Fuben3_timer);
		PlayerPrefs.SetFloat("Fuben4_timer", Map_button_Baphomet.Fuben4_timer);
		PlayerPrefs.SetFloat("Fuben5_timer", Map_button_Dullahan.Fuben5_timer);
		PlayerPrefs.SetFloat("Fuben6_timer", Map_button_LionKing.Fuben6_timer);		

		// Game.Helling was set to 0 at the top of this method and nothing in between changes it,
		// so the value stored here is 0.
		PlayerPrefs.SetInt("Helling", Game.Helling);			
	}
}
