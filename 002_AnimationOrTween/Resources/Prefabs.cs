/*
 * Registers with Host one factory per Resources path, and each factory builds a fresh GameObject
 * tree when the path is loaded. Character prefabs get one entry per name in characters. Most
 * effects are bare named objects; Ripples and spikeeffect carry particle systems, and groundhit
 * carries a named child. Child and Button are also used by Scene to build the live scene.
 */
using UnityEngine;

/// <summary>
/// The game's Resources as placeholder prefabs: blank art, and only the children, components and
/// values that the scripts look up. UI positions are in pixels from the centre of a 960x640
/// screen; the court is the one the scripts assume (walls at x = ±1.96, net 0.48 wide up to
/// 1.16, ceiling at 2.72, floor at 0.215).
/// </summary>
public static class Prefabs
{
	/// <summary>
	/// This order sets the select-screen layout: dog at x = -240, cat at -80, turtle at 80 and owl
	/// at 240.
	/// </summary>
	public static readonly string[] characters = { "dog", "cat", "turtle", "owl" };

	public static void Register()
	{
		Host.AddResource("ui/Title", Title);
		Host.AddResource("ui/SelectCharacterUI", SelectCharacterUI);
		Host.AddResource("ui/SelectCharacter", SelectCharacter);
		Host.AddResource("ui/ingame", Ingame);
		Host.AddResource("ui/ReadyGo", ReadyGo);
		Host.AddResource("ui/win", () => new GameObject("win"));
		Host.AddResource("ui/Lost", () => new GameObject("Lost"));
		foreach (string name in characters)
		{
			// Copying into a local gives each closure its own name to build.
			string character = name;
			Host.AddResource("character/" + character, () => Character(character));
		}
		foreach (string name in new[] { "win", "slidingeffect", "Puff", "jumpup", "slash", "Bubble", "hit", "hitspike" })
		{
			string effect = name;
			Host.AddResource(effect, () => new GameObject(effect));
		}
		Host.AddResource("Ripples", () => Particles("Ripples"));
		Host.AddResource("groundhit", () =>
		{
			GameObject go = new GameObject("groundhit");
			Child(go, "Smoke_Main", Vector3.zero);
			return go;
		});
		Host.AddResource("spikeeffect", () =>
		{
			GameObject go = Particles("spikeeffect");
			// Parenting sparks under spikeeffect makes both come from a single load.
			Particles("sparks").transform.parent = go.transform;
			return go;
		});
	}

	public static GameObject Child(GameObject parent, string name, Vector3 localPosition)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent.transform;
		go.transform.localPosition = localPosition;
		return go;
	}

	/// <summary>
	/// A box that a tap can hit, on the given layer.
	/// </summary>
	public static GameObject Button(GameObject parent, string name, Vector3 localPosition, float width, float height, string layer)
	{
		GameObject go = Child(parent, name, localPosition);
		// The name has to appear in LayerMask's table for a raycast mask to select this object;
		// "UI" is index 5.
		go.layer = LayerMask.NameToLayer(layer);
		// A depth of 10 spans z -5 to 5 around the object, so a ray cast along +z from a camera in
		// front of it enters the box.
		go.AddComponent<BoxCollider>().size = new Vector3(width, height, 10f);
		return go;
	}

	static GameObject Particles(string name)
	{
		GameObject go = new GameObject(name);
		go.AddComponent<ParticleSystem>();
		return go;
	}

	static Animation Clip(GameObject go, string name, float length, string endFunction, bool playAutomatically)
	{
		AnimationClip clip = new AnimationClip();
		clip.length = length;
		// The clip's only event sits at its end, so endFunction is sent to go once the clip has
		// run its full length.
		clip.AddEvent(new AnimationEvent { functionName = endFunction, time = length });
		Animation animation = go.AddComponent<Animation>();
		animation.AddClip(clip, name);
		animation.clip = clip;
		// With false, the clip waits for an explicit Play; with true, it starts when the
		// Animation's Start runs.
		animation.playAutomatically = playAutomatically;
		return animation;
	}

	static GameObject Title()
	{
		GameObject go = new GameObject("Title");
		// The title component goes on Texture, the same object as the Animation, so that it
		// receives OnOutEndTitle.
		GameObject texture = Child(Child(go, "Center", Vector3.zero), "Texture", Vector3.zero);
		texture.AddComponent<title>();
		Clip(texture, "titleout", 0.5f, "OnOutEndTitle", false);
		Child(go, "Bottom", new Vector3(0f, -250f, 0f));
		return go;
	}

	static GameObject SelectCharacterUI()
	{
		GameObject go = new GameObject("SelectCharacterUI");
		Child(Child(go, "BottomLeft", new Vector3(-360f, -280f, 0f)), "PLAYER", Vector3.zero).AddComponent<UILabel>();
		GameObject right = Child(go, "BottomRight", new Vector3(360f, -280f, 0f));
		Child(right, "Animal", Vector3.zero).AddComponent<UILabel>();
		GameObject cpu = Child(right, "CPU", new Vector3(0f, 40f, 0f));
		cpu.AddComponent<UILabel>();
		Button(cpu, "Prev", new Vector3(-80f, 0f, 0f), 60f, 40f, "UI").AddComponent<diffcultbutton>().diffcult = -1;
		Button(cpu, "Next", new Vector3(80f, 0f, 0f), 60f, 40f, "UI").AddComponent<diffcultbutton>().diffcult = 1;
		Button(go, "Start", new Vector3(0f, -260f, 0f), 160f, 60f, "UI").AddComponent<gamestartbutton>();
		return go;
	}

	static GameObject SelectCharacter()
	{
		GameObject go = new GameObject("SelectCharacter");
		// On a 640-pixel-high screen, pixels per unit is 640 × 0.5 / 320 = 1, so the positions
		// here read as pixels.
		Child(go, "Camera", new Vector3(0f, 0f, -10f)).AddComponent<Camera>().orthographicSize = 320f;
		GameObject row = Child(go, "characters", Vector3.zero);
		for (int i = 0; i < characters.Length; i++)
		{
			// For example, i = 2 gives x = -240 + 320 = 80.
			GameObject character = Button(row, characters[i], new Vector3(-240f + 160f * i, 0f, 0f), 120f, 160f, "SelectObject");
			Child(character, "hexselect", Vector3.zero);
		}
		foreach (string side in new[] { "LobbyLeft", "LobbyRight" })
		{
			GameObject models = Child(Child(go, side, Vector3.zero), "modelposition", Vector3.zero);
			foreach (string name in characters)
			{
				// Each model gets its own Material instance rather than one shared material.
				Material material = new Material(Shader.Find("Character/DefaultShader"));
				Child(models, name, Vector3.zero).AddComponent<MeshRenderer>().sharedMaterials = new[] { material };
			}
		}
		// Each box is 400 × 200 around its centre, so Left covers x -440 to -40 and y 100 to 300.
		Button(go, "Left", new Vector3(-240f, 200f, 0f), 400f, 200f, "SelectMode");
		Button(go, "Right", new Vector3(240f, 200f, 0f), 400f, 200f, "SelectMode");
		return go;
	}

	static GameObject Ingame()
	{
		GameObject go = new GameObject("ingame");
		// The tween is enabled as soon as it is added, so the buttons slide over 0.25 s starting
		// from the first frame the prefab is live.
		TweenPosition slide = Child(Child(go, "RightBottom", new Vector3(400f, -260f, 0f)), "buttons", Vector3.zero).AddComponent<TweenPosition>();
		slide.from = new Vector3(311f, -181f, 0f);
		slide.to = new Vector3(-216f, 136f, 0f);
		slide.duration = 0.25f;
		Button(go, "PauseButton", new Vector3(420f, 280f, 0f), 60f, 60f, "UI").AddComponent<pausebutton>();
		GameObject pause = Child(go, "Pause", Vector3.zero);
		GameObject toggle = Button(pause, "Toggle", new Vector3(0f, 60f, 0f), 200f, 60f, "UI");
		// UIToggle is added before soundtoggle so that its value has already flipped when
		// soundtoggle's OnClick runs.
		toggle.AddComponent<UIToggle>();
		toggle.AddComponent<soundtoggle>();
		Button(pause, "Resume", new Vector3(0f, -20f, 0f), 200f, 60f, "UI").AddComponent<resumebutton>();
		Button(pause, "Exit", new Vector3(0f, -100f, 0f), 200f, 60f, "UI").AddComponent<exitbutton>();
		// While it is inactive, raycasts skip its buttons and the click command rejects their
		// paths.
		pause.SetActive(false);
		return go;
	}

	static GameObject ReadyGo()
	{
		GameObject go = new GameObject("ReadyGo");
		go.AddComponent<readygo>();
		// The clip runs 2 s and then sends OnEndReadyGo to readygo on this same object.
		Clip(go, "readygo", 2f, "OnEndReadyGo", true);
		return go;
	}

	/// <summary>
	/// A player 0.67 wide and 1.36 tall whose jump rises 1.2 and comes back below the floor, the
	/// landing, after 0.9 s.
	/// </summary>
	static GameObject Character(string name)
	{
		GameObject go = new GameObject(name);
		player p = go.AddComponent<player>();
		p.jumpup = 1.2f;
		p.jumpduration = 0.9f;
		// The curve goes from 0 at the start, up to 1 at the halfway point, and ends at -0.1.
		p.jumpcurve = new AnimationCurve(new Keyframe(0f, 0f), new Keyframe(0.5f, 1f), new Keyframe(1f, -0.1f));
		GameObject model = Child(go, "model", Vector3.zero);
		model.AddComponent<Animator>();
		// Every parent sits at the origin, so Bip01 Spine1 ends up 0.9 above model.
		Child(Child(Child(Child(model, "Bip01", Vector3.zero), "Bip01 Pelvis", Vector3.zero), "Bip01 Spine", Vector3.zero), "Bip01 Spine1", new Vector3(0f, 0.9f, 0f));
		foreach (string box in new[] { "landcrash", "jumpcrash" })
		{
			BoxCollider collider = Child(go, box, Vector3.zero).AddComponent<BoxCollider>();
			// The centre at 0.68, half of 1.36, makes each box reach from y = 0 up to 1.36.
			collider.center = new Vector3(0f, 0.68f, 0f);
			collider.size = new Vector3(0.67f, 1.36f, 1f);
		}
		// The two target points sit 0.15 to either side at mid-height 0.68, with "left" on the +x
		// side.
		Child(go, "targetpointleft", new Vector3(0.15f, 0.68f, 0f));
		Child(go, "targetpointright", new Vector3(-0.15f, 0.68f, 0f));
		Child(go, "spikepoint", new Vector3(0.25f, 1.5f, 0f));
		return go;
	}
}
