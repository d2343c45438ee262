/*
 * An auto-battle toggle button whose per-frame Update, while the static state flag is on, fires up
 * to three skills by cooldown for whichever character Game.Map_Mun selects. Each firing plays an
 * animation and stores a rolled damage value in Player.Attack_temp or Game.Warrior_Attack_temp. It
 * also spawns effect prefabs at the caster and at the Npc_Csys slots named by UI_Pointer_playing.
 * On maps 2 to 7 it also spends a Game.WP_chirezhixue item to heal that warrior when health drops
 * low. OnClick flips state only when AppStore.VIPtimer is positive, then locks the button for one
 * second through the on/timer pair.
 */
using System;
using UnityEngine;

public class UI_button_auto : MonoBehaviour
{

	/// <summary>
	/// Static, so every instance shares it and other classes can read it. Start resets it to false,
	/// so auto battle is always off when a scene with this button begins.
	/// </summary>
	static public bool state=false;
	/// <summary>
	/// Seconds since the last accepted click; Update counts it only while on is true and zeroes it
	/// when the one-second lock ends.
	/// </summary>
	private float timer;
	/// <summary>
	/// Set by OnClick after each accepted toggle, and cleared by Update after one second. While it
	/// is true, OnClick ignores clicks and Update keeps this object's UIButton disabled.
	/// </summary>
	private bool on;
	/// <summary>
	/// Exactly one of these two sprites is shown at a time: Update sets alpha 1 on one and alpha 0
	/// on the other each frame, according to state.
	/// </summary>
	public UISprite auto_off;
	public UISprite auto_on;
	/// <summary>
	/// Update and OnClick index entries 0 through 6 directly, so this array needs at least seven
	/// entries, each with a UIButton component.
	/// </summary>
	public UIButton[] skill_button;
	/// <summary>
	/// Target anchors for hit effects, indexed by UI_Pointer_playing.Pointer and tag2_Hit and, for
	/// map 4 skill 3, by 0 to 4. It needs five entries, and index 5 is never used, because every
	/// branch first checks that the index is not 5.
	/// </summary>
	public GameObject[] Npc_Csys;
	//技能
	//鬼畜英雄勇者
	public Animator Boss_an;
	/// <summary>
	/// Map 1 fires skills 1 and 2 from Boss_Csys1 and skill 3 from Boss_Csys2.
	/// </summary>
	public GameObject Boss_Csys1;
	public GameObject Boss_Csys2;
	public GameObject Boss_Skill_Fire1_Effect;
	public GameObject Boss_Skill_Hit1_Effect;
	public GameObject Boss_Skill_BeHit1_Effect;
	public GameObject Boss_Skill_Fire2_Effect;
	public GameObject Boss_Skill_Hit2_Effect;
	public GameObject Boss_Skill_BeHit2_Effect;
	public GameObject Boss_Skill_Fire3_Effect;
	public GameObject Boss_Skill_Hit3_Effect;
	public GameObject Boss_Skill_BeHit3_Effect;

	//恢复药水
	public GameObject HpUp;
	/// <summary>
	/// HpUp_Effect and HpUp are both spawned by the healing blocks of maps 2 to 7, with
	/// HpUp_Effect's rotation used for both.
	/// </summary>
	public GameObject HpUp_Effect;
	/// <summary>
	/// Found by name in Start, so the healing blocks depend on a scene object with exactly that
	/// name existing when this button starts.
	/// </summary>
	private GameObject Hit_WarriorFuBen_Dian;
	//恶魔女仆
	public Animator DevilMaid_an;
	public GameObject DevilMaid_Say_Hit;
	public GameObject DevilMaid_Csys;
	public GameObject DevilMaid_Skill_Fire1_Effect;
	public GameObject DevilMaid_Skill_Hit1_Effect;
	public GameObject DevilMaid_Skill_BeHit1_Effect;
	public GameObject DevilMaid_Skill_Fire2_Effect;
	public GameObject DevilMaid_Skill_Hit2_Effect;
	public GameObject DevilMaid_Skill_BeHit2_Effect;
	public GameObject DevilMaid_Skill_Fire3_Effect;
	public GameObject DevilMaid_Skill_Hit3_Effect;
	public GameObject DevilMaid_Skill_BeHit3_Effect;
	//龙女
	public Animator DragonLady_an;
	public GameObject DragonLady_Say_Hit;
	public GameObject DragonLady_Csys;
	public GameObject DragonLady_Skill_Fire1_Effect;
	public GameObject DragonLady_Skill_Hit1_Effect;
	public GameObject DragonLady_Skill_BeHit1_Effect;
	public GameObject DragonLady_Skill_Fire2_Effect;
	public GameObject DragonLady_Skill_Hit2_Effect;
	public GameObject DragonLady_Skill_BeHit2_Effect;
	public GameObject DragonLady_Skill_Fire3_Effect;
	public GameObject DragonLady_Skill_Hit3_Effect;
	public GameObject DragonLady_Skill_BeHit3_Effect;

	//黑暗剑士
	public Animator DarkSwordsman_an;
	public GameObject DarkSwordsman_Say_Hit;
	public GameObject DarkSwordsman_Csys;
	public GameObject DarkSwordsman_Skill_Fire1_Effect;
	public GameObject DarkSwordsman_Skill_Hit1_Effect;
	public GameObject DarkSwordsman_Skill_BeHit1_Effect;
	public GameObject DarkSwordsman_Skill_Fire2_Effect;
	public GameObject DarkSwordsman_Skill_Hit2_Effect;
	public GameObject DarkSwordsman_Skill_BeHit2_Effect;
	public GameObject DarkSwordsman_Skill_Fire3_Effect;
	public GameObject DarkSwordsman_Skill_Hit3_Effect;
	public GameObject DarkSwordsman_Skill_BeHit3_Effect;

	//恶魔
	public Animator Baphomet_an;
	public GameObject Baphomet_Say_Hit;
	public GameObject Baphomet_Csys;
	public GameObject Baphomet_Skill_Fire1_Effect;
	public GameObject Baphomet_Skill_Hit1_Effect;
	public GameObject Baphomet_Skill_BeHit1_Effect;
	public GameObject Baphomet_Skill_Fire2_Effect;
	public GameObject Baphomet_Skill_Hit2_Effect;
	public GameObject Baphomet_Skill_BeHit2_Effect;
	public GameObject Baphomet_Skill_Fire3_Effect;
	public GameObject Baphomet_Skill_Hit3_Effect;
	public GameObject Baphomet_Skill_BeHit3_Effect;

	//疾风骑士
	public Animator Dullahan_an;
	public GameObject Dullahan_Say_Hit;
	public GameObject Dullahan_Csys;
	public GameObject Dullahan_Skill_Fire1_Effect;
	public GameObject Dullahan_Skill_Hit1_Effect;
	public GameObject Dullahan_Skill_BeHit1_Effect;
	public GameObject Dullahan_Skill_Fire2_Effect;
	public GameObject Dullahan_Skill_Hit2_Effect;
	public GameObject Dullahan_Skill_BeHit2_Effect;
	public GameObject Dullahan_Skill_Fire3_Effect;
	public GameObject Dullahan_Skill_Hit3_Effect;
	public GameObject Dullahan_Skill_BeHit3_Effect;

	//狮子王
	public Animator LionKing_an;
	public GameObject LionKing_Say_Hit;
	public GameObject LionKing_Csys;
	public GameObject LionKing_Skill_Fire1_Effect;
	public GameObject LionKing_Skill_Hit1_Effect;
	public GameObject LionKing_Skill_BeHit1_Effect;
	public GameObject LionKing_Skill_Fire2_Effect;
	public GameObject LionKing_Skill_Hit2_Effect;
	public GameObject LionKing_Skill_BeHit2_Effect;
	public GameObject LionKing_Skill_Fire3_Effect;
	public GameObject LionKing_Skill_Hit3_Effect;
	public GameObject LionKing_Skill_BeHit3_Effect;
	

	//冷却中
	private float cd_1;
	private float cd_2;
	private float cd_3;
	// Use this for initialization
	void Start ()
	{
		// Resetting the shared static flag here means auto mode never carries over from a previous
		// scene into this one.
		state=false;
		// GameObject.Find runs once; if no object has this name the field stays null, and a later
		// heal on maps 2 to 7 would fail when it reads its transform.
		Hit_WarriorFuBen_Dian = GameObject.Find("Hit_WarriorFuBen_Dian");
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Disabling every frame, rather than once in OnClick, keeps the button greyed out even if
		// something else re-enables it during the one-second lock.
		if(on)
			GetComponent<UIButton>().isEnabled=false;
		if (on) 
		{
			
			// Time.deltaTime scales with Time.timeScale, so the lock lasts one second of game time
			// rather than real time.
			timer += Time.deltaTime;

			
			// After one second the lock clears, and the next click can toggle state again.
			if (timer>=1)
			{
				timer=0;
				on=false;

				GetComponent<UIButton>().isEnabled=true;
			}
		}


		// These two separate checks pick the visible sprite. Since state is a bool, exactly one of
		// them applies each frame.
		if (state==false)
		{
			auto_off.color=new Color(1,1,1,1);
			auto_on.color=new Color(1,1,1,0);
		}
		if (state==true)
		{
			auto_off.color=new Color(1,1,1,0);
			auto_on.color=new Color(1,1,1,1);
			
			// Skill buttons are disabled every frame while auto runs, so manual casts can't
			// happen. Only OnClick's turn-off branch re-enables them; simply setting state to
			// false elsewhere would leave them disabled.
			skill_button[0].GetComponent<UIButton>().isEnabled=false;
			skill_button[1].GetComponent<UIButton>().isEnabled=false;
			skill_button[2].GetComponent<UIButton>().isEnabled=false;
			skill_button[3].GetComponent<UIButton>().isEnabled=false;
			skill_button[4].GetComponent<UIButton>().isEnabled=false;
			skill_button[5].GetComponent<UIButton>().isEnabled=false;
			skill_button[6].GetComponent<UIButton>().isEnabled=false;
			#region 鬼畜英雄勇者
			// Only one Map_Mun block runs per frame. Map 1 uses Player's stats and
			// Player.Attack_temp and has no healing step, while maps 2 to 7 use their Warrior_
			// class and Game.Warrior_Attack_temp.
			if (Game.Map_Mun==1)
			{
				//冷却时间
				cd_3 += Time.deltaTime;
				// The cooldown shrinks by 1.5 s per level and is clamped to 5..15.1 s: level 0
				// gives 15.1, level 4 gives 9.1, and level 7 gives 4.6, which is raised to 5.
				// Skill 3 is checked before 2 and 1 and sets Hiting, so when several are ready in
				// one frame only the highest fires. The others keep accumulating and fire once
				// Hiting is false again.
				if (cd_3>=Mathf.Clamp(15.1f-1.5f*Player.Skill_3_lv,5f,15.1f)&& UI_Pointer_playing.Pointer!=5&&!Player.Hiting&&Player.Hp>0)
				{
					Boss_an.Play("Skill34");
					Player.Hiting=true;
					
					// Skill 3 is the only map 1 skill fired from Boss_Csys2.
					Instantiate(Boss_Skill_Fire3_Effect,Boss_Csys2.transform.position,Boss_Csys2.transform.rotation);
					
					// Range on ints includes the minimum and excludes the maximum. With Attack 100
					// and level 2 the base is 140, so the roll is 126..153 and the doubled result
					// is 252..306.
					Player.Attack_temp=UnityEngine.Random.Range((int)((Player.Attack+Player.Attack*0.2*Player.Skill_3_lv)*0.9),(int)((Player.Attack+Player.Attack*0.2*Player.Skill_3_lv)*1.1))*2;
					
					Instantiate(Boss_Skill_Hit3_Effect,Npc_Csys[UI_Pointer_playing.Pointer].transform.position,Boss_Skill_Hit3_Effect.transform.rotation);
					Instantiate(Boss_Skill_BeHit3_Effect,Npc_Csys[UI_Pointer_playing.Pointer].transform.position,Boss_Skill_BeHit3_Effect.transform.rotation);
					
					// A tag2_Hit of 5 means there is no second target. Otherwise the hit and
					// be-hit effects are also spawned on the second Npc_Csys slot.
					if (UI_Pointer_playing.tag2_Hit!=5)
					{
						Player.Attack_temp=UnityEngine.Random.Range((int)((Player.Attack+Player.Attack*0.2*Player.Skill_3_lv)*0.9),(int)((Player.Attack+Player.Attack*0.2*Player.Skill_3_lv)*1.1))*2;
						
						Instantiate(Boss_Skill_Hit3_Effect,Npc_Csys[UI_Pointer_playing.tag2_Hit].transform.position,Boss_Skill_Hit3_Effect.transform.rotation);
						Instantiate(Boss_Skill_BeHit3_Effect,Npc_Csys[UI_Pointer_playing.tag2_Hit].transform.position,Boss_Skill_BeHit3_Effect.transform.rotation);
					}
					
					// Zeroing only after a successful cast means a blocked skill stays ready and
					// fires on the first frame its conditions allow.
					cd_3=0;
				}
				cd_2 += Time.deltaTime;
				// Cooldown is 6.1 s minus 0.6 s per level, clamped to 3..6.1. Level 5 gives 3.1 s,
				// and level 6 would give 2.5 s, raised to 3.
				if (cd_2>=Mathf.Clamp(6.1f-0.6f*Player.Skill_2_lv,3,6.1f)&& UI_Pointer_playing.Pointer!=5&&!Player.Hiting&&Player.Hp>0)
				{
					Boss_an.Play("Skill12");
					Player.Hiting=true;
					
					// The integer roll is multiplied by 1.5 as a double and then truncated. For
					// example, a roll of 125 gives 187.5, which becomes 187.
					Player.Attack_temp=(int)(UnityEngine.Random.Range((int)((Player.Attack+Player.Attack*0.2*Player.Skill_2_lv)*0.9),(int)((Player.Attack+Player.Attack*0.2*Player.Skill_2_lv)*1.1))*1.5);
					
					Instantiate(Boss_Skill_Fire2_Effect,Boss_Csys1.transform.position,Boss_Csys1.transform.rotation);
					Instantiate(Boss_Skill_Hit2_Effect,Npc_Csys[UI_Pointer_playing.Pointer].transform.position,Boss_Skill_Hit2_Effect.transform.rotation);
					Instantiate(Boss_Skill_BeHit2_Effect,Npc_Csys[UI_Pointer_playing.Pointer].transform.position,Boss_Skill_BeHit2_Effect.transform.rotation);
					
					cd_2=0;
				}
				cd_1 += Time.deltaTime;
				// Skill 1 cooldown is 3.1 s minus 0.3 s per level, with a floor of 2 s, which is
				// reached from level 4 on (3.1 - 1.2 = 1.9, raised to 2).
				if (cd_1>=Mathf.Clamp(3.1f-0.3f*Player.Skill_1_lv,2,3.1f)&& UI_Pointer_playing.Pointer!=5&&!Player.Hiting&&Player.Hp>0)
				{
					Boss_an.Play("Skill12");
					Player.Hiting=true;
					
					// This is the unscaled roll: ±10% around Attack raised by 20% per skill-1
					// level.
					Player.Attack_temp=UnityEngine.Random.Range((int)((Player.Attack+Player.Attack*0.2*Player.Skill_1_lv)*0.9),(int)((Player.Attack+Player.Attack*0.2*Player.Skill_1_lv)*1.1));
					
					Instantiate(Boss_Skill_Fire1_Effect,Boss_Csys1.transform.position,Boss_Csys1.transform.rotation);
					Instantiate(Boss_Skill_Hit1_Effect,Npc_Csys[UI_Pointer_playing.Pointer].transform.position,Boss_Skill_Hit1_Effect.transform.rotation);
					Instantiate(Boss_Skill_BeHit1_Effect,Npc_Csys[UI_Pointer_playing.Pointer].transform.position,Boss_Skill_BeHit1_Effect.transform.rotation);
					
					cd_1=0;
				}
			}
			#endregion
			
			
			#region 恶魔女仆
			// Maps 2 to 7 share one shape: a healing check, holding BS_timer at 0, then skills 3,
			// 2 and 1 gated by the warrior's own Hiting and Hp.
			if (Game.Map_Mun==2)
			{
				// The heal triggers only below 30% of HpMax, with at least one item, and while the
				// warrior is still alive. With HpMax 1000 and Hp 250, one item is used and Hp
				// becomes 550. Because Hp starts below 30% and gains 30%, the result stays under
				// 60% of HpMax.
				if (Warrior_DevilMaid.Hp<Warrior_DevilMaid.HpMax*0.3&&Game.WP_chirezhixue>=1&&Warrior_DevilMaid.Hp>0)
				{
					Game.WP_chirezhixue--;
					// The same truncated amount is used for the heal and for the "+N" text, so the
					// number shown matches the health gained.
					Warrior_DevilMaid.Hp+=(int)(Warrior_DevilMaid.HpMax*0.3);
					//恢复显示
					HP_BeHit_warrior.BeHit="+"+(int)(Warrior_DevilMaid.HpMax*0.3);
					HP_BeHit_warrior.temp=2;
					
					Instantiate(HpUp_Effect,Hit_WarriorFuBen_Dian.transform.position,HpUp_Effect.transform.rotation);
					Instantiate(HpUp,Hit_WarriorFuBen_Dian.transform.position,HpUp_Effect.transform.rotation);
				}
				//自动后技能攻击会监听bs_timer小于0完成目标行动
				Warrior_DevilMaid.BS_timer=0;

				//冷却时间
				cd_3 += Time.deltaTime;
				// Skill 3 here has a cooldown of 9.1 s minus 0.9 s per level, with a 5.5 s floor
				// reached at level 4 (9.1 - 3.6 = 5.5).
				if (cd_3>=Mathf.Clamp(9.1f-0.9f*Warrior_DevilMaid.Skill_3_lv,5.5f,9.1f)&& UI_Pointer_playing.Pointer!=5&&!Warrior_DevilMaid.Hiting&&Warrior_DevilMaid.Hp>0)
				{
					DevilMaid_an.Play("Hit");
					
					// The speech prefab spawns at this button's own transform, not at the
					// character, and every map 2 to 7 skill does the same.
					Instantiate(DevilMaid_Say_Hit,transform.position,transform.rotation);
					
					Warrior_DevilMaid.Hiting=true;
					
					// This damage roll reads Skill_3_lv, and the result is scaled
					// by 1.5 before the cast to int.
					Game.Warrior_Attack_temp=(int)(UnityEngine.Random.Range((int)((Warrior_DevilMaid.Attack+Warrior_DevilMaid.Attack*0.2*Warrior_DevilMaid.Skill_3_lv)*0.9),(int)((Warrior_DevilMaid.Attack+Warrior_DevilMaid.Attack*0.2*Warrior_DevilMaid.Skill_3_lv)*1.1))*1.5);
					
					Instantiate(DevilMaid_Skill_Fire3_Effect,DevilMaid_Csys.transform.position,DevilMaid_Csys.transform.rotation);
					
					Instantiate(DevilMaid_Skill_Hit3_Effect,Npc_Csys[UI_Pointer_playing.Pointer].transform.position,DevilMaid_Skill_Hit3_Effect.transform.rotation);
					Instantiate(DevilMaid_Skill_BeHit3_Effect,Npc_Csys[UI_Pointer_playing.Pointer].transform.position,DevilMaid_Skill_BeHit3_Effect.transform.rotation);
					
					// On this map both skill 3 and skill 2 also strike the second target when
					// tag2_Hit is not 5; skill 1 stays single-target.
					if (UI_Pointer_playing.tag2_Hit!=5)
					{
						Instantiate(DevilMaid_Skill_Hit3_Effect,Npc_Csys[UI_Pointer_playing.tag2_Hit].transform.position,DevilMaid_Skill_Hit3_Effect.transform.rotation);
						Instantiate(DevilMaid_Skill_BeHit3_Effect,Npc_Csys[UI_Pointer_playing.tag2_Hit].transform.position,DevilMaid_Skill_BeHit3_Effect.transform.rotation);
					}
					
					cd_3=0;
				}
				cd_2 += Time.deltaTime;
				// The floor is 3.5 s, reached at level 5 (6.1 - 3.0 = 3.1, raised to 3.5).
				if (cd_2>=Mathf.Clamp(6.1f-0.6f*Warrior_DevilMaid.Skill_2_lv,3.5f,6.1f)&& UI_Pointer_playing.Pointer!=5&&!Warrior_DevilMaid.Hiting&&Warrior_DevilMaid.Hp>0)
				{
					DevilMaid_an.Play("Hit");
					
					Instantiate(DevilMaid_Say_Hit,transform.position,transform.rotation);
					
					Warrior_DevilMaid.Hiting=true;
					
					Game.Warrior_Attack_temp=UnityEngine.Random.Range((int)((Warrior_DevilMaid.Attack+Warrior_DevilMaid.Attack*0.2*Warrior_DevilMaid.Skill_2_lv)*0.9),(int)((Warrior_DevilMaid.Attack+Warrior_DevilMaid.Attack*0.2*Warrior_DevilMaid.Skill_2_lv)*1.1));
					
					Instantiate(DevilMaid_Skill_Fire2_Effect,DevilMaid_Csys.transform.position,DevilMaid_Csys.transform.rotation);
					Instantiate(DevilMaid_Skill_Hit2_Effect,Npc_Csys[UI_Pointer_playing.Pointer].transform.position,DevilMaid_Skill_Hit2_Effect.transform.rotation);
					Instantiate(DevilMaid_Skill_BeHit2_Effect,Npc_Csys[UI_Pointer_playing.Pointer].transform.position,DevilMaid_Skill_BeHit2_Effect.transform.rotation);
					if (UI_Pointer_playing.tag2_Hit!=5)
					{
						Instantiate(DevilMaid_Skill_Hit2_Effect,Npc_Csys[UI_Pointer_playing.tag2_Hit].transform.position,DevilMaid_Skill_Hit2_Effect.transform.rotation);
						Instantiate(DevilMaid_Skill_BeHit2_Effect,Npc_Csys[UI_Pointer_playing.tag2_Hit].transform.position,DevilMaid_Skill_BeHit2_Effect.transform.rotation);
					}
					cd_2=0;
				}
				cd_1 += Time.deltaTime;
				// Skill 1 on this map matches map 1's 2 s floor, while maps 3 to 5 use 2.5 s and
				// maps 6 and 7 use 3.5 s.
				if (cd_1>=Mathf.Clamp(3.1f-0.3f*Warrior_DevilMaid.Skill_1_lv,2,3.1f)&& UI_Pointer_playing.Pointer!=5&&!Warrior_DevilMaid.Hiting&&Warrior_DevilMaid.Hp>0)
				{
					DevilMaid_an.Play("Hit");
					
					Instantiate(DevilMaid_Say_Hit,transform.position,transform.rotation);
					
					Warrior_DevilMaid.Hiting=true;
					
					Game.Warrior_Attack_temp=UnityEngine.Random.Range((int)((Warrior_DevilMaid.Attack+Warrior_DevilMaid.Attack*0.2*Warrior_DevilMaid.Skill_1_lv)*0.9),(int)((Warrior_DevilMaid.Attack+Warrior_DevilMaid.Attack*0.2*Warrior_DevilMaid.Skill_1_lv)*1.1));
					
					Instantiate(DevilMaid_Skill_Fire1_Effect,DevilMaid_Csys.transform.position,DevilMaid_Csys.transform.rotation);
					Instantiate(DevilMaid_Skill_Hit1_Effect,Npc_Csys[UI_Pointer_playing.Pointer].transform.position,DevilMaid_Skill_Hit1_Effect.transform.rotation);
					Instantiate(DevilMaid_Skill_BeHit1_Effect,Npc_Csys[UI_Pointer_playing.Pointer].transform.position,DevilMaid_Skill_BeHit1_Effect.transform.rotation);
					
					cd_1=0;
				}
			}
			#endregion

			
			#region 龙女
			// On maps 3 to 7, skills spawn only fire and be-hit effects; no separate hit effect is
			// used at the target.
			if (Game.Map_Mun==3)
			{
				if (Warrior_DragonLady.Hp<Warrior_DragonLady.HpMax*0.3&&Game.WP_chirezhixue>=1&&Warrior_DragonLady.Hp>0)
				{
					Game.WP_chirezhixue--;
					Warrior_DragonLady.Hp+=(int)(Warrior_DragonLady.HpMax*0.3);
					//恢复显示
					HP_BeHit_warrior.BeHit="+"+(int)(Warrior_DragonLady.HpMax*0.3);
					HP_BeHit_warrior.temp=2;
					
					Instantiate(HpUp_Effect,Hit_WarriorFuBen_Dian.transform.position,HpUp_Effect.transform.rotation);
					Instantiate(HpUp,Hit_WarriorFuBen_Dian.transform.position,HpUp_Effect.transform.rotation);
				}
				//自动后技能攻击会监听bs_timer小于0完成目标行动
				Warrior_DragonLady.BS_timer=0;

				//冷却时间
				cd_3 += Time.deltaTime;
				// Skill 3 cooldown is 12.1 s minus 1.2 s per level, clamped to 6.5..12.1, so level
				// 4 gives 7.3 s and level 5 reaches the floor.
				if (cd_3>=Mathf.Clamp(12.1f-1.2f*Warrior_DragonLady.Skill_3_lv,6.5f,12.1f)&& UI_Pointer_playing.Pointer!=5&&!Warrior_DragonLady.Hiting&&Warrior_DragonLady.Hp>0)
				{
					DragonLady_an.Play("Hit");
					
					Warrior_DragonLady.Hiting=true;
					
					Instantiate(DragonLady_Say_Hit,transform.position,transform.rotation);
					
					// Skill 3 here scales by 40% of Attack per level instead of 20%. With Attack
					// 100 and level 3 the base is 220, and the roll is 198..241.
					Game.Warrior_Attack_temp=UnityEngine.Random.Range((int)((Warrior_DragonLady.Attack+Warrior_DragonLady.Attack*0.4*Warrior_DragonLady.Skill_3_lv)*0.9),(int)((Warrior_DragonLady.Attack+Warrior_DragonLady.Attack*0.4*Warrior_DragonLady.Skill_3_lv)*1.1));
					
					Instantiate(DragonLady_Skill_Fire3_Effect,DragonLady_Csys.transform.position,DragonLady_Csys.transform.rotation);
					
					// Skill 3 here marks only the primary target; only skill 2 checks tag2_Hit on
					// this map.
					Instantiate(DragonLady_Skill_BeHit3_Effect,Npc_Csys[UI_Pointer_playing.Pointer].transform.position,DragonLady_Skill_BeHit3_Effect.transform.rotation);
					
					cd_3=0;
				}
				cd_2 += Time.deltaTime;
				// Skill 2 here adds the be-hit effect on the second target when tag2_Hit is not 5.
				if (cd_2>=Mathf.Clamp(6.1f-0.6f*Warrior_DragonLady.Skill_2_lv,3.5f,6.1f)&& UI_Pointer_playing.Pointer!=5&&!Warrior_DragonLady.Hiting&&Warrior_DragonLady.Hp>0)
				{
					DragonLady_an.Play("Hit");
					
					Warrior_DragonLady.Hiting=true;
					
					Instantiate(DragonLady_Say_Hit,transform.position,transform.rotation);
					
					Game.Warrior_Attack_temp=UnityEngine.Random.Range((int)((Warrior_DragonLady.Attack+Warrior_DragonLady.Attack*0.2*Warrior_DragonLady.Skill_2_lv)*0.9),(int)((Warrior_DragonLady.Attack+Warrior_DragonLady.Attack*0.2*Warrior_DragonLady.Skill_2_lv)*1.1));
					
					Instantiate(DragonLady_Skill_Fire2_Effect,DragonLady_Csys.transform.position,DragonLady_Csys.transform.rotation);
					
					Instantiate(DragonLady_Skill_BeHit2_Effect,Npc_Csys[UI_Pointer_playing.Pointer].transform.position,DragonLady_Skill_BeHit2_Effect.transform.rotation);
					if (UI_Pointer_playing.tag2_Hit!=5)
					{
						Instantiate(DragonLady_Skill_BeHit2_Effect,Npc_Csys[UI_Pointer_playing.tag2_Hit].transform.position,DragonLady_Skill_BeHit2_Effect.transform.rotation);
					}
					
					cd_2=0;
				}
				cd_1 += Time.deltaTime;
				// The floor is 2.5 s, reached at level 2 (3.1 - 0.6 = 2.5).
				if (cd_1>=Mathf.Clamp(3.1f-0.3f*Warrior_DragonLady.Skill_1_lv,2.5f,3.1f)&& UI_Pointer_playing.Pointer!=5&&!Warrior_DragonLady.Hiting&&Warrior_DragonLady.Hp>0)
				{
					DragonLady_an.Play("Hit");
					
					Warrior_DragonLady.Hiting=true;
					
					Instantiate(DragonLady_Say_Hit,transform.position,transform.rotation);
					
					Game.Warrior_Attack_temp=UnityEngine.Random.Range((int)((Warrior_DragonLady.Attack+Warrior_DragonLady.Attack*0.2*Warrior_DragonLady.Skill_1_lv)*0.9),(int)((Warrior_DragonLady.Attack+Warrior_DragonLady.Attack*0.2*Warrior_DragonLady.Skill_1_lv)*1.1));
					
					Instantiate(DragonLady_Skill_Fire1_Effect,DragonLady_Csys.transform.position,DragonLady_Csys.transform.rotation);
					
					Instantiate(DragonLady_Skill_BeHit1_Effect,Npc_Csys[UI_Pointer_playing.Pointer].transform.position,DragonLady_Skill_BeHit1_Effect.transform.rotation);
					
					cd_1=0;
				}
			}
			#endregion
			
			
			#region 黑暗剑士
			// Map 4 has the longest skill 3 cooldown of all the maps.
			if (Game.Map_Mun==4)
			{
				if (Warrior_DarkSwordsman.Hp<Warrior_DarkSwordsman.HpMax*0.3&&Game.WP_chirezhixue>=1&&Warrior_DarkSwordsman.Hp>0)
				{
					Game.WP_chirezhixue--;
					Warrior_DarkSwordsman.Hp+=(int)(Warrior_DarkSwordsman.HpMax*0.3);
					//恢复显示
					HP_BeHit_warrior.BeHit="+"+(int)(Warrior_DarkSwordsman.HpMax*0.3);
					HP_BeHit_warrior.temp=2;
					
					Instantiate(HpUp_Effect,Hit_WarriorFuBen_Dian.transform.position,HpUp_Effect.transform.rotation);
					Instantiate(HpUp,Hit_WarriorFuBen_Dian.transform.position,HpUp_Effect.transform.rotation);
				}
				//自动后技能攻击会监听bs_timer小于0完成目标行动
				Warrior_DarkSwordsman.BS_timer=0;

				//冷却时间
				cd_3 += Time.deltaTime;
				// Cooldown is 20.1 s minus 2 s per level, clamped to 8.5..20.1. Level 5 gives 10.1
				// s, and level 6 gives 8.1 s, raised to 8.5.
				if (cd_3>=Mathf.Clamp(20.1f-2f*Warrior_DarkSwordsman.Skill_3_lv,8.5f,20.1f)&& UI_Pointer_playing.Pointer!=5&&!Warrior_DarkSwordsman.Hiting&&Warrior_DarkSwordsman.Hp>0)
				{
					//黑暗剑士
					DarkSwordsman_an.Play("Hit");
					
					Warrior_DarkSwordsman.Hiting=true;
					
					Instantiate(DarkSwordsman_Say_Hit,transform.position,transform.rotation);
					
					Game.Warrior_Attack_temp=UnityEngine.Random.Range((int)((Warrior_DarkSwordsman.Attack+Warrior_DarkSwordsman.Attack*0.2*Warrior_DarkSwordsman.Skill_3_lv)*0.9),(int)((Warrior_DarkSwordsman.Attack+Warrior_DarkSwordsman.Attack*0.2*Warrior_DarkSwordsman.Skill_3_lv)*1.1));
					
					Instantiate(DarkSwordsman_Skill_Fire3_Effect,DarkSwordsman_Csys.transform.position,DarkSwordsman_Csys.transform.rotation);
					// Instead of using Pointer, this skill spawns a be-hit effect on each of slots
					// 0 to 4 whose Pointer_n reports HaveNpc. Only one damage value is rolled,
					// into Game.Warrior_Attack_temp, whatever the number of slots marked.
					if (Pointer_1.HaveNpc)
					{
						Instantiate(DarkSwordsman_Skill_BeHit3_Effect,Npc_Csys[0].transform.position,DarkSwordsman_Skill_BeHit3_Effect.transform.rotation);
					}
					if (Pointer_2.HaveNpc)
					{
						Instantiate(DarkSwordsman_Skill_BeHit3_Effect,Npc_Csys[1].transform.position,DarkSwordsman_Skill_BeHit3_Effect.transform.rotation);
					}
					if (Pointer_3.HaveNpc)
					{
						Instantiate(DarkSwordsman_Skill_BeHit3_Effect,Npc_Csys[2].transform.position,DarkSwordsman_Skill_BeHit3_Effect.transform.rotation);
					}
					if (Pointer_4.HaveNpc)
					{
						Instantiate(DarkSwordsman_Skill_BeHit3_Effect,Npc_Csys[3].transform.position,DarkSwordsman_Skill_BeHit3_Effect.transform.rotation);
					}
					if (Pointer_5.HaveNpc)
					{
						Instantiate(DarkSwordsman_Skill_BeHit3_Effect,Npc_Csys[4].transform.position,DarkSwordsman_Skill_BeHit3_Effect.transform.rotation);
					}
					
					cd_3=0;
				}
				cd_2 += Time.deltaTime;
				// The floor is 5.5 s, reached from level 6 on (12.1 - 7.2 = 4.9, raised to 5.5).
				if (cd_2>=Mathf.Clamp(12.1f-1.2f*Warrior_DarkSwordsman.Skill_2_lv,5.5f,12.1f)&& UI_Pointer_playing.Pointer!=5&&!Warrior_DarkSwordsman.Hiting&&Warrior_DarkSwordsman.Hp>0)
				{
					//黑暗剑士
					DarkSwordsman_an.Play("Hit");
					
					Warrior_DarkSwordsman.Hiting=true;
					
					Instantiate(DarkSwordsman_Say_Hit,transform.position,transform.rotation);
					
					Game.Warrior_Attack_temp=UnityEngine.Random.Range((int)((Warrior_DarkSwordsman.Attack+Warrior_DarkSwordsman.Attack*0.2*Warrior_DarkSwordsman.Skill_2_lv)*0.9),(int)((Warrior_DarkSwordsman.Attack+Warrior_DarkSwordsman.Attack*0.2*Warrior_DarkSwordsman.Skill_2_lv)*1.1));
					
					Instantiate(DarkSwordsman_Skill_Fire2_Effect,DarkSwordsman_Csys.transform.position,DarkSwordsman_Csys.transform.rotation);
					
					Instantiate(DarkSwordsman_Skill_BeHit2_Effect,Npc_Csys[UI_Pointer_playing.Pointer].transform.position,DarkSwordsman_Skill_BeHit2_Effect.transform.rotation);

					if (UI_Pointer_playing.tag2_Hit!=5)
					{
						Instantiate(DarkSwordsman_Skill_BeHit2_Effect,Npc_Csys[UI_Pointer_playing.tag2_Hit].transform.position,DarkSwordsman_Skill_BeHit2_Effect.transform.rotation);
					}
					
					cd_2=0;
				}
				cd_1 += Time.deltaTime;
				// The floor is 2.5 s, reached at level 2.
				if (cd_1>=Mathf.Clamp(3.1f-0.3f*Warrior_DarkSwordsman.Skill_1_lv,2.5f,3.1f)&& UI_Pointer_playing.Pointer!=5&&!Warrior_DarkSwordsman.Hiting&&Warrior_DarkSwordsman.Hp>0)
				{
					//黑暗剑士
					DarkSwordsman_an.Play("Hit");
					
					Warrior_DarkSwordsman.Hiting=true;
					
					Instantiate(DarkSwordsman_Say_Hit,transform.position,transform.rotation);
					
					Game.Warrior_Attack_temp=UnityEngine.Random.Range((int)((Warrior_DarkSwordsman.Attack+Warrior_DarkSwordsman.Attack*0.2*Warrior_DarkSwordsman.Skill_1_lv)*0.9),(int)((Warrior_DarkSwordsman.Attack+Warrior_DarkSwordsman.Attack*0.2*Warrior_DarkSwordsman.Skill_1_lv)*1.1));
					
					Instantiate(DarkSwordsman_Skill_Fire1_Effect,DarkSwordsman_Csys.transform.position,DarkSwordsman_Csys.transform.rotation);
					
					Instantiate(DarkSwordsman_Skill_BeHit1_Effect,Npc_Csys[UI_Pointer_playing.Pointer].transform.position,DarkSwordsman_Skill_BeHit1_Effect.transform.rotation);
					
					cd_1=0;
				}
			}
			#endregion
			
			
			#region 恶魔
			// On this map skills 3 and 2 roll 120% to 150% of the scaled attack rather than 90% to
			// 110%.
			if (Game.Map_Mun==5)
			{
				if (Warrior_Baphomet.Hp<Warrior_Baphomet.HpMax*0.3&&Game.WP_chirezhixue>=1&&Warrior_Baphomet.Hp>0)
				{
					Game.WP_chirezhixue--;
					Warrior_Baphomet.Hp+=(int)(Warrior_Baphomet.HpMax*0.3);
					//恢复显示
					HP_BeHit_warrior.BeHit="+"+(int)(Warrior_Baphomet.HpMax*0.3);
					HP_BeHit_warrior.temp=2;
					
					Instantiate(HpUp_Effect,Hit_WarriorFuBen_Dian.transform.position,HpUp_Effect.transform.rotation);
					Instantiate(HpUp,Hit_WarriorFuBen_Dian.transform.position,HpUp_Effect.transform.rotation);
				}
				//自动后技能攻击会监听bs_timer小于0完成目标行动
				Warrior_Baphomet.BS_timer=0;

				//冷却时间
				cd_3 += Time.deltaTime;
				// The floor is 8.5 s, reached from level 5 on (15.1 - 7.5 = 7.6, raised to 8.5).
				if (cd_3>=Mathf.Clamp(15.1f-1.5f*Warrior_Baphomet.Skill_3_lv,8.5f,15.1f)&& UI_Pointer_playing.Pointer!=5&&!Warrior_Baphomet.Hiting&&Warrior_Baphomet.Hp>0)
				{
					//恶魔
					Baphomet_an.Play("Hit");
					
					Warrior_Baphomet.Hiting=true;
					
					Instantiate(Baphomet_Say_Hit,transform.position,transform.rotation);
					
					// With Attack 100 and level 2 the base is 140, so the roll is 168..209, since
					// the upper bound 210 is excluded.
					Game.Warrior_Attack_temp=UnityEngine.Random.Range((int)((Warrior_Baphomet.Attack+Warrior_Baphomet.Attack*0.2*Warrior_Baphomet.Skill_3_lv)*1.2),(int)((Warrior_Baphomet.Attack+Warrior_Baphomet.Attack*0.2*Warrior_Baphomet.Skill_3_lv)*1.5));
					
					Instantiate(Baphomet_Skill_Fire3_Effect,Baphomet_Csys.transform.position,Baphomet_Csys.transform.rotation);
					Instantiate(Baphomet_Skill_BeHit3_Effect,Npc_Csys[UI_Pointer_playing.Pointer].transform.position,Baphomet_Skill_BeHit3_Effect.transform.rotation);
					if (UI_Pointer_playing.tag2_Hit!=5)
					{
						Instantiate(Baphomet_Skill_BeHit3_Effect,Npc_Csys[UI_Pointer_playing.tag2_Hit].transform.position,Baphomet_Skill_BeHit3_Effect.transform.rotation);
					}
					cd_3=0;
				}
				cd_2 += Time.deltaTime;
				// Here skill 2 hits only the primary target; it is skill 3 above that also marks
				// tag2_Hit.
				if (cd_2>=Mathf.Clamp(6.1f-0.6f*Warrior_Baphomet.Skill_2_lv,3.5f,6.1f)&& UI_Pointer_playing.Pointer!=5&&!Warrior_Baphomet.Hiting&&Warrior_Baphomet.Hp>0)
				{
					//恶魔
					Baphomet_an.Play("Hit");
					
					Warrior_Baphomet.Hiting=true;
					
					Instantiate(Baphomet_Say_Hit,transform.position,transform.rotation);
					
					Game.Warrior_Attack_temp=UnityEngine.Random.Range((int)((Warrior_Baphomet.Attack+Warrior_Baphomet.Attack*0.2*Warrior_Baphomet.Skill_2_lv)*1.2),(int)((Warrior_Baphomet.Attack+Warrior_Baphomet.Attack*0.2*Warrior_Baphomet.Skill_2_lv)*1.5));
					
					Instantiate(Baphomet_Skill_Fire2_Effect,Baphomet_Csys.transform.position,Baphomet_Csys.transform.rotation);

					Instantiate(Baphomet_Skill_BeHit2_Effect,Npc_Csys[UI_Pointer_playing.Pointer].transform.position,Baphomet_Skill_BeHit2_Effect.transform.rotation);
					
					cd_2=0;
				}
				cd_1 += Time.deltaTime;
				// Skill 1 keeps the plain 90% to 110% roll even though skills 2 and 3 here use
				// 120% to 150%.
				if (cd_1>=Mathf.Clamp(3.1f-0.3f*Warrior_Baphomet.Skill_1_lv,2.5f,3.1f)&& UI_Pointer_playing.Pointer!=5&&!Warrior_Baphomet.Hiting&&Warrior_Baphomet.Hp>0)
				{
					//恶魔
					Baphomet_an.Play("Hit");
					
					Warrior_Baphomet.Hiting=true;
					
					Instantiate(Baphomet_Say_Hit,transform.position,transform.rotation);
					
					Game.Warrior_Attack_temp=UnityEngine.Random.Range((int)((Warrior_Baphomet.Attack+Warrior_Baphomet.Attack*0.2*Warrior_Baphomet.Skill_1_lv)*0.9),(int)((Warrior_Baphomet.Attack+Warrior_Baphomet.Attack*0.2*Warrior_Baphomet.Skill_1_lv)*1.1));
					
					Instantiate(Baphomet_Skill_Fire1_Effect,Baphomet_Csys.transform.position,Baphomet_Csys.transform.rotation);
					
					Instantiate(Baphomet_Skill_BeHit1_Effect,Npc_Csys[UI_Pointer_playing.Pointer].transform.position,Baphomet_Skill_BeHit1_Effect.transform.rotation);
					
					cd_1=0;
				}
			}
			#endregion
			
			
			#region 疾风骑士
			// Map 6 has longer skill 1 and skill 2 cooldowns than maps 2 to 5.
			if (Game.Map_Mun==6)
			{
				if (Warrior_Dullahan.Hp<Warrior_Dullahan.HpMax*0.3&&Game.WP_chirezhixue>=1&&Warrior_Dullahan.Hp>0)
				{
					Game.WP_chirezhixue--;
					Warrior_Dullahan.Hp+=(int)(Warrior_Dullahan.HpMax*0.3);
					//恢复显示
					HP_BeHit_warrior.BeHit="+"+(int)(Warrior_Dullahan.HpMax*0.3);
					HP_BeHit_warrior.temp=2;
					
					Instantiate(HpUp_Effect,Hit_WarriorFuBen_Dian.transform.position,HpUp_Effect.transform.rotation);
					Instantiate(HpUp,Hit_WarriorFuBen_Dian.transform.position,HpUp_Effect.transform.rotation);
				}
				//自动后技能攻击会监听bs_timer小于0完成目标行动
				Warrior_Dullahan.BS_timer=0;

				//冷却时间
				cd_3 += Time.deltaTime;
				// Skill 3 here hits only the primary target.
				if (cd_3>=Mathf.Clamp(12.1f-1.2f*Warrior_Dullahan.Skill_3_lv,6.5f,12.1f)&& UI_Pointer_playing.Pointer!=5&&!Warrior_Dullahan.Hiting&&Warrior_Dullahan.Hp>0)
				{

					//疾风骑士
					Dullahan_an.Play("Hit");
					
					Warrior_Dullahan.Hiting=true;
					
					Instantiate(Dullahan_Say_Hit,transform.position,transform.rotation);
					
					// This is the largest multiplier in the file: 30% per level, then a 140% to
					// 180% roll. With Attack 100 and level 2 the base is 160, so the roll is
					// 224..287.
					Game.Warrior_Attack_temp=UnityEngine.Random.Range((int)((Warrior_Dullahan.Attack+Warrior_Dullahan.Attack*0.3*Warrior_Dullahan.Skill_3_lv)*1.4),(int)((Warrior_Dullahan.Attack+Warrior_Dullahan.Attack*0.3*Warrior_Dullahan.Skill_3_lv)*1.8));
					
					Instantiate(Dullahan_Skill_Fire3_Effect,Dullahan_Csys.transform.position,Dullahan_Csys.transform.rotation);
					Instantiate(Dullahan_Skill_BeHit3_Effect,Npc_Csys[UI_Pointer_playing.Pointer].transform.position,Dullahan_Skill_BeHit3_Effect.transform.rotation);
					
					cd_3=0;
				}
				cd_2 += Time.deltaTime;
				// Cooldown is 8.1 s minus 0.8 s per level, with a 5.5 s floor reached at level 4
				// (8.1 - 3.2 = 4.9, raised to 5.5).
				if (cd_2>=Mathf.Clamp(8.1f-0.8f*Warrior_Dullahan.Skill_2_lv,5.5f,8.1f)&& UI_Pointer_playing.Pointer!=5&&!Warrior_Dullahan.Hiting&&Warrior_Dullahan.Hp>0)
				{

					//疾风骑士
					Dullahan_an.Play("Hit");
					
					Warrior_Dullahan.Hiting=true;
					
					Instantiate(Dullahan_Say_Hit,transform.position,transform.rotation);
					
					Game.Warrior_Attack_temp=UnityEngine.Random.Range((int)((Warrior_Dullahan.Attack+Warrior_Dullahan.Attack*0.2*Warrior_Dullahan.Skill_2_lv)*1.2),(int)((Warrior_Dullahan.Attack+Warrior_Dullahan.Attack*0.2*Warrior_Dullahan.Skill_2_lv)*1.5));
					
					Instantiate(Dullahan_Skill_Fire2_Effect,Dullahan_Csys.transform.position,Dullahan_Csys.transform.rotation);

					Instantiate(Dullahan_Skill_BeHit2_Effect,Npc_Csys[UI_Pointer_playing.Pointer].transform.position,Dullahan_Skill_BeHit2_Effect.transform.rotation);
					
					cd_2=0;
				}
				cd_1 += Time.deltaTime;
				// Cooldown is 5.1 s minus 0.5 s per level, with a 3.5 s floor reached at level 4
				// (5.1 - 2.0 = 3.1, raised to 3.5).
				if (cd_1>=Mathf.Clamp(5.1f-0.5f*Warrior_Dullahan.Skill_1_lv,3.5f,5.1f)&& UI_Pointer_playing.Pointer!=5&&!Warrior_Dullahan.Hiting&&Warrior_Dullahan.Hp>0)
				{

					//疾风骑士
					Dullahan_an.Play("Hit");
					
					Warrior_Dullahan.Hiting=true;
					
					Instantiate(Dullahan_Say_Hit,transform.position,transform.rotation);
					
					Game.Warrior_Attack_temp=UnityEngine.Random.Range((int)((Warrior_Dullahan.Attack+Warrior_Dullahan.Attack*0.2*Warrior_Dullahan.Skill_1_lv)*0.9),(int)((Warrior_Dullahan.Attack+Warrior_Dullahan.Attack*0.2*Warrior_Dullahan.Skill_1_lv)*1.1));
					
					Instantiate(Dullahan_Skill_Fire1_Effect,Dullahan_Csys.transform.position,Dullahan_Csys.transform.rotation);
					Instantiate(Dullahan_Skill_BeHit1_Effect,Npc_Csys[UI_Pointer_playing.Pointer].transform.position,Dullahan_Skill_BeHit1_Effect.transform.rotation);
					
					cd_1=0;
				}
			}
			#endregion
			
			
			#region 狮子王
			// Map 7 uses the same cooldown numbers as map 6, but only its skill 2 reaches a second
			// target.
			if (Game.Map_Mun==7)
			{
				if (Warrior_LionKing.Hp<Warrior_LionKing.HpMax*0.3&&Game.WP_chirezhixue>=1&&Warrior_LionKing.Hp>0)
				{
					Game.WP_chirezhixue--;
					Warrior_LionKing.Hp+=(int)(Warrior_LionKing.HpMax*0.3);
					//恢复显示
					HP_BeHit_warrior.BeHit="+"+(int)(Warrior_LionKing.HpMax*0.3);
					HP_BeHit_warrior.temp=2;
					
					Instantiate(HpUp_Effect,Hit_WarriorFuBen_Dian.transform.position,HpUp_Effect.transform.rotation);
					Instantiate(HpUp,Hit_WarriorFuBen_Dian.transform.position,HpUp_Effect.transform.rotation);
				}
				//自动后技能攻击会监听bs_timer小于0完成目标行动
				Warrior_LionKing.BS_timer=0;

				//冷却时间
				cd_3 += Time.deltaTime;
				// The same 12.1/6.5 clamp as map 3's skill 3, so level 5 and above fire every 6.5
				// s.
				if (cd_3>=Mathf.Clamp(12.1f-1.2f*Warrior_LionKing.Skill_3_lv,6.5f,12.1f)&& UI_Pointer_playing.Pointer!=5&&!Warrior_LionKing.Hiting&&Warrior_LionKing.Hp>0)
				{
					//狮子王
					LionKing_an.Play("Hit");
					
					Warrior_LionKing.Hiting=true;
					
					Instantiate(LionKing_Say_Hit,transform.position,transform.rotation);
					
					// 40% per level with a 120% to 150% roll. With Attack 100 and level 1 the base
					// is 140, so the roll is 168..209.
					Game.Warrior_Attack_temp=UnityEngine.Random.Range((int)((Warrior_LionKing.Attack+Warrior_LionKing.Attack*0.4*Warrior_LionKing.Skill_3_lv)*1.2),(int)((Warrior_LionKing.Attack+Warrior_LionKing.Attack*0.4*Warrior_LionKing.Skill_3_lv)*1.5));
					
					Instantiate(LionKing_Skill_Fire3_Effect,LionKing_Csys.transform.position,LionKing_Csys.transform.rotation);
					Instantiate(LionKing_Skill_BeHit3_Effect,Npc_Csys[UI_Pointer_playing.Pointer].transform.position,LionKing_Skill_BeHit3_Effect.transform.rotation);

					cd_3=0;
				}
				cd_2 += Time.deltaTime;
				// Skill 2 here also spawns the be-hit effect on the second target when tag2_Hit is
				// not 5.
				if (cd_2>=Mathf.Clamp(8.1f-0.8f*Warrior_LionKing.Skill_2_lv,5.5f,8.1f)&& UI_Pointer_playing.Pointer!=5&&!Warrior_LionKing.Hiting&&Warrior_LionKing.Hp>0)
				{
					//狮子王
					LionKing_an.Play("Hit");
					
					Warrior_LionKing.Hiting=true;
					
					Instantiate(LionKing_Say_Hit,transform.position,transform.rotation);
					
					Game.Warrior_Attack_temp=UnityEngine.Random.Range((int)((Warrior_LionKing.Attack+Warrior_LionKing.Attack*0.2*Warrior_LionKing.Skill_2_lv)*1.2),(int)((Warrior_LionKing.Attack+Warrior_LionKing.Attack*0.2*Warrior_LionKing.Skill_2_lv)*1.5));
					
					Instantiate(LionKing_Skill_Fire2_Effect,LionKing_Csys.transform.position,LionKing_Csys.transform.rotation);

					Instantiate(LionKing_Skill_BeHit2_Effect,Npc_Csys[UI_Pointer_playing.Pointer].transform.position,LionKing_Skill_BeHit2_Effect.transform.rotation);
					if (UI_Pointer_playing.tag2_Hit!=5)
					{
						Instantiate(LionKing_Skill_BeHit2_Effect,Npc_Csys[UI_Pointer_playing.tag2_Hit].transform.position,LionKing_Skill_BeHit2_Effect.transform.rotation);
					}
					
					cd_2=0;
				}
				cd_1 += Time.deltaTime;
				// The 3.5 s floor is reached at level 4.
				if (cd_1>=Mathf.Clamp(5.1f-0.5f*Warrior_LionKing.Skill_1_lv,3.5f,5.1f)&& UI_Pointer_playing.Pointer!=5&&!Warrior_LionKing.Hiting&&Warrior_LionKing.Hp>0)
				{
					//狮子王
					LionKing_an.Play("Hit");
					
					Warrior_LionKing.Hiting=true;
					
					Instantiate(LionKing_Say_Hit,transform.position,transform.rotation);
					
					Game.Warrior_Attack_temp=UnityEngine.Random.Range((int)((Warrior_LionKing.Attack+Warrior_LionKing.Attack*0.2*Warrior_LionKing.Skill_1_lv)*0.9),(int)((Warrior_LionKing.Attack+Warrior_LionKing.Attack*0.2*Warrior_LionKing.Skill_1_lv)*1.1));
					
					Instantiate(LionKing_Skill_Fire1_Effect,LionKing_Csys.transform.position,LionKing_Csys.transform.rotation);
					Instantiate(LionKing_Skill_BeHit1_Effect,Npc_Csys[UI_Pointer_playing.Pointer].transform.position,LionKing_Skill_BeHit1_Effect.transform.rotation);
					
					cd_1=0;
				}
			}
			#endregion
		}
	}
	
	//点击
	void OnClick()
	{
		//如果没有VIP不能打开
		if (AppStore.VIPtimer<=0)
		{
			// Without VIP time, only the tip is shown. Both toggle branches below also require
			// VIPtimer > 0, so state does not change.
			UI_Tip.Tip=true;
			UI_Tip.Tip_label_text="VIP可开启自动战斗";
			UI_Tip.Tip_timer=0;
		}
		// A click is accepted only while on is false, so repeated clicks inside the one-second
		// lock do nothing. Turning auto on does not touch the skill buttons here, because Update
		// disables them on the next frame.
		if (state==false&&on==false&&AppStore.VIPtimer>0)
		{
			state=true;
			on=true;
		}
		
		else if (state==true&&on==false&&AppStore.VIPtimer>0)
		{
			// When auto is turned off, on is still set, so switching it back on also needs the
			// one-second lock to expire first.
			state=false;
			on=true;
			// Update only ever disables these seven buttons, so this is the only place shown where
			// they become usable again after auto mode.
			skill_button[0].GetComponent<UIButton>().isEnabled=true;
			skill_button[1].GetComponent<UIButton>().isEnabled=true;
			skill_button[2].GetComponent<UIButton>().isEnabled=true;
			skill_button[3].GetComponent<UIButton>().isEnabled=true;
			skill_button[4].GetComponent<UIButton>().isEnabled=true;
			skill_button[5].GetComponent<UIButton>().isEnabled=true;
			skill_button[6].GetComponent<UIButton>().isEnabled=true;
		}
	}
}
