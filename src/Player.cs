/*
 * Moves the player sideways from horizontal input, flips and animates it, and spawns three trash
 * prefabs at random x positions on separate countdown timers. Each spawn from any timer shortens
 * the shared interval i by s and raises speed by s, until i is no longer above 3. Catching trash
 * plays a sound and shows the new score. The game starts frozen until UnFreeze runs, and Pause
 * toggles the freeze.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class Player : MonoBehaviour
{
    public AudioSource coineffect;
    public GameObject trash;
    public GameObject trash1;
    public GameObject trash2;
    public GameObject button;
    public Text sc;
    public int score;
    int ps;

    /// <summary>
    /// First spawns fall at 3, 6 and 9 seconds, after which each timer reloads with the current i.
    /// </summary>
    private float timeLeft = 3f;
    private float timeLeft1 = 6f;
    private float timeLeft2 = 9f;
    public float i = 9f;
    public float s = 0.1f;
    public float speed = 4f;
    void Start()
    {
        button.SetActive(true);
        Time.timeScale = 0f;
    }
    void Update()
    {
        

    }
    void FixedUpdate()
    {
        // GetAxisRaw gives -1, 0 or 1, so velocity is exactly plus or minus speed, or zero.
        float moveHorizontal = Input.GetAxisRaw("Horizontal") * speed;
        if (Input.GetKey(KeyCode.RightArrow))
        {
            GetComponent<Animator>().SetBool("isWalking", true);
            transform.localRotation = Quaternion.Euler(0, 0, 0);
        }
        if (Input.GetKey(KeyCode.LeftArrow))
        {
            GetComponent<Animator>().SetBool("isWalking", true);
            transform.localRotation = Quaternion.Euler(0, 180, 0);
        }
        if (moveHorizontal == 0)
        {
            GetComponent<Animator>().SetBool("isWalking", false);
        }
        GetComponent<Rigidbody2D>().velocity = new Vector2(moveHorizontal, 0);
        timeLeft -= Time.deltaTime;
        if (timeLeft < 0)
        {
            Instantiate(trash, new Vector3(UnityEngine.Random.Range(-8.47f, 5.25f), 5f, 0f), Quaternion.identity);
            // Adding i keeps any overshoot. With i = 9 and s = 0.1, the next gap is 9 and i drops
            // to 8.9 afterwards.
            timeLeft += i;
            if (i > 3)
            {
                i -= s;
                speed += s;
            }
        }
        timeLeft1 -= Time.deltaTime;
        if (timeLeft1 < 0)
        {
            Instantiate(trash1, new Vector3(UnityEngine.Random.Range(-8.47f, 5.25f), 5f, 0f), Quaternion.identity);
            timeLeft1 += i;
            if (i > 3)
            {
                i -= s;
                speed += s;
            }
        }
        timeLeft2 -= Time.deltaTime;
        if (timeLeft2 < 0)
        {
            Instantiate(trash2, new Vector3(UnityEngine.Random.Range(-8.47f, 5.25f), 5f, 0f), Quaternion.identity);
            timeLeft2 += i;
            if (i > 3)
            {
                i -= s;
                speed += s;
            }
        }
    }
    void OnCollisionEnter2D(Collision2D col)
    {
        if(col.collider.tag == "trash")
        {
            coineffect.Play();
            Destroy(col.collider.gameObject);
            score++;
            sc.text = Convert.ToString(score);

        }
    }
    public void UnFreeze()
    {
        
        Time.timeScale = 1f;
        button.SetActive(false);
        

    }
    public void Pause()
    {
        // ps alternates between 0 and 1, so each call flips timeScale.
        if (ps == 0)
        {
            Time.timeScale = 0f;
            ps++;
        }
        else if(ps == 1)
        {
            Time.timeScale = 1f;
            ps = 0;
        }
    }
    
}
