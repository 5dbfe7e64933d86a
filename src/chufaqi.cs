using UnityEngine;

public class chufaqi : MonoBehaviour
{
    public Transform bg;
    public guandao guandao1, guandao2;
    public void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            // Places this background 56 units past the current last one, then marks it as the new
            // last, so the order must stay.
            bg.transform.position= new Vector2(game._instance.diyibj.position.x+56, bg.transform.position.y);
            game._instance.diyibj = bg;
            // Pipes are re-randomised each time their background is moved forward.
            guandao1.suijishengcheng();
            guandao2.suijishengcheng();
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
