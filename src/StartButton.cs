using UnityEngine;

public class StartButton : MonoBehaviour
{
    public float myTimer = 0.5f;
    private float timerBak;

    public StartButton()
    {
        timerBak = myTimer;
    }

    /// <summary>
    /// One blink cycle lasts about 2 * myTimer, plus a frame for the reset.
    /// </summary>
    void Update()
    {	
        /*
         * make text blink
         * 
         */

        //set alpha to 0 for myTimer seconds
        if (timerBak > 0)
        {
            // The timer runs from myTimer down to -myTimer: hidden while positive, shown while
            // negative, e.g. 0.5 s each.
            timerBak -= Time.deltaTime;
            guiTexture.color = new Color(guiTexture.color.r, guiTexture.color.g, guiTexture.color.b, 0);
        }
        //set alpha to 1 for myTimer seconds
        else if (timerBak > -myTimer)
        {
            timerBak -= Time.deltaTime;
            guiTexture.color = new Color(guiTexture.color.r, guiTexture.color.g, guiTexture.color.b, 1);
        }

        //set timer from negative to positive
        else if (timerBak <= -myTimer)
            timerBak = myTimer;
    }
}
