/*
 * Runs a rating prompt that appears after a countdown and is never shown again once the player
 * agrees. The stored PlayerPrefs flag rate is checked every physics step, so agreement also hides
 * the prompt in later sessions. The same component opens and closes the upgrade panel.
 */
using UnityEngine;

public class rate : MonoBehaviour
{
    public GameObject popUpWindow;
    public GameObject panelUpgrade;
    public float currentTime;
    public float time = 10f;
    bool timerOn = true;
    // Start is called before the first frame update
    void Start()
    {
        popUpWindow.SetActive(false);
        currentTime = time;
    }

    private void FixedUpdate()
    {
        if (PlayerPrefs.GetInt("rate") == 1)
        {
            popUpWindow.SetActive(false);
            timerOn = false;
        }
        if (timerOn == true)
        {
            // Inside FixedUpdate, Time.deltaTime returns the fixed step, so this counts real
            // physics time.
            currentTime -= Time.deltaTime;
            if (currentTime <= 0f)
            {
                // Once the countdown reaches 0, the prompt is reactivated on every step until NO
                // or YES is pressed.
                popUpWindow.SetActive(true);
                currentTime = 0;
            }
        }

    }
    // Update is called once per frame
    void Update()
    {

    }

    void Pause()
    {

    }

    public void NO()
    {
        popUpWindow.SetActive(false);
        timerOn = true;
        // Declining restarts a 10-second countdown, whatever value time holds.
        currentTime = 10f;
    }

    public void YES()
    {
        PlayerPrefs.SetInt("rate", 1);
        popUpWindow.SetActive(false);
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.fightgame");
    }

    public void Upgrade()
    {
        panelUpgrade.SetActive(true);
    }

    public void ExitUpgrade()
    {
        panelUpgrade.SetActive(false);
    }

}
