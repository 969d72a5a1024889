/*
 * Holds game-wide state as public static fields shared by the rest of the program: score and
 * currency counters, game-status flags, player health and helicopter fuel, weapon tuning, level
 * targets and kill tallies. It also builds store links from the selected market and a fixed
 * package name, and carries share text and ad identifiers. No code here resets these values, so
 * they persist for the life of the process unless other code assigns them.
 */
using UnityEngine;

public class Global
{
    public static int score;
    public static int gold;

    /// <summary>
    /// Selects which URL format MarkeetLink and MoreappsLink build; currentMarkeet starts at the
    /// first member.
    /// </summary>
    public enum MARKEET { GOOGLE_PLAY, APP_STORE, AMAZON, SAMSUNG };

    public static MARKEET currentMarkeet = MARKEET.GOOGLE_PLAY;

    public static bool IS_DEBUG_MODE = false;

    //status
    public static bool isPause= false; 
    public static bool isGameOver = false;
    public static bool isSuccess = false;
    public static bool isGameStarted = true; 
    public static bool genObjs = true;
    public static bool useTimer = false;
    public static bool ismainMenu = false;
    public static bool isBulletFired = false;




    //PLAYER HEALTH RELATED
    public static float playerHealth = 100;
    /// <summary>
    /// Evaluates to 0.5, which is 50 percent expressed as a fraction.
    /// </summary>
    public static float playerHealthDecRatio = 50f * 0.01f;

    // HELI FUEL
    public static float heliFuel = 100;
    public static float heliFuelDecRatio = 10f;

    public static float hitedTime = -5;


    public static float objGenerateTime = 7.0f;
    public static float gunFireRate = 0.8f;
    public static float gunReloadTime = 0.3f;
    public static float gunZoom = 30f;

    public static float HeliDistance = 60f;
    public static float HeliHeight = 15f;



    public static int currentLevel = 0;

    public static int targetHeadShots = 0;
    public static int targetKill = 19;
    public static int totalhaliKill = 0;

    public static bool isRotationStop = false;
    public static bool isLevelSucessNext = false;



    public static string PASSWORD = "YOUR_PASSWORD";
    public static int totalKill = 0;
    public static int headShots = 0;
    public static int bodyshot = 0;
    public static int legShot = 0;
    public static int totalBulletShot = 0;
    /// <summary>
    /// Stored as a whole-number percent, as the inline note shows.
    /// </summary>
    public static int bulletDamageRatio = 100;//100%
    public static int totalCoins = 1;
    public static int rewCoin = 1;
    public static int currentGun = 0;


    //share for other 
    public static string shareSubj = "Helicopter Gunship Strike";
    /// <summary>
    /// Static initializers run in textual order, so MarkeetLink is read once here, after
    /// currentMarkeet has taken its default. Assigning currentMarkeet later does not change this
    /// text.
    /// </summary>
    public static string shareText = "Hi, check this 'Helicopter Gunship Strike' 3D Game. Free download  " + MarkeetLink;




    /// <summary>
    /// Recomputed on every read. It picks a URL pattern by currentMarkeet and appends appPackage.
    /// The final else is reached only by values outside the four named members.
    /// </summary>
    public static string MarkeetLink
    {
        get
        {
            if (currentMarkeet == MARKEET.GOOGLE_PLAY)
                return "http://play.google.com/store/apps/details?id=" + appPackage;
            else if (currentMarkeet == MARKEET.APP_STORE)
                return "itms://itunes.com/apps/" + appPackage;
            else if (currentMarkeet == MARKEET.SAMSUNG)
                return "http://apps.samsung.com/earth/appquery/appDetail.as?COUNTRY_CODE=PAK&appId=" + appPackage;
            else if (currentMarkeet == MARKEET.AMAZON)
                return "http://www.amazon.com/gp/mas/dl/android?p=" + appPackage;
            else
                return "https://play.google.com/store/apps/details?id=" + appPackage;

        }        
    }

    /// <summary>
    /// Differs from MarkeetLink only for the default market, which gets a developer listing page
    /// instead of the app page. The other markets return the same app link as MarkeetLink.
    /// </summary>
    public static string MoreappsLink
    {
        get
        {

            if (currentMarkeet == MARKEET.GOOGLE_PLAY)
                return  "https://play.google.com/store/apps/developer?id=PelviDor&hl=en";
            else if (currentMarkeet == MARKEET.APP_STORE)
                return "itms://itunes.com/apps/" + appPackage;
            else if (currentMarkeet == MARKEET.SAMSUNG)
                return "http://apps.samsung.com/earth/appquery/appDetail.as?COUNTRY_CODE=PAK&appId=" + appPackage;
            else if (currentMarkeet == MARKEET.AMAZON)
                return "http://www.amazon.com/gp/mas/dl/android?p=" + appPackage;
            else return "https://play.google.com/store/apps/details?id=" + appPackage;

        }
    }

    /// <summary>
    /// A fixed identifier that both link properties append to their URLs.
    /// </summary>
    public static string appPackage
    {

     get { return "pelvidor.helicopter.gunship.commando.strike"; }
    }

    /// <summary>
    /// AD IDs
    /// </summary>
    public static string AdmobBannerAndroidId = "YOUR_ADMOB_BANNER_ANDROID_ID";
    public static string AdmobIntertialAndroidId = "YOUR_ADMOB_INTERSTITIAL_ANDROID_ID";

    /// <summary>
    /// Each platform has its own identifiers, and nothing in this class chooses between them.
    /// </summary>
    public static string AdmobBannerIOSId = "YOUR_ADMOB_BANNER_IOS_ID";
    public static string AdmobIntertialIOSId = "YOUR_ADMOB_INTERSTITIAL_IOS_ID";

    public static string LeadBoltAndroidId = "YOUR_LEADBOLT_ANDROID_ID";
    public static string LeadBoltIOSId = "YOUR_LEADBOLT_IOS_ID";

}
