// Stand-in for the game's analytics: no analytics service is reachable, so events go to the log.
using UnityEngine;

public class GAManager : SingeltonBase<GAManager>
{
    public void LogDesignEvent(string eventName)
    {
        Debug.Log("Design event: " + eventName);
    }
}
