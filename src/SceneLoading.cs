/*
 * Loads the scene named Main in the background and, each frame, shows its load progress times 1.5
 * on the slider.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class SceneLoading : MonoBehaviour
{
    public Slider progressBar;
    private AsyncOperation async;

    IEnumerator Start() 
    {
        async = Application.LoadLevelAsync("Main");
        yield return async;
        Debug.Log("Loading complete");
    }

    void Update()
    {
        progressBar.value = async.progress * 1.5f;
    }
}
