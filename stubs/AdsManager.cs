// Stand-in for the ad network, not reachable here: no video, no reward.
using UnityEngine;

public class AdsManager : SingeltonBase<AdsManager>
{
    public void ShowRewardedVideo() => Debug.Log("No rewarded video available");
}
