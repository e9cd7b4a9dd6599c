/*
 * Drives the in-game HUD. On enable it resets time scale, keeps the screen awake, and shows the
 * gun switch button when a weapon at index 1 to 4 is unlocked. It finds the GameMaster lazily and
 * hides its minimap on pause and shows it on resume. Level outcome callbacks run the base handler,
 * then switch to the matching menu after a delay.
 */
using UnityEngine;
using UnityEngine.UI;

public class HUDMenuController : IMenuController
{
    public GameMaster _gameMaster;

    public Text ammoText;

    public Text TimeLabel;

    public Text BeastsLabel;

    public IMenuController LevelComplete;

    public IMenuController LevelFailed;

    public IMenuController FreeTimeWatchAd;

    public LoadingScript loading;

    public GameObject ScopeImage;

    public GameObject CrosshairImage;
    public bool isSniperControls=false;

    public Text AnimalBodyPartsShotText;
    public Text CurrentShotScore_Distance;
    public Text TotalScoreText;
    public Text BestDistanceText;

    public GameObject gunSwitchButton;

    void OnEnable()
    {
        Time.timeScale = 1;
        // Index 0 is not checked; any of indices 1 to 4 equal to 1 turns the button on.
        if (DataCentre.UnlockWeapon[1] == 1 || DataCentre.UnlockWeapon[2] == 1 || DataCentre.UnlockWeapon[3] == 1 || DataCentre.UnlockWeapon[4] == 1)
            gunSwitchButton.SetActive(true);
        Screen.sleepTimeout= SleepTimeout.NeverSleep;
    }

    void OnDisable()
    {
    }

    // Use this for initialization
    void Start()
    {
        Time.timeScale = 1;
        if (!_gameMaster)
        {
            _gameMaster = FindObjectOfType<GameMaster>();
        }

        if (_gameMaster)
        {
            _gameMaster.minimap.SetActive(true);
        }

    }

    // Update is called once per frame
    void Update()
    {
        // Retried every frame, so a GameMaster that appears after Start is still picked up.
        if (!_gameMaster)
        {
            _gameMaster = FindObjectOfType<GameMaster>();
        }
    }

    public void Pause()
    {
        // Pause does not touch Time.timeScale here, yet Resume sets it back to 1.
        if (_gameMaster)
        {
            _gameMaster.minimap.SetActive(false);
        }
    }

    public void Resume()
    {
        Time.timeScale = 1;
        if (_gameMaster)
        {
            _gameMaster.minimap.SetActive(true);
        }
    }

    public override void OnLevelComplete()
    {
        base.OnLevelComplete();
        // Invoke finds the method by its name string, so renaming ActiveComplete breaks this
        // without a compile error.
        Invoke("ActiveComplete",2f);
    }

    public override void OnLevelFailed()
    {
        Debug.Log("level fail");
        base.OnLevelFailed();
        Invoke("ActiveFail",0.3f);
    }

    public override void OnFreeTimeWatchVideo()
    {
        Debug.Log("watch video");
        base.OnFreeTimeWatchVideo();
        // Even with zero delay, Invoke defers the menu switch instead of calling it right away.
        Invoke("ActiveWatchVideo", 0f);
    }

    private void ActiveComplete() {
        SwitchNextMenu(LevelComplete);
    }
    private void ActiveFail() {
        SwitchNextMenu(LevelFailed);
    }

    private void ActiveWatchVideo()
    {
        SwitchNextMenu(FreeTimeWatchAd);
    }
}
