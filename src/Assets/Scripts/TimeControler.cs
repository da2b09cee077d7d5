using UnityEngine;

public class TimeControler : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.F1))
        {
            // F1 and F2 step the time scale down or up by 1 per press.
            Time.timeScale--;
        }
        if (Input.GetKeyDown(KeyCode.F2))
        {
            Time.timeScale++;
        }
    }
}
