// Stand-in for the ad network: there is none here, so no rewarded video is ever shown or rewarded.
using UnityEngine;

public class AdsManager : SingeltonBase<AdsManager>
{
    public void ShowRewardedVideo()
    {
        Debug.Log("No rewarded video available");
    }
}
