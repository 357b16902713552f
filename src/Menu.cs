/*
 * Drives the menu scenes. Button handlers play the beep, switch panels on and off, write choices
 * into PlayerPrefs and load scenes by build index or by name. Purchases check and debit
 * ScoreManager.Instance.Coins, copy the new balance into the TotalCoins key and set a flag key for
 * the item to 1. On Start, UnLockCheck reads those same flags so bought items stay unlocked after
 * the scene reloads. The Level key written by Level1 or Level2 is read later by TimeBase to choose
 * the gameplay scene.
 */
using UnityEngine;
using UnityEngine.UI;


public class Menu : MonoBehaviour {

    public GameObject QuitPanel;
    public GameObject loadingPanel;
	public AudioClip beep;
	/// <summary>
	/// Fetched in Start; every handler that plays the beep depends on it, so those handlers must
	/// not run before Start.
	/// </summary>
	private AudioSource source;

	public GameObject gUN1;
	public GameObject gUN2;
	public GameObject gUN3;
	public GameObject gUN4;

	public GameObject level1;
	public GameObject level2;

    public GameObject mode1;
    public GameObject mode2;

    public GameObject Controls;
    public GameObject pause;
    public GameObject home;

    public GameObject lockLevel2;
    public GameObject desertButton;
    public GameObject notEnoubhCoins;

    public GameObject lockMode2;
    public GameObject lockWaepon2;
    public GameObject lockWaepon3;
    public GameObject lockWaepon4;

    public GameObject level2Pic;
    public GameObject level3Pic;
    public GameObject mode2Pic;

    public GameObject buyModern;
    public GameObject buyDelta;
    public GameObject buyVictor;

    public GameObject TiltMode;
    public GameObject TouchMode;

    public static int coins;

    public GUIText Coins;


    // Use this for initialization
    void Start()
    {
        // The loading panel is switched on by TimeBase before a scene load, so it is hidden here
        // in case the scene was saved with it active.
        if (loadingPanel.activeSelf)
        {
            loadingPanel.SetActive(false);
        }

        source = GetComponent<AudioSource>();
        coins = 0;
        

        // Runs after the fields are set so that saved purchases hide their lock overlays and buy
        // buttons before the first frame.
        UnLockCheck();
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Delete))
        {
            PlayerPrefs.DeleteAll();
            Debug.Log("All PlayerPrefs Deleted");
        }

        if (Input.GetKeyDown(KeyCode.Numlock))
        {
            int currentCoins = PlayerPrefs.GetInt("TotalCoins");
            currentCoins += 1000;
            PlayerPrefs.SetInt("TotalCoins", currentCoins);
            Debug.Log("PlayerPrefs += 1000");
        }

        // Requiring home to be active means Escape only opens the quit panel from the home screen;
        // it also hides home, so a second press does nothing until No restores it.
        if (Input.GetKeyDown(KeyCode.Escape) && home.activeSelf)
        {
            QuitPanel.SetActive(true);
            home.SetActive(false);
        }
    }

    public void Level1()
    {
        source.PlayOneShot(beep, 1F);
        PlayerPrefs.SetInt("Level", 1);        
        // Both Level1 and Level2 load the same scene index 3; only the stored Level value tells
        // them apart, and TimeBase reads it later.
        Application.LoadLevel(3);
    }

    public void Weapon()
    {
        Application.LoadLevel(2);
    }

    public void play()
    {
        source.PlayOneShot(beep, 1F);
        Application.LoadLevel(1);
        
    }

    /// <summary>
    /// Never unlocks the mode: it only shows the lock overlay and hides the mode picture.
    /// </summary>
    public void Mode2()
    {
        source.PlayOneShot(beep, 1F);
        lockMode2.SetActive(true);
		mode2Pic.SetActive (false);
    }

    public void Level2()
    {
        PlayerPrefs.SetInt("Level", 2);
        Application.LoadLevel(3);
    }

    public void UnlockDesert()
    {
        // Example: with 31000 coins the purchase succeeds and leaves 1000, which is saved to
        // TotalCoins; with 29999 the buy is refused and the warning is shown instead.
        if (ScoreManager.Instance.Coins >= 30000)
        {
            PlayerPrefs.SetInt("UnlockDesert", 1);
            ScoreManager.Instance.Coins -= 30000;
            desertButton.GetComponent<Button>().interactable = true;
            PlayerPrefs.SetInt("TotalCoins", ScoreManager.Instance.Coins);
            lockLevel2.SetActive(false);
        }
        else
        {
            notEnoubhCoins.SetActive(true);
            // Invoke finds the method by its string name, so renaming CoinsDeactive stops the
            // warning from hiding after one second.
            Invoke("CoinsDeactive", 1f);
        }
    }

	public void EquipGun1()
	{
		// EquipGun1 to EquipGun4 store CurrentGun as 0 to 3, so the stored value is the gun number
		// minus one.
		PlayerPrefs.SetInt ("CurrentGun", 0);
        AdsManager.Instance.ShowUnityAdmobHeyzap();
    }

	public void EquipGun2()
	{
		PlayerPrefs.SetInt ("CurrentGun", 1);
        AdsManager.Instance.ShowUnityAdmobHeyzap();
    }

	public void EquipGun3()
	{
		PlayerPrefs.SetInt ("CurrentGun", 2);
        AdsManager.Instance.ShowUnityAdmobHeyzap();
    }

	public void EquipGun4()
	{
		PlayerPrefs.SetInt ("CurrentGun", 3);
        AdsManager.Instance.ShowUnityAdmobHeyzap();
    }

    public void BuyModern()
    {
        if(ScoreManager.Instance.Coins >= 1000)
        {
            PlayerPrefs.SetInt("ModernLock", 1);
            ScoreManager.Instance.Coins -= 1000;
            PlayerPrefs.SetInt("TotalCoins", ScoreManager.Instance.Coins);
            buyModern.SetActive(false);
            lockWaepon2.SetActive(false);
            // Buying also equips the weapon, which writes CurrentGun and calls AdsManager.Instance
            // through EquipGun2.
            EquipGun2();
            PlayerPrefs.SetInt("TotalCoins", ScoreManager.Instance.Coins);
        }
        else
        {
            notEnoubhCoins.SetActive(true);
            Invoke("CoinsDeactive", 1f);
        }
    }
    
    public void BuyDelta()
    {
        if (ScoreManager.Instance.Coins >= 2500)
        {
            PlayerPrefs.SetInt("DeltaLock", 1);
            ScoreManager.Instance.Coins -= 2500;
            PlayerPrefs.SetInt("TotalCoins", ScoreManager.Instance.Coins);
            buyDelta.SetActive(false);
            lockWaepon3.SetActive(false);
            EquipGun3();
        }
        else
        {
            notEnoubhCoins.SetActive(true);
            Invoke("CoinsDeactive", 1f);
        }
    }

    public void BuyVictor()
    {
        if (ScoreManager.Instance.Coins >= 5000)
        {
            PlayerPrefs.SetInt("VictorLock", 1);
            ScoreManager.Instance.Coins -= 5000;
            PlayerPrefs.SetInt("TotalCoins", ScoreManager.Instance.Coins);
            buyVictor.SetActive(false);
            EquipGun4();
            lockWaepon4.SetActive(false);
        }
        else
        {
            notEnoubhCoins.SetActive(true);
            Invoke("CoinsDeactive", 1f);
        }
    }

    /// <summary>
    /// Opening the quit panel does not hide home here, unlike the Escape path in Update.
    /// </summary>
    public void Quit()
    {
        source.PlayOneShot(beep, 1F);
        QuitPanel.SetActive(true);
        AdsManager.Instance.ShowUnityAdmobHeyzap();
    }
    
    public void OnClickOption()
    {
        source.PlayOneShot(beep, 1F);
        home.SetActive(false);
        pause.SetActive(true);
        AdsManager.Instance.ShowUnityAdmobHeyzap();
    }

    public void No()
    {
        source.PlayOneShot(beep, 1F);
        QuitPanel.SetActive(false);
        home.SetActive(true);

    }
    public void Yes()
    {
        source.PlayOneShot(beep, 1F);
        Application.Quit();
        
    }
	/// <summary>
	/// Each Forward and Back handler leaves exactly one of the four gun previews active;
	/// ForwardGun2 and BackGun2 give the same result.
	/// </summary>
	public void ForwardGun2()
	{
		gUN1.SetActive (false);
		gUN2.SetActive (true);
		gUN3.SetActive (false);
		gUN4.SetActive (false);
	}

	public void ForwardGun3()
	{
		gUN1.SetActive (false);
		gUN2.SetActive (false);
		gUN3.SetActive (true);
		gUN4.SetActive (false);
	}

	public void ForwardGun4()
	{
		gUN1.SetActive (false);
		gUN2.SetActive (false);
		gUN3.SetActive (false);
		gUN4.SetActive (true);
	}

	public void BackGun1()
	{
		gUN1.SetActive (true);
		gUN2.SetActive (false);
		gUN3.SetActive (false);
		gUN4.SetActive (false);
	}

	public void BackGun2()
	{
		gUN1.SetActive (false);
		gUN2.SetActive (true);
		gUN3.SetActive (false);
		gUN4.SetActive (false);
	}

	public void BackGun3()
	{
		gUN1.SetActive (false);
		gUN2.SetActive (false);
		gUN3.SetActive (true);
		gUN4.SetActive (false);
	}

    /// <summary>
    /// Mode and level paging follow the same rule: one of each pair is active at a time.
    /// </summary>
    public void ForwardMode2()
    {
        mode1.SetActive(false);
        mode2.SetActive(true);
    }

    public void BackMode1()
    {
        mode1.SetActive(true);
        mode2.SetActive(false);
    }

	public void forwardLevel2(){
		level1.SetActive (false);
		level2.SetActive (true);
	}

	public void BackLevel1(){
		level1.SetActive (true);
		level2.SetActive (false);
	}

	public void Rate()
	{
		source.PlayOneShot(beep, 1F);
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.samplestudio.traffic.hunter.sniper.app");
	}

	public void More()
	{
		source.PlayOneShot(beep, 1F);
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Studio");
	}

	public void Share()
	{
		source.PlayOneShot(beep, 1F);
		SocialNetworks.ShareURL ("Traffic Hunter 2017", "https://play.google.com/store/apps/details?id=com.samplestudio.traffic.hunter.sniper.app");
	}

	/// <summary>
	/// These load scenes by name, so the names must match the build settings; the other handlers
	/// load by index instead.
	/// </summary>
	public void Back()
	{
		source.PlayOneShot(beep, 1F);
		Application.LoadLevel ("Menu");
	}

    public void Back2()
    {
        source.PlayOneShot(beep, 1F);
        Application.LoadLevel("Level Selection");
    }

    public void TimeBase()
    {
        AdsManager.Instance.ShowUnityAdmobHeyzap();

        source.PlayOneShot(beep, 1F);
		// Shows the device's spinner and the loading panel while the scene loads, since LoadLevel
		// blocks until it is done.
		Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Small);
        Handheld.StartActivityIndicator();
        loadingPanel.SetActive(true);
		// A Level of 1 loads scene 4 and a Level of 2 loads scene 5. GetInt returns 0 for a
		// missing key, so if no level was chosen no scene loads and the loading panel stays on
		// screen.
		int currentLevel = PlayerPrefs.GetInt ("Level");
		if (currentLevel == 1) {
			Application.LoadLevel (4);
			    
		}
        if(currentLevel == 2)
        {
            Application.LoadLevel(5);
        }
    }

    public void BackMenue()
    {
        home.SetActive(true);
        pause.SetActive(false);
    }

    public void ControlModeTouch()
    {
        // Controls is stored as 1 for touch and 0 for tilt; other code that reads the key must use
        // the same values.
        PlayerPrefs.SetInt("Controls", 1);
        TouchMode.SetActive(true);
        TiltMode.SetActive(false);
        Debug.Log(PlayerPrefs.GetInt("Controls"));
    }

    public void ControlModeTilt()
    {
        PlayerPrefs.SetInt("Controls", 0);
        TouchMode.SetActive(false);
        TiltMode.SetActive(true);
    }

    /// <summary>
    /// Restores unlocks from the saved flags. PlayerPrefs.GetInt returns 0 for keys that do not
    /// exist, so on a fresh install every case falls through and all locks stay in place.
    /// </summary>
    void UnLockCheck()
    {
        switch(PlayerPrefs.GetInt("ModernLock"))
        {
            case 1:
                {
                    lockWaepon2.SetActive(false);
                    buyModern.SetActive(false);
                    break;
                }
        }
        switch (PlayerPrefs.GetInt("DeltaLock"))
        {
            case 1:
                {
                    lockWaepon3.SetActive(false);
                    buyDelta.SetActive(false);
                    break;
                }
        }
        switch (PlayerPrefs.GetInt("VictorLock"))
        {
            case 1:
                {
                    lockWaepon4.SetActive(false);
                    buyVictor.SetActive(false);
                    break;
                }
        }
        // The desert button's interactable state is only ever set to true, here and in
        // UnlockDesert, so it must start disabled in the scene.
        switch(PlayerPrefs.GetInt("UnlockDesert"))
        {
            case 1:
                {
                    lockLevel2.SetActive(false);
                    desertButton.GetComponent<Button>().interactable = true;
                    break;
                }
        }
    }

    void CoinsDeactive()
    {
        Debug.Log("Coins Koi Ni Aaaaaaa");
        // Checks activeSelf first because the panel may already have been hidden when the delayed
        // call arrives.
        if(notEnoubhCoins.activeSelf)
        {
            notEnoubhCoins.SetActive(false);
        }
    }
}
