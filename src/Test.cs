/*
 * When an object tagged "Player" enters this trigger, every mesh under the root object is moved to
 * layer 25 and this collider is disabled. After 0.1 seconds, the same meshes are moved to the
 * GroundPhysical layer.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Test : MonoBehaviour
{
    void OnTriggerEnter(Collider c)
    {
        if (c.gameObject.tag == "Player")
        {
            StartCoroutine(TestGib());
        }
    }

    IEnumerator TestGib()
    {
        MeshRenderer[] renderers = transform.root.GetComponentsInChildren<MeshRenderer>(true);
        foreach (MeshRenderer m in renderers)
        {
            m.gameObject.layer = 25;
        }
        // With the collider off, later Player entries cannot start a second coroutine.
        collider.enabled = false;
        yield return new WaitForSeconds(0.1f);

        MeshRenderer[] debris = transform.root.GetComponentsInChildren<MeshRenderer>(true);
        foreach (MeshRenderer m in debris)
        {
            m.gameObject.layer = (int)mat.UnityLayer.GroundPhysical;
        }
    }
}
