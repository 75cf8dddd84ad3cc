/*
 * Holds static score and multiplier; its object survives scene loads.
 */
using UnityEngine;

public class Scoreholder : MonoBehaviour 
{
    public static int score;
    public static int multiplier = 1;

	void Start ()
	{
        //save object between levels
        DontDestroyOnLoad(gameObject);
    }
}
