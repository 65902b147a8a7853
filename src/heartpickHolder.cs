/*
 * Keeps the heart total in the static count, which all instances share, and shows it in a Text.
 * The total is written to PlayerPrefs under "heart" each frame, on each pickup and on destroy.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class heartpickHolder : MonoBehaviour {
    public Text heartcount;
    public static int count;

    // Use this for initialization
    void Start () {
        // This shows the in-memory count before the stored value is read, and Update rewrites the
        // text on the next frame.
        heartcount.text = count.ToString();

        // A stored value replaces count, and the current count is used only when no "heart" key
        // exists.
        count = PlayerPrefs.GetInt("heart", count);
    }
    void Update()
    {
        heartcount.text = string.Empty + count;
        PlayerPrefs.SetInt("heart", count);
    }

    public void CountingHearts()
    {
        // Each pickup adds 2 to the shared total.
        count += 2;
        heartcount.text = string.Empty + count;
        PlayerPrefs.SetInt("heart", count);
    }
    private void OnDestroy()
    {
        PlayerPrefs.SetInt("heart", count);
        // Save writes the preferences to disk.
        PlayerPrefs.Save();
    }
}
