/*
 * Every delayTimer seconds, spawns a fog and a birds prefab and then moves this object to fogPos.
 */
using UnityEngine;

public class instatiateFog : MonoBehaviour {
    public GameObject fog;
    public GameObject birds;
    public GameObject fogPos;
    public float delayTimer;
    private float timer;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // timer starts at 0, so the first fog and birds appear on the first frame.
        timer -= Time.deltaTime;
        if(timer <= 0)
        {
            // Instantiate without a position places the copies where their prefabs are placed.
            Instantiate(fog);
            Instantiate(birds);
            transform.position = fogPos.transform.position;
            timer = delayTimer;
        }
	}
}
