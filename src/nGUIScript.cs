using UnityEngine;

/// <summary>
/// The home screen's buttons: TapToPlay reads the help and back dialogs' flags, and the play
/// button starts the game.
/// </summary>
public class nGUIScript : MonoBehaviour {
	public static bool isHelpOn;
	public static bool isBackPressed;

	public void playButtonHomeFunction(GameObject g){
		HorizontalMove.startGame=true;
	}
}
