// Stand-in for NGUI: the widgets hold what NGUI would draw.
using UnityEngine;

public class UILabel : MonoBehaviour
{
    public string text;
}

public class UISprite : MonoBehaviour
{
    public float fillAmount;
}
