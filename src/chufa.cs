using UnityEngine;

public class chufa : MonoBehaviour
{
    public GameObject aa;
    public void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            // Jumps the object 112 units ahead each time the player enters, for repeated reuse.
            aa.transform.position = new Vector3(aa.transform.position.x + 112, aa.transform.position.y, aa.transform.position.z);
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
