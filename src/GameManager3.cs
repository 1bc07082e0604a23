/*
 * Drives a single level of a hunting round from a twenty-row settings table. Start takes the level
 * number saved under its own PlayerPrefs key, selects the matching row, places Player and Spawner,
 * and copies the row's timer, target count, enemy idle time and speed into fields. FixedUpdate
 * ticks the timer and watches HuntedCount3. Roughly one second after time runs out or the target
 * is met, it either loads gameover or records the next level and score and loads winlevel. OnGUI
 * prints the level, the remaining time and the progress.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameManager3 : MonoBehaviour
{

	//Start variable section
	public GameObject Spawner;
	public GameObject Player;
	//End variable section

	
	//Start variable section
	public string winlevel;
	public string gameover;
	/// <summary>
	/// Points for this level, summed into the "High Score" total on completion. GameManager2 writes
	/// the same key, so both classes add to one total.
	/// </summary>
	public int currentScore;
	public int highScore;
    //End variable section
	
	///Start variable section

    public static int HuntedCount3;
    public static int TargetHuntingCount3;
    public static int EnemyIdleTime = 10;
    public static float EnemySpeed = 4f;

    /// <summary>
    /// Row i is level i+1. Even levels use player (428,3,368) and spawner (480,1,370). Odd levels
    /// keep the spawner at x 610, or 620 on levels 17 and 19, while the player's x falls from 565
    /// to 551, so the gap grows from 45 to 69. The time limit is 60 except 50 on level 6. Targets
    /// track the level number up to 10, stay at 10 through level 15, then climb to 15.
    /// </summary>
    static List<LevelProperty3> levelProperties = new List<LevelProperty3>()
    {
        new LevelProperty3 {LevelNumber=1,LevelTime=60,TargetHuntingCount3=1,EnemyIdleTime=10,EnemySpeed=3.6f,PlayerPosition=new Vector3{x=565,y=3,z=430},SpawnerPosition=new Vector3{x=610,y=1,z=430} },
        new LevelProperty3 {LevelNumber=2,LevelTime=60,TargetHuntingCount3=2,EnemyIdleTime=9,EnemySpeed=3.65f,PlayerPosition=new Vector3{x=428,y=3,z=368}, SpawnerPosition=new Vector3{x=480,y=1,z=370}},
        new LevelProperty3 {LevelNumber=3,LevelTime=60,TargetHuntingCount3=3,EnemyIdleTime=8,EnemySpeed=3.7f,PlayerPosition=new Vector3{x=564,y=3,z=430}, SpawnerPosition=new Vector3{x=610,y=1,z=430}},
        new LevelProperty3 {LevelNumber=4,LevelTime=60,TargetHuntingCount3=4,EnemyIdleTime=7,EnemySpeed=3.75f,PlayerPosition=new Vector3{x=428,y=3,z=368}, SpawnerPosition=new Vector3{x=480,y=1,z=370}},
        new LevelProperty3 {LevelNumber=5,LevelTime=60,TargetHuntingCount3=5,EnemyIdleTime=6,EnemySpeed=3.8f,PlayerPosition=new Vector3{x=563,y=3,z=430}, SpawnerPosition=new Vector3{x=610,y=1,z=430}},
        new LevelProperty3 {LevelNumber=6,LevelTime=50,TargetHuntingCount3=6,EnemyIdleTime=5,EnemySpeed=3.85f,PlayerPosition=new Vector3{x=428,y=3,z=368}, SpawnerPosition=new Vector3{x=480,y=1,z=370}},
        new LevelProperty3 {LevelNumber=7,LevelTime=60,TargetHuntingCount3=7,EnemyIdleTime=5,EnemySpeed=3.9f,PlayerPosition=new Vector3{x=562,y=3,z=430}, SpawnerPosition=new Vector3{x=610,y=0.3f,z=430}},
        new LevelProperty3 {LevelNumber=8,LevelTime=60,TargetHuntingCount3=8,EnemyIdleTime=5,EnemySpeed=3.95f,PlayerPosition=new Vector3{x=428,y=3,z=368}, SpawnerPosition=new Vector3{x=480,y=1,z=370}},
        new LevelProperty3 {LevelNumber=9,LevelTime=60,TargetHuntingCount3=9,EnemyIdleTime=5,EnemySpeed=4.0f,PlayerPosition=new Vector3{x=561,y=3,z=430}, SpawnerPosition=new Vector3{x=610,y=1,z=430}},
        new LevelProperty3 {LevelNumber=10,LevelTime=60,TargetHuntingCount3=10,EnemyIdleTime=4,EnemySpeed=4.05f,PlayerPosition=new Vector3{x=428,y=3,z=368}, SpawnerPosition=new Vector3{x=480,y=1,z=370}},
        new LevelProperty3 {LevelNumber=11,LevelTime=60,TargetHuntingCount3=10,EnemyIdleTime=4,EnemySpeed=4.1f,PlayerPosition=new Vector3{x=559,y=3,z=430}, SpawnerPosition=new Vector3{x=610,y=1,z=430}},
        new LevelProperty3 {LevelNumber=12,LevelTime=60,TargetHuntingCount3=10,EnemyIdleTime=4,EnemySpeed=4.15f,PlayerPosition=new Vector3{x=428,y=3,z=368}, SpawnerPosition=new Vector3{x=480,y=1,z=370}},
        new LevelProperty3 {LevelNumber=13,LevelTime=60,TargetHuntingCount3=10,EnemyIdleTime=4,EnemySpeed=4.2f,PlayerPosition=new Vector3{x=557,y=3,z=430}, SpawnerPosition=new Vector3{x=610,y=1,z=430}},
        new LevelProperty3 {LevelNumber=14,LevelTime=60,TargetHuntingCount3=10,EnemyIdleTime=10,EnemySpeed=4.25f,PlayerPosition=new Vector3{x=428,y=3,z=368}, SpawnerPosition=new Vector3{x=480,y=1,z=370}},
        new LevelProperty3 {LevelNumber=15,LevelTime=60,TargetHuntingCount3=10,EnemyIdleTime=4,EnemySpeed=4.3f,PlayerPosition=new Vector3{x=555,y=3,z=430}, SpawnerPosition=new Vector3{x=610,y=1,z=430}},
        new LevelProperty3 {LevelNumber=16,LevelTime=60,TargetHuntingCount3=11,EnemyIdleTime=4,EnemySpeed=2.3f,PlayerPosition=new Vector3{x=428,y=3,z=368}, SpawnerPosition=new Vector3{x=480,y=1,z=370}},
        new LevelProperty3 {LevelNumber=17,LevelTime=60,TargetHuntingCount3=12,EnemyIdleTime=4,EnemySpeed=4.3f,PlayerPosition=new Vector3{x=553,y=3,z=430}, SpawnerPosition=new Vector3{x=620,y=1,z=430}},
        new LevelProperty3 {LevelNumber=18,LevelTime=60,TargetHuntingCount3=13,EnemyIdleTime=4,EnemySpeed=4.3f,PlayerPosition=new Vector3{x=428,y=3,z=368}, SpawnerPosition=new Vector3{x=480,y=1,z=370}},
        new LevelProperty3 {LevelNumber=19,LevelTime=60,TargetHuntingCount3=14,EnemyIdleTime=4,EnemySpeed=4.3f,PlayerPosition=new Vector3{x=551,y=3,z=430}, SpawnerPosition=new Vector3{x=620,y=1,z=430}},
        new LevelProperty3 {LevelNumber=20,LevelTime=60,TargetHuntingCount3=15,EnemyIdleTime=3,EnemySpeed=4.3f,PlayerPosition=new Vector3{x=428,y=3,z=368}, SpawnerPosition=new Vector3{x=480,y=1,z=370}}
    };

    public Text LevelTime;
    public Text Debug;
    public Text LevelText;
    public Text TargetcountText;

    /// <summary>
    /// Counts down from the row's LevelTime and may end slightly negative, since it is only tested
    /// after each subtraction.
    /// </summary>
    float time;
    LevelProperty3 currentLevelProperty;
    /// <summary>
    /// Set once an outcome is reached, it freezes the countdown. The win or fail flag set alongside
    /// is cleared when its branch fires, so neither fires twice.
    /// </summary>
    bool levelComplate;
    bool isStartWinLevel;
    bool isStarFailLevel;
    float waitTime = 1;
    public GUISkin skin;

    /// <summary>
    /// Holds the raw saved level, so above 20 the label keeps the true number even though row 19
    /// supplies the settings.
    /// </summary>
    public static int currentLevel3;
    private void Start()
    {
        Heyzap.HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", Heyzap.HeyzapAds.FLAG_NO_OPTIONS);
        Heyzap.HZVideoAd.Fetch();

        currentLevel3 = GetCurrentLevelFromPrefs();

        // For example, a saved 25 uses row 19 (target 15, idle 3, speed 4.3), and a saved 4 uses
        // row 3.
        if (currentLevel3 >= 20)
        {
            currentLevelProperty = levelProperties[19];
        }
        else
        {
            currentLevelProperty = levelProperties[currentLevel3 - 1];
        }

        if (currentLevelProperty != null)
        {
            PrepareLevel(currentLevelProperty);
        }
        time = currentLevelProperty.LevelTime;
        TargetHuntingCount3 = currentLevelProperty.TargetHuntingCount3;
        EnemyIdleTime = currentLevelProperty.EnemyIdleTime;
        // Replaces the static enemy values with this row's values, e.g. idle 8 and speed 3.7 on
        // level 3.
        EnemySpeed = currentLevelProperty.EnemySpeed;
        HuntedCount3 = 0;
        isStartWinLevel = false;
        isStarFailLevel = false;
        
    }

    public void CompleteLevel()
    {
        // Reads prefs again rather than using currentLevel3, so a saved 9 becomes 10 under
        // "rbtlvlcomplate3".
        int currentLevel = GetCurrentLevelFromPrefs();
        currentLevel++;
        PlayerPrefs.SetInt("rbtlvlcomplate3", currentLevel);

        // highScore already equals the saved value after GetCurrentLevelFromPrefs, so this adds the
        // level's score to it: a saved 40 and a score of 5 become 45.
        highScore = highScore + currentScore;
        PlayerPrefs.SetInt("High Score", highScore);

        Application.LoadLevel(winlevel);
    }

    public void FailedLevel()
    {
        Application.LoadLevel(gameover);
    }

    void PrepareLevel(LevelProperty3 levelProp)
    {
        Spawner.transform.position = levelProp.SpawnerPosition;
        Player.transform.position = levelProp.PlayerPosition;
    }

    public int GetCurrentLevelFromPrefs()
	{
		int currentLevel = PlayerPrefs.GetInt("rbtlvlcomplate3", 1);
		// Also assigns highScore, defaulting to its present value when the key is absent.
		highScore = PlayerPrefs.GetInt("High Score", highScore);
		// Maps a stored 0 to 1 so that Start indexes row 0; a missing key already yields 1.
		if (currentLevel == 0)
			currentLevel++;
		
		return currentLevel;
	}

    private void FixedUpdate()
    {
        if (!levelComplate)
        {
            // FixedUpdate sees the fixed timestep here, e.g. 0.02 s, so 50 steps remove one
            // second.
            time -= Time.deltaTime;

            // Time is tested before the target, so if both end in the same step the level is lost.
            if (currentLevelProperty != null && time <= 0)
            {
                levelComplate = true;
                isStarFailLevel = true;
            }
            else if(currentLevelProperty != null && currentLevelProperty.TargetHuntingCount3 <= HuntedCount3)
            {
                levelComplate = true;
                isStartWinLevel = true;
            }

        }
        if (levelComplate)
        {
            // Only shrinks after the outcome is set, delaying the scene change by about one second
            // from its start value of 1.
            waitTime -= Time.deltaTime;
            if (isStarFailLevel && waitTime <= 0)
            {
                isStarFailLevel = false;
                ReklamScript.InsterstitialGoster();
                FailedLevel();
            }
                
            // As in the fail branch, the flag is cleared before ReklamScript.InsterstitialGoster
            // and CompleteLevel, so later steps skip this block.
            if (isStartWinLevel && waitTime <= 0)
            {
                isStartWinLevel = false;
                ReklamScript.InsterstitialGoster();
                CompleteLevel();
            }
               
                
        }

    }

    private void OnGUI()
    {
        if (skin)
        {
            GUI.skin = skin;
        }

        GUI.skin.label.normal.textColor = Color.blue;
        GUI.skin.label.alignment = TextAnchor.MiddleLeft;
        GUI.skin.label.fontSize = 30;
        GUI.Label(new Rect(20, 10, 300, 40), "LEVEL " + currentLevel3.ToString());

        GUI.skin.label.fontSize = 30;
        GUI.Label(new Rect(20, 50, 300, 40), "REMAINED " + Mathf.Round(time).ToString());
        GUI.skin.label.fontSize = 30;
        // Progress as hunted/target, e.g. TARGET (2/4) on level 4; the line above rounds 17.3
        // seconds to 17.
        GUI.Label(new Rect(20, 90, 300, 40), String.Format("TARGET ({0}/{1})", HuntedCount3, TargetHuntingCount3));
    }
}

/// <summary>
/// Settings for one level: spawner and player placements, timer length, target count, and the enemy
/// idle time and speed that GameManager3.Start copies out.
/// </summary>
public class LevelProperty3
{
    public Vector3 SpawnerPosition;
    public Vector3 PlayerPosition;
    public Vector3 EnemyPosition;
    public int LevelNumber;
    public int LevelTime;
    public string Mission;
    public int TargetHuntingCount3;
    public int EnemyIdleTime;
    public float EnemySpeed;
}
