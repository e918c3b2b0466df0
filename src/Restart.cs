using UnityEngine;
using UnityEngine.SceneManagement;

public class Restart : MonoBehaviour
{
    public AudioSource audiosource;
    public bool isLoaded;
    // Use this for initialization
    void Start ()
    {
        audiosource.Play();
    }
	
	// Update is called once per frame
	void Update ()
    {
	
	}
    public void restart()
    {
        // Scene 0 reloads from the start, so the game opens paused again.
        SceneManager.LoadScene(0);
    }
}
