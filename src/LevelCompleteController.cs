/*
 * Runs the level-complete menu. When the menu is enabled, it looks up the cash and bonus for
 * DataCentre.CurrentLevel, adds their sum to DataCentre.Coins and unlocks the next step of the
 * progression stored in DataCentre. It then saves, posts the score and may show an ad. Progression
 * depends on three pieces of shared static state: DataCentre.EnvID, that environment's bird id and
 * CurrentLevel. NextButton reads the same three values to choose where the player goes, so the
 * unlock rules and the navigation rules must stay in step. Update keeps the running coin and score
 * labels current every frame, and Home, Restart and NextButton are the button handlers that leave
 * this screen.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// This class assigns none of its Text, GameObject or IMenuController fields, so each one must be
/// set before the menu is enabled or a button is pressed, or the first access throws a
/// NullReferenceException.
/// </summary>
public class LevelCompleteController : IMenuController
{

    /// <summary>
    /// Labels for this level's reward breakdown. They are written once in each OnEnable and are not
    /// refreshed by Update.
    /// </summary>
    public Text levelcashText;
    public Text levelbonusText;
    public Text totalCashText;

    /// <summary>
    /// Copies of the reward values from the most recent OnEnable. After it runs, totalCash holds
    /// levelCash plus levelBonus.
    /// </summary>
    public int levelCash;
    public int levelBonus;
    public int totalCash;

    /// <summary>
    /// Running totals that Update rewrites every frame, unlike the per-level labels above.
    /// </summary>
    public Text TotalCoinsText;
    public Text TotalScoreText;

    public GameObject NextButton01;
    public GameObject NextButton02;
    /// <summary>
    /// Message object that is shown after a bird's final level and hidden after any earlier level.
    /// Its text is replaced at runtime through GetComponent&lt;Text&gt;, so the object needs a Text
    /// component or that lookup returns null and setting text throws.
    /// </summary>
    public GameObject LastLEvelText;

    /// <summary>
    /// Menus that NextButton passes to SwitchNextMenu: levelSelection after any level below 9,
    /// birdSelection after level 9 of birds 1 to 6, and menuSelection after level 9 of bird 7.
    /// </summary>
    public IMenuController levelSelection;
    public IMenuController birdSelection;
    public IMenuController menuSelection;

    /// <summary>
    /// Runs every time this menu is enabled, so each enable credits the level reward again and
    /// repeats the unlock logic for the current level.
    /// </summary>
    private void OnEnable()
    {
        // Both reward tables are indexed directly by CurrentLevel, so they need an entry for every
        // level that can be played. Example: a cash value of 100 and a bonus of 50 give a
        // totalCash of 150, and Coins of 1000 become 1150.
        levelCash = DataCentre.LevelCompleteCash[DataCentre.CurrentLevel];
        levelcashText.text = levelCash.ToString();
        levelBonus = DataCentre.LevelCompleteBonus[DataCentre.CurrentLevel];
        levelbonusText.text = levelBonus.ToString();
        totalCash = levelCash + levelBonus;
        totalCashText.text = totalCash.ToString();

        // Coins changes here in memory. It is persisted only by the Save calls further down,
        // including the unconditional one after the unlock blocks.
        DataCentre.Coins += totalCash;

        // This is when player finished the level
        // and unlocks the next birds and the next levels


        //Desert Level 01
        if (DataCentre.EnvID == 1)
        {

            // Birds are numbered 1 to 7 within an environment. A bird id outside that range
            // matches no branch, so nothing is unlocked and LastLEvelText keeps whatever active
            // state it already had.
            if (DataCentre.BirdID_Env01 == 1)
            {
                // Levels up to 8 unlock the next level of the same bird. Example: finishing level
                // 4 sets index 5 of the crow array, and finishing level 8 sets index 9, so every
                // per-bird unlock array needs at least 10 entries.
                if (DataCentre.CurrentLevel <= 8)
                {
                    DataCentre.UnlockCrowBird_Environment01[DataCentre.CurrentLevel + 1] = true;
                    // Persists the new unlock straight away. The Save at the end of the method
                    // writes the data again, this time including the coin credit.
                    DataCentre.Save();
                    // Hidden on ordinary levels so that a message left over from an earlier
                    // final-level completion does not appear.
                    LastLEvelText.SetActive(false);
                }
                else
                {
                    // Only a level of exactly 9 unlocks the next bird. A level above 9 still
                    // reaches the message below but unlocks nothing.
                    if (DataCentre.CurrentLevel == 9)
                    {
                        // The index written equals the current bird's own id. Finishing bird 1
                        // sets UnlockBirdEnvironment1[1], bird 2 sets [2], and so on up to bird 6.
                        DataCentre.UnlockBirdEnvironment1[1] = true;
                        DataCentre.Save();
                    }
                    // Runs for every level above 8, whether or not the unlock above happened. The
                    // text is set before the object is activated.
                    LastLEvelText.GetComponent<Text>().text = "You have completed all levels of Bird Crow! Now Start Duck Hunting! Click on Next to Start";
                    LastLEvelText.SetActive(true);
                }
            }
            else if (DataCentre.BirdID_Env01 == 2)
            {
                // Birds 2 to 6 repeat the crow branch. Each uses its own per-level unlock array
                // and writes its own id into UnlockBirdEnvironment1.
                if (DataCentre.CurrentLevel <= 8)
                {
                    DataCentre.UnlockDuckBird_Environment01[DataCentre.CurrentLevel + 1] = true;
                    DataCentre.Save();
                    LastLEvelText.SetActive(false);
                }
                else
                {
                    if (DataCentre.CurrentLevel == 9)
                    {
                        DataCentre.UnlockBirdEnvironment1[2] = true;
                        DataCentre.Save();
                    }
                    LastLEvelText.GetComponent<Text>().text = "You have completed all levels of Bird Duck! Now Start Eagle Hunting! Click on Next to Start";
                    LastLEvelText.SetActive(true);
                }
            }
            else if (DataCentre.BirdID_Env01 == 3)
            {
                if (DataCentre.CurrentLevel <= 8)
                {
                    DataCentre.UnlockEagleBird_Environment01[DataCentre.CurrentLevel + 1] = true;
                    DataCentre.Save();
                    LastLEvelText.SetActive(false);
                }
                else
                {
                    if (DataCentre.CurrentLevel == 9)
                    {
                        DataCentre.UnlockBirdEnvironment1[3] = true;
                        DataCentre.Save();
                    }
                    LastLEvelText.GetComponent<Text>().text = "You have completed all levels of Eagle Crow! Now Start Pigeon Hunting! Click on Next to Start";
                    LastLEvelText.SetActive(true);
                }
            }
            else if (DataCentre.BirdID_Env01 == 4)
            {
                if (DataCentre.CurrentLevel <= 8)
                {
                    DataCentre.UnlockPigeonBird_Environment01[DataCentre.CurrentLevel + 1] = true;
                    DataCentre.Save();
                    LastLEvelText.SetActive(false);
                }
                else
                {
                    if (DataCentre.CurrentLevel == 9)
                    {
                        DataCentre.UnlockBirdEnvironment1[4] = true;
                        DataCentre.Save();
                    }
                    LastLEvelText.GetComponent<Text>().text = "You have completed all levels of Bird Pigeon! Now Start Seagul Hunting! Click on Next to Start";
                    LastLEvelText.SetActive(true);
                }
            }
            else if (DataCentre.BirdID_Env01 == 5)
            {
                if (DataCentre.CurrentLevel <= 8)
                {
                    DataCentre.UnlockSeagulBird_Environment01[DataCentre.CurrentLevel + 1] = true;
                    DataCentre.Save();
                    LastLEvelText.SetActive(false);
                }
                else
                {
                    if (DataCentre.CurrentLevel == 9)
                    {
                        DataCentre.UnlockBirdEnvironment1[5] = true;
                        DataCentre.Save();
                    }
                    LastLEvelText.GetComponent<Text>().text = "You have completed all levels of Bird Seagul! Now Start Owl Hunting! Click on Next to Start";
                    LastLEvelText.SetActive(true);
                }
            }
            else if (DataCentre.BirdID_Env01 == 6)
            {
                if (DataCentre.CurrentLevel <= 8)
                {
                    DataCentre.UnlockOwlBird_Environment01[DataCentre.CurrentLevel + 1] = true;
                    DataCentre.Save();
                    LastLEvelText.SetActive(false);
                }
                else
                {
                    if (DataCentre.CurrentLevel == 9)
                    {
                        DataCentre.UnlockBirdEnvironment1[6] = true;
                        DataCentre.Save();
                    }
                    LastLEvelText.GetComponent<Text>().text = "You have completed all levels of Bird Owl! Now Start Sparrow Hunting! Click on Next to Start";
                    LastLEvelText.SetActive(true);
                }
            }
            else if (DataCentre.BirdID_Env01 == 7)
            {
                // Bird 7 is the last bird in an environment, so finishing its level 9 unlocks an
                // environment instead of a bird.
                if (DataCentre.CurrentLevel <= 8)
                {
                    DataCentre.UnlockSparrowBird_Environment01[DataCentre.CurrentLevel + 1] = true;
                    DataCentre.Save();
                    LastLEvelText.SetActive(false);
                }
                else
                {
                    if (DataCentre.CurrentLevel == 9)
                    {
                        // For the first environment, finishing level 9 with bird 7 sets
                        // UnlockEnvironment[1].
                        DataCentre.UnlockEnvironment[1] = true;
                        DataCentre.Save();
                    }
                    LastLEvelText.GetComponent<Text>().text = "You have completed all levels of Bird in First Desert! Now Start 2nd Desert Hunting!";
                    // This achievement call sits outside the level-9 check. It therefore runs on
                    // every completion of bird 7 at any level above 8, not only on the first one.
                    GPGManager.Instance.UnlockAchievment08();
                    LastLEvelText.SetActive(true);

                }


            }
        }

        // This block is not chained to the first environment with else, but EnvID holds a single
        // value that nothing in these blocks changes, so at most one of the three environment
        // blocks runs.
        if (DataCentre.EnvID == 2)
        {
            // Mirrors the first environment using the _Environment02 arrays and
            // UnlockBirdEnvironment2. The per-level rule (up to 8) and the per-bird rule (exactly
            // 9) are the same.
            if (DataCentre.BirdID_Env02 == 1)
            {
                if (DataCentre.CurrentLevel <= 8)
                {
                    DataCentre.UnlockCrowBird_Environment02[DataCentre.CurrentLevel + 1] = true;
                    DataCentre.Save();
                    LastLEvelText.SetActive(false);
                }
                else
                {
                    if (DataCentre.CurrentLevel == 9)
                    {
                        DataCentre.UnlockBirdEnvironment2[1] = true;
                        DataCentre.Save();
                    }
                    LastLEvelText.GetComponent<Text>().text = "You have completed all levels of Bird Crow! Now Start Duck Hunting! Click on Next to Start";
                    LastLEvelText.SetActive(true);
                }
            }
            else if (DataCentre.BirdID_Env02 == 2)
            {
                if (DataCentre.CurrentLevel <= 8)
                {
                    DataCentre.UnlockDuckBird_Environment02[DataCentre.CurrentLevel + 1] = true;
                    DataCentre.Save();
                    LastLEvelText.SetActive(false);
                }
                else
                {
                    if (DataCentre.CurrentLevel == 9)
                    {
                        DataCentre.UnlockBirdEnvironment2[2] = true;
                        DataCentre.Save();
                    }
                    LastLEvelText.GetComponent<Text>().text = "You have completed all levels of Bird Duck! Now Start Eagle Hunting! Click on Next to Start";
                    LastLEvelText.SetActive(true);
                }
            }
            else if (DataCentre.BirdID_Env02 == 3)
            {
                if (DataCentre.CurrentLevel <= 8)
                {
                    DataCentre.UnlockEagleBird_Environment02[DataCentre.CurrentLevel + 1] = true;
                    DataCentre.Save();
                    LastLEvelText.SetActive(false);
                }
                else
                {
                    if (DataCentre.CurrentLevel == 9)
                    {
                        DataCentre.UnlockBirdEnvironment2[3] = true;
                        DataCentre.Save();
                    }
                    LastLEvelText.GetComponent<Text>().text = "You have completed all levels of Bird Eagle! Now Start Pigeon Hunting! Click on Next to Start";
                    LastLEvelText.SetActive(true);
                }
            }
            else if (DataCentre.BirdID_Env02 == 4)
            {
                if (DataCentre.CurrentLevel <= 8)
                {
                    DataCentre.UnlockPigeonBird_Environment02[DataCentre.CurrentLevel + 1] = true;
                    DataCentre.Save();
                    LastLEvelText.SetActive(false);
                }
                else
                {
                    if (DataCentre.CurrentLevel == 9)
                    {
                        DataCentre.UnlockBirdEnvironment2[4] = true;
                        DataCentre.Save();
                    }
                    LastLEvelText.GetComponent<Text>().text = "You have completed all levels of Bird Pigeon! Now Start Seagul Hunting! Click on Next to Start";
                    LastLEvelText.SetActive(true);
                }
            }
            else if (DataCentre.BirdID_Env02 == 5)
            {
                if (DataCentre.CurrentLevel <= 8)
                {
                    DataCentre.UnlockSeagulBird_Environment02[DataCentre.CurrentLevel + 1] = true;
                    DataCentre.Save();
                    LastLEvelText.SetActive(false);
                }
                else
                {
                    if (DataCentre.CurrentLevel == 9)
                    {
                        DataCentre.UnlockBirdEnvironment2[5] = true;
                        DataCentre.Save();
                    }
                    LastLEvelText.GetComponent<Text>().text = "You have completed all levels of Bird Seagul! Now Start Owl Hunting! Click on Next to Start";
                    LastLEvelText.SetActive(true);
                }
            }
            else if (DataCentre.BirdID_Env02 == 6)
            {
                if (DataCentre.CurrentLevel <= 8)
                {
                    DataCentre.UnlockOwlBird_Environment02[DataCentre.CurrentLevel + 1] = true;
                    DataCentre.Save();
                    LastLEvelText.SetActive(false);
                }
                else
                {
                    if (DataCentre.CurrentLevel == 9)
                    {
                        DataCentre.UnlockBirdEnvironment2[6] = true;
                        DataCentre.Save();
                    }
                    LastLEvelText.GetComponent<Text>().text = "You have completed all levels of Bird Owl! Now Start Sparrow Hunting! Click on Next to Start";
                    LastLEvelText.SetActive(true);
                }
            }
            else if (DataCentre.BirdID_Env02 == 7)
            {
                if (DataCentre.CurrentLevel <= 8)
                {
                    DataCentre.UnlockSparrowBird_Environment02[DataCentre.CurrentLevel + 1] = true;
                    DataCentre.Save();
                    LastLEvelText.SetActive(false);
                }
                else
                {
                    if (DataCentre.CurrentLevel == 9)
                    {
                        // Finishing level 9 with bird 7 in the second environment sets
                        // UnlockEnvironment[2].
                        DataCentre.UnlockEnvironment[2] = true;
                        DataCentre.Save();
                    }
                    LastLEvelText.GetComponent<Text>().text = "You have completed all levels of Bird in Second Desert! Now Start 3rd Desert Hunting!";
                    // As in the first environment, this achievement call runs on every completion
                    // of a level above 8, not only at level 9.
                    GPGManager.Instance.UnlockAchievment09();
                    LastLEvelText.SetActive(true);

                }


            }
        }



        // The third environment repeats the same rules with the _Environment03 arrays and
        // UnlockBirdEnvironment3.
        if (DataCentre.EnvID == 3)
        {
            if (DataCentre.BirdID_Env03 == 1)
            {
                if (DataCentre.CurrentLevel <= 8)
                {
                    DataCentre.UnlockCrowBird_Environment03[DataCentre.CurrentLevel + 1] = true;
                    DataCentre.Save();
                    LastLEvelText.SetActive(false);
                }
                else
                {
                    if (DataCentre.CurrentLevel == 9)
                    {
                        DataCentre.UnlockBirdEnvironment3[1] = true;
                        DataCentre.Save();
                    }
                    LastLEvelText.GetComponent<Text>().text = "You have completed all levels of Bird Crow! Now Start Duck Hunting! Click on Next to Start";
                    LastLEvelText.SetActive(true);
                }
            }
            else if (DataCentre.BirdID_Env03 == 2)
            {
                if (DataCentre.CurrentLevel <= 8)
                {
                    DataCentre.UnlockDuckBird_Environment03[DataCentre.CurrentLevel + 1] = true;
                    DataCentre.Save();
                    LastLEvelText.SetActive(false);
                }
                else
                {
                    if (DataCentre.CurrentLevel == 9)
                    {
                        DataCentre.UnlockBirdEnvironment3[2] = true;
                        DataCentre.Save();
                    }
                    LastLEvelText.GetComponent<Text>().text = "You have completed all levels of Bird Duck! Now Start Eagle Hunting! Click on Next to Start";
                    LastLEvelText.SetActive(true);
                }
            }
            else if (DataCentre.BirdID_Env03 == 3)
            {
                if (DataCentre.CurrentLevel <= 8)
                {
                    DataCentre.UnlockEagleBird_Environment03[DataCentre.CurrentLevel + 1] = true;
                    DataCentre.Save();
                    LastLEvelText.SetActive(false);
                }
                else
                {
                    if (DataCentre.CurrentLevel == 9)
                    {
                        DataCentre.UnlockBirdEnvironment3[3] = true;
                        DataCentre.Save();
                    }
                    LastLEvelText.GetComponent<Text>().text = "You have completed all levels of Bird Eagle! Now Start Pigeon Hunting! Click on Next to Start";
                    LastLEvelText.SetActive(true);
                }
            }
            else if (DataCentre.BirdID_Env03 == 4)
            {
                if (DataCentre.CurrentLevel <= 8)
                {
                    DataCentre.UnlockPigeonBird_Environment03[DataCentre.CurrentLevel + 1] = true;
                    DataCentre.Save();
                    LastLEvelText.SetActive(false);
                }
                else
                {
                    if (DataCentre.CurrentLevel == 9)
                    {
                        DataCentre.UnlockBirdEnvironment3[4] = true;
                        DataCentre.Save();
                    }
                    LastLEvelText.GetComponent<Text>().text = "You have completed all levels of Bird Pigeon! Now Start Seagul Hunting! Click on Next to Start";
                    LastLEvelText.SetActive(true);
                }
            }
            else if (DataCentre.BirdID_Env03 == 5)
            {
                if (DataCentre.CurrentLevel <= 8)
                {
                    DataCentre.UnlockSeagulBird_Environment03[DataCentre.CurrentLevel + 1] = true;
                    DataCentre.Save();
                    LastLEvelText.SetActive(false);
                }
                else
                {
                    if (DataCentre.CurrentLevel == 9)
                    {
                        DataCentre.UnlockBirdEnvironment3[5] = true;
                        DataCentre.Save();
                    }
                    LastLEvelText.GetComponent<Text>().text = "You have completed all levels of Bird Seagul! Now Start Owl Hunting! Click on Next to Start";
                    LastLEvelText.SetActive(true);
                }
            }
            else if (DataCentre.BirdID_Env03 == 6)
            {
                if (DataCentre.CurrentLevel <= 8)
                {
                    DataCentre.UnlockOwlBird_Environment03[DataCentre.CurrentLevel + 1] = true;
                    DataCentre.Save();
                    LastLEvelText.SetActive(false);
                }
                else
                {
                    if (DataCentre.CurrentLevel == 9)
                    {
                        DataCentre.UnlockBirdEnvironment3[6] = true;
                        DataCentre.Save();
                    }
                    LastLEvelText.GetComponent<Text>().text = "You have completed all levels of Bird Owl! Now Start Sparrow Hunting! Click on Next to Start";
                    LastLEvelText.SetActive(true);
                }
            }
            else if (DataCentre.BirdID_Env03 == 7)
            {
                if (DataCentre.CurrentLevel <= 8)
                {
                    DataCentre.UnlockSparrowBird_Environment03[DataCentre.CurrentLevel + 1] = true;
                    DataCentre.Save();
                    LastLEvelText.SetActive(false);
                }
                else
                {
                    if (DataCentre.CurrentLevel == 9)
                    {
                        DataCentre.UnlockEnvironment[2] = true;
                        DataCentre.Save();
                    }
                    LastLEvelText.GetComponent<Text>().text = "You have completed all levels of Bird in all Desert! Now Wait for new Update!";
                    // Achievement for finishing the third environment's last bird, reached at any
                    // level above 8, just like the two earlier achievement calls.
                    GPGManager.Instance.UnlockAchievment10();
                    LastLEvelText.SetActive(true);

                }
            }
        }





        // Runs on every enable, so the coin credit is saved even when EnvID or the bird id matched
        // none of the branches above.
        DataCentre.Save();

        //When Level is Complete Then ShowAdd
        if (!DataCentre.noAds)
        {
            // Completion and failure both request ad sequence 1, while Home requests sequence 2.
            // Nothing is requested when noAds is set.
            AdManager.Instance.ShowSequence(1);
        }

        // Posts the accumulated DataCentre.SCORE, not this level's cash reward.
        GPGManager.Instance.postScore(DataCentre.SCORE);

        // Keeps the device screen from dimming while this menu is up. Nothing in this class sets
        // the timeout back.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }

    /// <summary>
    /// Empty, so disabling the menu reverses none of the coin changes or unlocks made in OnEnable.
    /// </summary>
    private void OnDisable()
    {
    }

    /// <summary>
    /// Overrides the base class Update and rewrites both labels every frame. Coins or score changed
    /// elsewhere therefore show up here without an explicit refresh.
    /// </summary>
    public override void Update()
    {
        TotalCoinsText.text = DataCentre.Coins.ToString();
        TotalScoreText.text = DataCentre.SCORE.ToString();
    }

    /// <summary>
    /// Requests the main menu scene first, then starts ad sequence 2 unless ads are turned off.
    /// </summary>
    public void Home()
    {
        Singleton<MenuManager>.Instance.LoadScene("MainMenu");
        if (!DataCentre.noAds)
        {
            AdManager.Instance.ShowSequence(2);
        }
    }

    /// <summary>
    /// Replays the current environment by build scene index: EnvID 1, 2 and 3 load scenes 1, 2 and
    /// 3 through the helpers below. Any other EnvID does nothing.
    /// </summary>
    public void Restart()
    {
        if (DataCentre.EnvID == 1)
        {
            LoadGamePlay01();
        }
        else if (DataCentre.EnvID == 2)
        {
            LoadGamePlay02();
        }
        else if (DataCentre.EnvID == 3)
        {
            LoadGamePlay03();
        }
    }

    /// <summary>
    /// Picks the next menu from the same EnvID, bird id and CurrentLevel that OnEnable used, hands
    /// it to SwitchNextMenu, and then always loads the main menu scene.
    /// </summary>
    public void NextButton()
    {
        //Desert Level 01        
        if (DataCentre.EnvID == 1)
        {
            // Birds 1 to 6 use identical rules: a level below 9 goes back to level selection, and
            // level 9 goes on to bird selection. A level above 9 matches neither test, so no menu
            // is switched.
            if (DataCentre.BirdID_Env01 == 1)
            {
                if (DataCentre.CurrentLevel < 9)
                {
                    SwitchNextMenu(levelSelection);
                }
                else if (DataCentre.CurrentLevel == 9)
                {
                    SwitchNextMenu(birdSelection);
                }
            }

            else if (DataCentre.BirdID_Env01 == 2)
            {
                if (DataCentre.CurrentLevel < 9)
                {
                    SwitchNextMenu(levelSelection);
                }
                else if (DataCentre.CurrentLevel == 9)
                {
                    SwitchNextMenu(birdSelection);
                }
            }

            else if (DataCentre.BirdID_Env01 == 3)
            {
                if (DataCentre.CurrentLevel < 9)
                {
                    SwitchNextMenu(levelSelection);
                }
                else if (DataCentre.CurrentLevel == 9)
                {
                    SwitchNextMenu(birdSelection);
                }
            }

            else if (DataCentre.BirdID_Env01 == 4)
            {
                if (DataCentre.CurrentLevel < 9)
                {
                    SwitchNextMenu(levelSelection);
                }
                else if (DataCentre.CurrentLevel == 9)
                {
                    SwitchNextMenu(birdSelection);
                }
            }

            else if (DataCentre.BirdID_Env01 == 5)
            {
                if (DataCentre.CurrentLevel < 9)
                {
                    SwitchNextMenu(levelSelection);
                }
                else if (DataCentre.CurrentLevel == 9)
                {
                    SwitchNextMenu(birdSelection);
                }
            }

            else if (DataCentre.BirdID_Env01 == 6)
            {
                if (DataCentre.CurrentLevel < 9)
                {
                    SwitchNextMenu(levelSelection);
                }
                else if (DataCentre.CurrentLevel == 9)
                {
                    SwitchNextMenu(birdSelection);
                }
            }

            else if (DataCentre.BirdID_Env01 == 7)
            {
                // For bird 7, level 9 goes to menuSelection instead of bird selection. This
                // matches OnEnable, which unlocks an environment rather than a bird for this case.
                if (DataCentre.CurrentLevel < 9)
                {
                    SwitchNextMenu(levelSelection);
                }
                else if (DataCentre.CurrentLevel == 9)
                {
                    SwitchNextMenu(menuSelection);
                }
            }
        }

        //Second Environment Story
        else if (DataCentre.EnvID == 2)
        {
            // The second environment repeats these rules, keyed on BirdID_Env02.
            if (DataCentre.BirdID_Env02 == 1)
            {
                if (DataCentre.CurrentLevel < 9)
                {
                    SwitchNextMenu(levelSelection);
                }
                else if (DataCentre.CurrentLevel == 9)
                {
                    SwitchNextMenu(birdSelection);
                }
            }

            else if (DataCentre.BirdID_Env02 == 2)
            {
                if (DataCentre.CurrentLevel < 9)
                {
                    SwitchNextMenu(levelSelection);
                }
                else if (DataCentre.CurrentLevel == 9)
                {
                    SwitchNextMenu(birdSelection);
                }
            }

            else if (DataCentre.BirdID_Env02 == 3)
            {
                if (DataCentre.CurrentLevel < 9)
                {
                    SwitchNextMenu(levelSelection);
                }
                else if (DataCentre.CurrentLevel == 9)
                {
                    SwitchNextMenu(birdSelection);
                }
            }

            else if (DataCentre.BirdID_Env02 == 4)
            {
                if (DataCentre.CurrentLevel < 9)
                {
                    SwitchNextMenu(levelSelection);
                }
                else if (DataCentre.CurrentLevel == 9)
                {
                    SwitchNextMenu(birdSelection);
                }
            }

            else if (DataCentre.BirdID_Env02 == 5)
            {
                if (DataCentre.CurrentLevel < 9)
                {
                    SwitchNextMenu(levelSelection);
                }
                else if (DataCentre.CurrentLevel == 9)
                {
                    SwitchNextMenu(birdSelection);
                }
            }
            else if (DataCentre.BirdID_Env02 == 6)
            {
                if (DataCentre.CurrentLevel < 9)
                {
                    SwitchNextMenu(levelSelection);
                }
                else if (DataCentre.CurrentLevel == 9)
                {
                    SwitchNextMenu(birdSelection);
                }
            }

            else if (DataCentre.BirdID_Env02 == 7)
            {
                if (DataCentre.CurrentLevel < 9)
                {
                    SwitchNextMenu(levelSelection);
                }
                else if (DataCentre.CurrentLevel == 9)
                {
                    SwitchNextMenu(menuSelection);
                }
            }
        }

        //Third Environment Story
        else if (DataCentre.EnvID == 3)
        {
            // The third environment repeats them again, keyed on BirdID_Env03.
            if (DataCentre.BirdID_Env03 == 1)
            {
                if (DataCentre.CurrentLevel < 9)
                {
                    SwitchNextMenu(levelSelection);
                }
                else if (DataCentre.CurrentLevel == 9)
                {
                    SwitchNextMenu(birdSelection);
                }
            }

            else if (DataCentre.BirdID_Env03 == 2)
            {
                if (DataCentre.CurrentLevel < 9)
                {
                    SwitchNextMenu(levelSelection);
                }
                else if (DataCentre.CurrentLevel == 9)
                {
                    SwitchNextMenu(birdSelection);
                }
            }

            else if (DataCentre.BirdID_Env03 == 3)
            {
                if (DataCentre.CurrentLevel < 9)
                {
                    SwitchNextMenu(levelSelection);
                }
                else if (DataCentre.CurrentLevel == 9)
                {
                    SwitchNextMenu(birdSelection);
                }
            }

            else if (DataCentre.BirdID_Env03 == 4)
            {
                if (DataCentre.CurrentLevel < 9)
                {
                    SwitchNextMenu(levelSelection);
                }
                else if (DataCentre.CurrentLevel == 9)
                {
                    SwitchNextMenu(birdSelection);
                }
            }
            else if (DataCentre.BirdID_Env03 == 5)
            {
                if (DataCentre.CurrentLevel < 9)
                {
                    SwitchNextMenu(levelSelection);
                }
                else if (DataCentre.CurrentLevel == 9)
                {
                    SwitchNextMenu(birdSelection);
                }
            }

            else if (DataCentre.BirdID_Env03 == 6)
            {
                if (DataCentre.CurrentLevel < 9)
                {
                    SwitchNextMenu(levelSelection);
                }
                else if (DataCentre.CurrentLevel == 9)
                {
                    SwitchNextMenu(birdSelection);
                }
            }

            else if (DataCentre.BirdID_Env03 == 7)
            {
                if (DataCentre.CurrentLevel < 9)
                {
                    SwitchNextMenu(levelSelection);
                }
                else if (DataCentre.CurrentLevel == 9)
                {
                    SwitchNextMenu(menuSelection);
                }
            }
        }

        // Runs whichever branch was taken, even when none matched, and always after SwitchNextMenu
        // has received the chosen menu.
        Singleton<MenuManager>.Instance.LoadScene("MainMenu");

        // Set on every Next press. Nothing in this class clears it again.
        DataCentre.backButtonDisable = true;

        // Logs the level that the navigation decision was based on.
        Debug.Log("Current Level Value : " + DataCentre.CurrentLevel);
    }

    /// <summary>
    /// Loads build scene index 1, which Restart uses for EnvID 1. The next two helpers do the same
    /// for indexes 2 and 3.
    /// </summary>
    private void LoadGamePlay01()
    {
        Singleton<MenuManager>.Instance.LoadScene(1);
    }

    private void LoadGamePlay02()
    {
        Singleton<MenuManager>.Instance.LoadScene(2);
    }

    private void LoadGamePlay03()
    {
        Singleton<MenuManager>.Instance.LoadScene(3);
    }

}
