/*
 * Drives the main menu: Awake stores a language code in PlayerPrefs and starts Google Play Games
 * sign-in, and Start zeroes the per-session reward and score prefs, finds the panels and shows
 * only the main menu. ButtonSystem turns UI button indices into panel switches, rewarded ads,
 * scene loads, a purchase or the leaderboard. Without NoAds, a reward wheel opens only from an ad
 * callback after a finished video. Update watches each wheel's WheelScript.isFinished and opens
 * the won screen chosen by the matching reward pref, so PlayerPrefs is the state these steps
 * share.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Purchasing;
using GooglePlayGames.BasicApi;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.GameCenter;
using UnityEngine.Advertisements;
using GooglePlayGames;

public class MainMenu : MonoBehaviour {

	public AudioSource source;
	public GameObject header;
	public GameObject weaponWheel;
	public GameObject perkWheel;
	public GameObject utilityWheel;
	public GameObject[] wonScreens;
	public GameObject[] weaponPrizes;
	public GameObject[] perkPrizes;
	public GameObject[] utilityPrizes;
	private GameObject mainMenuButtons;
	private GameObject mainMenu;
	private GameObject extraScreen;
	private GameObject mapScreen;
	private GameObject optionButtons;
	public GameObject howToPlay;
	public GameObject howToPlayTur;
	private GameObject loadingText;
	private GameObject credits;
	public GameObject warningScreen;
	public GameObject noAds; 
	/// <summary>
	/// Copy of the NoAds pref; it stays 0 until Update sees the pref set to 1, and while 0 the
	/// wheel buttons go through a rewarded video.
	/// </summary>
	int noads = 0;
	/// <summary>
	/// Lets Update apply the NoAds pref only once per scene load; Start sets it true.
	/// </summary>
	bool onetime;
	public Toggle toggle;
	public bool bloodEnable;
	/// <summary>
	/// Set inside the Authenticate callback, so it can turn true after ConnectToGoogleServices has
	/// already returned false.
	/// </summary>
	public bool IsConnectedToGoogleServices {get;set;}

    private void Awake()
    {
		// Codes: Turkish 9, English 0, Japanese 1, Spanish 2, any other language 0; button 13
		// checks for 9 to pick the Turkish how-to-play panel.
		if(Application.systemLanguage == SystemLanguage.Turkish)
		{
		PlayerPrefs.SetInt("Language",9);
		}
		else if(Application.systemLanguage == SystemLanguage.English)
		{
		PlayerPrefs.SetInt("Language",0);
		}
		else if(Application.systemLanguage == SystemLanguage.Japanese)
		{
		PlayerPrefs.SetInt("Language",1);
		}
		else if(Application.systemLanguage == SystemLanguage.Spanish)
		{
		PlayerPrefs.SetInt("Language",2);
		}
		else
		{
		PlayerPrefs.SetInt("Language",0);
		}
		// Activate runs before ConnectToGoogleServices so that Social.localUser signs in through
		// Play Games.
		GooglePlayGames.PlayGamesPlatform.Activate();
		ConnectToGoogleServices();
    }

    void Start () 
	{
		onetime = true;
		Time.timeScale = 1;
		// Writes back the stored volume, or 0.5 on first run, so later reads that pass a default
		// of 1 still get the saved value.
		PlayerPrefs.SetFloat("musicVolume", PlayerPrefs.GetFloat("musicVolume",0.5f));
        PlayerPrefs.SetFloat("sFXVolume", PlayerPrefs.GetFloat("sFXVolume",0.5f));	
		// These are zeroed on every menu load, so until a wheel sets a reward the prize loops
		// below show index 0 of each prize array.
		PlayerPrefs.SetInt("weaponReward", 0);
		PlayerPrefs.SetInt("perkReward",0);
		PlayerPrefs.SetInt("utilityReward",0);
		PlayerPrefs.SetInt("lastWave",0);
		PlayerPrefs.SetInt("currentScore",0);
		PlayerPrefs.SetInt("isWatched",0);	

		// Blood defaults to on when the pref was never written.
		if (PlayerPrefs.GetInt("bloodEnable", 1) == 1)
		{
			toggle.isOn = true;
			bloodEnable = true;
		}
		else
		{
		toggle.isOn = false;
		bloodEnable = false;
		}

		source = GetComponent<AudioSource>();
		source.volume = PlayerPrefs.GetFloat("musicVolume",0.5f);
		// GameObject.Find only returns active objects, so these panels must be active in the scene
		// when Start runs; they are hidden just below.
		mainMenu = GameObject.Find ("MainMenu");
		extraScreen = GameObject.Find ("PerkScreen");
		mapScreen = GameObject.Find("MapScreen");
		mainMenuButtons = GameObject.Find ("MainMenuButtons");
		optionButtons = GameObject.Find ("OptionButtons");
		credits = GameObject.Find ("CreditsScreen");
		howToPlay.SetActive(false);
		howToPlayTur.SetActive(false);
		optionButtons.SetActive(false);
		credits.SetActive(false);	
		mainMenuButtons.SetActive(true);
		mainMenu.SetActive(true);
		header.SetActive(true);
		extraScreen.SetActive(false);
		mapScreen.SetActive(false);
		weaponWheel.SetActive(false);
		perkWheel.SetActive(false);
		utilityWheel.SetActive(false);
		warningScreen.SetActive(false);


		for (var i = 0; i < wonScreens.Length; ++i)
		{
		wonScreens[i].SetActive(false);
		}

		// Only the prize whose index equals the stored reward is shown; a reward outside the array
		// hides every prize.
		for (var i = 0; i < weaponPrizes.Length; ++i)
		{
		if (i == PlayerPrefs.GetInt("weaponReward")) 
		{
		weaponPrizes[i].SetActive(true);
		}
		else{weaponPrizes[i].SetActive(false);}
		}

		for (var i = 0; i < perkPrizes.Length; ++i)
		{
		if (i == PlayerPrefs.GetInt("perkReward")) 
		{
		perkPrizes[i].SetActive(true);
		}
		else{perkPrizes[i].SetActive(false);}
		}

		for (var i = 0; i < utilityPrizes.Length; ++i)
		{
		if (i == PlayerPrefs.GetInt("utilityReward")) 
		{
		utilityPrizes[i].SetActive(true);
		}
		else{utilityPrizes[i].SetActive(false);}
		}

		// Pushes the saved best score and wave to the leaderboards; the callback ignores the
		// result.
		Social.ReportScore(PlayerPrefs.GetInt("HighScore",0),"HIGH_SCORE_LEADERBOARD_ID",success => {return;});
		Social.ReportScore(PlayerPrefs.GetInt("HighWave",0),"HIGH_WAVE_LEADERBOARD_ID",success => {return;});


	}


	void Update () 
	{	

		// Caches NoAds and hides the no-ads button the first frame the pref reads 1.
		if (PlayerPrefs.GetInt("NoAds",0) == 1 && onetime)
		{
		noads = PlayerPrefs.GetInt("NoAds",0);
		noAds.SetActive(false);
		onetime = false;
		}

		// The checks run in order, so after the options block activates mainMenuButtons the third
		// block runs in the same frame too.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			if(optionButtons.activeSelf == true)
			{
			mainMenuButtons.SetActive(true);
			optionButtons.SetActive(false);
			// MusicSlider only writes the pref, so a new music volume reaches the AudioSource
			// here, on leaving options.
			source.volume = PlayerPrefs.GetFloat("musicVolume",1f);
			}

			if(credits.activeSelf == true)
			{
			mainMenuButtons.SetActive(true);
			header.SetActive(true);
			optionButtons.SetActive(false);
			credits.SetActive(false);
			}
			
			if(mainMenuButtons.activeSelf == true)
			{
			mainMenuButtons.SetActive(true);
			header.SetActive(true);
			optionButtons.SetActive(false);
			credits.SetActive(false);
			}
		}	

		// The flag is cleared so this runs once per finish; weaponReward 1 to 5 opens wonScreens 0
		// to 4, and 0 or anything above 5 opens none.
		if(weaponWheel.GetComponent<WheelScript>().isFinished)
		{
		weaponWheel.GetComponent<WheelScript>().isFinished = false;
		weaponWheel.SetActive(false);

		if (PlayerPrefs.GetInt("weaponReward") == 1 ) 
		{
		wonScreens[0].SetActive(true);
		}
		else if (PlayerPrefs.GetInt("weaponReward") == 2 ) 
		{
		wonScreens[1].SetActive(true);
		}
		else if (PlayerPrefs.GetInt("weaponReward") == 3 ) 
		{
		wonScreens[2].SetActive(true);
		}
		else if (PlayerPrefs.GetInt("weaponReward") == 4 ) 
		{
		wonScreens[3].SetActive(true);
		}
		else if (PlayerPrefs.GetInt("weaponReward") == 5 ) 
		{
		wonScreens[4].SetActive(true);
		}
		}
		
		// Perk rewards 1 to 5 map to wonScreens 5 to 9, e.g. perkReward 3 opens wonScreens[7].
		if(perkWheel.GetComponent<WheelScript>().isFinished)
		{
		perkWheel.GetComponent<WheelScript>().isFinished = false;
		perkWheel.SetActive(false);

		if (PlayerPrefs.GetInt("perkReward") == 1 ) 
		{
		wonScreens[5].SetActive(true);
		}
		else if (PlayerPrefs.GetInt("perkReward") == 2 ) 
		{
		wonScreens[6].SetActive(true);
		}
		else if (PlayerPrefs.GetInt("perkReward") == 3 ) 
		{
		wonScreens[7].SetActive(true);
		}
		else if (PlayerPrefs.GetInt("perkReward") == 4 ) 
		{
		wonScreens[8].SetActive(true);
		}
		else if (PlayerPrefs.GetInt("perkReward") == 5 ) 
		{
		wonScreens[9].SetActive(true);
		}
		}
		
		// Utility rewards 1 to 5 map to wonScreens 10 to 14, so wonScreens needs at least 15
		// entries.
		if(utilityWheel.GetComponent<WheelScript>().isFinished)
		{
		utilityWheel.GetComponent<WheelScript>().isFinished = false;
		utilityWheel.SetActive(false);

		if (PlayerPrefs.GetInt("utilityReward") == 1 ) 
		{
		wonScreens[10].SetActive(true);
		}
		else if (PlayerPrefs.GetInt("utilityReward") == 2 ) 
		{
		wonScreens[11].SetActive(true);
		}
		else if (PlayerPrefs.GetInt("utilityReward") == 3 ) 
		{
		wonScreens[12].SetActive(true);
		}
		else if (PlayerPrefs.GetInt("utilityReward") == 4 ) 
		{
		wonScreens[13].SetActive(true);
		}
		else if (PlayerPrefs.GetInt("utilityReward") == 5 ) 
		{
		wonScreens[14].SetActive(true);
		}
		}

	}

	/// <summary>
	/// Each index is tested by its own if, and an index outside 0 to 16 does nothing.
	/// </summary>
	public void ButtonSystem(int button)
	{
		//Main Menu Butonları 
		if (button == 0) //Seviye Seçimi
		{
        mainMenu.SetActive(false); 
		extraScreen.SetActive(true);
		}
		if (button == 1) //Seçenekler
		{
		mainMenuButtons.SetActive(false);
		optionButtons.SetActive(true);
		}
		if (button == 2) //Credits
		{
		mainMenuButtons.SetActive(false);
		header.SetActive(false);
		credits.SetActive(true);
		}
		if (button == 3) //Çıkış
		{
		Application.Quit();
		}

		//Seçenekler Butonları
		if (button == 4) //Geri Dön
		{
		mainMenuButtons.SetActive(true);
		mainMenu.SetActive(true);
		header.SetActive(true);
		optionButtons.SetActive(false);
		credits.SetActive(false);
		howToPlay.SetActive(false);
		howToPlayTur.SetActive(false);
		source.volume = PlayerPrefs.GetFloat("musicVolume",1f);
		}

		//Silah Wheel Başlatma Butonları
		if (button == 5) //Geri Dön
		{
		extraScreen.SetActive(false);
		mainMenu.SetActive(true);
		}

		// With NoAds the weapon wheel opens and resets at once; otherwise it opens only from
		// WeaponShowResult after the video finishes, and nothing happens when no ad is ready.
		if (button == 6) //Silah
		{
			if ( noads == 1)
			{
			extraScreen.SetActive(false);
			perkWheel.SetActive(false);
			utilityWheel.SetActive(false);
			weaponWheel.SetActive(true);
			weaponWheel.GetComponent<WheelScript>().Reset();
			}
			else 
			{
			ShowOptions options = new ShowOptions {resultCallback = WeaponShowResult}; 
			if (Advertisement.IsReady ()) {
			Advertisement.Show("rewardedVideo", options);
			}	
			}
		}
		// Same flow as button 6, for the perk wheel and PerkShowResult.
		if (button == 7) //Perk 
		{
			if ( noads == 1)
			{
			extraScreen.SetActive(false);
			utilityWheel.SetActive(false);
			weaponWheel.SetActive(false);
			perkWheel.SetActive(true);
			perkWheel.GetComponent<WheelScript>().Reset();
			}
			else 
			{
			ShowOptions options = new ShowOptions {resultCallback = PerkShowResult}; 
			if (Advertisement.IsReady ()) {
			Advertisement.Show("rewardedVideo", options);
			}
			}
		}
		// Same flow as button 6, for the utility wheel and UtilityShowResult.
		if (button == 8) //Utility
		{
			if ( noads == 1)
			{
			extraScreen.SetActive(false);
			weaponWheel.SetActive(false);
			perkWheel.SetActive(false);
			utilityWheel.SetActive(true);
			utilityWheel.GetComponent<WheelScript>().Reset();
			}
			else 
			{
			ShowOptions options = new ShowOptions {resultCallback = UtilityShowResult}; 
			if (Advertisement.IsReady ()) {
			Advertisement.Show("rewardedVideo", options);
			}
			}
		}

		// Harita Butonları
		if (button == 9) //Harita Seç
		{
		extraScreen.SetActive(false);
		mapScreen.SetActive(true);
		}

		if (button == 10) //Mission 1
		{
        // The async operation is not kept, so the scene switches as soon as loading completes.
        SceneManager.LoadSceneAsync("LoadingDock");
		}
		if (button == 11) //Mission 2
		{
		SceneManager.LoadSceneAsync("LoadingSci-Fi");
		}

		//Won Butonları

		if (button == 12) //Tamam
		{
		// Hides every won screen, returns to the extras panel and refreshes the prize icons from
		// reward prefs that a wheel may have changed since Start.
		for (var i = 0; i < wonScreens.Length; ++i)
		{
		wonScreens[i].SetActive(false);
		}
		extraScreen.SetActive(true);

		for (var i = 0; i < weaponPrizes.Length; ++i)
		{
		if (i == PlayerPrefs.GetInt("weaponReward")) 
		{
		weaponPrizes[i].SetActive(true);
		}
		else{weaponPrizes[i].SetActive(false);}
		}

		for (var i = 0; i < perkPrizes.Length; ++i)
		{
		if (i == PlayerPrefs.GetInt("perkReward")) 
		{
		perkPrizes[i].SetActive(true);
		}
		else{perkPrizes[i].SetActive(false);}
		}

		for (var i = 0; i < utilityPrizes.Length; ++i)
		{
		if (i == PlayerPrefs.GetInt("utilityReward")) 
		{
		utilityPrizes[i].SetActive(true);
		}
		else{utilityPrizes[i].SetActive(false);}
		}
		}

		if (button == 13) //Nasıl Oynanır
		{
		if(PlayerPrefs.GetInt("Language", 0) == 9)
		{		
		howToPlayTur.SetActive(true);
		}
		else
		{		
		howToPlay.SetActive(true);
		}
		mainMenu.SetActive(false);
		}

		if (button == 14) //ek özelliklere dön
		{
		warningScreen.SetActive(false);
		extraScreen.SetActive(true);
		}

		if (button == 15) //reklamsız satın al button
		{
		// Starts the no-ads purchase through the Purchaser singleton.
		Purchaser.Instance.BuyNoAds();
		}

		if (button == 16) //leaderstats
		{
		// Sign-in is asynchronous, so a press may only start it and the leaderboard opens on a
		// later press once the callback has set the flag.
		if (ConnectToGoogleServices())
		{
		Social.ShowLeaderboardUI();
		}
		else
		{
		ConnectToGoogleServices();
		}
		}
	}


	/// <summary>
	/// Only stores the value; nothing in this class applies it to an AudioSource.
	/// </summary>
	public void SfxSlider(float slide)
	{	
	PlayerPrefs.SetFloat("sFXVolume", slide);
	}

	public void MusicSlider(float slide)
	{	
	PlayerPrefs.SetFloat("musicVolume", slide);
	}

	/// <summary>
	/// Rewarded-ad callback for the weapon wheel: a finished video opens and resets the wheel, and
	/// a skipped or failed one zeroes weaponReward and leaves the extras panel showing.
	/// </summary>
	void WeaponShowResult (ShowResult result) 
	{
	if (result == ShowResult.Finished) 
	{
	extraScreen.SetActive(false);
	perkWheel.SetActive(false);
	utilityWheel.SetActive(false);
	weaponWheel.SetActive(true);
	weaponWheel.GetComponent<WheelScript>().Reset();
	} 
	else if (result == ShowResult.Skipped) 
	{
	PlayerPrefs.SetInt("weaponReward",0);
	}
	else if (result == ShowResult.Failed) 
	{
	PlayerPrefs.SetInt("weaponReward",0);
	}
	}

	/// <summary>
	/// Same handling as WeaponShowResult, for the perk wheel and perkReward.
	/// </summary>
	void PerkShowResult(ShowResult result) 
	{
	if (result == ShowResult.Finished) 
	{
	extraScreen.SetActive(false);
	utilityWheel.SetActive(false);
	weaponWheel.SetActive(false);
	perkWheel.SetActive(true);
	perkWheel.GetComponent<WheelScript>().Reset();
	} 
	else if (result == ShowResult.Skipped) 
	{
	PlayerPrefs.SetInt("perkReward",0);
	}
	else if (result == ShowResult.Failed) 
	{
	PlayerPrefs.SetInt("perkReward",0);
	}
	}

	/// <summary>
	/// Same handling as WeaponShowResult, for the utility wheel and utilityReward.
	/// </summary>
	void UtilityShowResult (ShowResult result) 
	{
	if (result == ShowResult.Finished) 
	{
	extraScreen.SetActive(false);
	weaponWheel.SetActive(false);
	perkWheel.SetActive(false);
	utilityWheel.SetActive(true);
	utilityWheel.GetComponent<WheelScript>().Reset();
	} 
	else if (result == ShowResult.Skipped) 
	{
	PlayerPrefs.SetInt("utilityReward",0);
	}
	else if (result == ShowResult.Failed) 
	{
	PlayerPrefs.SetInt("utilityReward",0);
	}
	}

    /// <summary>
    /// Flips the cached flag and saves it as 1 or 0; it never reads toggle.isOn, so it stays in
    /// step only if it is called once per toggle change.
    /// </summary>
    public void ToggleBlood()
	{
		bloodEnable = !bloodEnable;
       if (bloodEnable == true)
       {
		PlayerPrefs.SetInt("bloodEnable", 1);
       }
       else
       {
		PlayerPrefs.SetInt("bloodEnable", 0);
       }
	}

	/// <summary>
	/// Starts authentication only when not yet connected and returns the flag as it stands, so true
	/// means an earlier sign-in already succeeded.
	/// </summary>
	public bool ConnectToGoogleServices()
	{
		if (!IsConnectedToGoogleServices)
		{
		Social.localUser.Authenticate((bool success) => 
		{
			IsConnectedToGoogleServices = success;
		});
		}

		return IsConnectedToGoogleServices;
	}
}
