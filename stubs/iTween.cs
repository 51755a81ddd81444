// Stand-in for iTween: with no frames, a move ends at once.
using System.Collections;
using UnityEngine;

public class iTween
{
    public enum EaseType { easeOutCubic }

    public static Hashtable Hash(params object[] args)
    {
        Hashtable hash = new();
        for (int i = 0; i < args.Length; i += 2) hash[args[i]] = args[i + 1];
        return hash;
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        Vector3 position = target.transform.position;
        // Reads only x, y and z; iTween also uses keys such as time and easetype.
        target.transform.position = new Vector3(Get(args, "x", position.x), Get(args, "y", position.y), Get(args, "z", position.z));
    }

    static float Get(Hashtable args, string key, float current) => args.ContainsKey(key) ? (float)args[key] : current;
}
