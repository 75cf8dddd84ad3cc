using UnityEngine;

public class Movecube : MonoBehaviour
{
    public float speed;
    public Movecube()
    {
        //set moving speed and destroy height
        speed = 5;
        // Constructor defaults; values set in the inspector are applied over these.
        destroyY = 36;
    }
    public int destroyY;

    void Update()
    {
        //move object up, if past the top, destroy
        transform.Translate(Vector3.up * Time.deltaTime * speed);
        // Cubes move up at speed units per second and are removed past destroyY.
        if (transform.position.y > destroyY)
        {
            Destroy(transform.gameObject); 
        }
    }

    void OnCollisionEnter(Collision collision)
    {
        //if collider is not another enemy
        if (collision.gameObject.tag != "Enemy")
        {
            //remove cube
            Debug.Log("cube hit!");
            Destroy(transform.gameObject);
        }
    }
}
