using UnityEngine;

public class Switch : MonoBehaviour
{
    public Transform switchToTarget;
    public Transform tempTarget;

    /// <summary>
    /// Requires a Follow on the same object; Jump points it at switchToTarget.
    /// </summary>
    void Update()
    {
        //if player presses space switch tracking object to new object
        if (Input.GetButtonDown("Jump"))
            ((Follow)this.GetComponent(typeof(Follow))).target = switchToTarget;
    }

}
