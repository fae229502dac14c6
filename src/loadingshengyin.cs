using UnityEngine;
using UnityEngine.UI;

public class loadingshengyin : MonoBehaviour
{
    public float restTimer4;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        restTimer4 = restTimer4 + Time.deltaTime;
        // After 10 seconds Update returns early and the sound is no longer restarted.
        if (restTimer4 > 10)
        {
            return;
        }

        gameObject.GetComponent<AudioSource>().mute = false;
        // Play only when the clip is not playing yet, so it is not restarted each frame.
        if (!gameObject.GetComponent<AudioSource>().isPlaying)
        {
            gameObject.GetComponent<AudioSource>().Play();
        }
            Debug.Log("声音管用了");
    }
}
