using UnityEngine;

public class siwangguanzi : MonoBehaviour
{
    public AudioSource a;
    public GameObject shibai;
    public void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "Player")
        {
            a.Play();
            // Each hit lowers life by one; a second hit makes it negative, which leaves the bird
            // without input.
            bird.life--;
            shibai.SetActive(true);
        }
    }
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

}
