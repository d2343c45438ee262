/*
 * Drives the enemy base: its shared hit points scale with Game.YZ_Fuben_Mun, it redraws its health
 * bar and takes player hits from WarriorHit triggers. While alive it spawns three tiers of units
 * on timers picked by Game.YZ_Fuben_state. At zero hit points it sets the static Dead flag, which
 * YZ_Base checks to ignore further NpcHit triggers. It then stops spawning and emits an explosion
 * every half second at a random baozha_dian point.
 */
using UnityEngine;

public class YZ_Npc : MonoBehaviour {
	public  GameObject[] YZ_Npc_Obj_Lv1;
	public GameObject[] YZ_Npc_Obj_Lv2;
	public GameObject[] YZ_Npc_Obj_Lv3;
	int lv1_temp;
	int lv2_temp;
	int lv3_temp;
	public GameObject YZ_Npc_Csys1;
	public GameObject YZ_Npc_Csys2;
	public GameObject YZ_Npc_Csys3;
	int Csys_temp;

	float Npc_Lv1_CD=0;
	float Npc_Lv2_CD=0;
	float Npc_Lv3_CD=0;

	public static int YZ_Npc_HP = 0;
	public static int YZ_Npc_HP_Max = 0;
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
		// For example, YZ_Fuben_Mun 3 gives 1500 + 500*27 = 15000.
		YZ_Npc_HP_Max=1500+500*Game.YZ_Fuben_Mun*Game.YZ_Fuben_Mun*Game.YZ_Fuben_Mun;
		YZ_Npc_HP=YZ_Npc_HP_Max;
		Dead=false;
	}
	void Update ()
	{
		// Trigger damage can push hit points below zero; clamping here keeps both the value and
		// the bar fraction in range.
		YZ_Npc_HP = Mathf.Clamp(YZ_Npc_HP,0,YZ_Npc_HP_Max);
		Hp_Ui_bar = (float)YZ_Npc_HP / (float)YZ_Npc_HP_Max;
		Hp_bar.transform.localScale = new Vector3(Mathf.Clamp(Hp_Ui_bar,0,1),0.8f,1);
		if(YZ_Npc_HP <= 0){
			Dead = true;
			baozha_timer+=Time.deltaTime;
			if (baozha_timer>=0.5f) {
				baozha_temp=Random.Range(0,4);
				Instantiate(Effect_Dead,baozha_dian[baozha_temp].transform.position,baozha_dian[baozha_temp].transform.rotation);
				baozha_timer=0;
			}
		}
		// Spawning runs only while alive and only for states 0 and 1; any other state spawns
		// nothing. State 1 shortens the intervals: tier 1 to 4 s from 5, tier 2 to 14 s from 20,
		// tier 3 to 40 s from 50.
		if (YZ_Npc_HP>0) {
			if (Game.YZ_Fuben_state==0) {
				Npc_Lv1_CD+=Time.deltaTime;
				if (Npc_Lv1_CD>=5) {
					// Random.Range(1,3) yields 1 or 2, choosing one of the first two spawn points.
					// lv1_temp is 0..3, so YZ_Npc_Obj_Lv1 needs four prefabs.
					Csys_temp=Random.Range(1,3);
					lv1_temp=Random.Range(0,4);
					switch(Csys_temp){
					case 1:
						Instantiate(YZ_Npc_Obj_Lv1[lv1_temp],YZ_Npc_Csys1.transform.position,YZ_Npc_Csys1.transform.rotation);
						break;
					case 2:
						Instantiate(YZ_Npc_Obj_Lv1[lv1_temp],YZ_Npc_Csys2.transform.position,YZ_Npc_Csys1.transform.rotation);
						break;
					}
					Npc_Lv1_CD=0f;
				}
				Npc_Lv2_CD+=Time.deltaTime;
				// Tier 2 needs YZ_Fuben_Mun above 1, and until then its timer keeps growing
				// without reset. Its index is 0..2, so three prefabs are needed.
				if (Npc_Lv2_CD>=20&&Game.YZ_Fuben_Mun>1) {
					Csys_temp=Random.Range(1,3);
					lv2_temp=Random.Range(0,3);
					switch(Csys_temp){
					case 1:
						Instantiate(YZ_Npc_Obj_Lv2[lv2_temp],YZ_Npc_Csys1.transform.position,YZ_Npc_Csys1.transform.rotation);
						break;
					case 2:
						Instantiate(YZ_Npc_Obj_Lv2[lv2_temp],YZ_Npc_Csys2.transform.position,YZ_Npc_Csys1.transform.rotation);
						break;
					}
					Npc_Lv2_CD=0f;
				}
				Npc_Lv3_CD+=Time.deltaTime;
				// Tier 3 needs YZ_Fuben_Mun above 2, always uses the third spawn point and picks
				// one of two prefabs.
				if (Npc_Lv3_CD>=50&&Game.YZ_Fuben_Mun>2) {
					lv3_temp=Random.Range(0,2);
					Instantiate(YZ_Npc_Obj_Lv3[lv3_temp],YZ_Npc_Csys3.transform.position,YZ_Npc_Csys3.transform.rotation);
					Npc_Lv3_CD=0f;
				}
			}
			if (Game.YZ_Fuben_state==1) {
				Npc_Lv1_CD+=Time.deltaTime;
				if (Npc_Lv1_CD>=4) {
					Csys_temp=Random.Range(1,3);
					lv1_temp=Random.Range(0,4);
					switch(Csys_temp){
					case 1:
						Instantiate(YZ_Npc_Obj_Lv1[lv1_temp],YZ_Npc_Csys1.transform.position,YZ_Npc_Csys1.transform.rotation);
						break;
					case 2:
						Instantiate(YZ_Npc_Obj_Lv1[lv1_temp],YZ_Npc_Csys2.transform.position,YZ_Npc_Csys1.transform.rotation);
						break;
					}
					Npc_Lv1_CD=0f;
				}
				Npc_Lv2_CD+=Time.deltaTime;
				if (Npc_Lv2_CD>=14&&Game.YZ_Fuben_Mun>1) {
					Csys_temp=Random.Range(1,3);
					lv2_temp=Random.Range(0,3);
					switch(Csys_temp){
					case 1:
						Instantiate(YZ_Npc_Obj_Lv2[lv2_temp],YZ_Npc_Csys1.transform.position,YZ_Npc_Csys1.transform.rotation);
						break;
					case 2:
						Instantiate(YZ_Npc_Obj_Lv2[lv2_temp],YZ_Npc_Csys2.transform.position,YZ_Npc_Csys1.transform.rotation);
						break;
					}
					Npc_Lv2_CD=0f;
				}
				Npc_Lv3_CD+=Time.deltaTime;
				if (Npc_Lv3_CD>=40&&Game.YZ_Fuben_Mun>2) {
					lv3_temp=Random.Range(0,2);
					Instantiate(YZ_Npc_Obj_Lv3[lv3_temp],YZ_Npc_Csys3.transform.position,YZ_Npc_Csys3.transform.rotation);
					Npc_Lv3_CD=0f;
				}
			}
		}
	}
	void OnTriggerEnter2D(Collider2D other)
	{
		// Hits count only while the player base is alive. There is no miss roll, only a 0..100
		// crit roll against Game.Warrior_Crit, where a crit deals truncated 1.5x
		// Game.Warrior_Attack_temp.
		if(other.tag == "WarriorHit" && !YZ_Base.Dead){
			Behit_Crit_temp = Random.Range(0,101);
			if (Behit_Crit_temp > Game.Warrior_Crit) {
				YZ_Npc_HP = YZ_Npc_HP-Game.Warrior_Attack_temp;
				// The damage text and its temp code are written to HP_BeHit's static fields before
				// the Hp_Behit prefab is spawned.
				HP_BeHit.BeHit = "-"+Game.Warrior_Attack_temp.ToString();
				HP_BeHit.temp = 0;
			}
			if (Behit_Crit_temp <= Game.Warrior_Crit) {
				YZ_Npc_HP = YZ_Npc_HP-(int)(Game.Warrior_Attack_temp*1.5f);
				HP_BeHit.BeHit = "-"+((int)(Game.Warrior_Attack_temp*1.5f)).ToString();
				HP_BeHit.temp = 1;
			}
			Instantiate(Hp_Behit,transform.position,transform.rotation);
		}
	}
}
