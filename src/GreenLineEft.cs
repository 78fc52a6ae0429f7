/*
 * Toggles three line-effect objects by index, resetting each one's playbackTime to 0 before
 * showing or hiding it.
 */
using UnityEngine;

public class GreenLineEft : MonoBehaviour {

    public Animator m_FirstLineAni = null;
    public Animator m_SecondLineAni = null;
    public Animator m_ThirdLineAni = null;
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // The keyboard hooks reach only index 0: A hides the first line and B shows it.
        if (Input.GetKeyDown(KeyCode.A))
        {
            OnoffLineEft(0, false);
        }
        if (Input.GetKeyDown(KeyCode.B))
        {
            OnoffLineEft(0, true);
        }

    }

    public void OnoffLineEft(int idx, bool isOn)
    {
        // Indexes outside 0 to 2 match no case and change nothing.
        switch (idx)
        {
            case 0:        //0
                m_FirstLineAni.playbackTime = 0;
                m_FirstLineAni.gameObject.SetActive(isOn);
                break;
            case 1:         //1
                m_SecondLineAni.playbackTime = 0;
                m_SecondLineAni.gameObject.SetActive(isOn);
                break;
            case 2:
                m_ThirdLineAni.playbackTime = 0;
                m_ThirdLineAni.gameObject.SetActive(isOn);
                break;
        }
    }
}
