using UnityEngine;

public class ScoreText : MonoBehaviour
{
    void Start()
    {
        //set text color to white
        guiText.material.color = Color.white;
    }

    /// <summary>
    /// The shown score is score times multiplier; with multiplier 1, 7 hits show "Score: 7".
    /// </summary>
    void Update()
    {
        //show text of player score * multiplier
        guiText.text = "Score: " + Scoreholder.score * Scoreholder.multiplier;
    }   
}
