using UnityEngine;
using Xunit;

// The engine's state is static: all tests stay in this one class, which xunit runs one test at a time.
public class GameTests
{
	static Color[] colors = { Color.red, Color.blue, Color.green, Color.yellow, Color.magenta };

	static void Frames(int count, params KeyCode[] keys)
	{
		for (int i = 0; i < count; i++)
		{
			Engine.Frame(0.02f, keys);
		}
	}

	static Transform Find(string name) => GameObject.Find(name).transform;
	static Vector3 Velocity => GameObject.Find("Player").GetComponent<Rigidbody>().velocity;
	static Color LightColor => GameObject.Find("MainLight").GetComponent<Light>().color;

	// Sets the player down at z, as keys would bring it there, and runs a frame.
	static void MovePlayer(float z)
	{
		Find("Player").position = new Vector3(0, 0, z);
		Frames(1);
	}

	[Fact]
	public void KeysPushThePlayerUpToMaxSpeed()
	{
		Program.Build();
		Frames(10, KeyCode.W, KeyCode.D);
		Assert.True(Find("Player").position.z > 0 && Find("Player").position.x > 0);
		Frames(30, KeyCode.S, KeyCode.A);
		Assert.True(Find("Player").position.z < 0 && Find("Player").position.x < 0);
		Frames(100, KeyCode.S, KeyCode.A);
		Vector3 from = Find("Player").position;
		Frames(1, KeyCode.S, KeyCode.A);
		// 15.001 * 0.02 = 0.30002, so after long holding, one frame may cover at most 15 units per
		// second, with a small margin.
		Assert.True((Find("Player").position - from).magnitude <= 15.001f * 0.02f);
	}

	[Fact]
	public void CameraFollowsThePlayerAtItsOwnHeight()
	{
		Program.Build();
		Frames(20, KeyCode.W, KeyCode.D);
		Vector3 player = Find("Player").position;
		Assert.Equal(new Vector3(player.x, 10, player.z), Find("Main Camera").position);
	}

	[Fact]
	public void TouchingABoxCollectsIt()
	{
		Program.Build();
		// These frames must bring the collider within 1.1 of the box at z 2, since (1.2 + 1) / 2 =
		// 1.1.
		Frames(10, KeyCode.W);
		Frames(30);
		Transform box = Find("Box");
		Assert.Equal("Collected", box.tag);
		Assert.Equal(Find("PlayerCollider"), box.parent);
		float offset = box.position.z - Find("Player").position.z;
		Frames(30);
		Assert.Equal(offset, box.position.z - Find("Player").position.z, 3);
	}

	[Fact]
	public void SpaceThrowsTheLastBoxOnly()
	{
		Program.Build();
		Frames(1, KeyCode.Space);
		Assert.Equal(new Vector3(0, 0, 0), Velocity);
		MovePlayer(1);
		Vector3 at = Find("Box").position;
		Frames(1, KeyCode.Space);
		Assert.Null(Find("Box").parent);
		Assert.Equal(at, Find("Box").position);
		Assert.True(Velocity.z < 0);
		Frames(9);
		Assert.Equal("Collected", Find("Box").tag);
		// The tag turns back between 0.18 s and 0.22 s after the throw.
		Frames(2);
		Assert.Equal("Collectable", Find("Box").tag);
	}

	[Fact]
	public void DropOffTakesTheBoxWhollyInside()
	{
		Program.Build();
		Frames(130);
		MovePlayer(1);
		// The box was taken up at z 2 while the player stood at z 1. A player at 6.5 therefore
		// puts the box at 7.5, spanning 7 to 8, wholly inside the zone's 6 to 9.
		MovePlayer(6.5f);
		Assert.Null(GameObject.Find("Wall"));
		// This is the zone's colour (0, 1, 0.5, 1) halved, alpha included.
		Assert.Equal(new Color(0, 0.5f, 0.25f, 0.5f), LightColor);
		Assert.Null(Find("Box").parent);
	}

	[Fact]
	public void DropOffIgnoresAnotherBoxAndABoxPartlyInside()
	{
		Program.Build();
		Frames(130);
		Color light = LightColor;
		MovePlayer(12);
		MovePlayer(6.5f);
		Assert.NotNull(GameObject.Find("Wall"));
		Program.Build();
		Frames(130);
		MovePlayer(1);
		// At 5.2 the box spans 5.7 to 6.7, partly outside the zone's 6 to 9.
		MovePlayer(5.2f);
		Assert.NotNull(GameObject.Find("Wall"));
		Assert.Equal(light, LightColor);
	}

	[Fact]
	public void FinalDropOffShowsTheFinalCube()
	{
		Program.Build();
		MovePlayer(12);
		MovePlayer(17);
		// Only BoxA is carried in, because BoxB at x 3 is beyond the collider's reach of 1.1.
		Assert.Null(GameObject.Find("FinalWall"));
		Assert.NotNull(GameObject.Find("FinalCube"));
		Assert.Null(Find("FinalDropOff").GetComponent<DropOffPuzzle>());
		Assert.Null(Find("BoxA").parent);
	}

	[Fact]
	public void IntroLightingRunsTheColoursTwiceThenEnds()
	{
		Program.Build();
		for (int i = 0; i < 120; i++)
		{
			Frames(1);
			// The index advances every 0.25 s, so five colours take 1.25 s. At t = 0.26, (int)1.04
			// % 5 = 1, which is blue.
			Assert.Equal(colors[(int)(Time.time * 4) % 5], LightColor);
		}
		// At t = 2.6 s the intro script must be gone.
		Frames(10);
		Assert.Null(Find("MainLight").GetComponent<IntroLighting>());
	}

	[Fact]
	public void ShownFinalCubeAndLightCycleWithoutEnd()
	{
		Program.Build();
		MovePlayer(12);
		MovePlayer(17);
		Frames(200);
		Color[] lights = new Color[65], cubes = new Color[65];
		for (int i = 0; i < 65; i++)
		{
			Frames(1);
			lights[i] = LightColor;
			cubes[i] = Find("FinalCube").GetComponent<Renderer>().material.color;
		}
		Assert.All(colors, c => Assert.Contains(c, lights));
		Assert.All(colors, c => Assert.Contains(c, cubes));
	}
}
