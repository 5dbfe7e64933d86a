using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class tuiichu : MonoBehaviour
{
    /// <summary>
    /// Public so a UI button can call it; in the editor Application.Quit does nothing.
    /// </summary>
    public void Exti()
    {
        Application.Quit();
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
