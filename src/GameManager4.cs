/*
 * Runs one timed hunting level and decides whether it is won or lost. Start reads saved progress
 * from PlayerPrefs and picks that level's row from a fixed table of 20. It moves the spawner and
 * player there, then copies the target count, enemy idle time and speed into public static fields.
 * FixedUpdate counts the timer down and compares the static HuntedCount4 with the target until
 * time runs out or the target is met. After a one-second delay it calls the ad method and loads
 * the fail or win scene, while OnGUI draws the level number, remaining seconds and target
 * progress.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class GameManager4 : MonoBehaviour
{
	/// <summary>
	/// Nothing in this class assigns currentScore; CompleteLevel adds whatever it holds to
	/// highScore before saving.
	/// </summary>
	public int currentScore; // The player's score.
	public int highScore;
	public GameObject Spawner;
	public GameObject Player;
	/// <summary>
	/// Scene names for Application.LoadLevel: CompleteLevel loads winlevel4 and FailedLevel loads
	/// gameover4, so both must name scenes in the build.
	/// </summary>
	public string winlevel4 = "";
	public string gameover4 = "";
	/// <summary>
	/// Static, so the count survives the scene change and GameOverManager4 can show it. Start
	/// resets it to 0, and FixedUpdate treats the level as won once it reaches the target.
	/// </summary>
	public static int HuntedCount4 = 0;
	public static int TargetHuntingCount4 = 0;
	/// <summary>
	/// These defaults are overwritten from the chosen table row in Start.
	/// </summary>
	public static int EnemyIdleTime=10;
	public static float EnemySpeed=4;
	public Text LevelTime;
	public Text Debug;
	public Text LevelText;
	public Text TargetcountText;
	/// <summary>
	/// Seconds to wait between the end of the level and the scene load; it only counts down after
	/// levelComplate is set.
	/// </summary>
	float waitTime=1f;
	/// <summary>
	/// Remaining level time in seconds, started from LevelTime and reduced in FixedUpdate; a fail
	/// is flagged once it reaches 0 or below.
	/// </summary>
	private float time; 
	
	/// <summary>
	/// Level number read from PlayerPrefs; it may exceed 20, in which case the HUD shows the stored
	/// number while the row for level 20 is used.
	/// </summary>
	public static int currentLevel4;
	/// <summary>
	/// The row index is the level number minus one, for levels 1 to 20. For example, stored level 3
	/// gives index 2: 60 seconds, target 3, idle time 8 and speed 3.7.
	/// </summary>
	private static List<LevelProperty4> levelProperties = new List<LevelProperty4>()
	{
		new LevelProperty4()
        {
            LevelNumber = 1,
            LevelTime = 60,
            TargetHuntingCount4 = 1,
			EnemyIdleTime=10,
			EnemySpeed=3.6f,
            PlayerPosition = new Vector3() { x = 555, y = 3, z = 430 },
            SpawnerPosition = new Vector3() { x = 550, y = 1, z = 410 }
		},new LevelProperty4()
		{
			LevelNumber = 2,
            LevelTime = 60,
            TargetHuntingCount4 = 2,
			EnemyIdleTime=9,
			EnemySpeed=3.65f,
            PlayerPosition = new Vector3() { x = 597, y = 3, z = 358 },
            SpawnerPosition = new Vector3() { x = 595, y = 1, z = 411 }
		},new LevelProperty4()
		{
			LevelNumber = 3,
            LevelTime = 60,
            TargetHuntingCount4 = 3,
			EnemyIdleTime=8,
			EnemySpeed=3.7f,
            PlayerPosition = new Vector3() { x = 555, y = 3, z = 430 },
            SpawnerPosition = new Vector3() { x = 550, y = 1, z = 400 }
		},new LevelProperty4()
		{
			LevelNumber = 4,
            LevelTime = 60,
            TargetHuntingCount4 = 4,
			EnemyIdleTime=7,
			EnemySpeed=3.75f,
            PlayerPosition = new Vector3() { x = 597, y = 3, z = 358 },
            SpawnerPosition = new Vector3() { x = 595, y = 1, z = 411 }
		},new LevelProperty4()
		{
			LevelNumber = 5,
            LevelTime = 60,
            TargetHuntingCount4 = 5,
			EnemyIdleTime=6,
			EnemySpeed=3.8f,
            PlayerPosition = new Vector3() { x = 555, y = 3, z = 430 },
            SpawnerPosition = new Vector3() { x = 550, y = 1, z = 390 }
		},new LevelProperty4()
		{
			LevelNumber = 6,
            LevelTime = 50,
            TargetHuntingCount4 = 6,
			EnemyIdleTime=5,
			EnemySpeed=3.85f,
            PlayerPosition = new Vector3() { x = 597, y = 3, z = 358 },
            SpawnerPosition = new Vector3() { x = 595, y = 1, z = 411 }
		},new LevelProperty4()
		{
			LevelNumber = 7,
            LevelTime = 60,
            TargetHuntingCount4 = 7,
			EnemyIdleTime=5,
			EnemySpeed=3.9f,
            PlayerPosition = new Vector3() { x = 555, y = 3, z = 430 },
            SpawnerPosition = new Vector3() { x = 550, y = 1, z = 386 }
		},new LevelProperty4()
		{
			LevelNumber = 8,
            LevelTime = 60,
            TargetHuntingCount4 = 8,
			EnemyIdleTime=5,
			EnemySpeed=3.95f,
            PlayerPosition = new Vector3() { x = 597, y = 3, z = 358 },
            SpawnerPosition = new Vector3() { x = 595, y = 1, z = 411 }
		},new LevelProperty4()
		{
			LevelNumber = 9,
            LevelTime = 60,
            TargetHuntingCount4 = 9,
			EnemyIdleTime=5,
			EnemySpeed=4f,
            PlayerPosition = new Vector3() { x = 555, y = 3, z = 430 },
            SpawnerPosition = new Vector3() { x = 550, y = 1, z = 380 }
		},new LevelProperty4()
		{
			LevelNumber = 10,
            LevelTime = 60,
            TargetHuntingCount4 = 10,
			EnemyIdleTime=4,
			EnemySpeed=4.05f,
            PlayerPosition = new Vector3() { x = 597, y = 3, z = 358 },
            SpawnerPosition = new Vector3() { x = 595, y = 1, z = 411 }
		},new LevelProperty4()
		{
			LevelNumber = 11,
            LevelTime = 60,
            TargetHuntingCount4 = 10,
			EnemyIdleTime=4,
			EnemySpeed=4.1f,
            PlayerPosition = new Vector3() { x = 555, y = 3, z = 430 },
            SpawnerPosition = new Vector3() { x = 550, y = 1, z = 376 }
		},new LevelProperty4()
		{
			LevelNumber = 12,
            LevelTime = 60,
            TargetHuntingCount4 = 10,
			EnemyIdleTime=4,
			EnemySpeed=4.15f,
            PlayerPosition = new Vector3() { x = 597, y = 3, z = 358 },
            SpawnerPosition = new Vector3() { x = 595, y = 1, z = 411 }
		},new LevelProperty4()
		{
			LevelNumber = 13,
            LevelTime = 60,
            TargetHuntingCount4 = 10,
			EnemyIdleTime=4,
			EnemySpeed=4.2f,
            PlayerPosition = new Vector3() { x = 555, y = 3, z = 430 },
            SpawnerPosition = new Vector3() { x = 550, y = 1, z = 372 }
		},new LevelProperty4()
		{
			LevelNumber = 14,
            LevelTime = 60,
            TargetHuntingCount4 = 10,
			EnemyIdleTime=10,
			EnemySpeed=4.25f,
            PlayerPosition = new Vector3() { x = 597, y = 3, z = 358 },
            SpawnerPosition = new Vector3() { x = 595, y = 1, z = 411 }
		},new LevelProperty4()
		{
			LevelNumber = 15,
            LevelTime = 60,
            TargetHuntingCount4 = 10,
			EnemyIdleTime=4,
			EnemySpeed=4.3f,
            PlayerPosition = new Vector3() { x = 555, y = 3, z = 430 },
            SpawnerPosition = new Vector3() { x = 550, y = 1, z = 369 }
		},new LevelProperty4()
		{
			LevelNumber = 16,
            LevelTime = 60,
            TargetHuntingCount4 = 11,
			EnemyIdleTime=4,
			EnemySpeed=2.3f,
            PlayerPosition = new Vector3() { x = 597, y = 3, z = 358 },
            SpawnerPosition = new Vector3() { x = 595, y = 1, z = 411 }
		},new LevelProperty4()
		{
			LevelNumber = 17,
            LevelTime = 60,
            TargetHuntingCount4 = 12,
			EnemyIdleTime=4,
			EnemySpeed=4.3f,
            PlayerPosition = new Vector3() { x = 555, y = 3, z = 430 },
            SpawnerPosition = new Vector3() { x = 550, y = 1, z = 367 }
		},new LevelProperty4()
		{
			LevelNumber = 18,
            LevelTime = 60,
            TargetHuntingCount4 = 13,
			EnemyIdleTime=4,
			EnemySpeed=4.3f,
            PlayerPosition = new Vector3() { x = 597, y = 3, z = 358 },
            SpawnerPosition = new Vector3() { x = 595, y = 1, z = 411 }
		},new LevelProperty4()
		{
			LevelNumber = 19,
            LevelTime = 60,
            TargetHuntingCount4 = 14,
			EnemyIdleTime=4,
			EnemySpeed=4.3f,
            PlayerPosition = new Vector3() { x = 555, y = 3, z = 430 },
            SpawnerPosition = new Vector3() { x = 550, y = 1, z = 365 }
		},new LevelProperty4()
		{
			LevelNumber = 20,
            LevelTime = 60,
            TargetHuntingCount4 = 15,
			EnemyIdleTime=3,
			EnemySpeed=4.3f,
            PlayerPosition = new Vector3() { x = 597, y = 3, z = 358 },
            SpawnerPosition = new Vector3() { x = 595, y = 1, z = 411 }
		},
	};

	private LevelProperty4 currentLevelProperty;
	/// <summary>
	/// Once true, the timer stops and neither end condition is checked again, so the first result
	/// found is kept.
	/// </summary>
	private bool levelComplate = false;
	/// <summary>
	/// isStartWinLevel and isStarFailLevel pick which scene loads after the delay; the checks in
	/// FixedUpdate are an if/else, so at most one of them is set.
	/// </summary>
	private bool isStartWinLevel = false;
	private bool isStarFailLevel = false;
	/// <summary>
	/// Optional; when it is assigned, OnGUI makes it the active skin before styling the labels.
	/// </summary>
	public GUISkin skin;

	
	void Start ()
	{
		Heyzap.HeyzapAds.Start ("YOUR_HEYZAP_PUBLISHER_ID", Heyzap.HeyzapAds.FLAG_NO_OPTIONS);
		Heyzap.HZVideoAd.Fetch ();
		currentLevel4 = GetCurrentLevelFromPrefs ();
		
		// Levels past the end of the table reuse the last row, so stored 25 gives index 19.
		if (currentLevel4 >= 20)
		{
			currentLevelProperty = levelProperties[19];
			
		}
		else
		{
		// Stored levels 1 to 19 map to indexes 0 to 18.
		currentLevelProperty =levelProperties[currentLevel4 - 1];
		}
		if (currentLevelProperty != null)
		{
			PrepareLevel(currentLevelProperty);
		}
		
		time = currentLevelProperty.LevelTime;
		TargetHuntingCount4 = currentLevelProperty.TargetHuntingCount4;
		EnemyIdleTime = currentLevelProperty.EnemyIdleTime;
		EnemySpeed = currentLevelProperty.EnemySpeed;
		// This reset is needed because the static keeps the previous level's count across scene
		// loads.
		HuntedCount4 = 0;
		
		isStartWinLevel = false;
		isStarFailLevel = false;
	}

	public void CompleteLevel()
	{
		// This reads the stored level again rather than the static field, so the save is always
		// the stored value plus one. For example, stored 3 saves 4.
		int currentLevel = GetCurrentLevelFromPrefs();
		currentLevel++;
		// Saves the next level to play, and Start reads it back through GetCurrentLevelFromPrefs
		// on the next load.
		PlayerPrefs.SetInt("rbtlvlcomplate", currentLevel);
		highScore = highScore + currentScore; // highScore holds the old high score: add the level's score to it.
		PlayerPrefs.SetInt ("High Score", highScore);
		Application.LoadLevel(winlevel4);
	}

	public void FailedLevel()
	{
		
		Application.LoadLevel (gameover4);
	}

	/// <summary>
	/// Spawner and Player must be assigned in the Inspector; only their positions change.
	/// </summary>
	private void PrepareLevel(LevelProperty4 levelProp)
	{
		Spawner.transform.position = levelProp.SpawnerPosition;
		Player.transform.position = levelProp.PlayerPosition;
	}

	/// <summary>
	/// Returns the stored level, or 1 when the key is missing or holds 0. It also reloads highScore
	/// and keeps the field's current value when that key is missing, so CompleteLevel adds to the
	/// saved total: a stored 120 plus a currentScore of 30 saves 150.
	/// </summary>
	public int GetCurrentLevelFromPrefs()
	{
		int currentLevel = PlayerPrefs.GetInt("rbtlvlcomplate", 1);
		highScore = PlayerPrefs.GetInt ("High Score", highScore);
		if (currentLevel == 0)
		{
			currentLevel++;


		}
		
		return currentLevel;
	}

	/// <summary>
	/// Time.deltaTime here is the fixed timestep. time is reduced before the checks, and the timer
	/// check comes first. So time 0.01 with a 0.02 step drops to -0.01 and fails, even if
	/// HuntedCount4 meets the target in that same step.
	/// </summary>
	void FixedUpdate () 
	{
		if (!levelComplate)
		{
			time -= Time.deltaTime;
			if (currentLevelProperty != null && time <= 0)
			{
				levelComplate = true;
				isStarFailLevel = true;
			}
			else if (currentLevelProperty != null && currentLevelProperty.TargetHuntingCount4 <= HuntedCount4)
			{
				levelComplate = true;
				isStartWinLevel = true;
			}
		}

		if (levelComplate)
		{
			// After the one-second delay, the matching branch runs once and clears its flag, as
			// more steps may run before the scene changes.
			waitTime -= Time.deltaTime;

			if (isStarFailLevel && waitTime<=0)
			{
				isStarFailLevel = false;
				// Both branches call ReklamScript.InsterstitialGoster before the scene load.
				ReklamScript.InsterstitialGoster();
				FailedLevel();
				
				
			}
			if (isStartWinLevel && waitTime<=0)
			{
				isStartWinLevel = false;
				ReklamScript.InsterstitialGoster();
				CompleteLevel();
				
				
			}
		}
		
	}
	/// <summary>
	/// Changes the label colour, alignment and size on whatever GUI.skin is active, so when no skin
	/// is assigned the default skin is altered. The labels are stacked at x 20, 40 pixels apart.
	/// </summary>
	void OnGUI()
	{
		if(skin)
		{
			GUI.skin=skin;
		}
		GUI.skin.label.normal.textColor = Color.blue;
		GUI.skin.label.alignment = TextAnchor.MiddleLeft;
		GUI.skin.label.fontSize = 30;
		GUI.Label(new Rect(20, 10, 300, 40), "LEVEL " + currentLevel4);
		GUI.skin.label.fontSize = 30;
		// Mathf.Round shows whole seconds, so 59.4 displays as 59.
		GUI.Label(new Rect(20, 50, 300, 40), "REMAINED " + Mathf.Round(time));	
		GUI.skin.label.fontSize = 30;
		GUI.Label(new Rect(20, 90, 300, 40), string.Format("TARGET ({0}/{1})", HuntedCount4,TargetHuntingCount4));
	}
}

/// <summary>
/// Plain data row for one level; Start reads LevelTime, TargetHuntingCount4, EnemyIdleTime,
/// EnemySpeed and both positions from it.
/// </summary>
public class LevelProperty4
{
	public Vector3 SpawnerPosition;
	public Vector3 PlayerPosition;
	public Vector3 EnemyPosition;
	public int LevelNumber;
	public int LevelTime;
	public string Mission4;
	public int TargetHuntingCount4;
	public int EnemyIdleTime;
	public float EnemySpeed;
}
