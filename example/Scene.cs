// The start: the engine's scene is not written, so this builds in code the objects that the game's
// scripts look up by name or are handed in their public fields, with the values an inspector
// would set, and plays the host's part: frames at 60 a second, input and contacts.
using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Builds every object in its constructor, then drives the engine: each command sets Input,
/// advances Engine by whole frames of Frame seconds and answers with Status.
/// </summary>
public class Scene
{
	public const float Frame = 1f / 60;
	public GameObject player, splash, submarine, missile, mainCamera;
	public PlayerScript script;
	UILabel fishCount;

	public Scene()
	{
		// Reset comes first so that a second Scene starts at time 0 with an empty object list and
		// the seed at 0; the scripts' own static fields are not touched here.
		Engine.Reset();
		// The innermost Make runs first and becomes the root, and each outer call takes the one
		// inside it as parent, giving the path UI Root (2D)/Camera/Anchor/Panel/HomeBg.
		Make("HomeBg", Make("Panel", Make("Anchor", Make("Camera", Make("UI Root (2D)")))));
		Make("HomeWave").AddComponent<sprite2>();
		splash = Make("Splash");
		// Fields set just after AddComponent are in place when the script wakes, because Engine
		// wakes new scripts only at the next Step.
		Make("HomePenguin").AddComponent<TapToPlay>().splash = splash;

		player = Make("Player1", null, -4, 3);
		player.AddComponent<Rigidbody>().isKinematic = true;
		player.rigidbody.useGravity = false;
		script = player.AddComponent<PlayerScript>();
		player.AddComponent<nGUIScript>();
		fishCount = Make("FishCount").AddComponent<UILabel>();
		player.AddComponent<CoinCollision>().FishCount = fishCount;
		Sheet(player, 2, 6, 11);
		player.AddComponent<AlphaBlink>();
		script.Splash = splash;
		script.BgSoundObj = Make("BgSound");
		// One clip serves all six sounds; when no matching Resources/Audio/000 file is found, or
		// it is not a .wav, clip is null and so is every sound field.
		AudioClip clip = Resources.Load("Audio/000") as AudioClip;
		script.au_FishCoin = script.au_IceBurgN = script.au_IceBurg = script.au_SeaMime = script.au_PowerCollect = script.au_PenguinInjured = clip;
		script.BonusFish1 = Pattern("BonusFish");
		script.BonusFish2 = Pattern("BonusFish");
		script.BonusFish3 = Pattern("BonusFish");
		script.FishCoinPattern = new GameObject[8];
		for (int i = 0; i < 8; i++)
			script.FishCoinPattern[i] = Pattern("CoinPattern");

		Make("Layer1").AddComponent<Layer1>();
		Make("Layer2").AddComponent<Layer2>();
		Make("Layer3").AddComponent<Layer3>();
		Make("Layer4").AddComponent<Layer4>();
		Make("Layer5").AddComponent<Layer5>();
		Make("Layer6").AddComponent<Layer6>();
		Make("Layer7").AddComponent<Layer7>();
		// The three plant strips stand 30.72 apart, at x 0, 30.72 and 61.44, forming one row at
		// height -3.
		GameObject plant1 = Make("LayerPlant1", null, 0, -3), plant2 = Make("LayerPlant2", null, 30.72f, -3), plant3 = Make("LayerPlant3", null, 61.44f, -3);
		plant1.AddComponent<LayerPlant1Move>();
		plant2.AddComponent<LayerPlant2Move>();
		plant3.AddComponent<LayerPlant3Move>();
		foreach (GameObject plant in new[] { plant1, plant2, plant3 })
		{
			plant.AddComponent<HorizontalFast>();
			Make(plant.name.Replace("Layer", ""), plant);
		}
		GameObject layerWater1 = Make("LayerWater1"), layerWater2 = Make("LayerWater2", null, 30.72f), layerWater3 = Make("LayerWater3", null, 61.44f);
		LayerWater1Move water1 = layerWater1.AddComponent<LayerWater1Move>();
		water1.g = Set(layerWater1, "Water1Set", 8);
		water1.fish = Set(layerWater1, "Water1Fish", 3);
		// As children of the first water strip, the submarine and its missile move with it.
		submarine = Make("Submarine", layerWater1, 17.16711f, 5.024911f);
		submarine.AddComponent<Submarine>();
		missile = Make("Missile", submarine, 0.6842225f, -0.1580931f);
		missile.tag = "Obstacle_Die";
		missile.AddComponent<Missile>();
		water1.submarine = submarine;
		water1.missle = missile;
		LayerWater2Move water2 = layerWater2.AddComponent<LayerWater2Move>();
		water2.g = Set(layerWater2, "Water2Set", 11);
		water2.fish = Set(layerWater2, "Water2Fish", 7);
		LayerWater3Move water3 = layerWater3.AddComponent<LayerWater3Move>();
		water3.g = Set(layerWater3, "Water3Set", 11);
		water3.fish = new GameObject[0];
		foreach (GameObject water in new[] { layerWater1, layerWater2, layerWater3 })
			water.AddComponent<HorizontalMove>();

		Make("BackCollider", null, -12).AddComponent<BackCollider>();
		BackCollider2 back2 = Make("BackCollider2", null, -12).AddComponent<BackCollider2>();
		back2.LayerPlant1 = plant1;
		back2.LayerPlant2 = plant2;
		back2.LayerPlant3 = plant3;
		back2.LayerWater1 = layerWater1;
		back2.LayerWater2 = layerWater2;
		Make("BackCollider3", null, -12).AddComponent<BackCollider3>().LayerWater3 = layerWater3;
		BackCollider4 back4 = Make("BackCollider4", null, -12).AddComponent<BackCollider4>();
		back4.BG1 = Make("Lbg1", null, 0, 1);
		back4.BG2 = Make("Lbg2", null, 34.13f, 1);
		back4.BG3 = Make("Lbg3", null, 68.27f, 1);
		Make("FrontCollider", null, 12);
		// Where these contact objects stand does not matter to Contact, which sends its message by
		// name and ignores positions.
		for (int i = 1; i <= 6; i++)
			Make("Collider" + i, null, 6);
		foreach (string name in new[] { "Shark", "Whale", "Iceberg" })
			Make(name, null, 6).tag = "Obstacle_Die";
		Make("PowerUp6", null, 6);
		Make("BottomCollider", null, 0, -5);
		Make("Flash", Make("Small explosion", null, 0, -20)).AddComponent<sprit2>();
		mainCamera = Make("Main Camera", null, 0, 0);
		mainCamera.AddComponent<CamMOve>();
	}

	/// <summary>
	/// Every object made here gets a Renderer and a Collider, so renderer and collider are never
	/// null for it; x and y are local to the parent, and z is 0.
	/// </summary>
	static GameObject Make(string name, GameObject parent = null, float x = 0, float y = 0)
	{
		GameObject o = new GameObject(name);
		o.transform.parent = parent == null ? null : parent.transform;
		o.transform.localPosition = new Vector3(x, y, 0);
		o.AddComponent<Renderer>();
		o.AddComponent<Collider>();
		return o;
	}

	static void Sheet(GameObject o, int columns, int rows, int cells)
	{
		AnimatedTextureExtendedUV sheet = o.AddComponent<AnimatedTextureExtendedUV>();
		sheet.colCount = columns;
		sheet.rowCount = rows;
		sheet.totalCells = cells;
	}

	// Inactive children: a strip's obstacle sets or fish, one of which the strip shows.
	static GameObject[] Set(GameObject strip, string name, int count)
	{
		GameObject[] set = new GameObject[count];
		for (int i = 0; i < count; i++)
		{
			// Each member is named with its index, e.g. Water2Set10, placed at local x 10 and made
			// inactive, so Find skips it until a script activates it.
			set[i] = Make(name + i, strip, 10, 0);
			set[i].SetActive(false);
		}
		return set;
	}

	// A fish pattern prefab: a moving group with a fish worth 1 and one worth 5.
	static GameObject Pattern(string name)
	{
		GameObject pattern = Make(name);
		pattern.tag = "CoinPattern";
		pattern.AddComponent<HorizontalMove>();
		foreach (string tag in new[] { "Coin", "Coin5" })
		{
			GameObject fish = Make(tag, pattern, tag.Length, 0);
			fish.tag = tag;
			Sheet(fish, 4, 4, 4);
		}
		// Once a prefab, the pattern and its fish leave the scene; only copies from Instantiate
		// run scripts or can be found.
		return Engine.Prefab(pattern);
	}

	public void Wait(float seconds)
	{
		// The time is rounded to whole frames: 1.9 s gives 114 steps, 0.25 s gives 15, and
		// anything under half a frame gives none.
		for (int i = (int)Math.Round(seconds / Frame); i > 0; i--)
			Engine.Step(Frame);
	}

	// A finger down at height y: it begins, then stays for the rest of the time.
	public void Press(float y, float seconds)
	{
		Input.touches = new[] { new Touch { position = new Vector2(480, y), phase = TouchPhase.Began } };
		Engine.Step(Frame);
		// The element is changed in place in the array, so later frames see Stationary; when
		// seconds equals Frame the Wait steps nothing, so one Began frame is all.
		Input.touches[0].phase = TouchPhase.Stationary;
		Wait(seconds - Frame);
		Input.touches = new Touch[0];
	}

	// The object named leaves or enters the other; a frame then passes.
	public string Contact(string name, string other, bool enter)
	{
		// Find sees only active objects in the scene, so a hidden or prefab name is reported as
		// missing.
		GameObject a = GameObject.Find(name), b = GameObject.Find(other);
		if (a == null || b == null)
			return "no object named " + (a == null ? name : other);
		bool met = Engine.Trigger(a, b, enter);
		Engine.Step(Frame);
		return (met ? "" : "no contact (a collider is off); ") + Status();
	}

	// Carries out one command line and says what to print.
	public string Command(string line)
	{
		string[] words = line.Trim().Split(' ');
		// rest is everything after the command word; "hit" uses it whole, so a name with a space,
		// such as "Small explosion", works.
		string rest = line.Trim().Substring(words[0].Length).Trim();
		try
		{
			switch (words[0])
			{
				case "wait":
					Wait(Number(rest));
					break;
				case "click":
					Input.buttonsHeld.Add(0);
					Input.mousePosition = new Vector3(480, Number(rest), 0);
					Engine.Step(Frame);
					Input.buttonsHeld.Clear();
					break;
				case "touch":
					Press(Number(words[1]), Number(words[2]));
					break;
				case "down":
					Input.keysHeld.Add("down");
					Wait(Number(rest));
					Input.keysHeld.Clear();
					break;
				case "hit":
					return Contact(rest, "Player1", true);
				case "leave":
					// For "leave Collider1 Player1" the name is everything before the last space,
					// Collider1, and the other is the last word, Player1; with no space
					// LastIndexOf gives -1 and Substring throws, which is caught below.
					return Contact(rest.Substring(0, rest.LastIndexOf(' ')), words[words.Length - 1], false);
				default:
					return "unknown command: " + line;
			}
		}
		catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException)
		{
			return "unknown command: " + line;
		}
		return Status();
	}

	static float Number(string text)
	{
		return float.Parse(text, CultureInfo.InvariantCulture);
	}

	public string Status()
	{
		Vector3 at = player.transform.position;
		// Most fields are static flags and speeds the scripts share, so the line shows game-wide
		// state; invariant formatting keeps dots as decimal signs.
		return FormattableString.Invariant($"t={Time.time:0.00} play={Yes(HorizontalMove.startGame)} over={Yes(PlayerScript.gameOver)} score={script.score} fish={fishCount.text} y={at.y:0.00} tilt={player.transform.eulerAngles.z:0.0} dolphin={Yes(PlayerScript.isDolphin)} nitrogen={Yes(PlayerScript.isNitrogen)} bonus={Yes(PlayerScript.isBonusGame)} layer1={Layer1.speed:0.00} move={HorizontalMove.speed:0.00} splash={Yes(splash.activeSelf)}");
	}

	static string Yes(bool value)
	{
		return value ? "yes" : "no";
	}
}
