using UnityEngine;

public class FinalCubeColorChange : MonoBehaviour
{
	public Color color0 = Color.red;
	public Color color1 = Color.blue;
	public Color color2 = Color.green;
	public Color color3 = Color.yellow;
	public Color color4 = Color.magenta;
	private Material cubeMaterial;
	float changeInterval = 0.25f;
	float currentColor = 0;

	void Start()
	{
		cubeMaterial = GetComponent<Renderer>().material;
	}

	// Update is called once per frame
	void Update()
	{
		currentColor += Time.deltaTime;	
		if(currentColor < changeInterval)
		{
			cubeMaterial.color = color0;	
		}
		else if(currentColor < changeInterval * 2 && currentColor >= changeInterval)
		{
			cubeMaterial.color = color1;	
		}
		else if(currentColor < changeInterval * 3 && currentColor >= changeInterval * 2)
		{
			cubeMaterial.color = color2;	
		}
		else if(currentColor < changeInterval * 4 && currentColor >= changeInterval * 3)
		{
			cubeMaterial.color = color3;	
		}
		else if(currentColor < changeInterval * 5 && currentColor >= changeInterval * 4)
		{
			cubeMaterial.color = color4;
		}
		else
		{
			currentColor = 0;
		}
	}
}
