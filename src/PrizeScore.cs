/*
 * Pulses a prize number text's alpha between 0.5 and 1 on every frame while it is shown. SetOnText
 * activates it with a value, and OffText resets it to "0" and hides it.
 */
using SJUtil;
using UnityEngine;
using UnityEngine.UI;

public class PrizeScore : MonoBehaviour
{
	public Text m_PrizeScoreText;

	public bool m_IsWhite;

	private void Start()
	{
	}

	private void Update()
	{
		Color color = this.m_PrizeScoreText.color;
		if (this.m_IsWhite)
		{
			color.a = SJUtil.SJUtil.MoveValue_float(color.a, 1f, Time.deltaTime * 3f);
		}
		else
		{
			color.a = SJUtil.SJUtil.MoveValue_float(color.a, 0.5f, Time.deltaTime * 3f);
		}
		// Fading starts only when alpha reaches exactly 1, and brightening starts again at 0.5 or
		// below.
		if (color.a == 1f)
		{
			this.m_IsWhite = false;
		}
		else if (color.a <= 0.5f)
		{
			this.m_IsWhite = true;
		}
		this.m_PrizeScoreText.color = color;
	}

	public void SetOnText(int val)
	{
		base.gameObject.SetActive(true);
		this.m_PrizeScoreText.text = val.ToString();
	}

	public void OffText()
	{
		this.m_PrizeScoreText.text = "0";
		base.gameObject.SetActive(false);
	}
}
