/*
 * Waits two seconds after the scene starts, then loads the scene at build index 1.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class DelayedLevelLoader : MonoBehaviour
{
	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds (2);
		
		LoadMainMenu();
	}

	
	public virtual void LoadMainMenu()
	{
		Application.LoadLevel(1);
	}
}
