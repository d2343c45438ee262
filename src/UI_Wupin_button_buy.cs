/*
 * Drives a shop's single buy button for 25 items, chosen by the shared index Wp_num. Every frame,
 * Update moves the highlight sprite onto that item's list entry, fills the name, category, price,
 * owned-count and description labels, and enables the button only when the owned count is under
 * 999 and the player can afford the price. OnClick then charges that price in gold or souls, adds
 * one to the matching Game counter and raises a tip through UI_Tip's static fields. Prices are a
 * base amount times Game.WUPIN_JC, truncated to int, and both methods recompute them with the same
 * expression.
 */
using UnityEngine;

public class UI_Wupin_button_buy : MonoBehaviour {

	/// <summary>
	/// Labels for the selected item: name, category, price, owned count out of 999, then
	/// description. Update overwrites their text every frame, so text set anywhere else lasts at
	/// most one frame.
	/// </summary>
	public UILabel Label_Wp_name;
	public UILabel Label_Wp_leibie;
	public UILabel Label_Wp_jiage;
	public UILabel Label_Wp_shuliang;
	public UILabel Label_Wp_miaoshu;

	/// <summary>
	/// Highlight sprite that Update moves onto the selected list entry each frame.
	/// </summary>
	public UISprite icon_top;
	/// <summary>
	/// List entries are indexed directly by Wp_num, so this component never uses entry 0, and the
	/// array needs at least 26 elements for item 25. A shorter array throws
	/// IndexOutOfRangeException in Update.
	/// </summary>
	public UISprite[] liebiao;

	/// <summary>
	/// Selected item, 1 to 25. Any other value reaches the default cases, so the labels keep their
	/// last text, the button keeps its last enabled state and a click charges nothing. Because it
	/// is public and static, one value is shared by every instance.
	/// </summary>
	public static int Wp_num = 1;

	/// <summary>
	/// Resets the selection to item 1 each time this component starts, replacing any earlier
	/// selection.
	/// </summary>
	void Start () {
		Wp_num = 1;
	}
	
	/// <summary>
	/// Runs every frame and is the only place in this component that sets the button's enabled
	/// state. OnClick has no checks of its own and depends on that state.
	/// </summary>
	void Update () {

		// Copies the entry's world position, so the highlight sits exactly on the selected row. An
		// index of 0 would place it on liebiao[0].
		icon_top.transform.position = liebiao[Wp_num].transform.position;

		// Every case follows the same pattern: fill the labels, then toggle the button from the
		// item's own counter and the currency it is priced in.
		switch(Wp_num)
		{
		// Item 1 is priced in souls (AppStore.Soul), base 1000.
		case 1:
			Label_Wp_name.text = "转生之魂";
			Label_Wp_leibie.text = "类别：材料";
			// The cast truncates toward zero, so a product of 337.5 is shown and charged as 337.
			// The same expression is repeated in both checks below and in OnClick, and all of them
			// must keep the same base to stay in step.
			Label_Wp_jiage.text = "价格：" + (int)(1000*Game.WUPIN_JC) + " 灵魂";
			// Format "000" pads to at least three digits: 7 shows as 007, 42 as 042 and 999 as
			// 999.
			Label_Wp_shuliang.text = "拥有：" + Game.WP_lvup.ToString("000") + "/999";
			Label_Wp_miaoshu.text = "灵魂中的灵魂，散发耀眼光芒，生前皆是世界顶端的战士，传说收集它可以令恶魔更加强大";
			
			// Disables the button when the stack is full at 999 or souls fall below the price. For
			// example, 799 souls against a price of 800 disables it, and so does a count of 999
			// even with plenty of souls.
			if (Game.WP_lvup >= 999 || AppStore.Soul < (int)(1000*Game.WUPIN_JC))
			{
				GetComponent<UIButton>().isEnabled=false;
			}
			// Exact complement of the check above, so exactly one of the two runs each frame and
			// the button always matches the current frame's values.
			if (Game.WP_lvup < 999 && AppStore.Soul >= (int)(1000*Game.WUPIN_JC))
			{
				GetComponent<UIButton>().isEnabled=true;
			}
			
			break;
		// Item 2 costs souls, base 600; with a multiplier of 1 the label reads 600.
		case 2:
			Label_Wp_name.text = "史诗碎片";
			Label_Wp_leibie.text = "类别：材料";
			Label_Wp_jiage.text = "价格：" + (int)(600*Game.WUPIN_JC) + " 灵魂";
			Label_Wp_shuliang.text = "拥有：" + Game.WP_hell.ToString("000") + "/999";
			Label_Wp_miaoshu.text = "拥有神秘力量的碎片，会给世界带来可怕的灾难，可用来开启史诗模式战斗";
			
			if (Game.WP_hell >= 999 || AppStore.Soul < (int)(600*Game.WUPIN_JC))
			{
				GetComponent<UIButton>().isEnabled=false;
			}
			if (Game.WP_hell < 999 && AppStore.Soul >= (int)(600*Game.WUPIN_JC))
			{
				GetComponent<UIButton>().isEnabled=true;
			}
			
			break;
		// Items 3 to 11 and 24 are priced in Game.Gold instead of souls. Their label shows the
		// gold unit and their checks read Game.Gold, so a currency change must update the label,
		// both checks and OnClick together.
		case 3:
			Label_Wp_name.text = "炽热之血";
			Label_Wp_leibie.text = "类别：消耗";
			Label_Wp_jiage.text = "价格：" + (int)(5000*Game.WUPIN_JC) + " 金币";
			Label_Wp_shuliang.text = "拥有：" + Game.WP_chirezhixue.ToString("000") + "/999";
			Label_Wp_miaoshu.text = "在战场倒下的无数勇者身上采集的血液，或许是不屈的斗志使其拥有极高的温度，喝下时会有点烫，但却充满力量。";
			
			// With a multiplier of 1 the price is 5000, so 4999 gold disables the button and 5000
			// gold enables it.
			if (Game.WP_chirezhixue >= 999 || Game.Gold < (int)(5000*Game.WUPIN_JC))
			{
				GetComponent<UIButton>().isEnabled=false;
			}
			if (Game.WP_chirezhixue < 999 && Game.Gold >= (int)(5000*Game.WUPIN_JC))
			{
				GetComponent<UIButton>().isEnabled=true;
			}
			
			break;
		// Item 4 costs gold, base 10000.
		case 4:
			Label_Wp_name.text = "亡灵护甲";
			Label_Wp_leibie.text = "类别：消耗";
			Label_Wp_jiage.text = "价格：" + (int)(10000*Game.WUPIN_JC) + " 金币";
			Label_Wp_shuliang.text = "拥有：" + Game.WP_wanglinghujia.ToString("000") + "/999";
			Label_Wp_miaoshu.text = "以献祭获得的护盾，可以为你抵挡一切伤害。但是……谁来成为被献祭的灵魂呢";
			
			if (Game.WP_wanglinghujia >= 999 || Game.Gold < (int)(10000*Game.WUPIN_JC))
			{
				GetComponent<UIButton>().isEnabled=false;
			}
			if (Game.WP_wanglinghujia < 999 && Game.Gold >= (int)(10000*Game.WUPIN_JC))
			{
				GetComponent<UIButton>().isEnabled=true;
			}
			
			break;
		// Item 5 costs gold, base 12000.
		case 5:
			Label_Wp_name.text = "攻击之印";
			Label_Wp_leibie.text = "类别：消耗";
			Label_Wp_jiage.text = "价格：" + (int)(12000*Game.WUPIN_JC) + " 金币";
			Label_Wp_shuliang.text = "拥有：" + Game.WP_gongji.ToString("000") + "/999";
			Label_Wp_miaoshu.text = "恶魔常用的咒印，可瞬间增加攻击威力。";
			
			if (Game.WP_gongji >= 999 || Game.Gold < (int)(12000*Game.WUPIN_JC))
			{
				GetComponent<UIButton>().isEnabled=false;
			}
			if (Game.WP_gongji < 999 && Game.Gold >= (int)(12000*Game.WUPIN_JC))
			{
				GetComponent<UIButton>().isEnabled=true;
			}
			
			break;
		// Items 6 to 11 share a gold base of 15000 and differ only in the counter they read and
		// raise.
		case 6:
			Label_Wp_name.text = "小蓝晶石";
			Label_Wp_leibie.text = "类别：礼物";
			Label_Wp_jiage.text = "价格：" + (int)(15000*Game.WUPIN_JC) + " 金币";
			Label_Wp_shuliang.text = "拥有：" + Game.WP_zf_DevilMaid1.ToString("000") + "/999";
			Label_Wp_miaoshu.text = "稀有的蓝色水晶，听说能带来幸运，这种东西，莉亚应该挺喜欢吧";
			
			// Each gift item has its own counter, so a full stack of one colour does not block
			// buying the others.
			if (Game.WP_zf_DevilMaid1 >= 999 || Game.Gold < (int)(15000*Game.WUPIN_JC))
			{
				GetComponent<UIButton>().isEnabled=false;
			}
			if (Game.WP_zf_DevilMaid1 < 999 && Game.Gold >= (int)(15000*Game.WUPIN_JC))
			{
				GetComponent<UIButton>().isEnabled=true;
			}
			
			break;
		case 7:
			Label_Wp_name.text = "小金晶石";
			Label_Wp_leibie.text = "类别：礼物";
			Label_Wp_jiage.text = "价格：" + (int)(15000*Game.WUPIN_JC) + " 金币";
			Label_Wp_shuliang.text = "拥有：" + Game.WP_zf_DragonLady1.ToString("000") + "/999";
			Label_Wp_miaoshu.text = "稀有的金色水晶，闪闪发光，还有点温暖，看来是不错的饰品";
			
			if (Game.WP_zf_DragonLady1 >= 999 || Game.Gold < (int)(15000*Game.WUPIN_JC))
			{
				GetComponent<UIButton>().isEnabled=false;
			}
			if (Game.WP_zf_DragonLady1 < 999 && Game.Gold >= (int)(15000*Game.WUPIN_JC))
			{
				GetComponent<UIButton>().isEnabled=true;
			}
			
			break;
		case 8:
			Label_Wp_name.text = "小黑晶石";
			Label_Wp_leibie.text = "类别：礼物";
			Label_Wp_jiage.text = "价格：" + (int)(15000*Game.WUPIN_JC) + " 金币";
			Label_Wp_shuliang.text = "拥有：" + Game.WP_zf_DarkSwordsman1.ToString("000") + "/999";
			Label_Wp_miaoshu.text = "稀有的黑色水晶";
			
			if (Game.WP_zf_DarkSwordsman1 >= 999 || Game.Gold < (int)(15000*Game.WUPIN_JC))
			{
				GetComponent<UIButton>().isEnabled=false;
			}
			if (Game.WP_zf_DarkSwordsman1 < 999 && Game.Gold >= (int)(15000*Game.WUPIN_JC))
			{
				GetComponent<UIButton>().isEnabled=true;
			}
			
			break;
		case 9:
			Label_Wp_name.text = "小红晶石";
			Label_Wp_leibie.text = "类别：礼物";
			Label_Wp_jiage.text = "价格：" + (int)(15000*Game.WUPIN_JC) + " 金币";
			Label_Wp_shuliang.text = "拥有：" + Game.WP_zf_Baphomet1.ToString("000") + "/999";
			Label_Wp_miaoshu.text = "稀有的红色水晶";			
			
			if (Game.WP_zf_Baphomet1 >= 999 || Game.Gold < (int)(15000*Game.WUPIN_JC))
			{
				GetComponent<UIButton>().isEnabled=false;
			}
			if (Game.WP_zf_Baphomet1 < 999 && Game.Gold >= (int)(15000*Game.WUPIN_JC))
			{
				GetComponent<UIButton>().isEnabled=true;
			}
			
			break;
		case 10:
			Label_Wp_name.text = "小绿晶石";
			Label_Wp_leibie.text = "类别：礼物";
			Label_Wp_jiage.text = "价格：" + (int)(15000*Game.WUPIN_JC) + " 金币";
			Label_Wp_shuliang.text = "拥有：" + Game.WP_zf_Dullahan1.ToString("000") + "/999";
			Label_Wp_miaoshu.text = "稀有的绿色水晶";			
			
			if (Game.WP_zf_Dullahan1 >= 999 || Game.Gold < (int)(15000*Game.WUPIN_JC))
			{
				GetComponent<UIButton>().isEnabled=false;
			}
			if (Game.WP_zf_Dullahan1 < 999 && Game.Gold >= (int)(15000*Game.WUPIN_JC))
			{
				GetComponent<UIButton>().isEnabled=true;
			}
			
			break;
		case 11:
			Label_Wp_name.text = "小灰晶石";
			Label_Wp_leibie.text = "类别：礼物";
			Label_Wp_jiage.text = "价格：" + (int)(15000*Game.WUPIN_JC) + " 金币";
			Label_Wp_shuliang.text = "拥有：" + Game.WP_zf_LionKing1.ToString("000") + "/999";
			Label_Wp_miaoshu.text = "稀有的灰色水晶";			
			
			if (Game.WP_zf_LionKing1 >= 999 || Game.Gold < (int)(15000*Game.WUPIN_JC))
			{
				GetComponent<UIButton>().isEnabled=false;
			}
			if (Game.WP_zf_LionKing1 < 999 && Game.Gold >= (int)(15000*Game.WUPIN_JC))
			{
				GetComponent<UIButton>().isEnabled=true;
			}
			
			break;

		// Items 12 to 17 share a soul base of 450.
		case 12:
			Label_Wp_name.text = "大蓝晶石";
			Label_Wp_leibie.text = "类别：礼物";
			Label_Wp_jiage.text = "价格：" + (int)(450*Game.WUPIN_JC) + " 灵魂";
			Label_Wp_shuliang.text = "拥有：" + Game.WP_zf_DevilMaid2.ToString("000") + "/999";
			Label_Wp_miaoshu.text = "非常珍贵的蓝色水晶，";	
			
			if (Game.WP_zf_DevilMaid2 >= 999 || AppStore.Soul < (int)(450*Game.WUPIN_JC))
			{
				GetComponent<UIButton>().isEnabled=false;
			}
			if (Game.WP_zf_DevilMaid2 < 999 && AppStore.Soul >= (int)(450*Game.WUPIN_JC))
			{
				GetComponent<UIButton>().isEnabled=true;
			}
			
			break;
		case 13:
			Label_Wp_name.text = "大金晶石";
			Label_Wp_leibie.text = "类别：礼物";
			Label_Wp_jiage.text = "价格：" + (int)(450*Game.WUPIN_JC) + " 灵魂";
			Label_Wp_shuliang.text = "拥有：" + Game.WP_zf_DragonLady2.ToString("000") + "/999";
			Label_Wp_miaoshu.text = "非常珍贵的金色水晶";				
			
			if (Game.WP_zf_DragonLady2 >= 999 || AppStore.Soul < (int)(450*Game.WUPIN_JC))
			{
				GetComponent<UIButton>().isEnabled=false;
			}
			if (Game.WP_zf_DragonLady2 < 999 && AppStore.Soul >= (int)(450*Game.WUPIN_JC))
			{
				GetComponent<UIButton>().isEnabled=true;
			}
			
			break;
		case 14:
			Label_Wp_name.text = "大黑晶石";
			Label_Wp_leibie.text = "类别：礼物";
			Label_Wp_jiage.text = "价格：" + (int)(450*Game.WUPIN_JC) + " 灵魂";
			Label_Wp_shuliang.text = "拥有：" + Game.WP_zf_DarkSwordsman2.ToString("000") + "/999";
			Label_Wp_miaoshu.text = "非常珍贵的黑色水晶";		
			
			if (Game.WP_zf_DarkSwordsman2 >= 999 || AppStore.Soul < (int)(450*Game.WUPIN_JC))
			{
				GetComponent<UIButton>().isEnabled=false;
			}
			if (Game.WP_zf_DarkSwordsman2 < 999 && AppStore.Soul >= (int)(450*Game.WUPIN_JC))
			{
				GetComponent<UIButton>().isEnabled=true;
			}
			
			break;
		case 15:
			Label_Wp_name.text = "大红晶石";
			Label_Wp_leibie.text = "类别：礼物";
			Label_Wp_jiage.text = "价格：" + (int)(450*Game.WUPIN_JC) + " 灵魂";
			Label_Wp_shuliang.text = "拥有：" + Game.WP_zf_Baphomet2.ToString("000") + "/999";
			Label_Wp_miaoshu.text = "非常珍贵的红色水晶";			
			
			if (Game.WP_zf_Baphomet2 >= 999 || AppStore.Soul < (int)(450*Game.WUPIN_JC))
			{
				GetComponent<UIButton>().isEnabled=false;
			}
			if (Game.WP_zf_Baphomet2 < 999 && AppStore.Soul >= (int)(450*Game.WUPIN_JC))
			{
				GetComponent<UIButton>().isEnabled=true;
			}
			
			break;
		case 16:
			Label_Wp_name.text = "大绿晶石";
			Label_Wp_leibie.text = "类别：礼物";
			Label_Wp_jiage.text = "价格：" + (int)(450*Game.WUPIN_JC) + " 灵魂";
			Label_Wp_shuliang.text = "拥有：" + Game.WP_zf_Dullahan2.ToString("000") + "/999";
			Label_Wp_miaoshu.text = "非常珍贵的绿色水晶";			
			
			if (Game.WP_zf_Dullahan2 >= 999 || AppStore.Soul < (int)(450*Game.WUPIN_JC))
			{
				GetComponent<UIButton>().isEnabled=false;
			}
			if (Game.WP_zf_Dullahan2 < 999 && AppStore.Soul >= (int)(450*Game.WUPIN_JC))
			{
				GetComponent<UIButton>().isEnabled=true;
			}
			
			break;
		case 17:
			Label_Wp_name.text = "大灰晶石";
			Label_Wp_leibie.text = "类别：礼物";
			Label_Wp_jiage.text = "价格：" + (int)(450*Game.WUPIN_JC) + " 灵魂";
			Label_Wp_shuliang.text = "拥有：" + Game.WP_zf_LionKing2.ToString("000") + "/999";
			Label_Wp_miaoshu.text = "非常珍贵的灰色水晶";			
			
			if (Game.WP_zf_LionKing2 >= 999 || AppStore.Soul < (int)(450*Game.WUPIN_JC))
			{
				GetComponent<UIButton>().isEnabled=false;
			}
			if (Game.WP_zf_LionKing2 < 999 && AppStore.Soul >= (int)(450*Game.WUPIN_JC))
			{
				GetComponent<UIButton>().isEnabled=true;
			}
			
			break;

		// Items 18 to 23 share a soul base of 850.
		case 18:
			Label_Wp_name.text = "纯洁宝石";
			Label_Wp_leibie.text = "类别：礼物";
			Label_Wp_jiage.text = "价格：" + (int)(850*Game.WUPIN_JC) + " 灵魂";
			Label_Wp_shuliang.text = "拥有：" + Game.WP_zf_DevilMaid3.ToString("000") + "/999";
			Label_Wp_miaoshu.text = "世界上竟然有如此独特的宝石，";		

			if (Game.WP_zf_DevilMaid3 >= 999 || AppStore.Soul < (int)(850*Game.WUPIN_JC))
			{
				GetComponent<UIButton>().isEnabled=false;
			}
			if (Game.WP_zf_DevilMaid3 < 999 && AppStore.Soul >= (int)(850*Game.WUPIN_JC))
			{
				GetComponent<UIButton>().isEnabled=true;
			}
			
			break;
		case 19:
			Label_Wp_name.text = "灿烂宝石";
			Label_Wp_leibie.text = "类别：礼物";
			Label_Wp_jiage.text = "价格：" + (int)(850*Game.WUPIN_JC) + " 灵魂";
			Label_Wp_shuliang.text = "拥有：" + Game.WP_zf_DragonLady3.ToString("000") + "/999";
			Label_Wp_miaoshu.text = "世界上竟然有如此独特的宝石";				
			
			if (Game.WP_zf_DragonLady3 >= 999 || AppStore.Soul < (int)(850*Game.WUPIN_JC))
			{
				GetComponent<UIButton>().isEnabled=false;
			}
			if (Game.WP_zf_DragonLady3 < 999 && AppStore.Soul >= (int)(850*Game.WUPIN_JC))
			{
				GetComponent<UIButton>().isEnabled=true;
			}
			
			break;
		case 20:
			Label_Wp_name.text = "混沌宝石";
			Label_Wp_leibie.text = "类别：礼物";
			Label_Wp_jiage.text = "价格：" + (int)(850*Game.WUPIN_JC) + " 灵魂";
			Label_Wp_shuliang.text = "拥有：" + Game.WP_zf_DarkSwordsman3.ToString("000") + "/999";
			Label_Wp_miaoshu.text = "世界上竟然有如此独特的宝石";			

			if (Game.WP_zf_DarkSwordsman3 >= 999 || AppStore.Soul < (int)(850*Game.WUPIN_JC))
			{
				GetComponent<UIButton>().isEnabled=false;
			}
			if (Game.WP_zf_DarkSwordsman3 < 999 && AppStore.Soul >= (int)(850*Game.WUPIN_JC))
			{
				GetComponent<UIButton>().isEnabled=true;
			}
			
			break;
		case 21:
			Label_Wp_name.text = "深红宝石";
			Label_Wp_leibie.text = "类别：礼物";
			Label_Wp_jiage.text = "价格：" + (int)(850*Game.WUPIN_JC) + " 灵魂";
			Label_Wp_shuliang.text = "拥有：" + Game.WP_zf_Baphomet3.ToString("000") + "/999";
			Label_Wp_miaoshu.text = "世界上竟然有如此独特的宝石";				

			if (Game.WP_zf_Baphomet3 >= 999 || AppStore.Soul < (int)(850*Game.WUPIN_JC))
			{
				GetComponent<UIButton>().isEnabled=false;
			}
			if (Game.WP_zf_Baphomet3 < 999 && AppStore.Soul >= (int)(850*Game.WUPIN_JC))
			{
				GetComponent<UIButton>().isEnabled=true;
			}
			
			break;
		case 22:
			Label_Wp_name.text = "翠绿宝石";
			Label_Wp_leibie.text = "类别：礼物";
			Label_Wp_jiage.text = "价格：" + (int)(850*Game.WUPIN_JC) + " 灵魂";
			Label_Wp_shuliang.text = "拥有：" + Game.WP_zf_Dullahan3.ToString("000") + "/999";
			Label_Wp_miaoshu.text = "世界上竟然有如此独特的宝石";				

			if (Game.WP_zf_Dullahan3 >= 999 || AppStore.Soul < (int)(850*Game.WUPIN_JC))
			{
				GetComponent<UIButton>().isEnabled=false;
			}
			if (Game.WP_zf_Dullahan3 < 999 && AppStore.Soul >= (int)(850*Game.WUPIN_JC))
			{
				GetComponent<UIButton>().isEnabled=true;
			}
			
			break;
		case 23:
			Label_Wp_name.text = "深空宝石";
			Label_Wp_leibie.text = "类别：礼物";
			Label_Wp_jiage.text = "价格：" + (int)(850*Game.WUPIN_JC) + " 灵魂";
			Label_Wp_shuliang.text = "拥有：" + Game.WP_zf_LionKing3.ToString("000") + "/999";
			Label_Wp_miaoshu.text = "世界上竟然有如此独特的宝石";				
			
			if (Game.WP_zf_LionKing3 >= 999 || AppStore.Soul < (int)(850*Game.WUPIN_JC))
			{
				GetComponent<UIButton>().isEnabled=false;
			}
			if (Game.WP_zf_LionKing3 < 999 && AppStore.Soul >= (int)(850*Game.WUPIN_JC))
			{
				GetComponent<UIButton>().isEnabled=true;
			}
			
			break;

		// Item 24 costs gold, base 20000.
		case 24:
			Label_Wp_name.text = "小经验卡";
			Label_Wp_leibie.text = "类别：礼物";
			Label_Wp_jiage.text = "价格：" + (int)(20000*Game.WUPIN_JC) + " 金币";
			Label_Wp_shuliang.text = "拥有：" + Game.WP_exp1.ToString("000") + "/999";
			// The description names an amount of experience, but this component only sells the
			// card and raises Game.WP_exp1; it grants no experience itself.
			Label_Wp_miaoshu.text = "可以增加200000经验，来一张就改变人生，来多几张从此走上巅峰";			
			
			if (Game.WP_exp1 >= 999 || Game.Gold < (int)(20000*Game.WUPIN_JC))
			{
				GetComponent<UIButton>().isEnabled=false;
			}
			if (Game.WP_exp1 < 999 && Game.Gold >= (int)(20000*Game.WUPIN_JC))
			{
				GetComponent<UIButton>().isEnabled=true;
			}
			
			break;
		// Item 25 costs souls, base 2000.
		case 25:
			Label_Wp_name.text = "大经验卡";
			Label_Wp_leibie.text = "类别：礼物";
			Label_Wp_jiage.text = "价格：" + (int)(2000*Game.WUPIN_JC) + " 灵魂";
			Label_Wp_shuliang.text = "拥有：" + Game.WP_exp2.ToString("000") + "/999";
			Label_Wp_miaoshu.text = "可以增加2400000经验，土豪快来吧";			
			
			if (Game.WP_exp2 >= 999 || AppStore.Soul < (int)(2000*Game.WUPIN_JC))
			{
				GetComponent<UIButton>().isEnabled=false;
			}
			if (Game.WP_exp2 < 999 && AppStore.Soul >= (int)(2000*Game.WUPIN_JC))
			{
				GetComponent<UIButton>().isEnabled=true;
			}
			
			break;
		// Out-of-range selections land here and change nothing, so labels and button state stay as
		// they were.
		default:
			break;
		}
	}
	
	/// <summary>
	/// Charges the selected item's price and adds one to its counter without checking funds or the
	/// 999 cap. Those limits exist only in Update's enable logic. The price is recomputed from
	/// Game.WUPIN_JC at click time, so if the multiplier changed since the last Update, the amount
	/// charged follows the new value.
	/// </summary>
	void OnClick() { 
		switch(Wp_num)
		{
		// Case numbers, currencies and bases mirror Update's switch one for one. Changing an
		// item's base or currency in only one of the two switches makes the shown price differ
		// from the charged one.
		case 1:
			// The balance is reduced before the counter rises. With 1000 souls and a price of
			// 1000, the balance becomes 0 and the count goes up by one, and the next Update then
			// disables the button.
			AppStore.Soul -= (int)(1000*Game.WUPIN_JC);
			Game.WP_lvup++;
			// Each purchase sets the tip flag, sets its text to name the item received, and resets
			// its timer to 0, even on a repeat purchase of the same item.
			UI_Tip.Tip = true;
			UI_Tip.Tip_label_text = "获得 1个 转生之魂";
			UI_Tip.Tip_timer = 0;
			break;
		case 2:
			AppStore.Soul -= (int)(600*Game.WUPIN_JC);
			Game.WP_hell++;
			UI_Tip.Tip = true;
			UI_Tip.Tip_label_text = "获得 1个 史诗碎片";
			UI_Tip.Tip_timer = 0;
			break;
		// Gold items subtract from Game.Gold rather than AppStore.Soul, matching the currency
		// Update checks for them.
		case 3:
			Game.Gold -= (int)(5000*Game.WUPIN_JC);
			Game.WP_chirezhixue++;
			UI_Tip.Tip = true;
			UI_Tip.Tip_label_text = "获得 1个 炽热之血";
			UI_Tip.Tip_timer = 0;
			break;
		case 4:
			Game.Gold -= (int)(10000*Game.WUPIN_JC);
			Game.WP_wanglinghujia++;
			UI_Tip.Tip = true;
			UI_Tip.Tip_label_text = "获得 1个 亡灵护甲";
			UI_Tip.Tip_timer = 0;
			break;
		case 5:
			Game.Gold -= (int)(12000*Game.WUPIN_JC);
			Game.WP_gongji++;
			UI_Tip.Tip = true;
			UI_Tip.Tip_label_text = "获得 1个 攻击之印";
			UI_Tip.Tip_timer = 0;
			break;
		// Items 6 to 11 each charge the same 15000 gold base and raise their own counter.
		case 6:
			Game.Gold -= (int)(15000*Game.WUPIN_JC);
			Game.WP_zf_DevilMaid1++;
			UI_Tip.Tip = true;
			UI_Tip.Tip_label_text = "获得 1个 小蓝晶石";
			UI_Tip.Tip_timer = 0;
			break;
		case 7:
			Game.Gold -= (int)(15000*Game.WUPIN_JC);
			Game.WP_zf_DragonLady1++;
			UI_Tip.Tip = true;
			UI_Tip.Tip_label_text = "获得 1个 小金晶石";
			UI_Tip.Tip_timer = 0;
			break;
		case 8:
			Game.Gold -= (int)(15000*Game.WUPIN_JC);
			Game.WP_zf_DarkSwordsman1++;
			UI_Tip.Tip = true;
			UI_Tip.Tip_label_text = "获得 1个 小黑晶石";
			UI_Tip.Tip_timer = 0;
			break;
		case 9:
			Game.Gold -= (int)(15000*Game.WUPIN_JC);
			Game.WP_zf_Baphomet1++;
			UI_Tip.Tip = true;
			UI_Tip.Tip_label_text = "获得 1个 小红晶石";
			UI_Tip.Tip_timer = 0;
			break;
		case 10:
			Game.Gold -= (int)(15000*Game.WUPIN_JC);
			Game.WP_zf_Dullahan1++;
			UI_Tip.Tip = true;
			UI_Tip.Tip_label_text = "获得 1个 小绿晶石";
			UI_Tip.Tip_timer = 0;
			break;
		case 11:
			Game.Gold -= (int)(15000*Game.WUPIN_JC);
			Game.WP_zf_LionKing1++;
			UI_Tip.Tip = true;
			UI_Tip.Tip_label_text = "获得 1个 小灰晶石";
			UI_Tip.Tip_timer = 0;
			break;

		// Items 12 to 17 each charge the 450 soul base.
		case 12:
			AppStore.Soul -= (int)(450*Game.WUPIN_JC);
			Game.WP_zf_DevilMaid2++;
			UI_Tip.Tip = true;
			UI_Tip.Tip_label_text = "获得 1个 大蓝晶石";
			UI_Tip.Tip_timer = 0;
			break;
		case 13:
			AppStore.Soul -= (int)(450*Game.WUPIN_JC);
			Game.WP_zf_DragonLady2++;
			UI_Tip.Tip = true;
			UI_Tip.Tip_label_text = "获得 1个 大金晶石";
			UI_Tip.Tip_timer = 0;
			break;
		case 14:
			AppStore.Soul -= (int)(450*Game.WUPIN_JC);
			Game.WP_zf_DarkSwordsman2++;
			UI_Tip.Tip = true;
			UI_Tip.Tip_label_text = "获得 1个 大黑晶石";
			UI_Tip.Tip_timer = 0;
			break;
		case 15:
			AppStore.Soul -= (int)(450*Game.WUPIN_JC);
			Game.WP_zf_Baphomet2++;
			UI_Tip.Tip = true;
			UI_Tip.Tip_label_text = "获得 1个 大红晶石";
			UI_Tip.Tip_timer = 0;
			break;
		case 16:
			AppStore.Soul -= (int)(450*Game.WUPIN_JC);
			Game.WP_zf_Dullahan2++;
			UI_Tip.Tip = true;
			UI_Tip.Tip_label_text = "获得 1个 大绿晶石";
			UI_Tip.Tip_timer = 0;
			break;
		case 17:
			AppStore.Soul -= (int)(450*Game.WUPIN_JC);
			Game.WP_zf_LionKing2++;
			UI_Tip.Tip = true;
			UI_Tip.Tip_label_text = "获得 1个 大灰晶石";
			UI_Tip.Tip_timer = 0;
			break;
			
		// Items 18 to 23 each charge the 850 soul base.
		case 18:
			AppStore.Soul -= (int)(850*Game.WUPIN_JC);
			Game.WP_zf_DevilMaid3++;
			UI_Tip.Tip = true;
			UI_Tip.Tip_label_text = "获得 1个 纯洁宝石";
			UI_Tip.Tip_timer = 0;
			break;
		case 19:
			AppStore.Soul -= (int)(850*Game.WUPIN_JC);
			Game.WP_zf_DragonLady3++;
			UI_Tip.Tip = true;
			UI_Tip.Tip_label_text = "获得 1个 灿烂宝石";
			UI_Tip.Tip_timer = 0;
			break;
		case 20:
			AppStore.Soul -= (int)(850*Game.WUPIN_JC);
			Game.WP_zf_DarkSwordsman3++;
			UI_Tip.Tip = true;
			UI_Tip.Tip_label_text = "获得 1个 混沌宝石";
			UI_Tip.Tip_timer = 0;
			break;
		case 21:
			AppStore.Soul -= (int)(850*Game.WUPIN_JC);
			Game.WP_zf_Baphomet3++;
			UI_Tip.Tip = true;
			UI_Tip.Tip_label_text = "获得 1个 深红宝石";
			UI_Tip.Tip_timer = 0;
			break;
		case 22:
			AppStore.Soul -= (int)(850*Game.WUPIN_JC);
			Game.WP_zf_Dullahan3++;
			UI_Tip.Tip = true;
			UI_Tip.Tip_label_text = "获得 1个 翠绿宝石";
			UI_Tip.Tip_timer = 0;
			break;
		case 23:
			AppStore.Soul -= (int)(850*Game.WUPIN_JC);
			Game.WP_zf_LionKing3++;
			UI_Tip.Tip = true;
			UI_Tip.Tip_label_text = "获得 1个 深空宝石";
			UI_Tip.Tip_timer = 0;
			break;
		
		// Item 24 charges gold at base 20000 and raises WP_exp1.
		case 24:
			Game.Gold -= (int)(20000*Game.WUPIN_JC);
			Game.WP_exp1++;
			UI_Tip.Tip = true;
			UI_Tip.Tip_label_text = "获得 1个 小经验卡";
			UI_Tip.Tip_timer = 0;
			break;
		// Item 25 charges souls at base 2000 and raises WP_exp2.
		case 25:
			AppStore.Soul -= (int)(2000*Game.WUPIN_JC);
			Game.WP_exp2++;
			UI_Tip.Tip = true;
			UI_Tip.Tip_label_text = "获得 1个 大经验卡";
			UI_Tip.Tip_timer = 0;
			break;

		// An unknown selection charges nothing and shows no tip.
		default:
			break;
		}

	}
}
