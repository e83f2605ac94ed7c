/*
 * Opens and closes a dialog with tweens. On start, the sibling "UI" grows from a tenth of its size
 * while this backdrop image fades to half alpha. When the tween finishes, any mouse button held
 * over the backdrop shrinks the UI, fades the backdrop out and destroys the parent. The
 * GameObject's name holds the state between these steps.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.EventSystems;
using LitJson;
using System;

public class CommonDialog : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    float tweenDuration = 0.4f;
    Image dialogImage;
    bool isPointerInside;

    private void Start()
    {
        // Multiplies the current scale, so a UI at scale 1 starts at 0.1 and tweens back to 1.
        transform.parent.Find("UI").localScale *= 0.1f;
        transform.parent.Find("UI").DOScale(new Vector3(1, 1, 1), tweenDuration).OnComplete(() =>
        {
            name = "over";
        });

        GetComponent<Image>().DOFade(0.5f, tweenDuration);
    }



    private void Update()
    {
        // Closing is ignored until the opening tween has renamed the object to "over".
        if (name.Equals("over"))
        {
            if (isPointerInside)
            {//触发弹窗关闭
                if (Input.GetMouseButton(0) || Input.GetMouseButton(1) || Input.GetMouseButton(2))
                {
                    // Renaming first stops later frames from restarting the close tweens while
                    // they run.
                    name = "overEnd";
                    transform.parent.Find("UI").DOScale(new Vector3(0.1f, 0.1f, 0.1f), tweenDuration).OnComplete(() =>
                    {
                        Destroy(transform.parent.gameObject);
                    });

                    GetComponent<Image>().DOFade(0f, tweenDuration);
                }
            }
        }
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        isPointerInside = true;
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        isPointerInside = false;
    }
}
