/*
 * Runs a level picker that plays a scan effect and then reveals one of the lvls objects at random.
 * Awake requests an ad video before Start runs. scanBtn hides the current level and shows the
 * scan, and the countdown coroutine later hides the scan and picks a new level. The toClick flag
 * blocks new scans until that happens. The lvl buttons load scenes Game1 to Game10, so the lvl
 * index is one less than the scene number.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class scanManger : MonoBehaviour
{
    public GameObject scan;
    public GameObject[] lvls;
    int currentIndex;
    bool toClick;
    public AdmobAds ads;
    public float Showtimer = 1f;
    void Awake()
    {

        ads.ShowVideo();

    }

    // Start is called before the first frame update
    void Start()
    {
        // Resets the time scale to 1 because a zero scale would stall WaitForSeconds in countdown.
        Time.timeScale = 1f;
        toClick = true;

    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Waits Showtimer seconds of scaled time before revealing the next level and allowing another
    /// scan.
    /// </summary>
    IEnumerator countdown()
    {
        yield return new WaitForSeconds(Showtimer);
        scan.SetActive(false);
        RandomLvls();
        toClick = true;
    }

    public void scanBtn()
    {
        if(toClick == true)
        {
            Debug.Log("naclick kona!");
            scan.SetActive(true);
            StartCoroutine(countdown());
            // currentIndex starts at 0, so the first scan hides lvls[0].
            lvls[currentIndex].SetActive(false);
            toClick = false;
        }
    }

    void RandomLvls()
    {
        // The upper bound is exclusive, so with 10 levels the index is 0 to 9; the same level can
        // come up twice in a row.
        int lvlChoose = Random.Range(0, lvls.Length);
        currentIndex = lvlChoose;
        lvls[currentIndex].SetActive(true);
    }

    public void lvl0()
    {
        SceneManager.LoadScene("Game1");
    }

    public void lvl1()
    {
        SceneManager.LoadScene("Game2");
    }
    public void lvl2()
    {
        SceneManager.LoadScene("Game3");
    }
    public void lvl3()
    {
        SceneManager.LoadScene("Game4");
    }
    public void lvl4()
    {
        SceneManager.LoadScene("Game5");
    }
    public void lvl5()
    {
        SceneManager.LoadScene("Game6");
    }
    public void lvl6()
    {
        SceneManager.LoadScene("Game7");
    }
    public void lvl7()
    {
        SceneManager.LoadScene("Game8");
    }
    public void lvl8()
    {
        SceneManager.LoadScene("Game9");
    }
    public void lvl9()
    {
        SceneManager.LoadScene("Game10");
    }
    public void menu()
    {
        SceneManager.LoadScene("Menu");
    }
}
