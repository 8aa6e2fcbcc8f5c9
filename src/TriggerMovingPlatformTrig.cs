/*
 * Acts as a pad: any collider entering while it is idle plays "triggered" and sends the linked
 * platform out. After the platform's travel time, the pad resets its animation and sends the
 * platform back. isOn and canTrigger change together and block new entries for that whole
 * interval.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class TriggerMovingPlatformTrig : LevelSaveable
{
    public TriggerMovingPlatform trigPlatform;
    public PackedSprite ps;

    private bool isOn;
    private bool canTrigger;

    void Awake()
    {
        ps.PlayAnim("untriggered");
        isOn = false;
        canTrigger = true;
    }

    void OnTriggerEnter(Collider c)
    {
        if (!isOn && canTrigger)
        {
            ps.PlayAnim("triggered");
            trigPlatform.TriggerHit(true);
            // StartCoroutine runs TurnOn up to its first yield at once, so both flags are set
            // before another trigger event can be handled.
            StartCoroutine(TurnOn());
        }
    }

    IEnumerator TurnOn()
    {
        isOn = true;
        canTrigger = false;
        // The wait matches the outward travel time, so the return starts when the outward tween
        // should be done.
        yield return new WaitForSeconds(trigPlatform.timeFromTo);
        isOn = false;
        canTrigger = true;
        ps.PlayAnim("untriggered");
        trigPlatform.TriggerHit(false);
    }
}
