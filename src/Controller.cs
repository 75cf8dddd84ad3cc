using UnityEngine;

public class Controller : MonoBehaviour
{
    public MyGui guiscript;

    public float myTimer = 2.5f;
    private float timerBak;

    public Controller()
    {
        // Starts the timer at myTimer, which is neither below myTimer nor above twice it.
        timerBak = myTimer;
    }

    void Update()
    {
        bool gui = true;

        //button timer
        if (timerBak > 0)
        {
            // Below myTimer the timer counts down and the button shows; above twice myTimer it
            // counts down and hides.
            if (timerBak < myTimer)
            {
                timerBak -= Time.deltaTime;
                guiscript.enabled = true;
            }
            else if (timerBak > myTimer * 2)
            {
                timerBak -= Time.deltaTime;
                if (guiscript.enabled == gui)
                    guiscript.enabled = false;
            }
        }
        else
            timerBak = myTimer;
    }
}
