using UnityEngine;

public class OpenFeintButton : MonoBehaviour {
	
	public OpenFeintButton()
	{
	}

	// Use this for initialization
	private void Awake()
	{
	}
}
