/*
 * Loads the scene at build index 1 when Fire1 is pressed.
 */
using UnityEngine;

public class ButtonPress : MonoBehaviour
{
    void Update()
    {
        if (Input.GetButtonDown("Fire1"))
            Application.LoadLevel(1);
    }
}
