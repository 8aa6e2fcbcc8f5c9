using UnityEngine;

public class MoveTarget : MonoBehaviour
{
    public GameObject matchPosition;

    public MoveTarget()
    {
    }

    // Update is called once per frame
    private void Update()
    {
    }
}
