/*
 * While kidou is 0, each frame checks Unity's splash screen. While it shows, tomepaneru is active
 * and AllWait is 1; once it is gone, the panel hides, AllWait drops to 0 and kidou becomes 1,
 * which ends the check.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class logowait : MonoBehaviour
{
    bool isFinishedSplashScreenAndPassedUpdate;
    public GameObject tomepaneru;
    public static int AllWait;
    public static int kidou;
    // Start is called before the first frame update
    void Start()
    {
        kidou = 0;
    }

    // Update is called once per frame
    void Update()
    {
        if (kidou == 0)
        {
            if (Input.GetMouseButtonDown(0) && isFinishedSplashScreenAndPassedUpdate)
            {

            }

            if (!Application.isShowingSplashScreen)
            {
                isFinishedSplashScreenAndPassedUpdate = true;
                AllWait = 0;
                tomepaneru.SetActive(false);
                kidou = 1;
            }
            else
            {
                AllWait = 1;
                tomepaneru.SetActive(true);
            }
        }
    }
}
