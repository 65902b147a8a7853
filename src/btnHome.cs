/*
 * Holds the menu button handlers. infoOn and infoOff swap an info panel with a particle object,
 * play loads the map scene, and moregames opens a web page. Holding Escape quits the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class btnHome : MonoBehaviour {
 

    public GameObject panelInfo;
    public GameObject particle;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // GetKey is true on every frame the key is held. Application.Quit has no effect in the
        // editor.
        if (Input.GetKey(KeyCode.Escape))
        {
            Application.Quit();
        }

    }
    
    public void infoOn()
    {
        panelInfo.SetActive(true);
        particle.SetActive(false);
    }
    public void infoOff()
    {
        panelInfo.SetActive(false);
        particle.SetActive(true);
    }
    public void play()
    {
        // The scene named map must be in the build settings for LoadScene to find it.
        SceneManager.LoadScene("map");

    }
    public void moregames()
    {
        Application.OpenURL("https://play.google.com/store/apps/dev?id=0000000000000000000&hl=en");
    }
}
