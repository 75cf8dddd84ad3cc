/*
 * Main schedules NextMap, which loads the next scene by build index after timeLimit seconds.
 */
using UnityEngine;

public class LevelTime : MonoBehaviour 
{
    public float timeLimit = 60;

	void NextMap ()
    {
        Application.LoadLevel(Application.loadedLevel + 1);
	}
	void Main () 
    {
        Invoke("NextMap", timeLimit);
	}
}
