// Stand-in for NGUI: the widget and the call that XmlTest uses.
using UnityEngine;

public class UITexture : MonoBehaviour
{
    public Material material;
}

public static class NGUITools
{
    // NGUI adds the widget on a new child object; this stand-in adds it to the object itself.
    public static T AddWidget<T>(GameObject go) where T : MonoBehaviour, new() => go.AddComponent<T>();
}
