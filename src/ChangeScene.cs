/*
 * Plays an exit animation, waits three seconds so it can finish, then loads the scene whose build
 * index Start read from the SceneIndex preference; calling Loadd starts the sequence.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

public class ChangeScene : MonoBehaviour
{
    public int sceneIndex;
    public Animator animator;
	void Start ()
    {
        sceneIndex = PlayerPrefs.GetInt("SceneIndex");
	}
    public void Loadd()
    {
        StartCoroutine(LoadSceneAfterTransition());
    }
	// Update is called once per frame
	void Update () {
		
	}

    IEnumerator LoadSceneAfterTransition()
    {
        animator.SetBool("animateOut", true);
        yield return new WaitForSeconds(3f);
        SceneManager.LoadScene(sceneIndex);
    }
}
