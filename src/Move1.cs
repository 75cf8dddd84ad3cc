/*
 * Moves the object by the input axes and clamps its world position to x in [-5, 5] and z in [-24,
 * -14]; hitting an Enemy-tagged object only logs.
 */
using UnityEngine;

public class Move1 : MonoBehaviour
{
    public float speed = 5;

    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "Enemy")
            Debug.Log("auts");
    }

    void Update()
    {
        //taking input
        float moveX = Input.GetAxis("Horizontal") * Time.deltaTime * speed;
        float moveY = Input.GetAxis("Vertical") * Time.deltaTime * speed;
        // Translate works in local space, so each axis's world direction follows the object's
        // rotation, while the clamps below are in world space.
        transform.Translate(moveX, -moveY, 0);

        //bounds for player position on x and z axis
        if (transform.position.x > 5)
        {
            // Vector3 is a struct, so a copy is edited and assigned back.
            Vector3 copytransform = transform.position;
            copytransform.x = 5;
            transform.position = copytransform;
        }
        else if (transform.position.x < -5)
        {
            Vector3 copytransform = transform.position;
            copytransform.x = -5;
            transform.position = copytransform;
        }

        if (transform.position.z > -14)
        {
            Vector3 copytransform = transform.position;
            copytransform.z = -14;
            transform.position = copytransform;
        }
        else if (transform.position.z < -24)
        {
            Vector3 copytransform = transform.position;
            copytransform.z = -24;
            transform.position = copytransform;
        }
    }
}
