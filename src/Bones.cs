using UnityEngine;

public class Bones : MonoBehaviour
{
	// Set while the zombie is a ragdoll
	public bool eaten;
}
