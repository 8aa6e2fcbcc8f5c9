/*
 * On each collision of an object not named projectile_sniper, it moves the object's AudioSource to
 * the next clip in a fixed chain loaded from Resources, then plays it. The chain runs from
 * 8bitChurch01Trimmed → StringsNoGhost02 → StringsNoGhost01 → Strings01 → SoftGhost02 →
 * SoftGhost01 → NoGhost01 → Piano01 → 03 → 02, so successive hits step the sound through nine
 * changes.
 */
using UnityEngine;

public class SoundOnProjectile : MonoBehaviour
{
    void OnCollisionEnter( Collision collision )
    {
        if (gameObject.name != "projectile_sniper")
        {
            // Expects an AudioSource with a clip assigned, since the clip's name is read right
            // away. Names are compared exactly, without extensions.
            AudioSource audioSource = gameObject.GetComponent<AudioSource>();

            // Advance to next clip
            if (audioSource.clip.name == "8bitChurch03Trimmed")
                audioSource.clip = (AudioClip)Resources.Load("fx mp3 british trimmed/8bitChurch02Trimmed");
            else
            if (audioSource.clip.name == "8bitChurchPiano01Trimmed")
                audioSource.clip = (AudioClip)Resources.Load("fx mp3 british trimmed/8bitChurch03Trimmed");
            else
            if (audioSource.clip.name == "8bitChurchNoGhost01Trimmed")
                audioSource.clip = (AudioClip)Resources.Load("fx mp3 british trimmed/8bitChurchPiano01Trimmed");
            else
            if (audioSource.clip.name == "8bitChurchSoftGhost01Trimmed")
                audioSource.clip = (AudioClip)Resources.Load("fx mp3 british trimmed/8bitChurchNoGhost01Trimmed");
            else
            if (audioSource.clip.name == "8bitChurchSoftGhost02Trimmed")
                audioSource.clip = (AudioClip)Resources.Load("fx mp3 british trimmed/8bitChurchSoftGhost01Trimmed");
            else
            if (audioSource.clip.name == "8bitChurchStrings01Trimmed")
                audioSource.clip = (AudioClip)Resources.Load("fx mp3 british trimmed/8bitChurchSoftGhost02Trimmed");
            else
            if (audioSource.clip.name == "8bitChurchStringsNoGhost01Trimmed")
                audioSource.clip = (AudioClip)Resources.Load("fx mp3 british trimmed/8bitChurchStrings01Trimmed");
            else
            if (audioSource.clip.name == "8bitChurchStringsNoGhost02Trimmed")
                audioSource.clip = (AudioClip)Resources.Load("fx mp3 british trimmed/8bitChurchStringsNoGhost01Trimmed");
            else
            if (audioSource.clip.name == "8bitChurch01Trimmed")		// loop from the beginning
                audioSource.clip = (AudioClip)Resources.Load("fx mp3 british trimmed/8bitChurchStringsNoGhost02Trimmed");

            // Plays whichever clip is now set. A name that matches no branch, such as
            // 8bitChurch02Trimmed, keeps its clip and plays it again.
            audioSource.Play();
        }
    }
}
