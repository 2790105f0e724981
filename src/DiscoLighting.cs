/*
 * Cycles the scene's main light through five colors, holding each for a quarter second and then
 * starting over. A timer grows by the frame time, and the quarter-second band it falls in picks
 * the color.
 */
using UnityEngine;

public class DiscoLighting : MonoBehaviour
{
	public Light mainLight;
	public Color color0 = Color.red;
	public Color color1 = Color.blue;
	public Color color2 = Color.green;
	public Color color3 = Color.yellow;
	public Color color4 = Color.magenta;
	float changeInterval = 0.25f;
	float colorTimer = 0;

	void Start()
	{
		// Any Light set in the inspector is replaced by the Light on the scene object named
		// MainLight, so that object must exist.
		mainLight = GameObject.Find("MainLight").GetComponent<Light>();
	}

	// Update is called once per frame
	void Update()
	{
		colorTimer += Time.deltaTime;	
		if(colorTimer < changeInterval)
		{
			mainLight.color = color0;	
		}
		else if(colorTimer < changeInterval * 2 && colorTimer >= changeInterval)
		{
			mainLight.color = color1;	
		}
		else if(colorTimer < changeInterval * 3 && colorTimer >= changeInterval * 2)
		{
			mainLight.color = color2;	
		}
		else if(colorTimer < changeInterval * 4 && colorTimer >= changeInterval * 3)
		{
			mainLight.color = color3;	
		}
		else if(colorTimer < changeInterval * 5 && colorTimer >= changeInterval * 4)
		{
			mainLight.color = color4;
		}
		else
		{
			// At 1.25 s (five intervals) the timer goes back to zero and the light keeps color4
			// for that frame; for example, a timer of 0.6 falls in the third band and shows
			// color2.
			colorTimer = 0;
		}
	}
}
