using UnityEngine;

public class Player : MonoBehaviour
{
    public AudioClip playerHitSound;

    void OnCollisionEnter(Collision collision)
    {
        //play sound, end game
        Debug.Log("hit!");
        Camera.main.audio.PlayOneShot(playerHitSound);
        // Scene 4 loads on any collision, whatever hit the player.
        Application.LoadLevel(4);
    }

    /// <summary>
    /// Snaps to the camera every frame, so collisions follow the camera position.
    /// </summary>
    void Update()
    {
        //set transform for player object
        transform.position = Camera.main.transform.position;
    }
}
