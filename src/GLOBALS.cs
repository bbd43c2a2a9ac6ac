/// <summary>
/// The round's state, shared by the scripts. DangerWall reads the input state and raises the score.
/// </summary>
public class GLOBALS {

	public static int score;

	// "Nothing" while the player is not swiping.
	public static string userInputState = "Nothing";

}
