using UnityEngine;

public class CheckTimeScale : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Logs Time.timeScale every frame, so the 0.01 slow-down shows in the log.
        Debug.Log(Time.timeScale);
    }
}
