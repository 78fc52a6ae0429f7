using UnityEngine;

public class LoadingScene : MonoBehaviour {

	// Use this for initialization
	void Awake () {

        // Awake runs before Start, so the 1280x720 full-screen mode is set before the next scene
        // begins loading.
        Screen.SetResolution(1280, 720, true);

    }
	
	void Start () {
        // The load is not awaited. Unity switches to "Slot" by itself when loading finishes, which
        // replaces this scene.
        UnityEngine.SceneManagement.SceneManager.LoadSceneAsync("Slot");
    }

	// Update is called once per frame
	void Update () {

	}
}
