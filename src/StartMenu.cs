/*
 * Draws the title scene's menu with Unity's immediate-mode GUI after a 3.5-second splash delay
 * counted in game time. menuEnum picks which of three screens OnGUI draws each pass, and buttons
 * move between screens by setting it. Start Game loads the scene after this one in build order.
 * Options and Credits mirror the pause menu's screens but play no click sounds.
 */
using UnityEngine;

public class StartMenu : MonoBehaviour {

    bool splashOver;
    /// <summary>
    /// Update subtracts Time.deltaTime, which is 0 while Time.timeScale is 0, so the menu appears
    /// only once time is running.
    /// </summary>
    float splashTime = 3.5f;

    private enum MenuEnum
    {
        Main,
        Options,
        Credits
    };

    private MenuEnum menuEnum;

    /// <summary>
    /// Private, so this value stays separate from PauseMenu.mouseSlider.
    /// </summary>
    private float mouseSlider;
    private float maxSliderValue;
    
    private bool showResolutions;
    public Texture2D checkMark;

    private string creditsStr;
    // Use this for initialization
	void Start ()
    {
       menuEnum = MenuEnum.Main;
       
       mouseSlider = 5.0f;

       maxSliderValue = 10.0f;

       showResolutions = false;

       creditsStr =
           "\t\t\t\t\t\t\t\tDevelopment: Alex Doe\n" +
           "\t\t\t\t\t\t\t\tProject Instructor: Sam Roe\n" +
           "\t\t\t\t\t\t\t\tPresident: Chris Poe\n" +
           "                                Special Thanks: My Family\n\n\n\n\n\n\n\n\n\n\n\n\n" +
           "  All content (C) 2013 MireRel (USA) Corporation, all rights reserved.";
       
	}
	
	// Update is called once per frame
	void Update () {
        splashTime -= Time.deltaTime;

        if(splashTime <= 0)
            splashOver = true;
	}

    void OnGUI()
    {
        if (splashOver == false)
            return;

        switch (menuEnum)
        {
            case (MenuEnum.Main) :
                // The group is anchored 40 pixels left of centre at mid-height. The 100-wide
                // buttons at x 0 therefore span from 40 left of centre to 60 right of it, starting
                // 150 pixels below the middle.
                GUI.BeginGroup(new Rect((Screen.width/2)-40, (Screen.height/2), 400, 500));
                if(GUI.Button (new Rect(00, 150, 100, 30), "Start Game"))
                {
                    // Relies on the first level following this scene in the build list; with the
                    // menu at index 0, this loads index 1.
                    Application.LoadLevel(Application.loadedLevel + 1);
                    
                }

                if (GUI.Button(new Rect(00, 200, 100, 30), "Options"))
                {
                    menuEnum = MenuEnum.Options;
                }

                if (GUI.Button(new Rect(00, 250, 100, 30), "Credits"))
                {
                    menuEnum = MenuEnum.Credits;               
                }

                if (GUI.Button(new Rect(00, 300, 100, 30), "Quit Game"))
                {
                    // Has no effect in the editor.
                    Application.Quit();
                }

                GUI.EndGroup();
                break;

            case (MenuEnum.Options):
                GUI.BeginGroup(new Rect((Screen.width / 2) - 200, (Screen.height / 2) - 200, 400, 500));
                GUI.Box(new Rect(0, 0, 400, 400), "Options");


                if (GUI.Button(new Rect(135, 100, 130, 30), "Resolution"))
                {
                    // Shows or hides the resolution list. Picking a size applies it with the
                    // current full-screen mode and hides the list again.
                    showResolutions = !showResolutions;
                }

               
                if (showResolutions)
                {
                    if (GUI.Button(new Rect(135, 130, 130, 30), "1920x1080"))
                    {
                        Screen.SetResolution(1920, 1080, Screen.fullScreen);
                        showResolutions = false;
                    }

                    if (GUI.Button(new Rect(135, 160, 130, 30), "1600x900"))
                    {
                        Screen.SetResolution(1600, 900, Screen.fullScreen);
                        showResolutions = false;
                    }

                    if (GUI.Button(new Rect(135, 190, 130, 30), "1280x720"))
                    {
                        Screen.SetResolution(1280, 720, Screen.fullScreen);
                        showResolutions = false;
                    }

                }
                GUI.Box(new Rect(30, 150, 130, 30), "FullScreen");

                // Shows a check mark when full-screen and an empty button when windowed. A click
                // flips the mode.
                if (Screen.fullScreen)
            {
                if (GUI.Button(new Rect(250, 150, 20, 20), checkMark))
                {
                    Screen.fullScreen = !Screen.fullScreen;
                }
            }
            else if (GUI.Button(new Rect(250, 150, 20, 20), string.Empty))
            {
                Screen.fullScreen = !Screen.fullScreen;
                }
                GUI.Box(new Rect(30, 200, 130, 30), "Mouse Sensitiviy");

                // The slider clamps to 1..maxSliderValue. The result must be stored back or the
                // drag is lost on the next pass.
                mouseSlider = GUI.HorizontalSlider(new Rect(250, 210, 100, 30), mouseSlider, 1.0f, maxSliderValue);
                // Rounded display, so 3.2 shows as 3.
                GUI.Box(new Rect(360, 205, 20, 20), Mathf.Round(mouseSlider).ToString());

                if (GUI.Button(new Rect(135, 350, 130, 30), "Back"))
                {
                    menuEnum = MenuEnum.Main;
                }
                GUI.EndGroup();
                break;

            case (MenuEnum.Credits):
                GUI.BeginGroup(new Rect((Screen.width / 2) - 200, (Screen.height / 2) - 200, 400, 500));
                GUI.Box(new Rect(0, 0, 400, 400), "Credits");
                // The tabs and newlines in creditsStr lay out the credit text.
                GUI.Label(new Rect(0, 70, 400, 400), creditsStr);
        

                if (GUI.Button(new Rect(135, 350, 130, 30), "Back"))
                {
                    menuEnum = MenuEnum.Main;
                }
                GUI.EndGroup();
                break;
        }
    }
}
