/*
 * Shows a combo background by using the combo count directly as an index into the sprite array.
 */
using UnityEngine.UI;
using UnityEngine;

public class ComboRate : MonoBehaviour {

    public Image m_ComboBg;
    public Sprite[] m_ComboSpr;
    // Use this for initialization
    void Start () {
		
	}

    public void SetComboImg(int comboCnt)
    {
        m_ComboBg.sprite = m_ComboSpr[comboCnt];
    }

}
