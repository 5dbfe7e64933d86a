using UnityEngine;

public class guandao : MonoBehaviour
{
    public void suijishengcheng()
    {
        // Range takes min then max; here the bounds are reversed, giving a height between 2.5 and
        // 4.
        float y = Random.Range(4 , 2.5f);
        transform.localPosition = new Vector3(transform.localPosition.x, y, transform.localPosition.z);
    }
    public void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            // Counts one point each time the player leaves this trigger.
            game.fenshu++;
        }
        
    }
        // Start is called before the first frame update
    void Start()
    {
        suijishengcheng();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

}
