/*
 * Shows or hides a prize effect by toggling its GameObject active.
 */
using UnityEngine;

public class SlotPrizeEft : MonoBehaviour
{
	public Animator m_Animator;

	private void Start()
	{
	}

	public void OnOffEft(bool onOff)
	{
		base.gameObject.SetActive(onOff);
	}
}
