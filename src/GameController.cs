using UnityEngine;

/// <summary>
/// Holds the mode and level chosen in the menu, for LevelController to read when the level scene loads.
/// </summary>
public class GameController : MonoBehaviour
{
	public int currentMode = 1;
	public int currentLevel = 1;
}
