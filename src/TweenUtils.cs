/*
 * Finds the first group with the given name, or null when none matches.
 */
using System.Linq;

public static class TweenUtils
{
    public static TweenGroup GetGroup(TweenGroup[] groups, string name)
    {
        return groups.FirstOrDefault(g => g.name == name);
    }
}
