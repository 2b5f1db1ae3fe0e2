/*
 * Starts loading the scene named by globe.next_scene in the background as soon as this object
 * starts, and caches the scene manager from SMGameEnvironment.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class loadingscene : MonoBehaviour
{

    private AsyncOperation asyncOperation;
    private SMSceneManager sceneManager;

    // Use this for initialization
    void Start()
    {
        StartCoroutine(load());
        sceneManager = SMGameEnvironment.Instance.SceneManager;
    }

    // Update is called once per frame
    void Update()
    {

    }

    IEnumerator load()
    {

        // Yielding on the operation resumes the coroutine once loading finishes, and
        // asyncOperation keeps the handle.
        yield return asyncOperation = Application.LoadLevelAsync(globe.next_scene);
    }




}
