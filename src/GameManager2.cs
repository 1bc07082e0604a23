/*
 * Runs one numbered level of a hunting round. Start reads the saved level from PlayerPrefs, picks
 * its entry in a fixed twenty-entry table, moves Player and Spawner to that entry's positions, and
 * loads its time limit, target, enemy idle time and speed into fields. FixedUpdate counts the
 * timer down and compares HuntedCount2 with the target. About a second after one outcome is
 * reached, it either loads the game-over scene or saves progress and loads the win scene. OnGUI
 * draws the level, the seconds left and the progress.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;

public class GameManager2 : MonoBehaviour
{

	//Start variable section
	public GameObject Spawner;
	public GameObject Player;
	//End variable section

	
	//Start variable section
	public string winlevel;
	public string gameover;
	/// <summary>
	/// Score for this level; CompleteLevel adds it to the total saved under the "High Score" key.
	/// </summary>
	public int currentScore;
	public int highScore;
    //End variable section
	
	///Start variable section

    public static int HuntedCount2;
    public static int TargetHuntingCount2;
    public static int EnemyIdleTime = 10;
    public static float EnemySpeed = 4f;

    /// <summary>
    /// Entry i holds level i+1, so Start indexes with the level minus one. Odd levels put the
    /// player at (555,3,430) and even ones at (418,3,550). The spawner's z shrinks along each
    /// series, for example from 410 on level 1 to 365 on level 19. Targets equal the level number
    /// up to 10, hold at 10 through level 15, then rise to 15. Each level allows 60 seconds except
    /// level 6, which allows 50.
    /// </summary>
    static List<LevelProperty2> levelProperties = new List<LevelProperty2>()
    {
        new LevelProperty2 {LevelNumber=1,LevelTime=60,TargetHuntingCount2=1,EnemyIdleTime=10,EnemySpeed=3.6f,PlayerPosition=new Vector3{x=555,y=3,z=430},SpawnerPosition=new Vector3{x=550,y=1,z=410} },
        new LevelProperty2 {LevelNumber=2,LevelTime=60,TargetHuntingCount2=2,EnemyIdleTime=9,EnemySpeed=3.65f,PlayerPosition=new Vector3{x=418,y=3,z=550}, SpawnerPosition=new Vector3{x=418,y=1,z=470}},
        new LevelProperty2 {LevelNumber=3,LevelTime=60,TargetHuntingCount2=3,EnemyIdleTime=8,EnemySpeed=3.7f,PlayerPosition=new Vector3{x=555,y=3,z=430}, SpawnerPosition=new Vector3{x=550,y=1,z=400}},
        new LevelProperty2 {LevelNumber=4,LevelTime=60,TargetHuntingCount2=4,EnemyIdleTime=7,EnemySpeed=3.75f,PlayerPosition=new Vector3{x=418,y=3,z=550}, SpawnerPosition=new Vector3{x=418,y=1,z=470}},
        new LevelProperty2 {LevelNumber=5,LevelTime=60,TargetHuntingCount2=5,EnemyIdleTime=6,EnemySpeed=3.8f,PlayerPosition=new Vector3{x=555,y=3,z=430}, SpawnerPosition=new Vector3{x=550,y=1,z=390}},
        new LevelProperty2 {LevelNumber=6,LevelTime=50,TargetHuntingCount2=6,EnemyIdleTime=5,EnemySpeed=3.85f,PlayerPosition=new Vector3{x=418,y=3,z=550}, SpawnerPosition=new Vector3{x=418,y=1,z=465}},
        new LevelProperty2 {LevelNumber=7,LevelTime=60,TargetHuntingCount2=7,EnemyIdleTime=5,EnemySpeed=3.9f,PlayerPosition=new Vector3{x=555,y=3,z=430}, SpawnerPosition=new Vector3{x=550,y=1,z=386}},
        new LevelProperty2 {LevelNumber=8,LevelTime=60,TargetHuntingCount2=8,EnemyIdleTime=5,EnemySpeed=3.95f,PlayerPosition=new Vector3{x=418,y=3,z=550}, SpawnerPosition=new Vector3{x=418,y=1,z=463}},
        new LevelProperty2 {LevelNumber=9,LevelTime=60,TargetHuntingCount2=9,EnemyIdleTime=5,EnemySpeed=4.0f,PlayerPosition=new Vector3{x=555,y=3,z=430}, SpawnerPosition=new Vector3{x=550,y=1,z=380}},
        new LevelProperty2 {LevelNumber=10,LevelTime=60,TargetHuntingCount2=10,EnemyIdleTime=4,EnemySpeed=4.05f,PlayerPosition=new Vector3{x=418,y=3,z=550}, SpawnerPosition=new Vector3{x=418,y=1,z=460}},
        new LevelProperty2 {LevelNumber=11,LevelTime=60,TargetHuntingCount2=10,EnemyIdleTime=4,EnemySpeed=4.1f,PlayerPosition=new Vector3{x=555,y=3,z=430}, SpawnerPosition=new Vector3{x=550,y=1,z=376}},
        new LevelProperty2 {LevelNumber=12,LevelTime=60,TargetHuntingCount2=10,EnemyIdleTime=4,EnemySpeed=4.15f,PlayerPosition=new Vector3{x=418,y=3,z=550}, SpawnerPosition=new Vector3{x=418,y=1,z=455}},
        new LevelProperty2 {LevelNumber=13,LevelTime=60,TargetHuntingCount2=10,EnemyIdleTime=4,EnemySpeed=4.2f,PlayerPosition=new Vector3{x=555,y=3,z=430}, SpawnerPosition=new Vector3{x=550,y=1,z=372}},
        new LevelProperty2 {LevelNumber=14,LevelTime=60,TargetHuntingCount2=10,EnemyIdleTime=10,EnemySpeed=4.25f,PlayerPosition=new Vector3{x=418,y=3,z=550}, SpawnerPosition=new Vector3{x=418,y=1,z=450}},
        new LevelProperty2 {LevelNumber=15,LevelTime=60,TargetHuntingCount2=10,EnemyIdleTime=4,EnemySpeed=4.3f,PlayerPosition=new Vector3{x=555,y=3,z=430}, SpawnerPosition=new Vector3{x=550,y=1,z=369}},
        new LevelProperty2 {LevelNumber=16,LevelTime=60,TargetHuntingCount2=11,EnemyIdleTime=4,EnemySpeed=2.3f,PlayerPosition=new Vector3{x=418,y=3,z=550}, SpawnerPosition=new Vector3{x=418,y=1,z=448}},
        new LevelProperty2 {LevelNumber=17,LevelTime=60,TargetHuntingCount2=12,EnemyIdleTime=4,EnemySpeed=4.3f,PlayerPosition=new Vector3{x=555,y=3,z=430}, SpawnerPosition=new Vector3{x=550,y=1,z=367}},
        new LevelProperty2 {LevelNumber=18,LevelTime=60,TargetHuntingCount2=13,EnemyIdleTime=4,EnemySpeed=4.3f,PlayerPosition=new Vector3{x=418,y=3,z=550}, SpawnerPosition=new Vector3{x=418,y=1,z=445}},
        new LevelProperty2 {LevelNumber=19,LevelTime=60,TargetHuntingCount2=14,EnemyIdleTime=4,EnemySpeed=4.3f,PlayerPosition=new Vector3{x=555,y=3,z=430}, SpawnerPosition=new Vector3{x=550,y=1,z=365}},
        new LevelProperty2 {LevelNumber=20,LevelTime=60,TargetHuntingCount2=15,EnemyIdleTime=3,EnemySpeed=4.3f,PlayerPosition=new Vector3{x=418,y=3,z=550}, SpawnerPosition=new Vector3{x=418,y=1,z=440}}
    };

    public Text LevelTime;
    public Text Debug;
    public Text LevelText;
    public Text TargetcountText;

    /// <summary>
    /// Seconds left, reduced each physics step, so it can dip just below zero before the fail check
    /// fires.
    /// </summary>
    float time;
    LevelProperty2 currentLevelProperty;
    /// <summary>
    /// Latches once the outcome is decided and stops the countdown and both checks. Exactly one of
    /// the next two flags is set with it, and each is cleared as its branch runs, so that branch
    /// fires once.
    /// </summary>
    bool levelComplate;
    bool isStartWinLevel;
    bool isStarFailLevel;
    float waitTime = 1;
    public GUISkin skin;

    /// <summary>
    /// Kept as read even above 20, so the label can show LEVEL 23 while level 20's settings apply.
    /// </summary>
    public static int currentLevel2;
    private void Start()
    {
        Heyzap.HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", Heyzap.HeyzapAds.FLAG_NO_OPTIONS);
        Heyzap.HZVideoAd.Fetch();

        currentLevel2 = GetCurrentLevelFromPrefs();

        // Levels past the table reuse entry 19; a saved 0 or a missing key gives level 1, which is
        // index 0.
        if (currentLevel2 >= 20)
        {
            currentLevelProperty = levelProperties[19];
        }
        else
        {
            currentLevelProperty = levelProperties[currentLevel2 - 1];
        }

        if (currentLevelProperty != null)
        {
            PrepareLevel(currentLevelProperty);
        }
        // Overwrites the static enemy settings left by whichever level ran before.
        time = currentLevelProperty.LevelTime;
        TargetHuntingCount2 = currentLevelProperty.TargetHuntingCount2;
        EnemyIdleTime = currentLevelProperty.EnemyIdleTime;
        EnemySpeed = currentLevelProperty.EnemySpeed;
        HuntedCount2 = 0;
        isStartWinLevel = false;
        isStarFailLevel = false;
        
    }

    public void CompleteLevel()
    {
        // Re-reads the saved level instead of using currentLevel2, so a saved 5 is stored as 6.
        int currentLevel = GetCurrentLevelFromPrefs();
        currentLevel++;
        PlayerPrefs.SetInt("rbtlvlcomplate2", currentLevel);

        // Adds the level's score onto highScore, which GetCurrentLevelFromPrefs just set to the
        // saved total, so with a saved 50 and a score of 7 the stored value becomes 57.
        highScore = highScore + currentScore;
        PlayerPrefs.SetInt("High Score", highScore);

        Application.LoadLevel(winlevel);
    }

    public void FailedLevel()
    {
        Application.LoadLevel(gameover);
    }

    void PrepareLevel(LevelProperty2 levelProp)
    {
        Spawner.transform.position = levelProp.SpawnerPosition;
        Player.transform.position = levelProp.PlayerPosition;
    }

    public int GetCurrentLevelFromPrefs()
	{
		int currentLevel = PlayerPrefs.GetInt("rbtlvlcomplate2", 1);
		// Side effect: replaces highScore with the saved total, or keeps the field's own value
		// when none is saved.
		highScore = PlayerPrefs.GetInt("High Score", highScore);
		// A stored 0 becomes level 1, which keeps the table index at 0 rather than -1.
		if (currentLevel == 0)
			currentLevel++;
		
		return currentLevel;
	}

    private void FixedUpdate()
    {
        if (!levelComplate)
        {
            // Within FixedUpdate, Time.deltaTime is the fixed timestep, so at the default 0.02 s a
            // 60-second level lasts about 3000 steps.
            time -= Time.deltaTime;

            // The timeout is checked first, so a step that both empties the clock and meets the
            // target counts as a failure.
            if (currentLevelProperty != null && time <= 0)
            {
                levelComplate = true;
                isStarFailLevel = true;
            }
            else if(currentLevelProperty != null && currentLevelProperty.TargetHuntingCount2 <= HuntedCount2)
            {
                levelComplate = true;
                isStartWinLevel = true;
            }

        }
        if (levelComplate)
        {
            // waitTime starts at 1 and only falls after the outcome is set, giving about 50 steps
            // at 0.02 s before the scene changes.
            waitTime -= Time.deltaTime;
            if (isStarFailLevel && waitTime <= 0)
            {
                // The flag is cleared before the calls, so this branch cannot run again on a later
                // step.
                isStarFailLevel = false;
                ReklamScript.InsterstitialGoster();
                FailedLevel();
            }
                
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
        GUI.Label(new Rect(20, 10, 300, 40), "LEVEL " + currentLevel2.ToString());

        GUI.skin.label.fontSize = 30;
        GUI.Label(new Rect(20, 50, 300, 40), "REMAINED " + Mathf.Round(time).ToString());
        GUI.skin.label.fontSize = 30;
        // Shows progress as hunted over target, e.g. TARGET (3/5) on level 5. The line above shows
        // 42.6 seconds as 43 through Mathf.Round.
        GUI.Label(new Rect(20, 90, 300, 40), String.Format("TARGET ({0}/{1})", HuntedCount2, TargetHuntingCount2));
    }
}

/// <summary>
/// One table row: spawner and player positions, time limit, hunt target, and the enemy idle time
/// and speed that Start copies into GameManager2.
/// </summary>
public class LevelProperty2
{
    public Vector3 SpawnerPosition;
    public Vector3 PlayerPosition;
    public Vector3 EnemyPosition;
    public int LevelNumber;
    public int LevelTime;
    public string Mission2;
    public int TargetHuntingCount2;
    public int EnemyIdleTime;
    public float EnemySpeed;
}
