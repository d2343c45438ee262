/*
 * Runs one enemy knight in a Unity 2D scene. Start rolls a level from 1 to 100 and derives maximum
 * health and attack from it and the static Game.Fuben. Update redraws the health bar and fires
 * timed attacks, and once health reaches zero it pays out rewards and removes the object.
 * OnTriggerEnter2D applies incoming player, warrior and NPC hits. The class shares state with the
 * rest of the game through static fields on Game, Player, AppStore, HP_BeHit, WARRIOR_Csys and the
 * Warrior_ classes, and writes attack values or hit text there before spawning the prefab that
 * shows them.
 */
using UnityEngine;

public class NPC_SteelKnight : MonoBehaviour
{
	/// <summary>
	/// Rolled level, 1 to 100. It scales health, attack, gold and experience, and in the non-1 maps
	/// the crit and hit rate of the light attack.
	/// </summary>
	private int Lv_temp = 0;
    /// <summary>
    /// Fixed at 4 in Start and used squared in every stat and reward formula, so it multiplies each
    /// level-based term by 16.
    /// </summary>
    private int SLv=0;
    private string Name="钢铁骑士";
    public GameObject Name_label;  
	/// <summary>
	/// Hp may briefly drop below zero after a hit; Update clamps it back to 0 on the next frame.
	/// </summary>
	private int Hp=0,HpMax=0;
	public GameObject Hp_bar;				
	/// <summary>
	/// Fraction of health left, used as the x scale of the health bar.
	/// </summary>
	private float Hp_Ui_bar=0;
	
	public GameObject Hp_Behit; 
	/// <summary>
	/// Both rolls use Random.Range(0, 101), so they run 0 to 100 inclusive, 101 possible values.
	/// </summary>
	private int Behit_Hitrate_temp=0;
    private int Behit_Crit_temp = 0;

	/// <summary>
	/// Set once health runs out, and never cleared. It stops all attacking in Update.
	/// </summary>
	private bool Dead=false;
	/// <summary>
	/// Seconds since death. Rewards and destruction wait until it reaches 2.
	/// </summary>
	private float Dead_timer=0;

    public Animator Npc_Animator;
    private int Attack=0;
    /// <summary>
    /// Seconds since the last attack. The knight attacks when this reaches HitCd_temp.
    /// </summary>
    private float HitCd=0;
    /// <summary>
    /// Whole-second cooldown: 4 to 6 from Start, 4 to 7 after each attack, because Random.Range on
    /// ints excludes the upper bound.
    /// </summary>
    private int HitCd_temp = 0;

    public GameObject Soul_effect;
    public GameObject NPC;
    public GameObject Blood;
    /// <summary>
    /// Guards the one-time spawning of the NPC and Blood prefabs, since the death branch runs every
    /// frame until the object is destroyed.
    /// </summary>
    private bool NpcSC =false; 

    public GameObject Hit_effect1;
    public GameObject Hit_effect2;

    public GameObject HitFire_effect1;
    public GameObject HitFire_effect2; 
    public GameObject HitDian;
    
    /// <summary>
    /// Attack target in map 1: 1 is the player point, 2 is the warrior point.
    /// </summary>
    private int Hit_temp;
    public GameObject Hit_WarriorDian;
    /// <summary>
    /// Looked up by object name in Start and used as the target point outside maps 0 and 1.
    /// </summary>
    private GameObject Hit_WarriorFuBen_Dian;

    public GameObject Say_BeHit;
    public GameObject Say_Hit;

    public GameObject BY_effect;
    public GameObject HJ_effect;
    public GameObject CS_effect;

    public GameObject Tip_huode;

    /// <summary>
    /// Next attack kind, 1 or 2. Kind 2 uses double Attack.
    /// </summary>
    private int Hit_Mun=0;
    /// <summary>
    /// True for one second after an attack. While set, incoming hits skip the BeHit animation and
    /// speech so they do not cut off the attack animation.
    /// </summary>
    private bool Hiting =false;
    private float Hit_timer=0;

	void Start ()
	{
		// Random.Range(1,101) yields 1 to 100.
		Lv_temp=Random.Range(1,101);
        Name = "钢铁骑士";
        Name_label.GetComponent<TextMesh>().text = "Lv." + Lv_temp + " " + Name;
        
        // SLv is set after the label is drawn but before the stat formulas, which depend on it.
        SLv = 4;

        Name_label.GetComponent<TextMesh>().color = new Color(1, 0f, 0.7f, 1);

        // BY_effect starts hidden while the other two effects start visible. All three are hidden
        // on death.
        BY_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        CS_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
       
        // Example: Game.Fuben 2, level 10, SLv 4 gives 9990*4 + 1500*10*16 = 39960 + 240000 =
        // 279960. With a level of at least 1, HpMax is never zero, so the division in Update is
        // safe from the first frame.
        HpMax = 9990* Game.Fuben *Game.Fuben + 1500 * Lv_temp * SLv * SLv;
		Hp =HpMax;   
   
        // Same inputs as the health example: 35*4 + 16*10*16 = 140 + 2560 = 2700.
        Attack = 35 * Game.Fuben * Game.Fuben + 16 * Lv_temp * SLv * SLv;

        HitCd_temp = Random.Range(4, 7);
        // Random.Range(1,3) yields 1 or 2, matching the two cases in the attack switches.
        Hit_Mun = Random.Range(1, 3);

        Hit_WarriorFuBen_Dian = GameObject.Find("Hit_WarriorFuBen_Dian");
	}

	void Update ()
	{
        // Cast to float so the ratio is fractional and not integer division. The clamp below keeps
        // a negative Hp from flipping the bar.
        Hp_Ui_bar = (float)Hp / (float)HpMax;
		Hp_bar.transform.localScale=new Vector3(Mathf.Clamp(Hp_Ui_bar,0,1),0.8f,1);

        // This branch runs on every frame from death until destruction, so its one-time parts are
        // guarded by NpcSC or by the two-second timer.
        if (Hp<=0)
        {
            Dead = true;
            Hp = 0;
            Npc_Animator.Play("Dead");
            // Removing the collider stops further trigger hits on a dead knight.
            Destroy(GetComponent<BoxCollider2D>());

            BY_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            CS_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        
            if (NpcSC==false)
            {
                // The NPC prefab is spawned only when Game.Hero_13 is positive.
                if (Game.Hero_13 > 0)
                {
                    Instantiate(NPC, transform.position, transform.rotation);                                                              
                }
                Instantiate(Blood, transform.position, transform.rotation);  
                NpcSC = true;          
            }

            Dead_timer += Time.deltaTime;
            // Once two seconds have passed, everything below runs in a single frame. Destroy at
            // the end removes the object, so Update does not run again.
            if(Dead_timer>=2)
           {
                // Example: level 10 gives 2000 * Game.GOLD_JC, truncated to int.
                Game.Gold += (int)(200 * Lv_temp * Game.GOLD_JC);
                AppStore.Soul += 50;
                Game.Hero_CS++;
                Instantiate(Soul_effect, transform.position, transform.rotation);
                // Decrements the counter matching the current Game.Fuben, 1 to 13. Any other value
                // changes no counter.
                switch (Game.Fuben) 
                {
                    case 1:
                        Game.Hero_1--;
                        break;
                    case 2:
                        Game.Hero_2--;
                        break;
                    case 3:
                        Game.Hero_3--;
                        break;
                    case 4:
                        Game.Hero_4--;
                        break;
                    case 5:
                        Game.Hero_5--;
                        break;
                    case 6:
                        Game.Hero_6--;
                        break;
                    case 7:
                        Game.Hero_7--;
                        break;
                    case 8:
                        Game.Hero_8--;
                        break;
                    case 9:
                        Game.Hero_9--;
                        break;
                    case 10:
                        Game.Hero_10--;
                        break;
                    case 11:
                        Game.Hero_11--;
                        break;
                    case 12:
                        Game.Hero_12--;
                        break;
                    case 13:
                        Game.Hero_13--;
                        break;
                }
                // Map 0 grants no experience. Map 1 grants it to each warrior whose Battle is 1
                // and Dead is 0. Maps 2 to 7 each grant it to one fixed warrior without checks.
                switch (Game.Map_Mun)
                {
                    case 0:
                        {                       
                            break; 
                        }
                    case 1:
                        {                         
                            if (Warrior_DevilMaid.Battle== 1 && Warrior_DevilMaid.Dead==0)
                            {
                                // Example: level 10 gives 100*10*16 = 16000, times Game.EXP_JC,
                                // truncated.
                                Warrior_DevilMaid.Exp += (int)((100 * Lv_temp * SLv * SLv)*Game.EXP_JC);                                                    
                            }
                            if (Warrior_DragonLady.Battle== 1 && Warrior_DragonLady.Dead==0)
                            {
                                Warrior_DragonLady.Exp += (int)((100 * Lv_temp * SLv * SLv) * Game.EXP_JC);                                                    
                            }
                            if (Warrior_DarkSwordsman.Battle== 1 && Warrior_DarkSwordsman.Dead==0)
                            {
                                Warrior_DarkSwordsman.Exp += (int)((100 * Lv_temp * SLv * SLv) * Game.EXP_JC);                                                    
                            }
                            if (Warrior_Baphomet.Battle== 1 && Warrior_Baphomet.Dead==0)
                            {
                                Warrior_Baphomet.Exp += (int)((100 * Lv_temp * SLv * SLv) * Game.EXP_JC);                                                    
                            }
                            if (Warrior_Dullahan.Battle== 1 && Warrior_Dullahan.Dead==0)
                            {
                                Warrior_Dullahan.Exp += (int)((100 * Lv_temp * SLv * SLv) * Game.EXP_JC);                                                    
                            }
                            if (Warrior_LionKing.Battle== 1 && Warrior_LionKing.Dead==0)
                            {
                                Warrior_LionKing.Exp += (int)((100 * Lv_temp * SLv * SLv) * Game.EXP_JC);                                                    
                            }
                                break;
                        }

                    case 2:
                        {
                            Warrior_DevilMaid.Exp += (int)((100 * Lv_temp * SLv * SLv) * Game.EXP_JC);                         
                            break; 
                        }
                    case 3:
                    {
                        Warrior_DragonLady.Exp += (int)((100 * Lv_temp * SLv * SLv) * Game.EXP_JC);                         
                        break; 
                    }
                case 4:
                    {
                        Warrior_DarkSwordsman.Exp += (int)((100 * Lv_temp * SLv * SLv) * Game.EXP_JC);                         
                        break; 
                    }
                case 5:
                    {
                        Warrior_Baphomet.Exp += (int)((100 * Lv_temp * SLv * SLv) * Game.EXP_JC);                         
                            break;
                        }
                case 6:
                    {
                        Warrior_Dullahan.Exp += (int)((100 * Lv_temp * SLv * SLv) * Game.EXP_JC);                         
                            break;
                        }
                        case 7:
                        {
                            Warrior_LionKing.Exp += (int)((100 * Lv_temp * SLv * SLv) * Game.EXP_JC);                         
                            break; 
                        }
                }
                // The reward tip is spawned before the knight is destroyed, so it can use the
                // knight's position.
                Instantiate(Tip_huode, transform.position, transform.rotation);
                Object.Destroy(gameObject);
           }
        }

        if (Dead==false)
        {
            // Map 1 can target either the player or a warrior. Other maps except 0 always target
            // the named point, and map 0 never attacks.
            if (Game.Map_Mun == 1)
            {
                HitCd += Time.deltaTime;
                if (HitCd >= HitCd_temp)
                {
                    Hiting = true;
                    switch (Hit_Mun)
                    {
                        case 1:
                            {
                                Npc_Animator.Play("Hit");
                                // Without a warrior the player is always the target. With one,
                                // Random.Range(1,3) picks player or warrior with equal odds.
                                if (WARRIOR_Csys.HaveWarrior == false)
                                {
                                    Hit_temp = 1;
                                }
                                if (WARRIOR_Csys.HaveWarrior == true)
                                {
                                    Hit_temp = Random.Range(1, 3);
                                }

                                if (Hit_temp == 1)
                                {
                                    // The game-wide attack, crit and hit-rate values are written
                                    // before the effect is instantiated. Each attack overwrites
                                    // the previous one.
                                    Game.Npc_Attack_temp = Attack;
                                    Game.Npc_Crit = 30;
                                    Game.Npc_Hitrate = 70;
                                    Instantiate(Hit_effect1, Player.Hit_PlayerDian, Hit_effect1.transform.rotation);                              
                                    Instantiate(Say_Hit, transform.position, transform.rotation);
                                    // Resetting HitCd and re-rolling the cooldown and attack kind
                                    // is what spaces attacks out. Without it the knight would
                                    // attack every frame.
                                    HitCd = 0;
                                    HitCd_temp = Random.Range(4, 8);
                                    Hit_Mun = Random.Range(1, 3);
                                }
                                // Same as the player branch, but aimed at Hit_WarriorDian's
                                // position.
                                if (Hit_temp == 2)
                                {
                                    Game.Npc_Attack_temp = Attack;
                                    Game.Npc_Crit = 30;
                                    Game.Npc_Hitrate = 70;
                                    Instantiate(Hit_effect1, Hit_WarriorDian.transform.position,Hit_effect1.transform.rotation);                               
                                    Instantiate(Say_Hit, transform.position, transform.rotation);
                                    HitCd = 0;
                                    HitCd_temp = Random.Range(4, 8);
                                    Hit_Mun = Random.Range(1, 3);
                                }
                                break;
                            }
                        case 2:
                            {
                                Npc_Animator.Play("Hit");
                                if (WARRIOR_Csys.HaveWarrior == false)
                                {
                                    Hit_temp = 1;
                                }
                                if (WARRIOR_Csys.HaveWarrior == true)
                                {
                                    Hit_temp = Random.Range(1, 3);
                                }

                                if (Hit_temp == 1)
                                {
                                    // Kind 2 doubles damage. Example: Attack 2700 sends 5400.
                                    Game.Npc_Attack_temp = Attack * 2;
                                    Game.Npc_Crit = 30;
                                    Game.Npc_Hitrate = 70;
                                    Instantiate(Hit_effect2,Player.Hit_PlayerDian, Hit_effect2.transform.rotation);                                
                                    Instantiate(Say_Hit, transform.position, transform.rotation);
                                    HitCd = 0;
                                    HitCd_temp = Random.Range(4, 8);
                                    Hit_Mun = Random.Range(1, 3);
                                }
                                if (Hit_temp == 2)
                                {
                                    Game.Npc_Attack_temp = Attack * 2;
                                    Game.Npc_Crit = 30;
                                    Game.Npc_Hitrate = 70;
                                    Instantiate(Hit_effect2, Hit_WarriorDian.transform.position, Hit_effect2.transform.rotation);                                 
                                    Instantiate(Say_Hit, transform.position, transform.rotation);
                                    HitCd = 0;
                                    HitCd_temp = Random.Range(4, 8);
                                    Hit_Mun = Random.Range(1, 3);
                                }
                                break;
                            }
                    }
                }

     
            }

            // Covers every map except 0 and 1.
            if (Game.Map_Mun != 0 && Game.Map_Mun !=1)
            {
                HitCd += Time.deltaTime;
                if (HitCd >= HitCd_temp)
                {
                    Hiting = true;
                    switch (Hit_Mun)
                    {
                        case 1:
                            {
                                Npc_Animator.Play("Hit");
                                Game.Npc_Attack_temp = Attack;
                                // Here the light attack uses the rolled level for both crit and
                                // hit rate. The heavy attack below keeps the fixed 30 and 70.
                                Game.Npc_Crit = Lv_temp;
                                Game.Npc_Hitrate = Lv_temp;

                                Instantiate(Hit_effect1, Hit_WarriorFuBen_Dian.transform.position, Hit_effect1.transform.rotation);
                            
                                Instantiate(Say_Hit, transform.position, transform.rotation);
                                HitCd = 0;
                                HitCd_temp = Random.Range(4, 8);
                                Hit_Mun = Random.Range(1, 3);
                                break;
                            }
                        case 2:
                            {
                                Npc_Animator.Play("Hit");
                                Game.Npc_Attack_temp = Attack * 2;
                                Game.Npc_Crit = 30;
                                Game.Npc_Hitrate = 70;
                                Instantiate(Hit_effect2, Hit_WarriorFuBen_Dian.transform.position, Hit_effect2.transform.rotation);                                
                                Instantiate(Say_Hit, transform.position, transform.rotation);
                                HitCd = 0;
                                HitCd_temp = Random.Range(4, 8);
                                Hit_Mun = Random.Range(1, 3);
                                break;
                            }
                    }
                }
            }
        }

        // Counts down the one-second attacking window opened by each attack.
        if (Hiting == true)
        {
            Hit_timer += Time.deltaTime;
            if(Hit_timer>=1)
            {
                Hiting = false;
                Hit_timer = 0;
            }
        }
    }

    /// <summary>
    /// The handler checks three tags in turn. Only hits from the player and warriors are rolled for
    /// miss and crit; NpcHit heals.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
        // The PlayerHit and WarriorHit branches differ only in the source of attack, crit and hit
        // rate: Player's fields or Game's warrior fields.
        if (other.tag == "PlayerHit")
        {
            if (Hiting == false)
            {
                Npc_Animator.Play("BeHit");
                Instantiate(Say_BeHit, transform.position, transform.rotation);
            }

            // A hit lands when the roll is at most Player.Hitrate. For example, Hitrate 70 hits on
            // 71 of the 101 rolls.
            Behit_Hitrate_temp = Random.Range(0, 101);

            if (Behit_Hitrate_temp <= Player.Hitrate)
            {
                Behit_Crit_temp = Random.Range(0, 101);
                // The crit roll is independent of the hit roll. A roll at most Player.Crit deals
                // 1.5 times damage.
                if (Behit_Crit_temp > Player.Crit)
                {
                    Hp -= Player.Attack_temp;
                    // HP_BeHit.temp codes the popup kind as used here: 0 normal hit, 1 crit, 2
                    // heal, 3 miss. The static text and code are set before Hp_Behit is
                    // instantiated.
                    HP_BeHit.BeHit = "-" + Player.Attack_temp;
                    HP_BeHit.temp =0;
                }
                if (Behit_Crit_temp <= Player.Crit)
                {
                    // Crit damage is truncated. Example: attack 101 gives (int)151.5 = 151.
                    Hp -= (int)(Player.Attack_temp * 1.5);
                    HP_BeHit.BeHit = "-" + (int)(Player.Attack_temp * 1.5);
                    HP_BeHit.temp = 1;
                }
                
            }

            // A miss changes no health but still spawns the popup below.
            if (Behit_Hitrate_temp > Player.Hitrate)
            {
                HP_BeHit.BeHit = "Miss";
                HP_BeHit.temp = 3;
            }
            
            Instantiate(Hp_Behit, transform.position,transform.rotation);
        }
        if (other.tag == "WarriorHit")
        {
            if (Hiting == false)
            {
                Npc_Animator.Play("BeHit");
                Instantiate(Say_BeHit, transform.position, transform.rotation);
            }

            Behit_Hitrate_temp = Random.Range(0, 101);

            if (Behit_Hitrate_temp <= Game.Warrior_Hitrate)
            {
                Behit_Crit_temp = Random.Range(0, 101);
                if (Behit_Crit_temp > Game.Warrior_Crit)
                {
                    Hp -= Game.Warrior_Attack_temp; 
                    HP_BeHit.BeHit = "-" + Game.Warrior_Attack_temp;
                    HP_BeHit.temp = 0;
                }
                if (Behit_Crit_temp <= Game.Warrior_Crit)
                {
                    Hp -= (int)(Game.Warrior_Attack_temp * 1.5);
                    HP_BeHit.BeHit = "-" + (int)(Game.Warrior_Attack_temp * 1.5);
                    HP_BeHit.temp = 1;
                }
            }

            if (Behit_Hitrate_temp > Game.Warrior_Hitrate)
            {              
                HP_BeHit.BeHit = "Miss";
                HP_BeHit.temp = 3;
            }
            Instantiate(Hp_Behit, transform.position, transform.rotation);
        }
        if (other.tag == "NpcHit")
        {
            // Heals by 1.5 times the last NPC attack value, clamped to the range 0 to HpMax. The
            // popup shows the unclamped amount.
            Hp = Mathf.Clamp(Hp + (int)(Game.Npc_Attack_temp * 1.5), 0, HpMax);

            HP_BeHit.BeHit = "+" + (int)(Game.Npc_Attack_temp * 1.5);
            HP_BeHit.temp = 2;
            Instantiate(Hp_Behit, transform.position, transform.rotation);
        }
       
    }
}
