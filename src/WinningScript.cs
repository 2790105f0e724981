using UnityEngine;

public class WInningScript : MonoBehaviour
{
	public GameObject objectToShowOnWin;

	void Start()
	{
	}

	// Update is called once per frame
	void Update()
	{
	}

	/// <summary>
	/// Shows the win object whenever this component or its object is destroyed, including on scene
	/// unload.
	/// </summary>
	void OnDestroy()
	{
		objectToShowOnWin.SetActive(true);
	}
}
