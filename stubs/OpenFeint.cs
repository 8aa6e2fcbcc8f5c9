// Stand-in for the OpenFeint plugin (a social gaming service): no service stands behind it; it keeps
// the achievements submitted.
using System.Collections.Generic;

public static class OpenFeint
{
	public static readonly List<string> achievements = new List<string>();

	public static void SubmitGameCenterAchievement(string id) { achievements.Add(id); }
}
