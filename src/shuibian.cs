using UnityEngine;

public class shuibian : MonoBehaviour
{
    /// <summary>
    /// Holds scene object references only; this class reads none of them.
    /// </summary>
    public GameObject ll;
    public GameObject a;
    public GameObject b;
    public GameObject c;
    public GameObject d;
    public GameObject e;
    public GameObject f;
    public GameObject g;
    public GameObject h;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
