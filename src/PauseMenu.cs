/*
 * Runs an in-game pause menu, drawn with Unity's immediate-mode GUI, that survives scene loads.
 * Escape and the Resume button both go through Pause, which flips showStartMenu, freezes or
 * restores Time.timeScale, and unlocks or locks the cursor. OnGUI draws only while showStartMenu
 * is true, and each pass it picks one screen from menuEnum. Buttons that open a sub-screen or a
 * confirmation only change menuEnum, so the next GUI pass draws the new screen; each screen's Back
 * or No button returns to Main. Clicks play menuClick through the AudioSource on the same object,
 * so that component must exist.
 */
using UnityEngine;

public class PauseMenu : MonoBehaviour {

    /// <summary>
    /// Same rectangle as the Options button's position. An x of 135 centres a 130-wide button in
    /// the 400-wide group, since (400 - 130) / 2 = 135.
    /// </summary>
    private Rect button1 = new Rect(135, 50, 130, 30);

    /// <summary>
    /// True while the menu is open. Shooting reads this flag to block firing while the menu is up.
    /// </summary>
    public bool showStartMenu;

    /// <summary>
    /// The screens the menu can show. OnGUI draws exactly one of them per pass, and Pause resets to
    /// Main whenever the menu opens.
    /// </summary>
    private enum MenuEnum
    {
        Main,
        Options,
        Credits,
        ConfirmMainMenu,
        ConfirmQuitGame,
        ConfirmRestartLevel,
        HowToPlay
    };

    private MenuEnum menuEnum;

    private string creditsStr;
    private string howToPlayStr;

    /// <summary>
    /// Sensitivity chosen on the Options screen. The slider itself keeps it between 1 and
    /// maxMouseSliderValue.
    /// </summary>
    public float mouseSlider;
    private float maxMouseSliderValue;

    public Texture2D checkMark;

    private bool showResolutions;

    public AudioClip menuHover;
    public AudioClip menuClick;

    void Awake()
    {
        // DontDestroyOnLoad keeps this menu alive through Application.LoadLevel, so its slider
        // value and state carry into the next scene. The menu starts hidden on the Main screen.
        DontDestroyOnLoad(this);
        showStartMenu = false;
        menuEnum = MenuEnum.Main;
        showResolutions = false;
        mouseSlider = 5.0f;
        maxMouseSliderValue = 10.0f;
    }

    private void Start()
    {
        // Fixed text, built once and shown by GUI.Label. The tabs and blank lines position it
        // inside the 400x400 box.
        creditsStr =
            "\t\t\t\t\t\t\t\tDevelopment: Alex Doe\n" +
            "\t\t\t\t\t\t\t\tProject Instructor: Sam Roe\n" +
            "\t\t\t\t\t\t\t\tPresident: Chris Poe\n" +
            "                                Special Thanks: My Family\n\n\n\n\n\n\n\n\n\n\n\n\n" +
            "  All content (C) 2013 MireRel (USA) Corporation, all rights reserved.";
        howToPlayStr =

            "\tControls: WASD for movement\n" +
            "\t\t\t\t  Mouse for Camera Look\n" +
            "\t\t\t\t  Left Click to Shoot\n" +
            "\t\t\t\t  Space for Jump\n" +
            "\t\t\t\t  ESC for Pause\n" +
            "\tGoal: Use your gun to reveal the level and reach the end!\n";

    }

    void Update()
    {
        // GetKeyUp fires once per release, so one press toggles the menu once. Escape closes the
        // menu from any screen, not only from Main.
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            Pause();
        }
    }


    /// <summary>
    /// Unity may call OnGUI several times per frame for layout, repaint and input events.
    /// GUI.Button returns true only in the event pass that holds the click, so each action runs
    /// once per click.
    /// </summary>
    void OnGUI()
    {
        if (showStartMenu)
        {
            switch (menuEnum)
            {
                case (MenuEnum.Main):
                    // Centres a 400x500 group; on a 1920x1080 screen it starts at (760, 340).
                    // Every Rect inside the group is relative to that corner.
                    GUI.BeginGroup(new Rect((Screen.width / 2) - 200, (Screen.height / 2) - 200, 400, 500));

                    // Make the first box.
                    GUI.Box(new Rect(0, 0, 400, 400), "Pause Menu");

                    if (GUI.Button(button1, new GUIContent("Options", "Optionssss")))
                    {
                        audio.PlayOneShot(menuClick);
                        menuEnum = MenuEnum.Options;
                    }

                    if (GUI.Button(new Rect(135, 100, 130, 30), "How To Play"))
                    {
                        audio.PlayOneShot(menuClick);
                        menuEnum = MenuEnum.HowToPlay;
                    }

                    if (GUI.Button(new Rect(135, 150, 130, 30), "Restart Level"))
                    {
                        audio.PlayOneShot(menuClick);
                        menuEnum = MenuEnum.ConfirmRestartLevel;
                    }

                    if (GUI.Button(new Rect(135, 200, 130, 30), "Credits"))
                    {
                        audio.PlayOneShot(menuClick);
                        menuEnum = MenuEnum.Credits;
                    }

                    // Resume goes through Pause, so time, cursor lock and the click sound are
                    // restored together.
                    if (GUI.Button(new Rect(135, 250, 130, 30), "Resume Game"))
                    {
                        Pause();
                    }

                    if (GUI.Button(new Rect(135, 300, 130, 30), "Exit To Main Menu"))
                    {
                        audio.PlayOneShot(menuClick);
                        menuEnum = MenuEnum.ConfirmMainMenu;
                    }

                    if (GUI.Button(new Rect(135, 350, 130, 30), "Quit Game"))
                    {
                        audio.PlayOneShot(menuClick);
                        menuEnum = MenuEnum.ConfirmQuitGame;
                    }

                    // End the group we started above. This is very important to remember!
                    GUI.EndGroup();
                    break;

                case(MenuEnum.Options):
                    GUI.BeginGroup(new Rect((Screen.width / 2) - 200, (Screen.height / 2) - 200, 400, 500));
                    GUI.Box(new Rect(0, 0, 400, 400), "Options");


                    // Toggles the resolution list. Picking a size applies it and hides the list
                    // again.
                    if (GUI.Button(new Rect(135, 100, 130, 30), "Resolution"))
                    {
                        audio.PlayOneShot(menuClick);
                        showResolutions = !showResolutions;
                    }


                    if (showResolutions)
                    {
                        if (GUI.Button(new Rect(135, 130, 130, 30), "1920x1080"))
                        {
                            audio.PlayOneShot(menuClick);
                            // Changes only the size and keeps the current full-screen mode.
                            Screen.SetResolution(1920, 1080, Screen.fullScreen);
                            showResolutions = false;
                        }

                        if (GUI.Button(new Rect(135, 160, 130, 30), "1600x900"))
                        {
                            audio.PlayOneShot(menuClick);
                            Screen.SetResolution(1600, 900, Screen.fullScreen);
                            showResolutions = false;
                        }

                        if (GUI.Button(new Rect(135, 190, 130, 30), "1280x720"))
                        {
                            audio.PlayOneShot(menuClick);
                            Screen.SetResolution(1280, 720, Screen.fullScreen);
                            showResolutions = false;
                        }

                    }
                    GUI.Box(new Rect(30, 150, 130, 30), "FullScreen");

                    // A check-mark button means full-screen is on and an empty button means it is
                    // off. Clicking either one flips the mode.
                    if (Screen.fullScreen)
                    {
                        if (GUI.Button(new Rect(250, 150, 20, 20), checkMark))
                        {
                            Screen.fullScreen = !Screen.fullScreen;
                            audio.PlayOneShot(menuClick);
                        }
                    }
                    else if (GUI.Button(new Rect(250, 150, 20, 20), string.Empty))
                    {
                        Screen.fullScreen = !Screen.fullScreen;
                        audio.PlayOneShot(menuClick);
                    }
                    GUI.Box(new Rect(30, 200, 130, 30), "Mouse Sensitiviy");

                    // HorizontalSlider returns the dragged value clamped to
                    // 1..maxMouseSliderValue. Assigning it back each pass is what makes the drag
                    // stick.
                    mouseSlider = GUI.HorizontalSlider(new Rect(250, 210, 100, 30), mouseSlider, 1.0f, maxMouseSliderValue);
                    // Shows the value rounded, so 7.3 displays as 7 and 7.6 as 8.
                    GUI.Box(new Rect(360, 205, 20, 20), Mathf.Round(mouseSlider).ToString());

                    if (GUI.Button(new Rect(135, 350, 130, 30), "Back"))
                    {
                        menuEnum = MenuEnum.Main;
                        audio.PlayOneShot(menuClick);
                    }
                    GUI.EndGroup();
                    break;

                case (MenuEnum.Credits):
                    GUI.BeginGroup(new Rect((Screen.width / 2) - 200, (Screen.height / 2) - 200, 400, 500));
                    GUI.Box(new Rect(0, 0, 400, 400), "Credits");
                    GUI.Label(new Rect(0, 70, 400, 400), creditsStr);


                    if (GUI.Button(new Rect(135, 350, 130, 30), "Back"))
                    {
                        menuEnum = MenuEnum.Main;
                        audio.PlayOneShot(menuClick);
                    }
                    GUI.EndGroup();
                    break;
                case (MenuEnum.HowToPlay):
                    GUI.BeginGroup(new Rect((Screen.width / 2) - 200, (Screen.height / 2) - 200, 400, 500));
                    GUI.Box(new Rect(0, 0, 400, 400), "How To Play");
                    GUI.Label(new Rect(0, 70, 400, 400), howToPlayStr);


                    if (GUI.Button(new Rect(135, 350, 130, 30), "Back"))
                    {
                        menuEnum = MenuEnum.Main;
                        audio.PlayOneShot(menuClick);
                    }
                    GUI.EndGroup();
                    break;
                case (MenuEnum.ConfirmMainMenu):
                    GUI.BeginGroup(new Rect((Screen.width / 2) - 200, (Screen.height / 2) - 200, 400, 500));
                    GUI.Box(new Rect(0, 0, 400, 400), "Are You Sure?");
                    // This path bypasses Pause. Time is restored but the cursor stays unlocked for
                    // the start menu, and showStartMenu is cleared so this persistent menu isn't
                    // drawn over that scene.
                    if (GUI.Button(new Rect(50, 200, 120, 50), "Yes"))
                    {
                        audio.PlayOneShot(menuClick);
                        showStartMenu = false;
                        Time.timeScale = 1.0f;
                        Screen.lockCursor = false;
                        // Loads by name, so a scene called startMenu must be in the build.
                        Application.LoadLevel("startMenu");
                    }

                    if (GUI.Button(new Rect(250, 200, 120, 50), "No"))
                    {
                        menuEnum = MenuEnum.Main;
                        audio.PlayOneShot(menuClick);
                    }
                    GUI.EndGroup();
                    break;

                case (MenuEnum.ConfirmQuitGame):
                    GUI.BeginGroup(new Rect((Screen.width / 2) - 200, (Screen.height / 2) - 200, 400, 500));
                    GUI.Box(new Rect(0, 0, 400, 400), "Are You Sure?");
                    if (GUI.Button(new Rect(50, 200, 120, 50), "Yes"))
                    {
                        audio.PlayOneShot(menuClick);
                            // Application.Quit has no effect in the editor.
                            Application.Quit();
                    }

                    if (GUI.Button(new Rect(250, 200, 120, 50), "No"))
                    {
                        menuEnum = MenuEnum.Main;
                        audio.PlayOneShot(menuClick);
                    }
                    GUI.EndGroup();
                    break;

                case (MenuEnum.ConfirmRestartLevel):
                    GUI.BeginGroup(new Rect((Screen.width / 2) - 200, (Screen.height / 2) - 200, 400, 500));
                    GUI.Box(new Rect(0, 0, 400, 400), "Are You Sure?");
                    if (GUI.Button(new Rect(50, 200, 120, 50), "Yes"))
                    {
                        // Pause closes the menu, sets timeScale back to 1, locks the cursor and
                        // plays the click. The current scene is then reloaded by its build index.
                        Pause();
                        Application.LoadLevel(Application.loadedLevel);
                    }

                    if (GUI.Button(new Rect(250, 200, 120, 50), "No"))
                    {
                        menuEnum = MenuEnum.Main;
                        audio.PlayOneShot(menuClick);
                    }
                    GUI.EndGroup();
                    break;
            }
        }
    }

    /// <summary>
    /// One toggle for opening and closing. Opening sets timeScale to 0, which stops
    /// deltaTime-driven code and physics, frees the cursor and starts on Main; closing undoes time
    /// and cursor.
    /// </summary>
    public void Pause()
    {
        showStartMenu = !showStartMenu;
        if (showStartMenu == false)
        {
            Time.timeScale = 1.0f;
            Screen.lockCursor = true;
        }
        else if (showStartMenu == true)
        {
            Time.timeScale = 0.0f;
            Screen.lockCursor = false;
            menuEnum = MenuEnum.Main;
        }
        audio.PlayOneShot(menuClick);
    }

    void OnMouseEnter()
    {
        // Unity sends OnMouseEnter for this GameObject's own collider, not for the OnGUI buttons.
        // The hover sound plays when the pointer moves onto that collider.
        audio.PlayOneShot(menuHover);
    }

}
