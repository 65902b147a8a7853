using UnityEngine;
using UnityEngine.UI;

public class score : MonoBehaviour
{
    public int kills;

    public Text killTxt;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void countKill()
    {
        kills += 1;
        // Shows the running total, e.g. "3" after three kills.
        killTxt.text = "" +  kills;
    }

}
