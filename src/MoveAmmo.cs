using UnityEngine;

public class MoveAmmo : MonoBehaviour
{
    public AudioClip hitSound;
    public float speed = 10;
    public int destroyY;

    void OnCollisionEnter(Collision collision)
    {
        //remove ammo, play sound, give player point
        Debug.Log("ammo hit!");
        // Frees an ammo slot, so CreateAmmo allows another shot.
        CreateAmmo.ammoCount--;
        Scoreholder.score++;
        Camera.main.audio.PlayOneShot(hitSound);
        Destroy(transform.gameObject);
    }

    void Update()
    {
        //move towards down
        transform.Translate(Vector3.down * Time.deltaTime * speed);
        
        //if the object passes the bottom, remove object
        if (transform.position.y < destroyY)
        {
            // The same decrement as on a hit, so a shot that misses also frees its slot.
            CreateAmmo.ammoCount--;
            Destroy(transform.gameObject);
            Debug.Log("ammo out of bounds");
        }
    }
}
