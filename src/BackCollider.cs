/*
 * Destroys any object that collides with this object.
 */
using UnityEngine;

public class BackCollider : MonoBehaviour
{
    void Start()
    {
    }

    void Update()
    {
    }

    void OnCollisionEnter(Collision collision)
    {
        Destroy(collision.gameObject);
    }
}
