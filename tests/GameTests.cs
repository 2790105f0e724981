using UnityEngine;
using Xunit;

// The engine's state is static: all tests stay in this one class, which xunit runs one test at a time.
public class GameTests
{
	static void Frames(int count, params KeyCode[] keys)
	{
		for (int i = 0; i < count; i++)
		{
			Engine.Frame(0.02f, keys);
		}
	}

	static Transform Find(string name) => GameObject.Find(name).transform;

	[Fact]
	public void KeysPushThePlayer()
	{
		Program.Build();
		Frames(10, KeyCode.W, KeyCode.D);
		Assert.True(Find("Player").position.z > 0 && Find("Player").position.x > 0);
		Frames(30, KeyCode.S, KeyCode.A);
		Assert.True(Find("Player").position.z < 0 && Find("Player").position.x < 0);
	}
}
