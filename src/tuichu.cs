using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class tuichu : MonoBehaviour
{
    /// <summary>
    /// Loads the scene named "UI"; that name must match a scene in the build settings.
    /// </summary>
    public void ll()
    {
        SceneManager.LoadScene("UI");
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
