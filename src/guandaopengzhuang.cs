using UnityEngine;

public class guandaopengzhuang : MonoBehaviour
{
    public AudioSource a;
    public void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            a.Play();
            // Adds one point on entry, separate from any point from guandao exits.
            game.fenshu++;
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
