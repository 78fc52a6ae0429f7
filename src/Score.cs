/*
 * Shows an integer score in a UI Text as its decimal string.
 */
using UnityEngine;
using UnityEngine.UI;

public class Score : MonoBehaviour
{
	public Text m_ScoreText;

	private void Start()
	{
	}

	public void SetText(int score)
	{
		this.m_ScoreText.text = score.ToString();
	}
}
