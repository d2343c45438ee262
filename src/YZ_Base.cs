/*
 * Tracks the player base's shared hit points, with the maximum scaled by Game.YZ_Base_lv. Each
 * frame it redraws the health bar and applies enemy hits from NpcHit triggers. At zero it sets the
 * static Dead flag and keeps spawning explosions.
 */
using UnityEngine;

public class YZ_Base : MonoBehaviour {
	public static int YZ_Base_HP = 0;
	public static int YZ_Base_HP_Max = 0;
	public GameObject     Hp_bar;//血条
	float          Hp_Ui_bar;
	public GameObject     Hp_Behit;//血蜂窝预设
	int Behit_Crit_temp;
	public GameObject       Effect_Dead;//死爆炸

	public GameObject[] baozha_dian;
	float baozha_timer;
	int baozha_temp;
	public static bool Dead = false;//死亡计时
	void Start ()
	{
		// The maximum grows with the cube of the level: level 2 gives 1500 + 500*8 = 5500.
		YZ_Base_HP_Max=1500+500*Game.YZ_Base_lv*Game.YZ_Base_lv*Game.YZ_Base_lv;
		YZ_Base_HP=YZ_Base_HP_Max;
		Dead=false;
	}
	void Update ()
	{
		YZ_Base_HP = Mathf.Clamp(YZ_Base_HP,0,YZ_Base_HP_Max);
		Hp_Ui_bar = (float)YZ_Base_HP / (float)YZ_Base_HP_Max;
		Hp_bar.transform.localScale = new Vector3(Mathf.Clamp(Hp_Ui_bar,0,1),0.8f,1);
		if(YZ_Base_HP <= 0){
			Dead = true;
			baozha_timer+=Time.deltaTime;
			if (baozha_timer>=0.5f) {
				// Random.Range(0,4) returns 0..3, so baozha_dian needs at least four points; one
				// explosion spawns every half second.
				baozha_temp=Random.Range(0,4);
				Instantiate(Effect_Dead,baozha_dian[baozha_temp].transform.position,baozha_dian[baozha_temp].transform.rotation);
				baozha_timer=0;
			}
		}
	}
	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.tag == "NpcHit" && !YZ_Npc.Dead){
			// The roll is 0..100, with no miss roll. A roll at or below Game.Npc_Crit deals 1.5x
			// Game.Npc_Attack_temp, truncated, so 25 becomes 37.
			Behit_Crit_temp = Random.Range(0,101);
			if (Behit_Crit_temp > Game.Npc_Crit) {
				YZ_Base_HP = YZ_Base_HP-Game.Npc_Attack_temp;
				HP_BeHit_warrior.BeHit = "-"+Game.Npc_Attack_temp.ToString();
				HP_BeHit_warrior.temp = 0;
			}
			if (Behit_Crit_temp <= Game.Npc_Crit) {
				YZ_Base_HP = YZ_Base_HP-(int)(Game.Npc_Attack_temp*1.5f);
				HP_BeHit_warrior.BeHit = "-"+((int)(Game.Npc_Attack_temp*1.5f)).ToString();
				HP_BeHit_warrior.temp = 1;
			}
			Instantiate(Hp_Behit,transform.position,transform.rotation);
			}
	}
}
