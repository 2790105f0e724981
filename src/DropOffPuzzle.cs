/*
 * Detects when a solution box lies entirely inside this zone's footprint on the x-z plane. On
 * success it destroys the configured objects and sets the shared main light to half this object's
 * material color. Start caches sizes and a snapshot of a group's children. OnTriggerStay runs the
 * containment test on each physics step while a collider stays inside. A non-empty
 * puzzleSolutionBoxList tests every listed box and removes this component on the first fit;
 * otherwise only puzzleSolutionBox is tested, using sizes cached at Start.
 */
using System.Collections.Generic;
using UnityEngine;

public class DropOffPuzzle : MonoBehaviour
{
	public GameObject puzzleSolutionBox;
	public GameObject[] puzzleSolutionBoxList;
	public GameObject[] objectsToDestroyOnCompletion;
	private List<GameObject> extraObjectsToDelete;
	public GameObject groupToDelete;
	float boxWidth;
	float boxHeight;
	float solutionBoxWidth;
	float solutionBoxHeight;
	/// <summary>
	/// Static, so every instance shares one Light reference and each Start reassigns it.
	/// </summary>
	private static Light mainLight;
	private Color lightColor;
	void Start()
	{
		mainLight = GameObject.Find("MainLight").GetComponent<Light>();
		lightColor = GetComponent<Renderer>().material.color;
		// All four channels are halved, alpha included: (1, 0.5, 0, 1) becomes (0.5, 0.25, 0,
		// 0.5).
		lightColor /= 2;

		// Width is the world bounds size on x and "height" is the size on z, measured once here.
		boxWidth = GetComponent<Renderer> ().bounds.size.x;
		boxHeight = GetComponent<Renderer> ().bounds.size.z;
		if (puzzleSolutionBox != null) 
		{
			solutionBoxWidth = puzzleSolutionBox.GetComponent<Renderer> ().bounds.size.x;
			solutionBoxHeight = puzzleSolutionBox.GetComponent<Renderer> ().bounds.size.z;
		}

		if (groupToDelete != null)
		{
			// Only the direct children present at Start are recorded, so children added later are
			// not destroyed on completion.
			extraObjectsToDelete = new List<GameObject>();
			foreach (Transform t in groupToDelete.transform)
			{
				extraObjectsToDelete.Add(t.gameObject);
			}
		}
	}

	// Update is called once per frame
	void Update()
	{
	}

	void OnTriggerStay(Collider other)
	{
		// Colliders other than the solution box or a listed box are ignored.
		if (other.gameObject == puzzleSolutionBox || ArrayContains(puzzleSolutionBoxList, other.gameObject))
		{
			// A non-empty list takes precedence; the single-box branch runs only when the list is
			// empty.
			if (puzzleSolutionBoxList.Length > 0)
			{
				foreach (GameObject g in puzzleSolutionBoxList)
				{
					// "Top" is the lower z edge. Example: a zone at x = 0 with width 4 spans -2 to
					// 2, so a box at x = 1.5 with width 1 spans 1 to 2 and fits on x.
					float thisLeft = transform.position.x - boxWidth / 2;
					float thisRight = transform.position.x + boxWidth / 2;
					float thisTop = transform.position.z - boxHeight / 2;
					float thisBottom = transform.position.z + boxHeight / 2;

					// Listed boxes have their bounds read on every check instead of from a cache.
					float solLeft = g.transform.position.x - g.GetComponent<Renderer>().bounds.size.x / 2;
					float solRight = g.transform.position.x + g.GetComponent<Renderer>().bounds.size.x / 2;
					float solTop = g.transform.position.z - g.GetComponent<Renderer>().bounds.size.z / 2;
					float solBottom = g.transform.position.z + g.GetComponent<Renderer>().bounds.size.z / 2;

					if(solLeft >= thisLeft)
						print ("left inside");
					if(solRight <= thisRight)
						print ("right inside");
					if(solTop >= thisTop)
						print ("top inside");
					if(solBottom <= thisBottom)
						print ("bottom inside");

					// Every listed box is tested, not just the collider that raised this event.
					if (solLeft >= thisLeft && solRight <= thisRight && solTop >= thisTop && solBottom <= thisBottom)
					{
						print("TRIGGERED!");
						// The box is unparented so it stays where it was dropped and no longer
						// moves with its carrier.
						g.transform.parent = null;
						DestroyObjectsForCompletion();
						UpdateLightColorForCompletion();
						// Only this component is removed. Destroy takes effect at the end of the
						// frame, so break is what stops a second match in this loop.
						Destroy(this);
						break;
					}
				}
			}
			else
			{
				float thisLeft = transform.position.x - boxWidth / 2;
				float thisRight = transform.position.x + boxWidth / 2;
				float thisTop = transform.position.z - boxHeight / 2;
				float thisBottom = transform.position.z + boxHeight / 2;
				
				float solLeft = puzzleSolutionBox.transform.position.x - solutionBoxWidth / 2;
				float solRight = puzzleSolutionBox.transform.position.x + solutionBoxWidth / 2;
				float solTop = puzzleSolutionBox.transform.position.z - solutionBoxHeight / 2;
				float solBottom = puzzleSolutionBox.transform.position.z + solutionBoxHeight / 2;

				// This branch does not remove the component, so the block runs again on later
				// physics steps while the box stays inside.
				if (solLeft >= thisLeft && solRight <= thisRight && solTop >= thisTop && solBottom <= thisBottom)
				{
					print("TRIGGERED!");
					DestroyObjectsForCompletion();
					UpdateLightColorForCompletion();
					puzzleSolutionBox.transform.parent = null;
				}
			}
		}
	}



	private void DestroyObjectsForCompletion()
	{
		// Destroys each listed object first, then the children recorded in Start if groupToDelete
		// was set.
		foreach (GameObject g in objectsToDestroyOnCompletion)
		{
			Destroy(g);
		}
		if (extraObjectsToDelete != null)
		{
			foreach (GameObject g in extraObjectsToDelete)
			{
				Destroy(g);
			}
		}
	}

	private void UpdateLightColorForCompletion()
	{
		mainLight.color = lightColor;
	}

	/// <summary>
	/// Linear search using Unity's object equality; an empty array returns false.
	/// </summary>
	private bool ArrayContains(GameObject[] array, GameObject g)
	{
		foreach (GameObject x in array)
		{
			if (x == g) return true;
		}
		return false;
	}

}
