/*
 * Moves this object to position2 over timeFromTo seconds with iTween when TriggerHit(true) is
 * called. TriggerHit(false) moves it back to where it stood at the last outward call. Saved data
 * is passed only to the linked trigger.
 */
using UnityEngine;
using System.Collections;

public class TriggerMovingPlatform : LevelSaveable
{
    public TriggerMovingPlatformTrig trigger;
    public float timeFromTo;
    public Transform position2;
    private Vector3 position1;

    public override void Startup()
    {
        base.Startup();
    }

    public void TriggerHit(bool on)
    {
        if (on)
        {
            // The start point is recorded again on each outward move.
            position1 = transform.position;
            iTween.MoveTo(transform.gameObject, position2.position, timeFromTo);
        }
        else
        {
            // Returns to where the platform stood before it moved out.
            iTween.MoveTo(transform.gameObject, position1, timeFromTo);
        }
    }

    public override void SetData(Hashtable h)
    {
        if (h != null)
        {
            // A null table is ignored; otherwise the "trigger" sub-table goes to the trigger's own
            // SetData.
            trigger.SetData(HashUtil.GetHash(h, "trigger"));
        }
    }
}
