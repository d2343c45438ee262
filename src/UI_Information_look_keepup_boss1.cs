/*
 * Sells levels 0 to 10 of one attack skill. The level is loaded from PlayerPrefs on start, and
 * each frame the cost (a base plus the level squared times a step), the labels and the bar are
 * refreshed and the level is saved. A click buys one level when it is affordable.
 */
using UnityEngine;

public class UI_Information_look_keepup_boss1 : MonoBehaviour
{
	private int gold;
	public UILabel label_gold;
	public UILabel label_keepup;
	public UIScrollBar bar_lv;

	void Start()
	{
		Player.Skill_1_lv = PlayerPrefs.GetInt("Skill_1_lv");
	}


	void Update()
	{
		// At level 3: 10000 + 3*3*8000 = 82000 gold, and the label shows ATK 160%.
		gold = 10000 + Player.Skill_1_lv*Player.Skill_1_lv*8000;

		label_keepup.GetComponent<UILabel>().text = "ATK: "+(100+Player.Skill_1_lv*20)+"%";

		bar_lv.GetComponent<UIScrollBar>().barSize = Mathf.Clamp(Player.Skill_1_lv/10f, 0, 1);

		if(Player.Skill_1_lv < 10)
		{
			label_gold.GetComponent<UILabel>().text = gold.ToString();
		}

		if(Player.Skill_1_lv == 10)
		{
			label_gold.GetComponent<UILabel>().text = "Max";
		}

		if(Game.Gold < gold||Player.Skill_1_lv >= 10)
		{
			GetComponent<UIButton>().isEnabled = false;
		}
		if(Game.Gold >= gold&&Player.Skill_1_lv < 10)
		{
			GetComponent<UIButton>().isEnabled = true;
		}

		PlayerPrefs.SetInt("Skill_1_lv", Player.Skill_1_lv);
	}

	void OnClick()
	{
		if(Game.Gold >= gold&&Player.Skill_1_lv < 10)
		{
			Game.Gold -= gold;
			Player.Skill_1_lv ++;
		}
	}
}
