/*
 * Sells levels 0 to 10 of a third attack skill. The level is loaded from PlayerPrefs, and each
 * frame the squared-level cost, the display and the button state are refreshed and the level is
 * written back. A click spends the cost and raises the level by one.
 */
using UnityEngine;

public class UI_Information_look_keepup_boss3 : MonoBehaviour
{
	private int gold;
	public UILabel label_gold;
	public UILabel label_keepup;
	public UIScrollBar bar_lv;
	
	void Start()
	{
		Player.Skill_3_lv = PlayerPrefs.GetInt("Skill_3_lv");
	}
	
	
	void Update()
	{
		// At level 2: 20000 + 2*2*12500 = 70000 gold, and the label shows ATK 280%.
		gold = 20000 + Player.Skill_3_lv*Player.Skill_3_lv*12500;
		
		label_keepup.GetComponent<UILabel>().text = "ATK: "+(200+Player.Skill_3_lv*40)+"%";
		
		bar_lv.GetComponent<UIScrollBar>().barSize = Mathf.Clamp(Player.Skill_3_lv/10f, 0, 1);

		if(Player.Skill_3_lv < 10)
		{
			label_gold.GetComponent<UILabel>().text = gold.ToString();
		}
		
		if(Player.Skill_3_lv == 10)
		{
			label_gold.GetComponent<UILabel>().text = "Max";
		}
		
		if(Game.Gold < gold||Player.Skill_3_lv >= 10)
		{
			GetComponent<UIButton>().isEnabled = false;
		}
		if(Game.Gold >= gold&&Player.Skill_3_lv < 10)
		{
			GetComponent<UIButton>().isEnabled = true;
		}

		PlayerPrefs.SetInt("Skill_3_lv", Player.Skill_3_lv);
	}
	
	void OnClick()
	{
		if(Game.Gold >= gold&&Player.Skill_3_lv < 10)
		{
			Game.Gold -= gold;
			Player.Skill_3_lv ++;
		}
	}
}
