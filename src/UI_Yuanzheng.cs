/*
 * Draws the expedition map screen each frame. The stamina bar and recovery countdown come from
 * Game.YZ_tili and Game.YZ_tili_timer. The target name, prerequisite and description are picked by
 * Game.YZ_Fuben_Mun. It only reads game state and rewrites labels every frame, so changes made
 * elsewhere appear on the next frame.
 */
using UnityEngine;

public class UI_Yuanzheng : MonoBehaviour {
	
	public UILabel YZ_tili_timer_label;
	public UIScrollBar YZ_tili_bar;
	
	public UILabel YZ_map_tag;
	public UILabel YZ_map_tip1;
	public UILabel YZ_map_tip2;
	
	// Update is called once per frame
	void Update () {
		
		// Stamina counts out of 3, e.g. 2 stamina fills two thirds of the bar. Values above 3
		// still show a full bar.
		YZ_tili_bar.barSize = Mathf.Clamp((float)Game.YZ_tili/3f,0f,1f);
		
		if(Game.YZ_tili < 3){
			// Formats the recovery timer as mm:ss with each part clamped to 0–59, e.g. 125 gives
			// 02:05.
			YZ_tili_timer_label.text = "恢复体力： "+((int)Mathf.Clamp(Game.YZ_tili_timer/60,0,59)).ToString("00")+":"+((int)Mathf.Clamp(Game.YZ_tili_timer%60,0,59)).ToString("00");
		}
		// At 3 or more the countdown is replaced by the full-stamina message.
		if(Game.YZ_tili >= 3){
			YZ_tili_timer_label.text = "体力已满";
		}
		
		// Stages 0 and 1 share the first target. From stage 2 on, the first tip names the previous
		// stage's target as the one to defeat. Values outside 0–13 leave the labels as last
		// written.
		switch(Game.YZ_Fuben_Mun){
			case 0:
			YZ_map_tag.text = "目标： 萨伊纳斯";
			YZ_map_tip1.text = "无";
			YZ_map_tip2.text = "位于沿海的富饶之都，经济繁华，是闻名世界的小国，盛产热带水果和加工海产，多国商人都在此地经商。军事力量很弱，但国王深得民心，若王国受到侵袭，人们会立刻为迎战。";
			break;
			case 1:
			YZ_map_tag.text = "目标： 萨伊纳斯";
			YZ_map_tip1.text = "无";
			YZ_map_tip2.text = "位于沿海的富饶之都，经济繁华，是闻名世界的小国，盛产热带水果和加工海产，多国商人都在此地经商。军事力量很弱，但国王深得民心，若王国受到侵袭，人们会立刻为迎战。";
			break;
			case 2:
			YZ_map_tag.text = "目标： 加鲁卡共和国";
			YZ_map_tip1.text = "消灭 萨伊纳斯勇者";
			YZ_map_tip2.text = "位于一座被大量森林覆盖的热带岛屿，是充满了原始野性风味的冒险天堂，由多个小部落组成，人们崇尚力量，一直是周边国家的心腹大患。";
			break;
			case 3:
			YZ_map_tag.text = "目标： 米德加兹帝国";
			YZ_map_tip1.text = "消灭 加鲁卡共和国勇者";
			YZ_map_tip2.text = "世界的经济大国，同时也是世界的军事大国，攻守并重，在其国王（克洛伊三世）带领下的军团威震一片，拥有先进火器。";
			break;
			case 4:
			YZ_map_tag.text = "目标： 巴哈斯王国";
			YZ_map_tip1.text = "消灭 米德加兹勇者";
			YZ_map_tip2.text = "中央集权式国家,大量剥夺了无能贵族的爵位，大大加强了皇帝的权威，常年侵略周边王国。对世界已形成巨大威胁，一直以来依靠米德加兹帝国克制。";
			break;
			case 5:
			YZ_map_tag.text = "目标： 耶斯提杰";
			YZ_map_tip1.text = "消灭 巴哈斯勇者";
			YZ_map_tip2.text = "国境辽阔，物资丰富，一直是众多战争国家的掠夺对象，其军事力量较弱，仅依靠传说的“十三大骑士团”，尽管其强大却无法保护王国。";
			break;
			case 6:
			YZ_map_tag.text = "目标： 艾恩葛朗特王国";
			YZ_map_tip1.text = "消灭 耶斯提杰勇者";
			YZ_map_tip2.text = "处于高地的王国，人们皆精通剑术，更有传说级的黑衣剑士，国王(恩菲雷亚)年轻时曾击败无数恶魔。";
			break;
			case 7:
			YZ_map_tag.text = "目标： 威斯兰迪勇者";
			YZ_map_tip1.text = "消灭 艾恩葛朗特勇者";
			YZ_map_tip2.text = "历史古老的国家，拥有其独特的文化，以华丽服饰和建筑著称，旗下“四圣者”，各拥有相符相克的魔法力量。";
			break;
			case 8:
			YZ_map_tag.text = "目标： 达纳托斯";
			YZ_map_tip1.text = "消灭 威斯兰迪勇者";
			YZ_map_tip2.text = "亡者国度之称，是个贫瘠的国家，却拥有与之不符的强大战斗力，其国王（佩修梅尔）是人类与魔族的结晶，拥有强大的恶魔力量，本性暴戾却也有人类的情感。";
			break;
			case 9:
			YZ_map_tag.text = "目标： 阿瑟加德";
			YZ_map_tip1.text = "消灭 达纳托斯勇者";
			YZ_map_tip2.text = "与传说众神的居住地同名，但其实力已值得拥有此名字，这是一个由勇者组成的国家，严格上说甚至不能被称为国家，但其人口众多且由大勇者（洛克布鲁斯）带领下，有条理地发展中……";
			break;
			case 10:
			YZ_map_tag.text = "目标： 艾利亚斯王国";
			YZ_map_tip1.text = "消灭 阿瑟加德勇者";
			YZ_map_tip2.text = "精灵族的国度，擅长魔法和箭术，更有仙境之称，女王（伊薇露艾）是本国最强的魔法师，更是倾国倾城的美女";
			break;
			case 11:
			YZ_map_tag.text = "目标： 布里甘提亚";
			YZ_map_tip1.text = "消灭 艾利亚斯勇者";
			YZ_map_tip2.text = "巨人族的国度，处于冰雪地区，长年极度严寒，少与外界有交流，人们虽然体型巨大，却是善良可亲，喜爱动物。";
			break;
			case 12:
			YZ_map_tag.text = "目标： 洛德立克王国";
			YZ_map_tip1.text = "消灭 布里甘提亚勇者";
			YZ_map_tip2.text = "处于火山地带的王国，拥有龙族之称，千百年来由传说光龙（利古里多）守护，人们也拥有几乎接近龙的能力，其上级战士更是无人能敌。";
			break;
			case 13:
			YZ_map_tag.text = "目标： 波罗斯帝国";
			YZ_map_tip1.text = "消灭 洛德立克勇者";
			YZ_map_tip2.text = "神之帝国,处于云端之地，仅少数人获知的传说级国度，其资料稀少，只有极少的文献有提及……";
			break;
		}
		
	}
}
