using UnityEngine;

public partial class GRGameCenter : MonoBehaviour 
{
	public static bool isFirstStart = true;	
}
