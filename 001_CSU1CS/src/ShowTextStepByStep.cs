/*
 * Reveals a string on the Text a few characters at a time over showTime seconds. SetText resets
 * the timer, and Update grows the visible prefix; once the full string is shown it clears content
 * so Update stops.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 文本渐进显示
/// </summary>
[RequireComponent(typeof(Text))]
public class ShowTextStepByStep : MonoBehaviour
{
    public float showTime;
    float timeCilp;
    float timer;
    Text text;
    string content = string.Empty;
    public void SetText(string _content)
    {
        SetText(_content, showTime);
    }
    public void SetText(string _content, float _time)
    {
        content = _content;
        showTime = _time;

        //init
        timer = 0;
        // Time per character; for example 2 seconds over 10 characters gives 0.2 seconds each.
        timeCilp = _time / _content.Length;
    }

    void OnEnable()
    {
        text = this.transform.GetComponent<Text>();
    }

    void Update()
    {
        if (content.Length <= 0) return;

        timer += Time.deltaTime;
        // Ceiling shows the first character on the first frame; timer 0.25 with a clip of 0.2
        // gives 2 characters, and a clip of 0 shows everything at once.
        int curLen = timeCilp > 0 ? (int)System.Math.Ceiling((timer / timeCilp)) : content.Length;
        if (curLen >= content.Length)
        {
            text.text = content;
            content = string.Empty;

            timeCilp = 0;
            timer = 0;
            return;
        }

        text.text = content.Substring(0, curLen);
    }


}
