/// <summary>
/// The game's three state events; each trigger calls its event's handlers when there are any.
/// </summary>
public static class GameEventManager {

	public delegate void GameEvent();

	public static event GameEvent GameStart;
	public static event GameEvent GameOver;
	public static event GameEvent GameInit;

	public static void TriggerGameStart(){
		if(GameStart != null){
			GameStart();
		}
	}

	public static void TriggerGameOver(){
		if(GameOver != null){
			GameOver();
		}
	}

	public static void TriggerGameInit(){
		if(GameInit != null){
			GameInit();
		}
	}
}
