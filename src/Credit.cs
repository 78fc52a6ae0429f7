/*
 * Shows a credit amount as plain decimal text in a UI label.
 */
using UnityEngine.UI;
using UnityEngine;

public class Credit : MonoBehaviour {

    public Text m_Text;

    public void SetText(int credit)
    {
        m_Text.text = credit.ToString();
    }
}
