using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class gamestart : MonoBehaviour
{
    public void ll()
    {
        SceneManager.LoadScene("player");
        // The static score survives scene loads, so it must be cleared by hand on restart.
        game.fenshu =0;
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
