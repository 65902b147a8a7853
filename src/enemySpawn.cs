/*
 * Every delayTimer seconds, spawns a randomly chosen enemy prefab at a randomly chosen spawn
 * point.
 */
using UnityEngine;

public class enemySpawn : MonoBehaviour {
    public float delayTimer;
    /// <summary>
    /// timer starts at 0, so the first enemy spawns on the first frame.
    /// </summary>
    private float timer;
    public GameObject[] enemies;
    public Transform[] spawnPoint;
    int enemNo;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        timer -= Time.deltaTime;
        if(timer<= 0)
        {
            // The integer Random.Range excludes its upper bound, so 3 spawn points give indices 0
            // to 2. Both arrays must be non-empty, or the index below is out of range.
            int rand = Random.Range(0, spawnPoint.Length);
            enemNo = Random.Range(0, enemies.Length);
            Instantiate(enemies[enemNo], spawnPoint[rand].position, spawnPoint[rand].rotation);
            timer = delayTimer;
        }

       
	}
}
