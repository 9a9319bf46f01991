/*
 * Pressing backquote toggles a debug overlay drawn in OnGUI. Showing it unlocks the cursor and
 * starts on the Main page, and hiding it locks the cursor again. The Main page leads to a
 * ChooseLevel page whose Levels button reveals buttons that load scenes by build index.
 * FPSControllerTest reads showDebugMenu and ignores player input while the overlay is open.
 */
using UnityEngine;


public class DebugMenu : MonoBehaviour 
{
	public bool showDebugMenu = false;	
	public PauseMenu pauseMenu;
	private MenuEnum menuEnum;
	
	// sub states
	private bool showLevels = false;
	
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		// GetKeyUp fires once on release, so holding the key toggles only once.
		if(Input.GetKeyUp(KeyCode.BackQuote))
		{ 
			showDebugMenu = !showDebugMenu;
			
			if(showDebugMenu == false)
			{
				 Screen.lockCursor = true;
			}
			else if(showDebugMenu == true)
			{
				Screen.lockCursor = false;
				// Resetting the page here means every reopen starts at Main, even if the menu was
				// closed on ChooseLevel.
				menuEnum = MenuEnum.Main;
			}
		}
	}
	
	void OnGUI()
	{
		if(showDebugMenu)
		{
			switch(menuEnum)
			{
				case MenuEnum.Main:
				{
					// Button rectangles below are relative to this group, which is 400 wide and
					// centred horizontally. A button at x 135 and width 130 therefore leaves 135
					// on each side.
					GUI.BeginGroup( new Rect(Screen.width/2 - 200,  Screen.height/2 - 200, 400, 500));
					GUI.Box( new Rect(0,0, 400, 400), "Debug Menu");
					
					if(GUI.Button(new Rect(135, 50, 130, 30), "Choose Level"))
					{
						menuEnum = MenuEnum.ChooseLevel;
					}
					
					GUI.EndGroup();
				}
				break;
				
				case MenuEnum.ChooseLevel:
				{
					GUI.BeginGroup( new Rect(Screen.width/2 - 200,  Screen.height/2 - 200, 400, 500));
					GUI.Box( new Rect(0,0, 400, 400), "Choose Level");
					
					if(GUI.Button(new Rect(135, 50, 130, 30), "Levels"))
					{
						showLevels = !showLevels;
					}
					if(showLevels)
					{
						// Each level button sits 30 pixels below the previous, starting at 80,
						// just under the Levels button.
						int curHeight = 80;
						// Each button loads the current index and then increments it, so startMenu
						// loads 0, tutorial 1 and so on up to Bank Heist at 5. The labels must
						// match the build order of the scenes.
						int index = 0;
						
						if(GUI.Button(new Rect(135, curHeight, 130, 30), "startMenu"))
						{
							Application.LoadLevel(index);
							// The list is collapsed so it starts closed if this page is shown
							// again.
							showLevels = false;
						}
						curHeight += 30;
						index += 1;
						
						if(GUI.Button(new Rect(135, curHeight, 130, 30), "tutorial"))
						{
							Application.LoadLevel(index);
							showLevels = false;
						}
						curHeight += 30;
						index += 1;
						
						if(GUI.Button(new Rect(135, curHeight, 130, 30), "Baby Steps"))
						{
							Application.LoadLevel(index);
							showLevels = false;
						}
						curHeight += 30;
						index += 1;
						
						if(GUI.Button(new Rect(135, curHeight, 130, 30), "Bigger Baby Steps"))
						{	
							Application.LoadLevel(index);
							showLevels = false;
						}
						curHeight += 30;
						index += 1;
						
						if(GUI.Button(new Rect(135, curHeight, 130, 30), "Jump and Dodge"))
						{	
							Application.LoadLevel(index);
							showLevels = false;
						}
						curHeight += 30;
						index += 1;
						
						if(GUI.Button(new Rect(135, curHeight, 130, 30), "Bank Heist"))
						{	
							Application.LoadLevel(index);
							showLevels = false;
						}
						curHeight += 30;
						index += 1;
					}
					
					// Back sits at y 350, below the six level buttons that end at 260.
					if(GUI.Button(new Rect(135, 350, 130, 30), "Back"))
					{
						// Leaving the page does not reset showLevels, so the list stays open on
						// return unless a level was loaded.
						menuEnum = MenuEnum.Main;
					}
					GUI.EndGroup();
					break;
				}
			}
		}
	}
	
	private enum MenuEnum
	{
		Main,
		ChooseLevel,
	};
}
