using UnityEngine;

public class music : MonoBehaviour
{
    public AudioSource a, b;
    /// <summary>
    /// Plays both sounds for any collider, not only the player.
    /// </summary>
    public void OnTriggerEnter2D(Collider2D collision)
    {
        a.Play();
        b.Play();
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
