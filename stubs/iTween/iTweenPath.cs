// Stand-in for iTween's path editor component: a named list of points that a MoveTo "path" follows.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class iTweenPath : MonoBehaviour
{
    public string pathName = "";
    public List<Vector3> nodes = new List<Vector3>();

    /// <summary>The nodes of the live path of that name, or null.</summary>
    public static Vector3[] GetPath(string requestedName)
    {
        var found = FindObjectsOfType<iTweenPath>().FirstOrDefault(p => p.pathName == requestedName);
        return found == null ? null : found.nodes.ToArray();
    }
}
