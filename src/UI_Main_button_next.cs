/*
 * Shows a line of dialog for the speaker chosen by UI_Main.Duihuakuang_Mun, where 0 is the Boss
 * slot and 1 to 6 are the warriors. The line is picked from ten fixed strings by Say_Mun. The
 * opening buttons set both values, and this Update rewrites the label from them every frame, so
 * changing either value changes the text on the next frame. Clicking this button draws a new index
 * for the same speaker.
 */
using UnityEngine;

public class UI_Main_button_next : MonoBehaviour {
	/// <summary>
	/// Shared line index, from 0 to 9. Random.Range(0, 10) on ints excludes the upper bound 10, so
	/// every value drawn has a matching case. The field is static so that the opening buttons can
	/// set it before this component displays the text.
	/// </summary>
	public static int Say_Mun;
	public UILabel Say_label;
	
	// Update is called once per frame
	void Update () {
		// A Duihuakuang_Mun or Say_Mun value with no matching case leaves the label's previous
		// text in place. Every speaker block uses the same indices 0 to 9, so adding an eleventh
		// line requires raising the Random.Range upper bound in every caller as well.
		switch(UI_Main.Duihuakuang_Mun){
		case 0:
			switch(Say_Mun){
			case 0:Say_label.text = "打算执行什么呢？";break;
			case 1:Say_label.text = "清除这些蛀虫又有什么意义？";break;
			case 2:Say_label.text = "哈哈哈……真的是寂寞啊";break;
			case 3:Say_label.text = "远征吗？让它们去玩吧";break;
			case 4:Say_label.text = "异次元，哈哈哈哈……到最后能打的只有自己吗？";break;
			case 5:Say_label.text = "什么是灵魂？它是一种能量";break;
			case 6:Say_label.text = "守卫们还是太弱小了，要继续磨练啊";break;
			case 7:Say_label.text = "世界最终是为了创造还是毁灭而存在的呢？";break;
			case 8:Say_label.text = "力量太强，却让我迷惘了";break;
			case 9:Say_label.text = "等待……";break;
			}break;
		case 1:
			switch(Say_Mun){
			case 0:Say_label.text = "怎么才能让主人开心呢？";break;
			case 1:Say_label.text = "讨厌的人类";break;
			case 2:Say_label.text = "这些勇者怎么就杀不完呢";break;
			case 3:Say_label.text = "白色的羽毛真难看";break;
			case 4:Say_label.text = "天国其实就是个无聊的地方";break;
			case 5:Say_label.text = "为了吾王，付出一切都是值得的";break;
			case 6:Say_label.text = "好想听主人夸赞我呢……";break;
			case 7:Say_label.text = "空气中的电流，我都能随意支配";break;
			case 8:Say_label.text = "哈，主人要送我礼物了？";break;
			case 9:Say_label.text = "最喜欢蓝色的东西了";break;
			}break;
		case 2:
			switch(Say_Mun){
			case 0:Say_label.text = "这本书还没看完呢";break;
			case 1:Say_label.text = "人类的世界也并没有想象中渺小啊";break;
			case 2:Say_label.text = "啊啊对不起，主人";break;
			case 3:Say_label.text = "为什么恶魔总是邪恶的一方呢";break;
			case 4:Say_label.text = "听说过巨人族吗？";break;
			case 5:Say_label.text = "我们龙族其实并不像书里写的残暴……";break;
			case 6:Say_label.text = "好像要一本能了解所有的书啊";break;
			case 7:Say_label.text = "世界很大，又或者很小";break;
			case 8:Say_label.text = "并不是每个龙族的都会喷火哦";break;
			case 9:Say_label.text = "最喜欢金色的东西了，和我的头发一样";break;
			}break;
		case 3:
			switch(Say_Mun){
			case 0:Say_label.text = "吾乃生于乱世中，自当斩破尘埃。";break;
			case 1:Say_label.text = "受尽苦难而不厌，此乃阿修罗之道。";break;
			case 2:Say_label.text = "这把剑是一个朋友给我的";break;
			case 3:Say_label.text = "可惜……他曾经是最强的剑士……";break;
			case 4:Say_label.text = "吾王，是唯一让我觉得遥不可及的";break;
			case 5:Say_label.text = "我将与此剑同在";break;
			case 6:Say_label.text = "还可以再快一些";break;
			case 7:Say_label.text = "有些东西是无法靠剑来斩断的";break;
			case 8:Say_label.text = "哼哼哈嘿……";break;
			case 9:Say_label.text = "黑暗的颜色能给我带来宁静";break;
			}break;
		case 4:
			switch(Say_Mun){
			case 0:Say_label.text = "真不想变身……";break;
			case 1:Say_label.text = "最近的质量不错，捉几只回来泡酒";break;
			case 2:Say_label.text = "呸呸……真难喝";break;
			case 3:Say_label.text = "我那还有些奇特的好酒，要试一下吗？";break;
			case 4:Say_label.text = "品酒可是很在行哦";break;
			case 5:Say_label.text = "血一定要纯，而且新鲜";break;
			case 6:Say_label.text = "看颜色就能知道好不好";break;
			case 7:Say_label.text = "不要把肉放进去啊！！";break;
			case 8:Say_label.text = "骨头也是！";break;
			case 9:Say_label.text = "红色果然是最夺目的";break;
			}break;
		case 5:
			switch(Say_Mun){
			case 0:Say_label.text = "砍……杀……";break;
			case 1:Say_label.text = "愚蠢……";break;
			case 2:Say_label.text = "贪婪……";break;
			case 3:Say_label.text = "暴戾……";break;
			case 4:Say_label.text = "人类……总是……改不了";break;
			case 5:Say_label.text = "头？";break;
			case 6:Say_label.text = "都是吾王的……";break;
			case 7:Say_label.text = "嫉妒……";break;
			case 8:Say_label.text = "守卫……";break;
			case 9:Say_label.text = "生命……";break;
			}break;
		case 6:
			switch(Say_Mun){
			case 0:Say_label.text = "哇吼……其……吼……实……";break;
			case 1:Say_label.text = "哇哇……我吼……";break;
			case 2:Say_label.text = "会……";break;
			case 3:Say_label.text = "吼呼……说话……呼……";break;
			case 4:Say_label.text = "喵哇哇……";break;
			case 5:Say_label.text = "……王";break;
			case 6:Say_label.text = "(=^_^=)";break;
			case 7:Say_label.text = "(=^o^=)";break;
			case 8:Say_label.text = "(=^v^=)";break;
			case 9:Say_label.text = "呜哇哇……";break;
			}break;
		}
	}

	void OnClick(){
		// The draw can repeat the current index, in which case the text stays the same.
		Say_Mun = Random.Range(0, 10);

	}
}
