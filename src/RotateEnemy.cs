/*
 * Spins the object about its local x axis at multiply degrees per second.
 */
using UnityEngine;

public class RotateEnemy : MonoBehaviour
{
    public float multiply;

    public RotateEnemy()
    {
        multiply = 10;
    }

    void Update()
    {
        //rotation into only x direction
        transform.Rotate(Time.deltaTime * multiply, 0, 0);
    }
}
