/*
 * Refreshes a stats panel's labels every frame from static Player and Game values, including a
 * game-time readout and a place name picked by Game.Fuben. Clicking moves the panel to the world
 * origin and plays its alpha and scale tweens forward, but the refresh runs whether or not the
 * panel is shown.
 */
using UnityEngine;

public class UI_Main_Say_button_chakanxinxi : MonoBehaviour {

	public UIPanel panel_chakanxinxi;
	public UILabel label_name;
	public UILabel label_gameTime;
	public UILabel label_goldMax;
	public UILabel label_soulMax;
	public UILabel label_hero;
	public UILabel label_world;
	public UILabel label_fuben;
	
	void Start () {
	
	}
	
	void Update () {
		label_name.text = Player.Name;
		
		label_hero.text = (Game.Hero_QT + Game.Hero_BY + Game.Hero_HJ+ Game.Hero_CS).ToString();
		
		label_world.text = Player.SLv.ToString();
		
		label_goldMax.text = Game.Gold_Max.ToString();
		
		label_soulMax.text = Game.Soul_Max.ToString();
		
		// GameTime is split into h:mm:ss as a count of seconds. For example, 3725 gives 62 whole
		// minutes, so this branch shows hours 1, minutes 62 % 60 = 02 and seconds 3725 % 60 = 05,
		// which is 1:02:05. The clamps keep each two-digit field at 59 or below.
		if((int)(Game.GameTime/60)>=60)
		{
			label_gameTime.text = ((int)(Game.GameTime/60/60)).ToString() +":"+ (Mathf.Clamp((int)(Game.GameTime/60%60),0,59)).ToString("00")+":"+(Mathf.Clamp(Game.GameTime%60,0,59)).ToString("00");
		}
		// Below one hour the hours field is 0 and the minutes are the whole minute count, so 125
		// gives 0:02:05.
		if((int)(Game.GameTime/60)<60)
		{
			label_gameTime.text = ((int)(Game.GameTime/60/60)).ToString() +":"+ (Mathf.Clamp((int)(Game.GameTime/60),0,59)).ToString("00")+":"+(Mathf.Clamp(Game.GameTime%60,0,59)).ToString("00");
		}
		
		// Values 0 and 1 share a name, and any value outside 0 to 13 leaves the previous text in
		// place.
		switch (Game.Fuben)
		{
		case 0:
			label_fuben.text = "萨伊纳斯";
			break;
		case 1:
			label_fuben.text = "萨伊纳斯";
			break;
		case 2:
			label_fuben.text = "加鲁卡共和国";
			break;
		case 3:
			label_fuben.text = "米德加兹";
			break;
		case 4:
			label_fuben.text = "巴哈斯";
			break;
		case 5:
			label_fuben.text = "耶斯提杰";
			break;
		case 6:
			label_fuben.text = "艾恩葛朗特";
			break;
		case 7:
			label_fuben.text = "威斯兰迪 ";
			break;
		case 8:
			label_fuben.text = "达纳托斯";
			break;
		case 9:
			label_fuben.text = "阿瑟加德";
			break;
		case 10:
			label_fuben.text = "艾利亚斯";
			break;
		case 11:
			label_fuben.text = "布里甘提亚";
			break;
		case 12:
			label_fuben.text = "洛德立克";
			break;
		case 13:
			label_fuben.text = "波罗斯";
			break;
		}		
	}
	
	void OnClick()
	{
		panel_chakanxinxi.transform.position = new Vector3(0,0,0);
		panel_chakanxinxi.GetComponent<TweenAlpha>().PlayForward();
		panel_chakanxinxi.GetComponent<TweenScale>().PlayForward();
	}
}
