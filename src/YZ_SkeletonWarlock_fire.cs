using UnityEngine;

/// <summary>
/// Pushes a projectile right at 10 units per second. When it touches an Npc, it loads the warlock's
/// Attack with fixed crit and hit rates into Game, spawns baozha and destroys itself.
/// </summary>
public class YZ_SkeletonWarlock_fire : MonoBehaviour {
    
	public GameObject baozha;

    void Update()
    {
        // The velocity is set again every frame, so the speed stays at 10 whatever physics does to
        // it.
        GetComponent<Rigidbody2D>().velocity = Vector2.right *10;
    }

	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.tag=="Npc")
		{
			//伤害随等级显示
			Game.Warrior_Attack_temp=YZ_SkeletonWarlock.Attack;//攻击伤害
			Game.Warrior_Crit=30;//暴击率
			Game.Warrior_Hitrate=70;//命中率

			Instantiate(baozha,transform.position,transform.rotation);
			Destroy (this.gameObject);
		}
	}
}
