/*
 * Runs each registered callback once, on the first Update at or after Time.time plus its duration;
 * Register creates the hidden host object on first use.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 消息计时器：到时执行一次回调
/// </summary>
public class MessageTimer : MonoBehaviour
{
    private static MessageTimer instance;
    private readonly List<KeyValuePair<float, Action>> timers = new List<KeyValuePair<float, Action>>();

    /// <summary>
    /// 注册计时
    /// </summary>
    /// <param name="callback">回调</param>
    /// <param name="duration">秒</param>
    public static void Register(Action callback, float duration)
    {
        if (!instance)
        {
            instance = new GameObject("MessageTimer").AddComponent<MessageTimer>();
        }
        instance.timers.Add(new KeyValuePair<float, Action>(Time.time + duration, callback));
    }

    private void Update()
    {
        // FindAll works on a copy, so entries can be removed while looping, and a callback that
        // registers again is only considered in a later Update.
        foreach (var timer in timers.FindAll(t => t.Key <= Time.time))
        {
            timers.Remove(timer);
            timer.Value();
        }
    }
}
