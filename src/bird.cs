/*
 * Drives the bird: while life is positive during play, holding the mouse makes it flap, and fei,
 * sent by game when play starts, switches on physics and forward motion.
 */
using UnityEngine;

public class bird : MonoBehaviour
{
    public Rigidbody2D a;
    public Animator l;
    public static int life;
    public bool fie;
    // Start is called before the first frame update
    void Start()
    {
        // life is static, so it survives scene reloads, and resetting it here revives the bird.
        life = 1;
        
    }

    // Update is called once per frame
    void Update()
    {
        if (life == 0)
        {
            l.SetBool("dianji", false);
        }
        else if (life > 0)
        {
            if (game._instance.gamestate == game.gameplay && Input.GetMouseButton(0))
            {
                l.SetBool("dianji", true);
                GetComponent<AudioSource>().Play();
                Vector2 velocity = GetComponent<Rigidbody2D>().velocity;
                // Holding the button sets vertical speed to 15 every frame and keeps the
                // horizontal speed.
                GetComponent<Rigidbody2D>().velocity = new Vector2(velocity.x, 15);
            }
        }
    }
    public void fei()
    {
        GetComponent<Rigidbody2D>().simulated = true;
        GetComponent<Rigidbody2D>().velocity = new Vector2(10, 0);
    }
}
