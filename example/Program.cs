// The start: does what Unity's scene files and player do. It builds a scene from the game's
// classes with the references an inspector would set, runs its frames, reads typed commands
// (wait S, tap NAME, click LABEL) and prints the screen after each.
using System.Globalization;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// Set by Begin and used by Obj as the default parent, so each scene method must call Begin
	/// before any Obj; with root still null, Obj would throw on root.transform.
	/// </summary>
	static GameObject root;

	public static void Main(string[] args)
	{
		// With no argument, or with any name other than demo or scenes, the game's scene is built.
		string scene = args.Length > 0 ? args[0] : "game";
		if (scene == "demo") Demo();
		else if (scene == "scenes") Scenes();
		else Game();
		// Engine.Run rounds 0.02 / 0.02 to one frame, so every component's Start has run before
		// the first screen is printed.
		Engine.Run(Engine.FrameTime);
		System.Console.Write(Engine.Screen());
		string line;
		// The loop reads until standard input ends. Tap and click each run one frame, while "wait
		// 0" runs none and only reprints the screen.
		while ((line = System.Console.ReadLine()) != null)
		{
			// The line is split only at the first space, so a label may contain spaces: "click
			// Share Game" gives the command "click" and the argument "Share Game".
			string[] words = line.Trim().Split(new[] { ' ' }, 2);
			string arg = words.Length > 1 ? words[1] : "";
			bool found = true;
			// The invariant culture makes "0.5" mean half a second on any locale. A missing or
			// non-numeric time makes float.Parse throw, which ends the program. "wait 1" runs 50
			// frames of 0.02 s.
			if (words[0] == "wait") Engine.Run(float.Parse(arg, CultureInfo.InvariantCulture));
			else if (words[0] == "tap") found = Engine.Tap(arg);
			else if (words[0] == "click") found = Engine.Click(arg);
			else { System.Console.WriteLine("commands: wait S, tap NAME, click LABEL"); continue; }
			// found stays true after a wait. Only a tap with no shown object of that name, or a
			// click whose label no OnGUI drew in that frame, clears it.
			if (!found) System.Console.WriteLine("nothing shown is named " + arg);
			System.Console.Write("--\n" + Engine.Screen());
		}
	}

	/// <summary>The game's scene; GameControl comes last, and its Start opens the title.</summary>
	public static void Game()
	{
		Begin();
		// The MainCamera tag makes this object the one
		// GameObject.FindGameObjectWithTag("MainCamera") returns.
		Obj("Main Camera", 0, 0).AddComponent<Camera>().gameObject.tag = "MainCamera";
		TimerControl timer = Obj("timer", 0, 0).AddComponent<TimerControl>();
		timer.time = Text("time", -200, 280);
		timer.score = Text("score", 200, 280);

		// The continue and menu buttons below are children of this panel, so they show and hide
		// with it.
		GameObject pausePanel = Sprite("pausePanel", 0, 0, null, false).gameObject;
		// control is assigned only at the end of this method. The lambdas capture the variable,
		// not its present null, so by the time a button is tapped they reach the control object
		// and GameControl's handlers.
		GameObject control = null;
		Button("continue", 0, 60, () => control.SendMessage("Continue"), pausePanel);
		Button("menu", 0, -60, () => control.SendMessage("Menu"), pausePanel);
		// A null onClick only plays the button sound. Engine.Tap calls OnMouseDown and
		// OnMouseUpAsButton on every component of the object, so GamePause on the same object gets
		// the tap too.
		Button("pause", 420, 280, null).AddComponent<GamePause>().pausePanel = pausePanel;

		TitleMove titleMove = Obj("titleMove", 0, 0).AddComponent<TitleMove>();
		titleMove.title = Sprite("title", 0, 150);
		titleMove.badge = Sprite("badge", 0, 60);

		GuideControl guide = Obj("guide", 0, 0).AddComponent<GuideControl>();
		HandControl hand = Sprite("hand", -300, -300).gameObject.AddComponent<HandControl>();
		guide.attack = Animator("guideAttack", -100, -150, false);
		guide.boom1 = Animator("guideBoom1", 0, -150, false);
		guide.boom2 = Animator("guideBoom2", 100, -150, false);
		// The object carries both a Button and a tk2dSprite. GetComponent keeps the sprite in the
		// field, and the next line finds the Button again through that sprite.
		guide.indexNinja = Button("guideNinja", -100, -150, () => guide.gameObject.SendMessage("NinjaClick")).GetComponent<tk2dSprite>();
		// figure set to true keeps Button from playing the button sound on taps of this figure.
		guide.indexNinja.GetComponent<Button>().figure = true;
		guide.otherNinja1 = Sprite("guideOther1", 0, -150);
		guide.otherNinja2 = Sprite("guideOther2", 100, -150);
		// Sprite had given these objects their own names as sprite names, so both are switched to
		// the same figure sprite here.
		guide.otherNinja1.SetSprite("main_ninja_red_1_1");
		guide.otherNinja2.SetSprite("main_ninja_red_1_1");
		guide.score = timer.score;
		guide.startButton = Button("startButton", 0, -250, () => guide.gameObject.SendMessage("StartButton"), null, false);
		hand.start = guide.startButton.transform;
		// One object is shared: the guide and the hand hold the same reference. Its tap sends
		// Instruction1Click to the hand's object, not to the guide's.
		guide.instruction1 = hand.instruction1 = Button("instruction1", -150, 150, () => hand.gameObject.SendMessage("Instruction1Click"), null, false);
		guide.instruction2 = hand.instruction2 = Sprite("instruction2", 0, 100, null, false).gameObject;
		guide.instruction3 = hand.instruction3 = Sprite("instruction3", 0, 0, null, false).gameObject;
		hand.time = timer.time.transform;

		NinjaControl ninjas = Obj("ninjas", 0, 0).AddComponent<NinjaControl>();
		// Both figure templates start inactive, so their scripts get no Awake, OnEnable or Start
		// while hidden. Copies made with Instantiate come out active.
		ninjas.otherNinja = Animator("OtherNinja", 0, 0, false).gameObject.AddComponent<OtherNinja>();
		ninjas.indexNinja = Animator("IndexNinja", 0, 0, false).gameObject.AddComponent<IndexNinja>();
		ninjas.attack = Animator("attack", 0, 0, false);
		Obj("judge", 0, 0).AddComponent<NinjaJuge>();

		// The children below are placed relative to this object, so PlayerGrade's (0, 100) becomes
		// (0, 1300).
		GameObject result = Obj("result", 0, 1200);
		result.AddComponent<ResultMove>();
		ScoreManage scores = result.AddComponent<ScoreManage>();
		scores.PlayerGrade = Text("PlayerGrade", 0, 100, result);
		scores.BestGrade1 = Text("BestGrade1", 0, 0, result);
		scores.BestGrade2 = Text("BestGrade2", 0, -50, result);
		scores.BestGrade3 = Text("BestGrade3", 0, -100, result);
		scores.newrecord = Sprite("newrecord", 150, 100, result, false);
		Button("back", -100, -200, () => control.SendMessage("Back"), result);
		GameObject share = Button("share", 100, -200, null, result);
		share.AddComponent<ShareScript>();
		// This is assigned after creation because share cannot be used inside its own initializer.
		// The message reaches ShareScript on the same object.
		share.GetComponent<Button>().onClick = () => share.SendMessage("ShareGame");

		SoundManage sound = Obj("sound", 0, 0).AddComponent<SoundManage>();
		sound.BgMusic = Obj("bgMusic", 0, 0).AddComponent<AudioSource>();
		sound.BgMusic.gameObject.AddComponent<BackgroundMusicController>();
		// Both speaker buttons sit at the same spot and send the same message. Only speakerOn
		// starts shown.
		sound.speakerOn = Button("speakerOn", 420, 200, () => sound.gameObject.SendMessage("SoundSwitch"));
		sound.speakerOff = Button("speakerOff", 420, 200, () => sound.gameObject.SendMessage("SoundSwitch"), null, false);
		// Each clip is made from a name alone, and that name is what the screen and the sound log
		// print.
		sound.Title = new AudioClip("title");
		sound.Ingame = new AudioClip("ingame");
		sound.Result = new AudioClip("result");
		sound.Enter = new AudioClip("enter");
		sound.Attack = new AudioClip("attack");
		sound.DoorClose = new AudioClip("doorClose");
		sound.Death = new AudioClip("death");
		Button("music", -420, -280, () => PlayerPrefsController.Instance.ChangeBgMusicState());
		Button("effects", -340, -280, () => PlayerPrefsController.Instance.ChangeSoundEffectState());
		Button("review", -260, -280, () => PlayerPrefsController.Instance.ChangeReviewState());

		MoveManage moves = Obj("moves", 0, 0).AddComponent<MoveManage>();
		// Each door starts hidden, with CloseDoor told its kind. MoveManage's GameOver copies the
		// two side doors and one of timeOver or defeate at these positions.
		moves.leftDoor = Door("leftDoor", -500, Type.leftDoor);
		moves.rightDoor = Door("rightDoor", 500, Type.rightDoor);
		moves.defeate = Door("defeate", 0, Type.defeate);
		moves.timeOver = Door("timeOver", 0, Type.timeOver);
		// Instantiate copies localScale, so each +4 copy also starts at 0.1 and the screen shows
		// it as x0.10.
		moves.pluse = Sprite("+4", -120, 280, null, false).gameObject;
		moves.pluse.AddComponent<Pluse3>();
		moves.pluse.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
		moves.leftWarning = Sprite("leftWarning", -480, 0, null, false).gameObject;
		moves.leftWarning.AddComponent<Warning>().type = WarningType.leftDoor;
		moves.rightWarning = Sprite("rightWarning", 480, 0, null, false).gameObject;
		moves.rightWarning.AddComponent<Warning>().type = WarningType.rightDoor;

		// This is created last because Engine wakes and starts scripts in creation order. Every
		// other component has therefore had its OnEnable and Start before GameControl's Start
		// triggers GameInit.
		control = Obj("control", 0, 0);
		control.AddComponent<GameControl>();
		// Showing the root wakes every active object under it in creation order. Objects created
		// hidden, such as the pause panel and the doors, wake only when shown or copied.
		End();
	}

	/// <summary>The demo: analytics, then the Share and Feedback GUI buttons.</summary>
	public static void Demo()
	{
		Begin();
		Obj("demo", 0, 0).AddComponent<demo>();
		End();
	}

	/// <summary>Four sections switched by message.</summary>
	public static void Scenes()
	{
		Begin();
		SceneManage scenes = Obj("sceneManage", 0, 0).AddComponent<SceneManage>();
		scenes.Scene01 = Sprite("Scene01", 0, 0, null, false).gameObject;
		scenes.Scene02 = Sprite("Scene02", 0, 0, null, false).gameObject;
		scenes.Scene03 = Sprite("Scene03", 0, 0, null, false).gameObject;
		scenes.Scene04 = Sprite("Scene04", 0, 0, null, false).gameObject;
		Obj("sender", 0, 0).AddComponent<MessageSender>();
		Obj("helper", 0, 0).AddComponent<MessengerHelper>();
		End();
	}

	// The scene is built under an inactive root, so that every reference is set before Awake.
	static void Begin()
	{
		root = new GameObject("scene");
		root.SetActive(false);
	}

	static void End() { root.SetActive(true); }

	/// <summary>
	/// x and y are offsets from the parent, or from the root at the origin, and z is always 0.
	/// active false hides only this object, which still hangs under its parent.
	/// </summary>
	static GameObject Obj(string name, float x, float y, GameObject parent = null, bool active = true)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = (parent ?? root).transform;
		go.transform.position = go.transform.parent.position + new Vector3(x, y, 0);
		go.SetActive(active);
		return go;
	}

	static tk2dSprite Sprite(string name, float x, float y, GameObject parent = null, bool active = true)
	{
		// The sprite takes the object's own name unless it is changed later, as the guide's other
		// figures are.
		tk2dSprite sprite = Obj(name, x, y, parent, active).AddComponent<tk2dSprite>();
		sprite.SetSprite(name);
		return sprite;
	}

	static tk2dTextMesh Text(string name, float x, float y, GameObject parent = null)
	{
		return Obj(name, x, y, parent).AddComponent<tk2dTextMesh>();
	}

	static tk2dSpriteAnimator Animator(string name, float x, float y, bool active)
	{
		return Obj(name, x, y, null, active).AddComponent<tk2dSpriteAnimator>();
	}

	static GameObject Button(string name, float x, float y, System.Action onClick, GameObject parent = null, bool active = true)
	{
		GameObject go = Sprite(name, x, y, parent, active).gameObject;
		// onClick may be null, in which case the button only plays its sound.
		go.AddComponent<Button>().onClick = onClick;
		return go;
	}

	static GameObject Door(string name, float x, Type type)
	{
		GameObject door = Sprite(name, x, 0, null, false).gameObject;
		door.AddComponent<CloseDoor>().type = type;
		return door;
	}
}

/// <summary>A scene button: a tap plays the button sound, unless it is a figure's, and sends its message.</summary>
public class Button : MonoBehaviour
{
	public System.Action onClick;
	public bool figure;

	/// <summary>
	/// Engine.Tap calls this after OnMouseDown, on every component of the tapped object.
	/// </summary>
	void OnMouseUpAsButton()
	{
		if (!figure) EffectMusicController.Instance.PlayButtonAudio();
		if (onClick != null) onClick();
	}
}
