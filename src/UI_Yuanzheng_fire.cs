/*
 * Runs the expedition battle HUD and its end-of-fight payout. Each frame it switches the
 * stamina-regen panel and the unit cost labels by Game.YZ_Fuben_state, which the soul entry button
 * sets to 1. It shows both sides' hp from YZ_Base and YZ_Npc and advances the battle clock while
 * neither side is dead. When YZ_Npc.Dead is first seen, it pays gold, soul and three item draws
 * once, guarded by Reward. It then replays the reward tweens every second and returns to scene
 * main after ten seconds.
 */
using UnityEngine;

public class UI_Yuanzheng_fire : MonoBehaviour {
	
	//名称
	public UILabel name_player;
	public UILabel name_npc;
	
	//计时
	public UILabel label_timer;		//计时时间显示
	/// <summary>
	/// Battle clock in seconds. It freezes once either side dies, so at victory it holds the clear
	/// time.
	/// </summary>
	float timer;					//计时
	
	//生命和体力
	public UIScrollBar bar_player;	//玩家和base的体力槽
	public UIScrollBar bar_npc;		//npc的体力槽
	public UILabel label_player_hp;	//玩家或者base的体力显示
	public UILabel label_npc_hp;	//npc的体力显示
	
	//体力回复值和体力显示
	public UIPanel UI_PT;				//体力部分
	public static int PT_timer;			//体力回复用计时器用整数
	/// <summary>
	/// Static, so its value is shared by every instance. Start zeroes it whenever this HUD starts.
	/// </summary>
	public static float PT_timer_timer;	//体力回复用计时器用浮点数
	public UILabel label_PT_timer;		//体力回复计时器显示
	public UIScrollBar bar_PT_timer;	//体力回复计时器体力条
	
	//奖励部分
	public UIPanel panel_Reward;	//面板
	public UISprite lan1;
	public UISprite lan2;
	public UISprite lan3;
	public UISprite lan4;
	/// <summary>
	/// Latches the first frame YZ_Npc.Dead is seen, so the payout below runs only once per HUD
	/// instance.
	/// </summary>
	bool Reward;					//单次奖励bool
	
	//本次通关时间
	public UILabel Reward_timer_label;
	
	//奖励金币
	public UILabel Reward_gold_label;
	int gold_temp;
	
	//奖励灵魂
	public UILabel Reward_soul_label;
	int soul_temp;
	
	//奖励的奖励物品展示
	public UISprite[] Reward_wp1;
	public UISprite[] Reward_wp2;
	public UISprite[] Reward_wp3;
	/// <summary>
	/// Indices into the Reward_wp arrays. State 0 draws 0–8 and state 1 draws 9–18, so each array
	/// needs at least 19 sprites.
	/// </summary>
	int wp1_temp;
	int wp2_temp;
	int wp3_temp;
	
	//奖励面板动画控制计时器
	float Reward_timer1;
	/// <summary>
	/// Counts up to the ten-second return to main after victory, while Reward_timer1 above cycles
	/// each second.
	/// </summary>
	float Reward_timer2;
	
	//体力消耗显示
	public UILabel label_xiaohao1;
	public UILabel label_xiaohao2;
	public UILabel label_xiaohao3;
	public UILabel label_xiaohao4;
	public UILabel label_xiaohao5;
	
	// Use this for initialization
	void Start () {
		
		timer = 0f;
		PT_timer_timer = 0f;
		Reward = false;
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Game.YZ_Fuben_state == 0){
			UI_PT.GetComponent<TweenPosition>().PlayReverse();
			PT_timer_timer += Time.deltaTime;
			// The float is truncated before it is clamped, so PT_timer counts whole seconds and
			// stops at 150. The bar is that count over 150, e.g. 75 s fills half.
			PT_timer = (int)PT_timer_timer;
			PT_timer_timer = Mathf.Clamp(PT_timer_timer,0f,150f);
			
			bar_PT_timer.barSize = Mathf.Clamp((float)PT_timer/150f,0f,1f);
			label_PT_timer.text = PT_timer.ToString();
			
			// In state 0 these show 6, 12, 20, 35, 55, matching the times on the upgrade buttons.
			// State 1 below uses their soul values 3, 8, 10, 20, 30.
			label_xiaohao1.text = "6";
			label_xiaohao2.text = "12";
			label_xiaohao3.text = "20";
			label_xiaohao4.text = "35";
			label_xiaohao5.text = "55";
		}
		
		if(Game.YZ_Fuben_state == 1){
			// In state 1 the regen panel slides the other way and the regen timer does not
			// advance.
			UI_PT.GetComponent<TweenPosition>().PlayForward();
			
			label_xiaohao1.text = "3";
			label_xiaohao2.text = "8";
			label_xiaohao3.text = "10";
			label_xiaohao4.text = "20";
			label_xiaohao5.text = "30";
		}
		
		//名称获取
		name_player.text = Player.Name;
		
		//生命值显示
		label_player_hp.text = Mathf.Clamp(YZ_Base.YZ_Base_HP,0,YZ_Base.YZ_Base_HP_Max)+"/"+YZ_Base.YZ_Base_HP_Max;
		// The label above clamps hp into 0..max, so overkill shows 0. The bar uses the same ratio,
		// e.g. 300 of 1200 fills a quarter.
		bar_player.barSize = Mathf.Clamp((float)YZ_Base.YZ_Base_HP/(float)YZ_Base.YZ_Base_HP_Max,0f,1f);
		
		label_npc_hp.text = Mathf.Clamp(YZ_Npc.YZ_Npc_HP,0,YZ_Npc.YZ_Npc_HP_Max)+"/"+YZ_Npc.YZ_Npc_HP_Max;
		bar_npc.barSize = Mathf.Clamp((float)YZ_Npc.YZ_Npc_HP/(float)YZ_Npc.YZ_Npc_HP_Max,0f,1f);
		
		//计时，npc和base有一方死亡时暂停
		if(!YZ_Npc.Dead && !YZ_Base.Dead){
			timer += Time.deltaTime;
		}
		
		//限定计时
		timer = Mathf.Clamp(timer,0f,3599f);
		// Since the clock is capped at 3599 s, this reads at most 59:59, e.g. 75.4 s shows 01:15.
		label_timer.text = (((int)Mathf.Clamp(timer/60,0,59)).ToString("00"))+":"+(((int)Mathf.Clamp(timer%60,0,59)).ToString("00"));
		
		//npc名称
		switch(Game.YZ_Fuben_Mun){
			// Stages 1–13 set the opponent name. Stage 0 or any other value leaves name_npc
			// unchanged.
			case 1 :
				name_npc.text = "萨伊纳斯";
				break;
			case 2 :
				name_npc.text = "加鲁卡共和国";
				break;
			case 3 :
				name_npc.text = "米德加兹帝国";
				break;
			case 4 :
				name_npc.text = "巴哈斯王国";
				break;
			case 5 :
				name_npc.text = "耶斯提杰";
				break;
			case 6 :
				name_npc.text = "艾恩葛朗特王国";
				break;
			case 7 :
				name_npc.text = "威斯兰迪王国";
				break;
			case 8 :
				name_npc.text = "达纳托斯";
				break;
			case 9 :
				name_npc.text = "阿瑟加德";
				break;
			case 10 :
				name_npc.text = "艾利亚斯王国";
				break;
			case 11 :
				name_npc.text = "布里甘提亚";
				break;
			case 12 :
				name_npc.text = "洛德立克王国";
				break;
			case 13 :
				name_npc.text = "波罗斯帝国";
				break;
		}
		
		//胜利判定和奖励参数
		if(YZ_Base.Dead){Button_Camera_Left.Camera_x = -6.7f;}
		// Runs on the first frame the npc is dead. Reward is set first, so later frames skip the
		// payout.
		if(YZ_Npc.Dead && !Reward){
			Reward = true;
			
			//镜头移动
			Button_Camera_Left.Camera_x = 6.7f;
			
			//时间显示
			Reward_timer_label.text = "通关时间 " + (((int)Mathf.Clamp(timer/60,0,59)).ToString("00"))+":"+(((int)Mathf.Clamp(timer%60,0,59)).ToString("00"));
			
			// States other than 0 and 1 pay nothing but still set Reward, so the tweens and the
			// return to main still follow.
			switch(Game.YZ_Fuben_state){
				case 0:
					//奖励金币
					gold_temp = Random.Range(10000, 50000);
					// State 0 scales gold by stage: 10000–49999 (integer Random.Range excludes the
					// top) times YZ_Fuben_Mun. For example, 20000 at stage 3 pays 60000, and stage
					// 0 pays nothing.
					Reward_gold_label.text = "获得金币 " + gold_temp * Game.YZ_Fuben_Mun;
					Game.Gold += gold_temp * Game.YZ_Fuben_Mun;
					
					//奖励灵魂
					soul_temp = Random.Range(100, 500);
					// Soul works the same way: 100–499 times the stage.
					Reward_soul_label.text = "获得灵魂 " + soul_temp * Game.YZ_Fuben_Mun;
					AppStore.Soul += soul_temp * Game.YZ_Fuben_Mun;
					
					//奖励物品
					wp1_temp = Random.Range(0,9);
					// Makes the drawn sprite opaque white to reveal it. The three draws are
					// independent, so one item can come up more than once.
					Reward_wp1[wp1_temp].GetComponent<UISprite>().color = new Color(1,1,1,1);
					switch(wp1_temp){
							case 0 :
							Game.WP_chirezhixue++;
							break;
							case 1 :
							Game.WP_wanglinghujia++;
							break;
							case 2 :
							Game.WP_gongji++;
							break;
							case 3 :
							Game.WP_zf_DevilMaid1++;
							break;
							case 4 :
							Game.WP_zf_DragonLady1++;
							break;
							case 5 :
							Game.WP_zf_DarkSwordsman1++;
							break;
							case 6 :
							Game.WP_zf_Baphomet1++;
							break;
							case 7 :
							Game.WP_zf_Dullahan1++;
							break;
							case 8 :
							Game.WP_zf_LionKing1++;
							break;
					}
					wp2_temp = Random.Range(0,9);
					Reward_wp2[wp2_temp].GetComponent<UISprite>().color = new Color(1,1,1,1);
					switch(wp2_temp){
							case 0 :
							Game.WP_chirezhixue++;
							break;
							case 1 :
							Game.WP_wanglinghujia++;
							break;
							case 2 :
							Game.WP_gongji++;
							break;
							case 3 :
							Game.WP_zf_DevilMaid1++;
							break;
							case 4 :
							Game.WP_zf_DragonLady1++;
							break;
							case 5 :
							Game.WP_zf_DarkSwordsman1++;
							break;
							case 6 :
							Game.WP_zf_Baphomet1++;
							break;
							case 7 :
							Game.WP_zf_Dullahan1++;
							break;
							case 8 :
							Game.WP_zf_LionKing1++;
							break;
					}
					wp3_temp = Random.Range(0,9);
					Reward_wp3[wp3_temp].GetComponent<UISprite>().color = new Color(1,1,1,1);
					switch(wp3_temp){
							case 0 :
							Game.WP_chirezhixue++;
							break;
							case 1 :
							Game.WP_wanglinghujia++;
							break;
							case 2 :
							Game.WP_gongji++;
							break;
							case 3 :
							Game.WP_zf_DevilMaid1++;
							break;
							case 4 :
							Game.WP_zf_DragonLady1++;
							break;
							case 5 :
							Game.WP_zf_DarkSwordsman1++;
							break;
							case 6 :
							Game.WP_zf_Baphomet1++;
							break;
							case 7 :
							Game.WP_zf_Dullahan1++;
							break;
							case 8 :
							Game.WP_zf_LionKing1++;
							break;
					}
					break;
				case 1:
					//奖励金币
					gold_temp = Random.Range(30000, 100000);
					Reward_gold_label.text = "获得金币 " + gold_temp;
					Game.Gold += gold_temp;
						
					//奖励灵魂
					soul_temp = Random.Range(500, 2000);
					Reward_soul_label.text = "获得灵魂 " + soul_temp;
					AppStore.Soul += soul_temp;
					
					//奖励物品
					wp1_temp = Random.Range(9,19);
					Reward_wp1[wp1_temp].GetComponent<UISprite>().color = new Color(1,1,1,1);
					switch(wp1_temp){
							case 9 :
							Game.WP_zf_DevilMaid2++;
							break;
							case 10 :
							Game.WP_zf_DragonLady2++;
							break;
							case 11 :
							Game.WP_zf_DarkSwordsman2++;
							break;
							case 12 :
							Game.WP_zf_Baphomet2++;
							break;
							case 13 :
							Game.WP_zf_Dullahan2++;
							break;
							case 14 :
							Game.WP_zf_LionKing2++;
							break;
							case 15 :
							Game.WP_exp1++;
							break;
							case 16 :
							Game.WP_chirezhixue++;
							break;
							case 17 :
							Game.WP_wanglinghujia++;
							break;
							case 18 :
							Game.WP_gongji++;
							break;
					}
					wp2_temp = Random.Range(9,19);
					Reward_wp2[wp2_temp].GetComponent<UISprite>().color = new Color(1,1,1,1);
					switch(wp2_temp){
							case 9 :
							Game.WP_zf_DevilMaid2++;
							break;
							case 10 :
							Game.WP_zf_DragonLady2++;
							break;
							case 11 :
							Game.WP_zf_DarkSwordsman2++;
							break;
							case 12 :
							Game.WP_zf_Baphomet2++;
							break;
							case 13 :
							Game.WP_zf_Dullahan2++;
							break;
							case 14 :
							Game.WP_zf_LionKing2++;
							break;
							case 15 :
							Game.WP_exp1++;
							break;
							case 16 :
							Game.WP_chirezhixue++;
							break;
							case 17 :
							Game.WP_wanglinghujia++;
							break;
							case 18 :
							Game.WP_gongji++;
							break;
					}
					wp3_temp = Random.Range(9,19);
					Reward_wp3[wp3_temp].GetComponent<UISprite>().color = new Color(1,1,1,1);
					switch(wp3_temp){
							case 9 :
							Game.WP_zf_DevilMaid2++;
							break;
							case 10 :
							Game.WP_zf_DragonLady2++;
							break;
							case 11 :
							Game.WP_zf_DarkSwordsman2++;
							break;
							case 12 :
							Game.WP_zf_Baphomet2++;
							break;
							case 13 :
							Game.WP_zf_Dullahan2++;
							break;
							case 14 :
							Game.WP_zf_LionKing2++;
							break;
							case 15 :
							Game.WP_exp1++;
							break;
							case 16 :
							Game.WP_chirezhixue++;
							break;
							case 17 :
							Game.WP_wanglinghujia++;
							break;
							case 18 :
							Game.WP_gongji++;
							break;
					}
					break;
			}
			
		}
		if(Reward){
			
			// Reset after firing, so the reward panel and lan tweens get PlayForward again every
			// second while the result shows.
			if((Reward_timer1+=Time.deltaTime)>=1){
				panel_Reward.GetComponent<TweenPosition>().PlayForward();
				lan1.GetComponent<TweenPosition>().PlayForward();
				lan2.GetComponent<TweenPosition>().PlayForward();
				lan3.GetComponent<TweenPosition>().PlayForward();
				lan4.GetComponent<TweenPosition>().PlayForward();
				Reward_timer1 = 0f;
			}
			// Ten seconds after victory the scene switches to main. Only the npc-death branch sets
			// Reward, so a base death alone never triggers this.
			if((Reward_timer2+=Time.deltaTime)>=10){
				Application.LoadLevel("main");
				Reward_timer2 = 0f;
			}
		}
	}
}
