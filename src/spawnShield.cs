using UnityEngine;

public class spawnShield : MonoBehaviour
{
    public GameObject spawn;
    public float currTime;
    /// <summary>
    /// One shield is spawned every 70 seconds; the countdown resets after each spawn, so the first
    /// appears 70 seconds in.
    /// </summary>
    float Maxtime = 70;
    // Start is called before the first frame update
    void Start()
    {
        currTime = Maxtime;
    }

    // Update is called once per frame
    void Update()
    {
        currTime -= Time.deltaTime;
        if(currTime <= 0)
        {
            Instantiate(spawn, transform.position, transform.rotation);
            currTime = Maxtime;
        }
    }
}
