/*
 * Loads the Menu scene 5 seconds after this component starts.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class logoScript : MonoBehaviour {
    public GameObject logo;
    // Use this for initialization
    void Start () {
        // Invoke calls loadMenu by name, so the string must match the method name.
        Invoke("loadMenu", 5f);
    }
	void loadMenu()
    {
        SceneManager.LoadScene("Menu");
    }

}
