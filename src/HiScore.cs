using UnityEngine;

public class HiScore : MonoBehaviour
{
    public int multiplier = 10;

    /// <summary>
    /// Requires a GUIText on the same object, whose text is drawn white.
    /// </summary>
    void Start()
    {
        //set text color to white
        guiText.material.color = Color.white;
    }

    void Update()
    {
    }
}
