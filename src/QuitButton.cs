/*
 * Offers a QuitApp entry point for a button; its body is empty.
 */
using UnityEngine;

public class QuitButton : MonoBehaviour
{
	public void QuitApp()
	{
	}
}
