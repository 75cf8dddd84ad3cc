/*
 * Draws the button texture, stretched, in a fixed rectangle.
 */
using UnityEngine;

public class MyGui : MonoBehaviour
{
    public Texture button;
    public float x1 = 433.2f;
    /// <summary>
    /// Used as the rectangle's width; y2 likewise is its height.
    /// </summary>
    public float x2 = 282.5f;
    public float y1 = 418.9f;
    public float y2 = 88.8f;

    void OnGUI()
    {
        //draw button texture
        GUI.DrawTexture(new Rect(x1,y1,x2,y2), button, ScaleMode.StretchToFill, true, 0f);
    }    
}
