namespace mat
{
	// The physics layers set from scripts
	public enum UnityLayer
	{
		GroundPhysical = 12
	}
}
