using UnityEngine;

public class jishiqi : MonoBehaviour
{
    public int l;
    public float timer = 1f;
    public float time;
    // Start is called before the first frame update
    void Start()
    {
        // Runs once at start, when time is still its initial value, so this only fires if time was
        // preset above timer.
        if (time > timer && l == 1)
        {
            l = l - 3;
        }
    }

    // Update is called once per frame
    void Update()
    {
        time += Time.deltaTime;
    }
}
