/*
 * Tracks three lives against objects tagged "trash" that enter this object's 2D trigger. Each hit
 * destroys the trash after 0.05 seconds and removes one heart, first heart1, then heart2, then
 * heart3.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BackgroundScript : MonoBehaviour {
    public GameObject heart1;
    public GameObject heart2;
    public GameObject heart3;

    private int lives = 3;

    // Use this for initialization
    void Start () {
	
	}
    void Update()
    {

    }

    private void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "trash")
        {
            if (lives == 3)
            {
                Destroy(col.gameObject, 0.05f);
                Destroy(heart1);
                lives--;
            }
            else if (lives == 2)
            {
                Destroy(col.gameObject, 0.05f);
                lives--;
                Destroy(heart2);
            }
            else if (lives == 1)
            {
                Destroy(col.gameObject, 0.05f);
                Destroy(heart3);
                // The third hit leaves lives at 1 and loads build scene 1 instead.
                SceneManager.LoadScene(1);
            }
        }
    }
}
