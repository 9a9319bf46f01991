/*
 * Shows the end-of-level results one line at a time. Update accumulates buttonTimer, and each
 * OnGUI pass reads GameStats and draws every line whose second has been reached, from collectibles
 * at 1 s to the Continue button at 5 s. Each b1Sound..b5Sound flag makes its line's reveal sound
 * play once, even though OnGUI repeats many times. A line turns green when its target is met: all
 * collectibles, all platforms revealed, no shots, or no deaths. Continue loads the next scene,
 * wrapping to scene 0 after the last.
 */
using UnityEngine;

public class StatScreen : MonoBehaviour
{
    public GameStats gameStats;
    float buttonTimer = 0.0f;
    public AudioClip clip;

    bool b1Sound;
    bool b2Sound;
    bool b3Sound;
    bool b4Sound;
    bool b5Sound;
	// Use this for initialization
	void Start ()
    {
	}
	
	// Update is called once per frame
	void Update () {
        // Counts in game time, so a line appears each second whatever the frame rate.
        buttonTimer += Time.deltaTime;
	}

    void OnGUI()
    {
        // Stats are fetched on every pass, so the lines track GameStats live.
        Stats myStats = gameStats.GetStats();
        GUI.BeginGroup(new Rect((Screen.width / 2) - 200, (Screen.height / 2) - 200, 400, 500));

        GUI.Box(new Rect(0, 0, 400, 400), Application.loadedLevelName);

        // The thresholds are cumulative: at 2.5 s, both the first and second lines are drawn on
        // each pass.
        if (buttonTimer >= 1.0f)
        {
            if (!b1Sound)
            {
                audio.PlayOneShot(clip);
                b1Sound = true;
            }
            if(myStats.collectiblesGotten == myStats.maxCollectibles)
            {
                // GUI.contentColor is global GUI state that stays set for later controls, so each
                // line sets its own colour.
                GUI.contentColor = Color.green;
            }
            else
            {
                GUI.contentColor = Color.white;
            }
            GUI.Label(new Rect(135, 100, 130, 30),"Collectibles:"+myStats.collectiblesGotten+"/"+myStats.maxCollectibles );
        }

        if(buttonTimer >= 2.0f)
        {
            if (!b2Sound)
            {
                audio.PlayOneShot(clip);
                b2Sound = true;
            }
            if(myStats.platformsRevealed == myStats.invisiblePlatforms)
            {
                GUI.contentColor = Color.green;
            }
            else
            {
                GUI.contentColor = Color.white;
            }

            GUI.Label(new Rect(135, 150, 130, 70), "Invisible Platforms:" + myStats.platformsRevealed + "/" + myStats.invisiblePlatforms);
        }

        if (buttonTimer >= 3.0f)
        {
            if (!b3Sound)
            {
                audio.PlayOneShot(clip);
                b3Sound = true;
            }
            if (myStats.shotsFired == 0.0f)
            {
                GUI.contentColor = Color.green;
            }
            else
            {
                GUI.contentColor = Color.white;
            }
            GUI.Label(new Rect(135, 200, 130, 70), "Shots Fired:" + myStats.shotsFired );
        }

        if (buttonTimer >= 4.0f)
        {
            if (!b4Sound)
            {
                audio.PlayOneShot(clip);
                b4Sound = true;
            }
            if (myStats.respawnCount == 0.0f)
            {
                GUI.contentColor = Color.green;
            }
            else
            {
                GUI.contentColor = Color.white;
            }
     
            GUI.Label(new Rect(135, 250, 130, 70), "Deaths:" + myStats.respawnCount);
        }

        if (buttonTimer >= 5.0f)
        {
            if (!b5Sound)
            {
                audio.PlayOneShot(clip);
                b5Sound = true;
            }
            // Reset to white so the Continue button doesn't inherit the last line's green.
            GUI.contentColor = Color.white;

            if (GUI.Button(new Rect(135, 350, 130, 30), "Continue"))
            {
                int val = Application.loadedLevel + 1;
                // Wraps past the last scene: with 4 scenes and scene 3 loaded, val becomes 4 and
                // is reset to 0.
                if(val >= Application.levelCount)
                {
                    val = 0;
                }
                // Time resumes either way, so the menu's splash counts down; going into a level
                // locks the cursor, and returning to scene 0 frees it for the menu.
                Time.timeScale = 1;
                if(val != 0)
                {
                    Screen.lockCursor = true;
                }
                else
                {
                    Screen.lockCursor = false;
                }
                Application.LoadLevel(val);

            }
        }
        GUI.EndGroup();   
    }
}
