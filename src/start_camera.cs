/*
 * Shakes the object on a 10-second cycle. From 8 to 10 seconds, each frame removes the previous
 * random offset and adds a new one within radius 1/9. After that the timer resets.
 */
using UnityEngine;

public class start_camera : MonoBehaviour {
    public static bool Zhendong=false;
    Vector3 deltaPos; 
    float timer;

    void Update()
    {
        timer += Time.deltaTime;
        if (timer >= 8)
        {
            Zhendong = true;
           
        }
        if (timer>=10)
        {
            Zhendong = false;
            timer = 0;
        }


        if (Zhendong==true)
        {
            transform.localPosition -= deltaPos;

            deltaPos = Random.insideUnitSphere / 9;

            transform.localPosition += deltaPos;
        }
    }
}
