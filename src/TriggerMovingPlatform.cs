using UnityEngine;
using System.Collections;

public class TriggerMovingPlatform : LevelSaveable
{
    public TriggerMovingPlatformTrig trigger;
    public float timeFromTo;
    public Transform position2;

    public override void Startup()
    {
        base.Startup();
    }

    public void TriggerHit(bool on)
    {
        if (on)
        {
            // iTween moves the whole platform over timeFromTo seconds toward position2.
            iTween.MoveTo(transform.gameObject, position2.position, timeFromTo);
        }
        else
        {
            // Returns toward the platform's current localPosition, passed as a world position to
            // MoveTo.
            iTween.MoveTo(transform.gameObject, transform.localPosition, timeFromTo);
        }
    }

    public override void SetData(Hashtable h)
    {
        if (h != null)
        {
            // Only the trigger's state is restored from the saved hash.
            trigger.SetData(HashUtil.GetHash(h, "trigger"));
        }
    }
}
