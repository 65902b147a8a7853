/*
 * Counts the level time down from Timing. On expiry it removes every enemy- and forhel-tagged
 * object and activates paneWin after a one-second wait.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class game5Timer : MonoBehaviour
{
    public float Timing;
    public float timer;
    public GameObject paneWin;
    // Start is called before the first frame update
    void Start()
    {
        timer = Timing;
    }

    // Update is called once per frame
    void Update()
    {
        timer -= Time.deltaTime;

        if (timer <= 0)
        {
            // Staying at 0 keeps the expiry branch running each frame after the timer runs out.
            timer = 0;
            StartCoroutine(showWin());
            GameObject[] thespan = GameObject.FindGameObjectsWithTag("enemy");
            foreach (GameObject cur in thespan)
            {
                Destroy(cur);

            }
            GameObject[] f5 = GameObject.FindGameObjectsWithTag("forhel");
            foreach (GameObject t in f5)
            {
                Destroy(t);
            }
        }
    }
    IEnumerator showWin()
    {
        yield return new WaitForSeconds(1f);
        paneWin.SetActive(true);
    }
}
