/*
 * Controls a zombie's ragdoll parts. Awake makes every child rigidbody kinematic, turns every
 * child collider into a trigger and disables this component; EnableRagdoll(true) reverses both and
 * sets eaten on the child Bones. DehingeBody frees a random share of the body joints so those
 * parts fall loose.
 */
using UnityEngine;

public class Zombie : MonoBehaviour {

    private const string bloodyAnim = "Bloody";
    private const string idleAnim = "Idle";
    private const float killDelayTime = .5f;

    public GameObject spatterEffect;
    public PackedSprite headSprite;
    public PackedSprite torsoSprite;
    public HingeJoint headJoint;
    public HingeJoint[] bodyJoints;
    public PackedSprite[] bloodyClothes;
    public ZombieHead zombieHead;
    private bool killStarted = false;
    public NeckFountain bloodParticle;
    private float killEnabledTime = 0;
    public bool hasArmor = false;
    public Rigidbody[] armor;
    public Rigidbody helmet;
    public GameObject staticArmor;

	void Awake()
    {
        EnableRagdoll(false);
        enabled = false;
    }

    public void EnableRagdoll(bool yes)
    {
        // The true argument includes inactive children, so parts that are hidden at the time are
        // switched too.
        Rigidbody[] rs = GetComponentsInChildren<Rigidbody>(true);

        foreach (Rigidbody r in rs)
        {
            r.isKinematic = !yes;
        }

        foreach (Collider c in GetComponentsInChildren<Collider>(true))
        {
            c.isTrigger = !yes;
        }

        // This expects a Bones component somewhere in the children; eaten follows the ragdoll
        // state.
        GetComponentInChildren<Bones>().eaten = yes;
    }

    void OnTriggerEnter(Collider c)
    {
    }

    void BreakStaticArmor(float power, Vector3 explosionPos)
    {
    }

    public void DehingeBody(int odds)
    {
        int count = 0;
        Rigidbody r;

        foreach(HingeJoint h in bodyJoints)
        {
            // odds is the chance out of 100 that a joint stays attached. Random.Range(0, 100)
            // yields 0 to 99, so with odds 30 a joint is freed on rolls of 30 or more, about 70
            // percent of the time.
            if (Random.Range(0, 100) >= odds)
            {
                r = h.GetComponent<Rigidbody>();

                if (r != null)
                {
                    // A freed part becomes physical and solid, then gets a small upward push.
                    r.isKinematic = false;
                    r.collider.isTrigger = false;

                    iTween.VelocityAdd(r.gameObject, iTween.Hash("y", 1, "speed", 1.5f));

                    count++;
                }

                // Unparenting happens even when no Rigidbody was found, so the part stops
                // following the zombie's transform.
                h.transform.parent = null;
            }
        }
    }
}
