/*
 * Destroys this object once Destroy_Time seconds of frame time have built up since it started.
 */
using UnityEngine;

public class DestroyTime : MonoBehaviour 
{
    float timer;
    public float Destroy_Time;
    void Update ()
    {
        if ((timer += UnityEngine.Time.deltaTime) >= Destroy_Time)
        {
            Destroy(this.gameObject);
        }
    }
}
