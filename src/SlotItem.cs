/*
 * One result cell. SetInfo shows a symbol's sprite and keeps its info for match checks. OnEft
 * shows the prize effect and starts a pulsing scale that Update drives until OffEft resets it.
 */
using UnityEngine;
using UnityEngine.UI;

public class SlotItem : MonoBehaviour
{
	public Image m_Img;

	public SlotPrizeEft m_Eft;

	public bool m_IsScale;

	public SlotInfo m_Info;

	public Vector3 m_ScaleSize = new Vector3(1.3f, 1.3f, 1.3f);

	public float m_ScaleTime = 2f;

	public float m_ScaleSpeed = 0.7f;

	public bool m_IsUp = true;

	private void Start()
	{
	}

	public void SetInfo(SlotInfo info)
	{
		this.m_Img.sprite = info.m_Spr;
		this.m_Info = info;
	}

	public SlotInfo GetInfo()
	{
		return this.m_Info;
	}

	public void OnEft()
	{
		this.m_Eft.OnOffEft(true);
		this.m_IsScale = true;
	}

	private void Update()
	{
		if (this.m_IsScale)
		{
			this.Scale();
		}
	}

	public void OffEft()
	{
		this.m_Eft.OnOffEft(false);
		base.transform.localScale = Vector3.one;
		this.m_IsScale = false;
	}

	/// <summary>
	/// Grows toward m_ScaleSize, shrinks toward half of it once that size is reached exactly, and
	/// grows again once x is 1 or less. With the defaults it pulses between about 1 and 1.3.
	/// </summary>
	public void Scale()
	{
		if (base.transform.localScale == this.m_ScaleSize)
		{
			this.m_IsUp = false;
		}
		else if (base.transform.localScale.x <= Vector3.one.x)
		{
			this.m_IsUp = true;
		}
		if (this.m_IsUp)
		{
			base.transform.localScale = Vector3.MoveTowards(base.transform.localScale, this.m_ScaleSize, Time.deltaTime * this.m_ScaleSpeed);
		}
		else
		{
			base.transform.localScale = Vector3.MoveTowards(base.transform.localScale, this.m_ScaleSize * 0.5f, Time.deltaTime * this.m_ScaleSpeed);
		}
	}
}
