// A small working replacement for the parts of NGUI that the scripts use: a label's text, and
// TweenPosition, which moves an object to a position over a number of seconds of frames.
using System;
using UnityEngine;

public class UILabel : MonoBehaviour
{
    public string text;
}

public class TweenPosition : MonoBehaviour
{
    public Vector3 from, to;
    public float duration;
    float factor;

    public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
    {
        var tween = go.GetComponent<TweenPosition>() ?? go.AddComponent<TweenPosition>();
        tween.from = go.transform.position;
        tween.to = pos;
        tween.duration = duration;
        tween.factor = 0;
        tween.enabled = true;
        return tween;
    }

    void Update()
    {
        factor = duration > 0 ? Math.Min(factor + Time.deltaTime / duration, 1) : 1;
        transform.position = Vector3.Lerp(from, to, factor);
        if (factor >= 1)
        {
            enabled = false;
        }
    }
}
