using UnityEngine;

public class Follow : MonoBehaviour
{
    //object to follow
    public Transform target;

    /// <summary>
    /// Turns to face target every frame; Switch can change the target.
    /// </summary>
    void Update()
    {
        //follow object
        transform.LookAt(target);
    }
}
