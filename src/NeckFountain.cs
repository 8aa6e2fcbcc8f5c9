/*
 * Keeps a ParticleEmitter field and a PlayParticleEffect entry point, both with empty hooks.
 */
using UnityEngine;

public class NeckFountain : MonoBehaviour
{
	private ParticleEmitter pe;

	void Awake()
	{
	}

	public void PlayParticleEffect()
	{
	}
}
