/*
 * After taimeri seconds in the level, Fire1 clears the persistent score and loads scene 0.
 */
using UnityEngine;

public class ScoreButton : MonoBehaviour
{
    public float taimeri = 2f;

    void Update()
    {
        //timer
        if (Input.GetButtonDown("Fire1") && Time.timeSinceLevelLoad > taimeri)
        {
            //load level and reset score
            Scoreholder.score = 0;
            Application.LoadLevel(0);
        }
    }
}
