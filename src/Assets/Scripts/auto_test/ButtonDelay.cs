/*
 * Turns off the Button on this GameObject after each click, then turns it back on in Update once
 * the summed frame time passes `delay` seconds.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class ButtonDelay : MonoBehaviour
{
	public float delay = 1f;

	private bool isDelaying;

	private float timer;

	private Button button;

	private void Awake()
	{
		this.button = base.gameObject.GetComponent<Button>();
		this.button.onClick.AddListener(new UnityAction(this.OnClick));
	}

	private void OnClick()
	{
		this.isDelaying = true;
		this.button.enabled = false;
	}

	private void Update()
	{
		if (this.isDelaying)
		{
			this.timer += Time.deltaTime;
			// The check is strictly greater-than, and the timer is reset so the next click starts
			// from zero.
			if (this.timer > this.delay)
			{
				this.timer = 0f;
				this.button.enabled = true;
				this.isDelaying = false;
			}
		}
	}
}
