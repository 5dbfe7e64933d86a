using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class game : MonoBehaviour
{
    public Transform diyibj;
    /// <summary>
    /// Set in Awake so other scripts can use it in their Start or later.
    /// </summary>
    public static game _instance;
    public static int gamemenu = 0;
    public static int gameplay = 1;
    public static int gamesiwang = 2;
    public static int fenshu;
    /// <summary>
    /// Only gamestate is read; gamezhuangtai is set here and never changed.
    /// </summary>
    public int gamezhuangtai = gamemenu;
    public int gamestate = gamemenu;
    GameObject bird;
    public Text text;
    public Text dangqin, zuigao;
    public int dangqianshu;
    public static int zuigaoshu;
    private void Awake()
    {
        _instance = this;
        bird = GameObject.Find("bird");
    }
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        dangqianshu = fenshu;
        text.text = "当前得到分数为:" + fenshu.ToString() + "分";
        dangqin.text = fenshu.ToString();
        zuigao.text = zuigaoshu.ToString();
        // The best score is static, like the score, so it outlives a scene reload.
        if (dangqianshu > zuigaoshu)
        {
            zuigaoshu = dangqianshu;
        }
        // A click while in the menu state starts play once; later clicks are handled by the bird.
        if (gamestate == gamemenu && Input.GetMouseButtonDown(0))
        {
            gamestate = gameplay;
            bird.SendMessage("fei");
        }
    }
}
