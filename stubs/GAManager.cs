// Stand-in for the analytics service, not reachable here: events go to the log.
using UnityEngine;

public class GAManager : SingeltonBase<GAManager>
{
    public void LogDesignEvent(string eventName) => Debug.Log("Design event: " + eventName);
}
