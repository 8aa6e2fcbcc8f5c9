/*
 * Component whose only member is an explicit parameterless constructor.
 */
using UnityEngine;

public class MouseMoveable : MonoBehaviour
{
	public MouseMoveable()
	{
	}
}
