/*
 * After CD seconds, spawns ADD at this object's position and rotation, then destroys this object.
 */
using UnityEngine;

public class DestroyAndADD : MonoBehaviour 
{
    float timer;
    public float CD;
    public GameObject ADD;
    void Update () 
    {
        if ((timer += UnityEngine.Time.deltaTime) >= CD)
        {
            Instantiate(ADD, transform.position, transform.rotation);
            Destroy(this.gameObject);
        }
    }
}
