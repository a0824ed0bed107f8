using UnityEngine;

public class GamePause : MonoBehaviour {

	public static GameState gameState;//On game work if runing work and on pause if pause.
	public static bool pause;
	public static bool gameContinue;

	public GameObject pausePanel;//On pause panel.
	public static GamePause _instance = null;

	void Awake(){
		_instance = this;
	}//Assign to _instance for GamePause component.

	void Start(){
		GameEventManager.GameStart += GameStart;
		GameEventManager.GameInit += GameInit;
	}//Adding gameevent method to combined with gameevent.

	void OnMouseUpAsButton()
    {
        if (GameControl.isStart && !pause)
        {
			// A round always starts or resets as Runing, so this call pauses it; the pause flag
			// then blocks the button until a start or init clears it.
			_instance.transfromGameState();
			pausePanel.SetActive(true);//Active pause panel.
			pause = true;//Pause for check if game is pause for lock game.
		}
		
	}//On pause button for check game state for change game state.

	public void transfromGameState(){
		if (gameState == GameState.Runing)
		{
			pauseGame();
		}
		else if (gameState == GameState.Pause) {
			continueGame();
			gameContinue = true;
		}
	}//Check the game if game runing work pause game and if is pause work continue game.

	public void pauseGame(){
		// With timeScale at 0, Time.deltaTime is 0, so the countdown in TimerControl stops while
		// paused.
		Time.timeScale = 0;//0 is pause speed.
		gameState = GameState.Pause;
	}//Change timescale to pause game speed.

	public void continueGame(){
		Time.timeScale = 1;//1 is normal game speed.
		gameState = GameState.Runing;
	}//Change timescale to normal game speed.

	void GameStart()
    {
		// Sets timeScale back to 1 so a round started from the paused state doesn't stay frozen.
		continueGame();
		pause = false;
    }//Event start for start game.

	void GameInit()
    {
		continueGame();
		pause = false;
	}//Event start for init game.
}
