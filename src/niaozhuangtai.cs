using UnityEngine;

public class niaozhuangtai : MonoBehaviour
{
    // Start is called before the first frame update
    GameObject niao;
    Transform niaoposition;
    void Start()
    {
        niao = GameObject.Find("bird");
        niaoposition = niao.transform;
    }

    // Update is called once per frame
    void Update()
    {
        Vector3 position = niaoposition.position;
        // Follows the bird with a fixed offset; z is set to -10 so a camera stays in front of the
        // scene.
        transform.position = new Vector3(position.x + 3.63223f, position.y - 3.5088f, -10);
    }
}
