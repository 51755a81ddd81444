/*
 * Gives each subclass T a static Instance, set to the last one awoken.
 */
using UnityEngine;

public class SingeltonBase<T> : MonoBehaviour where T : SingeltonBase<T>
{
    public static T Instance;

    protected virtual void Awake()
    {
        Instance = (T)this;
    }
}
