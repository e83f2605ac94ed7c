/*
 * Shows timed on-screen notices. AddMessage finds a canvas, trying the cloned one first, then the
 * plain one, and otherwise instantiating one from Resources. It then finds or creates a MessageBox
 * under that canvas. LoadText adds a MessageText entry to that box, records its Animator in the
 * shared list and schedules PlayDestroyAnim after the given duration. The static canvas and
 * messageBox fields keep their values between calls.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 公告板 v2.0
/// </summary>
public class MessageBoxV2
{
    public static MessageBoxV2 instance;                                       // 单例
    public static List<Animator> messageList = new List<Animator>();           // 消息列表
    private static GameObject canvas;                                          // 画布
    private static GameObject messageBox;                                      // 公告板

    /// <summary>
    /// Lazily creates the single instance on first read; all working members are static and do not
    /// need it.
    /// </summary>
    public static MessageBoxV2 Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new MessageBoxV2();
            }

            return instance;
        }
    }

    /// <summary>
    /// 添加消息
    /// </summary>
    /// <param name="message">消息文本</param>
    /// <param name="duration">默认3秒</param>
    public static void AddMessage(string message, float duration = 3f)
    {
        // 寻找场景中的画布
        canvas = GameObject.Find("Canvas(Clone)");
        if (null == canvas)
        {
            canvas = GameObject.Find("Canvas");
        }
        if (canvas)
        {
            // 判断画布下是否有 MessageBox
            if (canvas.transform.Find("MessageBox"))
            {
                messageBox = canvas.transform.Find("MessageBox").gameObject;
            }

            if (null == messageBox)
            {
                // 画布下没有 MessageBox 则实例化一个，且把 MessageBox 的父物体设置为画布
                messageBox = Object.Instantiate(Resources.Load<GameObject>("MessageBox"), canvas.transform);
            }
            int childCount = canvas.transform.childCount;
            // Moving the box to the last child index makes it draw above its siblings; with 4
            // children it goes to index 3.
            messageBox.transform.SetSiblingIndex(childCount - 1);
        }
        if (!canvas)
        {
            // 画布没找到 = 没实例化出来，则直接实例化画布
            canvas = Object.Instantiate(Resources.Load<GameObject>("Canvas"));
            messageBox = canvas.transform.Find("MessageBox").gameObject;
        }

        if (canvas)
        {
            // 有画布
            if (messageBox)
            {
                // 有公告板才弹出
                Text messageText = LoadText(duration);
                messageText.text = message;
            }
            else
            {
                Debug.LogError("Canvas下没有MessageBox");
            }
        }
        else
        {
            Debug.LogError("场景中没有名为Canvas的画布");
        }
    }

    // 加载消息
    private static Text LoadText(float duration)
    {
        GameObject messageObject = Object.Instantiate(Resources.Load<GameObject>("MessageText"), messageBox.transform);
        messageObject.transform.localPosition = Vector3.zero;
        Animator animator = messageObject.GetComponent<Animator>();
        messageList.Add(animator);
        // The lambda captures this message's own Animator, so each timer removes only the entry it
        // created.
        MessageTimer.Register(() => PlayDestroyAnim(animator), duration);
        // The Text component sits two levels down, on the first child of the entry's first child.
        return messageObject.transform.GetChild(0).GetChild(0).GetComponent<Text>();
    }

    /// <summary>
    /// 播放销毁动画（画布已销毁时只移出列表）
    /// </summary>
    public static void PlayDestroyAnim(Animator animator)
    {
        // Removal happens before the null check, so entries whose objects are already destroyed
        // still leave the list.
        messageList.Remove(animator);
        if (!animator) return;
        animator.SetTrigger("destroy");
        // The 0.5-second delay gives the destroy animation time to play before the object is
        // removed.
        GameObject.Destroy(animator.gameObject, 0.5f);
    }
}
