/*
 * Sells levels 0 to 10 of a sixth attack skill. The level is loaded from PlayerPrefs, and each
 * frame Update reprices the next level, updates the display and the button state, and saves the
 * level. A click spends the cost and adds one level.
 */
using UnityEngine;

public class UI_Information_look_keepup_boss6 : MonoBehaviour
{
	private int gold;
	public UILabel label_gold;
	public UILabel label_keepup;
	public UIScrollBar bar_lv;
	
	void Start()
	{
		Player.Skill_6_lv = PlayerPrefs.GetInt("Skill_6_lv");
	}
	
	
	void Update()
	{
		// At level 2: 80000 + 2*2*36000 = 224000 gold, and the label shows ATK 42%.
		gold = 80000 + Player.Skill_6_lv*Player.Skill_6_lv*36000;
		
		label_keepup.GetComponent<UILabel>().text = "ATK: "+(30+Player.Skill_6_lv*6)+"%";
		
		bar_lv.GetComponent<UIScrollBar>().barSize = Mathf.Clamp(Player.Skill_6_lv/10f, 0, 1);
		
		if(Player.Skill_6_lv < 10)
		{
			label_gold.GetComponent<UILabel>().text = gold.ToString();
		}
		
		if(Player.Skill_6_lv == 10)
		{
			label_gold.GetComponent<UILabel>().text = "Max";
		}
		
		if(Game.Gold < gold||Player.Skill_6_lv >= 10)
		{
			GetComponent<UIButton>().isEnabled = false;
		}
		if(Game.Gold >= gold&&Player.Skill_6_lv < 10)
		{
			GetComponent<UIButton>().isEnabled = true;
		}

		PlayerPrefs.SetInt("Skill_6_lv", Player.Skill_6_lv);
	}
	
	void OnClick()
	{
		if(Game.Gold >= gold&&Player.Skill_6_lv < 10)
		{
			Game.Gold -= gold;
			Player.Skill_6_lv ++;
		}
	}
}
