/*
 * Creates the scene in a fixed order: camera, UI root, ball, gameprocess, then Networker.
 * gameprocess comes after the ball and the score label because it is handed both, along with two
 * players loaded from Resources, so Prefabs must already be registered. Child and Button from
 * Prefabs build every nested part.
 */
using UnityEngine;

/// <summary>
/// The game's scene, created as loading it would: the cameras, the UI root with its fade sheet,
/// score label and joystick controls, the ball, the two players that gameprocess replaces at
/// Start, gameprocess itself and the Networker. Each object gets its fields before it comes
/// alive, as a scene's serialized values do.
/// </summary>
public static class Scene
{
	public static void Load()
	{
		GameObject cam = Inactive("Main Camera");
		cam.tag = "MainCamera";
		// Orthographic size 1.6 shows 3.2 units of height around y = 1.36, from -0.24 to 2.96,
		// which takes in both floor and ceiling.
		cam.transform.position = new Vector3(0f, 1.36f, -10f);
		cam.AddComponent<Camera>().orthographicSize = 1.6f;
		cam.AddComponent<AudioSource>();
		sound speaker = cam.AddComponent<sound>();
		speaker.clips = new AudioClip[3];
		string[] clips = { "hit", "jump", "spike" };
		// Clips are stored by index: 0 hit, 1 jump, 2 spike.
		for (int i = 0; i < clips.Length; i++) speaker.clips[i] = new AudioClip { name = clips[i] };
		cam.AddComponent<cameraaspect>();
		cam.SetActive(true);

		GameObject ui = Inactive("UI Root");
		ui.AddComponent<uiroot>();
		// A manual height of 640 matches the UI camera's orthographic size of 320, which is half
		// the height.
		ui.AddComponent<UIRoot>().manualHeight = 640;
		Prefabs.Child(ui, "Camera", new Vector3(0f, 0f, -100f)).AddComponent<Camera>().orthographicSize = 320f;
		GameObject back = Prefabs.Child(ui, "Back", Vector3.zero);
		back.AddComponent<UISprite>().alpha = 0f;
		// The fade sheet starts hidden and fully transparent.
		back.SetActive(false);
		UILabel score = Prefabs.Child(ui, "Score", new Vector3(0f, 280f, 0f)).AddComponent<UILabel>();
		GameObject control = Prefabs.Child(ui, "Control", Vector3.zero);
		gamecontrol controls = control.AddComponent<gamecontrol>();
		GameObject buttons = Prefabs.Child(control, "buttons", Vector3.zero);
		string[] names = { "Jump", "Sliding", "Spike" };
		for (int i = 0; i < names.Length; i++)
			Prefabs.Button(buttons, names[i], new Vector3(400f - 90f * i, -200f, 0f), 80f, 80f, "UI");
		controls.buttons = buttons.transform;
		GameObject padobject = Prefabs.Child(control, "pad", Vector3.zero);
		GameObject stick = Prefabs.Child(padobject, "joystickSprite", Vector3.zero);
		pad joystick = padobject.AddComponent<pad>();
		// The pad's own sprite comes first in the array and the stick's second.
		joystick.sprites = new[] { padobject.AddComponent<UISprite>(), stick.AddComponent<UISprite>() };
		padobject.AddComponent<FrameSprite>();
		controls.m_pad = joystick;
		Prefabs.Button(control, "LeftBottom", new Vector3(-320f, -220f, 0f), 320f, 200f, "UI");
		ui.SetActive(true);

		GameObject ballobject = Inactive("ball");
		// The ball starts at x = 1.2, right at ceiling height.
		ballobject.transform.position = new Vector3(1.2f, 2.72f, 0f);
		ball b = ballobject.AddComponent<ball>();
		GameObject sp = Prefabs.Child(ballobject, "sp", Vector3.zero);
		sp.AddComponent<MeshRenderer>().sharedMaterials = new[] { new Material(Shader.Find("Ball")) };
		sp.AddComponent<RubberEffect>();
		b.trail = Prefabs.Child(ballobject, "trail", Vector3.zero);
		b.trail.SetActive(false);
		b.ballimg = Prefabs.Child(ballobject, "img", Vector3.zero);
		b.addcolorcurve = new AnimationCurve(new Keyframe(0f, 1f), new Keyframe(1f, 0f));
		b.incolorcurve = new AnimationCurve(new Keyframe(0f, 1f), new Keyframe(1f, 0f));
		b.addduration = 0.3f;
		b.induration = 0.3f;
		b.fromaddcolor = new Color(1f, 1f, 1f, 1f);
		b.fromincolor = new Color(1f, 0.5f, 0f, 1f);
		ballobject.SetActive(true);

		GameObject processobject = Inactive("gameprocess");
		gameprocess process = processobject.AddComponent<gameprocess>();
		process.m_players = new player[2];
		for (int i = 0; i < 2; i++)
			process.m_players[i] = ((GameObject)Object.Instantiate(Resources.Load("character/dog"))).GetComponent<player>();
		process.m_ball = b;
		process.scoreboard = score;
		// black is a root object and is not placed under the UI root.
		process.black = new GameObject("black");
		process.black.AddComponent<Animation>();
		processobject.SetActive(true);

		// Networker is created last and is live as soon as it gets its component.
		new GameObject("Networker").AddComponent<Networker>();
	}

	static GameObject Inactive(string name)
	{
		// A new GameObject starts active, so it is switched off before any component is added.
		GameObject go = new GameObject(name);
		go.SetActive(false);
		return go;
	}
}
