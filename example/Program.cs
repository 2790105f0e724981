// Does the Unity editor's and player's part: builds the level, then runs frames of 0.02 s for each line
// of standard input ("W D 10": keys held, then how many frames) and prints the state.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// Reads lines until input ends. A last word that parses as an integer is the frame count, and
	/// the words before it are keys. "W D 10" holds W and D for ten frames, "Space" or an empty
	/// line runs one frame, and "5" runs five frames with no keys. One status line is printed per
	/// input line.
	/// </summary>
	public static void Main()
	{
		Build();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			int frames = 1;
			if (words.Length > 0 && int.TryParse(words[^1], out int count))
			{
				frames = count;
				words = words[..^1];
			}
			// Key names match without regard to case. A word that is neither a key name nor a
			// number makes Enum.Parse throw, which ends the run.
			KeyCode[] keys = words.Select(word => Enum.Parse<KeyCode>(word, true)).ToArray();
			for (int i = 0; i < frames; i++)
			{
				Engine.Frame(0.02f, keys);
			}
			Console.WriteLine(Status());
		}
	}

	/// <summary>
	/// Engine.Clear comes first so that Build can run again on a fresh scene, as the tests do.
	/// Objects enter the engine's list in the order they are created, and that is the order in
	/// which they receive FixedUpdate and Update.
	/// </summary>
	public static void Build()
	{
		Engine.Clear();
		GameObject mainLight = Make("MainLight", 0, 0, 1, 1);
		mainLight.AddComponent<Light>();
		mainLight.AddComponent<IntroLighting>();

		GameObject player = Make("Player", 0, 0, 1, 1);
		player.AddComponent<Rigidbody>();
		player.AddComponent<playerMovementScript>();
		// The collider sits on a child of the player because the engine tests triggers only where
		// one side, or a parent of it, has a Rigidbody. A scale of 1.2 reaches a 1-wide box whose
		// centre is less than (1.2 + 1) / 2 = 1.1 away.
		GameObject playerCollider = Make("PlayerCollider", 0, 0, 1.2f, 1.2f);
		playerCollider.transform.parent = player.transform;
		playerCollider.AddComponent<Collider>();
		playerCollider.AddComponent<CollisionScript>();

		GameObject mainCamera = Make("Main Camera", 0, 0, 1, 1);
		mainCamera.transform.position = new Vector3(0, 10, 0);
		mainCamera.AddComponent<CameraFollow>().playerObject = player;

		DropOffPuzzle dropOff = Zone("DropOff", 7.5f, new Color(0, 1, 0.5f));
		dropOff.puzzleSolutionBox = Box("Box", 0, 2);
		dropOff.puzzleSolutionBoxList = new GameObject[0];
		dropOff.objectsToDestroyOnCompletion = new GameObject[] { Make("Wall", 0, 10, 10, 1) };

		DropOffPuzzle finalDropOff = Zone("FinalDropOff", 18, new Color(1, 0.5f, 0));
		finalDropOff.puzzleSolutionBoxList = new GameObject[] { Box("BoxA", 0, 13), Box("BoxB", 3, 13) };
		finalDropOff.objectsToDestroyOnCompletion = new GameObject[0];
		finalDropOff.groupToDelete = Make("FinalWalls", 0, 20, 1, 1);
		GameObject finalWall = Make("FinalWall", 0, 20, 10, 1);
		finalWall.transform.parent = finalDropOff.groupToDelete.transform;

		GameObject finalCube = Make("FinalCube", 0, 22, 1, 1);
		finalCube.AddComponent<Renderer>();
		finalCube.AddComponent<FinalCubeColorChange>();
		finalCube.AddComponent<DiscoLighting>();
		// The cube starts inactive, so GameObject.Find and Status skip it and the engine sends it
		// no messages. The winning script is handed the cube directly, since Find cannot reach an
		// inactive object.
		finalCube.SetActive(false);
		finalWall.AddComponent<WInningScript>().objectToShowOnWin = finalCube;
	}

	public static string Status()
	{
		string status = string.Format(CultureInfo.InvariantCulture, "t={0:F2} player={1} camera={2} light={3}", Time.time,
			GameObject.Find("Player").transform.position, GameObject.Find("Main Camera").transform.position,
			GameObject.Find("MainLight").GetComponent<Light>().color);
		foreach (string name in new[] { "Box", "BoxA", "BoxB" })
		{
			status += " " + name + "=" + GameObject.Find(name).tag;
		}
		foreach (string name in new[] { "Wall", "FinalWall" })
		{
			// Each wall appears in the status only while it is still in the scene.
			status += GameObject.Find(name) == null ? "" : " " + name;
		}
		GameObject finalCube = GameObject.Find("FinalCube");
		return finalCube == null ? status : status + " FinalCube=" + finalCube.GetComponent<Renderer>().material.color;
	}

	/// <summary>
	/// Objects sit at y 0, and width and depth become the scale, which colliders use as their box.
	/// For example, Box(name, 0, 2) covers z 1.5 to 2.5.
	/// </summary>
	static GameObject Make(string name, float x, float z, float width, float depth)
	{
		GameObject g = new GameObject(name);
		g.transform.position = new Vector3(x, 0, z);
		g.transform.localScale = new Vector3(width, 1, depth);
		return g;
	}

	static GameObject Box(string name, float x, float z)
	{
		GameObject box = Make(name, x, z, 1, 1);
		box.tag = "Collectable";
		box.AddComponent<Renderer>();
		box.AddComponent<Collider>();
		return box;
	}

	static DropOffPuzzle Zone(string name, float z, Color color)
	{
		GameObject zone = Make(name, 0, z, 3, 3);
		zone.AddComponent<Renderer>().material.color = color;
		zone.AddComponent<Collider>();
		return zone.AddComponent<DropOffPuzzle>();
	}
}
