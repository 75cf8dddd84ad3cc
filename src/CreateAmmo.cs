using UnityEngine;

public class CreateAmmo : MonoBehaviour
{
    public Transform newObject;
    public Transform oldObject;
    public int maxAmmo = 10;
    public static int ammoCount;
    public AudioClip ammoSound;

    void Start()
    {
        //shots in flight are gone when a level loads, so their slots are free
        ammoCount = 0;
    }

    void Update()
    {
        //if player pushes ctrl and there are fewer than max ammo
        if (Input.GetButtonDown("Fire1") && ammoCount < maxAmmo)
        {
            //create ammo at camera position, play sound
            Instantiate(newObject, Camera.main.transform.position + new Vector3(0, -0.5f, 0), Camera.main.transform.rotation);
            Debug.Log("Ammo created");
            ammoCount++;
            audio.PlayOneShot(ammoSound);
        }
    }
}
