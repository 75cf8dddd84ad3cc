using UnityEngine;

public class Create : MonoBehaviour
{
    public Transform newObject;
    public Transform oldObject;
    public float myTimer = 1.5f;
    private float timerBak;
    private int cubeCount;

    public Create()
    {
        timerBak = myTimer;
    }

    void Update()
    {
        //timer for creating cubes
        if (timerBak > 0)
            timerBak -= Time.deltaTime;

        if (timerBak <= 0)
        {
            // Reset before spawning, so one pair is created every myTimer seconds.
            timerBak = myTimer;

            //set new cube transform to be random
            float rand1 = Random.Range(-5f, 5f);
            float rand2 = Random.Range(-5f, 5f);
            Vector3 randomizercube1 = new Vector3(rand1, 0, rand2);
            // Mirrors the first offset across x, so the pair is symmetric about oldObject, e.g.
            // (3,0,-2) and (-3,0,-2).
            Vector3 randomizercube2 = new Vector3(-rand1, 0, rand2);
            
            //create new cube to one end
            Quaternion randomizerq = Random.rotation;
            Instantiate(newObject, oldObject.position + randomizercube1, randomizerq);

            //create new cube to other end
            randomizerq.x = randomizerq.x * -1;
            randomizerq.w = randomizerq.w * -1;
            Instantiate(newObject, oldObject.position + randomizercube2, randomizerq);

            //output debug to console
            Debug.Log("Cubes created");
            cubeCount++; 
        }
    }
}
