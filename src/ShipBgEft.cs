/*
 * Cycles m_BG through m_Sprite, advancing one frame each time the accumulated time passes m_Time
 * and wrapping back to index 0. OnEft shows or hides it.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShipBgEft : MonoBehaviour
{
	public Image m_BG;

	public Sprite[] m_Sprite;

	public int m_Idx;

	public float m_Time;

	public float m_UseTime;

	private void Start()
	{
	}

	private void Update()
	{
		this.m_UseTime += Time.deltaTime;
		if (this.m_Time < this.m_UseTime)
		{
			this.m_UseTime = 0f;
			this.m_Idx++;
			if (this.m_Idx >= this.m_Sprite.Length)
			{
				this.m_Idx = 0;
			}
		}
		this.m_BG.sprite = this.m_Sprite[this.m_Idx];
	}

	public void OnEft(bool isOn)
	{
		base.gameObject.SetActive(isOn);
	}
}
