using UnityEngine;

public class Controller : MonoBehaviour
{
    public MyGui guiscript;

    public float myTimer = 2.5f;
    private float timerBak;

    public Controller()
    {
        // Starts the timer at twice myTimer: hidden for myTimer seconds, then shown for myTimer seconds.
        timerBak = myTimer * 2;
    }

    void Update()
    {
        //button timer
        if (timerBak > 0)
        {
            // Below myTimer the timer counts down and the button shows; from myTimer up it
            // counts down and hides.
            if (timerBak < myTimer)
            {
                timerBak -= Time.deltaTime;
                guiscript.enabled = true;
            }
            else
            {
                timerBak -= Time.deltaTime;
                if (guiscript.enabled)
                    guiscript.enabled = false;
            }
        }
        else
            timerBak = myTimer * 2;
    }
}
