/*
 * Component whose only member is an explicit parameterless constructor.
 */
using UnityEngine;

public class OpenFeintController : MonoBehaviour {
    public OpenFeintController()
	{
	}

}
