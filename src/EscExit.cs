using UnityEngine;

public class EscExit : MonoBehaviour
{
    void Start()
    {
    }

    void Update()
    {
        //if esc is pressed then quit game
        if (Input.GetKey("escape"))
        {
            Debug.Log("ESC");
            // Quitting has no effect in the editor, where only the log shows.
            Application.Quit();
        }
    }
}
