/*
 * Handles menu buttons: showing and hiding the side menu, opening two social pages, quitting,
 * showing an ad, toggling music, and starting play by showing the transition canvas and loading
 * scene index 1 one second later.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Collections;
using UnityEngine.Advertisements;

public class Ingametransitions : MonoBehaviour
{
    public GameObject SideMenu;
    public GameObject SideButton;
    public Button Sound_Button;
    public AudioSource Sound;
    public Sprite SoundOn;
    public GameObject lvltrnscanva;
    public Sprite SoundOff;
    // Use this for initialization
    void Start()
    {
        SideMenu.SetActive(false);
        // Music is reset to on each time this scene starts, whatever was stored before.
        PlayerPrefs.SetInt("Music", 1);
    }
    public void Twitter()
    {
        Application.OpenURL("https://twitter.com/examplestudio");
    }
    public void Facebook()
    {
        Application.OpenURL("https://facebook.com/examplestudio");
    }
    public void Sidemenuon()
    {
        SideButton.SetActive(false);
        SideMenu.SetActive(true);
    }
    IEnumerator LoadGameAfterTransition()
    {
        yield return new WaitForSeconds(1f);
        SceneManager.LoadScene(1);
    }
    public void Play()
    {
        lvltrnscanva.SetActive(true);
        StartCoroutine(LoadGameAfterTransition());
    }
    public void Exit()
    {
        Application.Quit();
    }
    public void AddSHow()
    {
        Advertisement.Show();
    }
    public void SideButtonon()
    {
        SideButton.SetActive(true);
        SideMenu.SetActive(false);
    }
    public void SoundChange()
    {
        // The toggle goes by the current sprite's asset name, so it alternates only if SoundOn is
        // named Music and SoundOff is named InkMusic; any other name makes a click do nothing.
        if (Sound_Button.image.sprite.name == "Music")
        {
            Sound_Button.image.sprite = SoundOff;
            Sound.Stop();
            PlayerPrefs.SetInt("Music", 0);
        }
        else if (Sound_Button.image.sprite.name == "InkMusic")
        {
            Sound_Button.image.sprite = SoundOn;
            Sound.Play();
            PlayerPrefs.SetInt("Music", 1);

        }
    }
    void Update()
    {

    }
}
