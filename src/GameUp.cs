using UnityEngine;

public class GameUp : MonoBehaviour {

	public int reward;

	// The level's reward is paid once at the level's end; a completed video pays it a second time.
	public void doubleReward (string status)
	{
		if (status == "completed") {
			FindObjectOfType<GameController> ().UpdateCash (reward);
		}
	}
}
