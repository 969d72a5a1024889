using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Pause Script to manager UI and Score
/// </summary>
public class Pause : MonoBehaviour {
    public GameObject PauseMenu;         //Pause GameObject

    public GoogleMobileAdsDemoScript googleMobileAdsDemoScript;  //OBJECT
    private bool isAdRun;                // Flag for Ads Runns!
    public Text ScoreText;

    // Use this for initialization
    void Start () {
        isAdRun = false;
        googleMobileAdsDemoScript = FindObjectOfType<GoogleMobileAdsDemoScript>();
    }

    private void ShowAd()
    {//중복 방지 Flag.
        // Only one ad shows per pause. Resume, Retry and Exit clear the flag.
        if (!isAdRun)
        {
            //Play Ads Call GoogleMobileAdsDemoScript.cs
            googleMobileAdsDemoScript.ShowInterstitial();

            //Ads played
            isAdRun = true;
            
        }

    }

    /// <summary>
    /// This freezes game time. timeScale is global and survives scene loads, so Resume, Retry and
    /// Exit each reset it to 1.
    /// </summary>
    public void SetPause()
    {
         //Score update!
        ScoreText.text = FindObjectOfType<ItemManager>().TotalScore.ToString();
        
        PauseMenu.SetActive(true);
        ShowAd();
        //게임상 시간 정지 
        Time.timeScale = 0;
    }

    public void Resume()
    {
        isAdRun = false;
        //게임상 시간 정지 해재
        Time.timeScale = 1;
        PauseMenu.SetActive(false);
    }

    public void Retry()
    {
        isAdRun = false;
        //게임상 시간 정지 해재
        Time.timeScale = 1;
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
       
    }

    public void Exit(string name)
    {
        isAdRun = false;
        //게임상 시간 정지 해재
        Time.timeScale = 1;
        // LoadScene completes on a later frame, so ShowAd below still runs in this scene.
        SceneManager.LoadScene(name);
        ShowAd();
    }

}
