using UnityEngine;

public class DrawGrid : MonoBehaviour
{
    public float gridSize;

    // Use this for initialization
    void Start()
    {

    }

    // Draw a wire grid at an object's position to aide in level building
    private void OnDrawGizmos()
    {
        Gizmos.color = new Color(1, 0, 1, 1f);

        // The grid is 20 by 20 cells starting at x = -500. With gridSize 50 the cells span x -500
        // to 450 and y 0 to 950.
        for (int i = 0; i < 20; i++)
        {
            for (int j = 0; j < 20; j++)
            {
                Gizmos.DrawWireCube(new Vector3(i * gridSize - 500, j * gridSize, 0), new Vector3(gridSize, gridSize, 64));
            }
        }
    }

}
