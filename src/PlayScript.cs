/*
 * Runs one burger-stacking level: Start picks or restores an ingredient order, shows it on the
 * order canvas and clears shared PlayerPrefs flags, then Playgame hides the order and opens play.
 * Each frame, Update moves BurgerBase to the pointer's x position, spawns at most one random item
 * at one of four points every 1.2 s, and polls the LevelCond key to show the success or failure
 * canvas. Button handlers reload scene 1 with Replay set to 0 (Next) or 1 (RestartButton), or load
 * scene 0 after a one-second wait (Home, GoHome). State that must outlive a scene load is kept in
 * PlayerPrefs keys such as LevelNo, Replay, Music and the N* order counts.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class PlayScript : MonoBehaviour
{
    public GameObject OrderCanva, GameBg, FailureCanva, SuccessCanva;
    public Text LevelNo;
    /// <summary>
    /// Order counts for this run, filled in Start from either the fresh N* keys or the saved
    /// copies; this script reads them nowhere else.
    /// </summary>
    int ham, cheese, lettuce, onion, redsauce, tomato, yellowsauce;
    public GameObject pausepanel, BurgerPos, Spider, Stone, Snail, Lvltrsncnva, lvltrsncnvastr;
    public GameObject BurgerBase, Instpos1, Instpos2, Instpos3, Instpos4, Instantiatepos;
    /// <summary>
    /// Spawned items; Update increments i before writing, so the first spawn lands at index 1 and
    /// slot 0 is not written by this script.
    /// </summary>
    public GameObject[] instantiated1;
    public Sprite SoundOn;
    public Button Sound_Button;
    public Sprite SoundOff;
    public AudioSource Clip, FailSound, SuccessSound;
    /// <summary>
    /// music mirrors the Music key at Start. levelRunning starts at 1 and drops to 0 once a result
    /// is handled, which stops spawning.
    /// </summary>
    int music, levelRunning = 1;

    /// <summary>
    /// Start overwrites this with the stored LevelNo, so the initial 36 only holds until Start
    /// runs.
    /// </summary>
    int level = 36;
    /// <summary>
    /// objectsInLayer counts spawns and is copied to the Order key on each spawn; i indexes
    /// instantiated1; spawnStarted turns 1 at the first spawn and is never reset here.
    /// </summary>
    int objectsInLayer, i, spawnStarted;
    public Text NoOfHam, NoOfCheese, NoOfOnion, NoOfLettuce, NoOfRedSauce, NoOfYellowSauce, NoOfTomato;
    public Text NoOfHamA, NoOfCheeseA, NoOfOnionA, NoOfLettuceA, NoOfRedSauceA, NoOfYellowSauceA, NoOfTomatoA;
    public GameObject Tomato, RedSauce, YellowSauce, Ham, Onion, Lettuce, CheeseSlice, BurgerUp;
    /// <summary>
    /// Spawn gate: 1 lets the next Update spawn, 0 blocks it; set by Playgame, InstantiatorPos and
    /// the result handling.
    /// </summary>
    int canSpawn;
    int randgo, randpos;
    Ray ray;
    /// <summary>
    /// Drawn once per scene start as 0 or 1; Next shows an ad only when it is 1, so about half of
    /// level advances show one.
    /// </summary>
    public int adshowrndm;
    /// <summary>
    /// Copy of the Replay key: 0 means draw a new order, 1 means repeat the saved one.
    /// </summary>
    int replay;
    /// <summary>
    /// Update sets this to 1 every frame, so the follow-the-pointer move runs on each frame.
    /// </summary>
    int movementmode;

    void Start()
    {
        PlayerPrefs.SetInt("SceneIndex", 1);
        Lvltrsncnva.SetActive(true);
        print(PlayerPrefs.GetInt("LevelNo"));
        lvltrsncnvastr.SetActive(false);
        // Clearing LevelCond here keeps a result written during the previous run from ending this
        // run on its first frame.
        PlayerPrefs.SetInt("LevelCond", 0);
        FailureCanva.SetActive(false);
        SuccessCanva.SetActive(false);
        // maxhgt is set to this same value every time the scene starts.
        PlayerPrefs.SetFloat("maxhgt", -4.28f);

        replay = PlayerPrefs.GetInt("Replay");
        music = PlayerPrefs.GetInt("Music");
        // Integer Range excludes its upper bound, so this yields only 0 or 1.
        adshowrndm = UnityEngine.Random.Range(0, 2);
        // level is read before the fix below, so on a first run the stored LevelNo becomes 1 but
        // level stays 0; both are under 5 and get the same spawn pool.
        level = PlayerPrefs.GetInt("LevelNo");

        if (PlayerPrefs.GetInt("LevelNo") == 0)
        {
            PlayerPrefs.SetInt("LevelNo", 1);
        }

        // A Music value other than 0 or 1 leaves Clip neither started nor stopped by this script.
        if (music == 1)
        {
            Clip.Play();
        }
        else if (music == 0)
        {
            Clip.Stop();
        }

        // Each count is drawn from 0..4, since the upper bound is exclusive. These fresh draws are
        // always written first; only the replay branch overwrites them.
        PlayerPrefs.SetInt("NHam", UnityEngine.Random.Range(0, 5));
        PlayerPrefs.SetInt("NCheese", UnityEngine.Random.Range(0, 5));
        PlayerPrefs.SetInt("NRedSauce", UnityEngine.Random.Range(0, 5));
        PlayerPrefs.SetInt("NYellowSauce", UnityEngine.Random.Range(0, 5));
        PlayerPrefs.SetInt("NTomato", UnityEngine.Random.Range(0, 5));
        PlayerPrefs.SetInt("NOnion", UnityEngine.Random.Range(0, 5));
        PlayerPrefs.SetInt("NLettuce", UnityEngine.Random.Range(0, 5));

        // New order: the fresh N* counts are copied into the fields and saved under the second set
        // of keys so a later replay can restore them.
        if (replay == 0)
        {
            ham = PlayerPrefs.GetInt("NHam");
            cheese = PlayerPrefs.GetInt("NCheese");
            lettuce = PlayerPrefs.GetInt("NLettuce");
            onion = PlayerPrefs.GetInt("NOnion");
            redsauce = PlayerPrefs.GetInt("NRedSauce");
            tomato = PlayerPrefs.GetInt("NTomato");
            yellowsauce = PlayerPrefs.GetInt("NYellowSauce");

            PlayerPrefs.SetInt("Hammy", ham);
            PlayerPrefs.SetInt("Cheesy", cheese);
            PlayerPrefs.SetInt("RedSaucy", redsauce);
            PlayerPrefs.SetInt("YellowSaucy", yellowsauce);
            PlayerPrefs.SetInt("Tomaty", tomato);
            PlayerPrefs.SetInt("Oniony", onion);
            PlayerPrefs.SetInt("Lettucy", lettuce);
        }
        else if (replay == 1)
        {
            // Replay: the saved copies replace the fresh draws in both the fields and the N* keys,
            // so a restarted level asks for the same order as before.
            ham = PlayerPrefs.GetInt("Hammy");
            cheese = PlayerPrefs.GetInt("Cheesy");
            lettuce = PlayerPrefs.GetInt("Lettucy");
            onion = PlayerPrefs.GetInt("Oniony");
            redsauce = PlayerPrefs.GetInt("RedSaucy");
            tomato = PlayerPrefs.GetInt("Tomaty");
            yellowsauce = PlayerPrefs.GetInt("YellowSaucy");

            PlayerPrefs.SetInt("NHam", ham);
            PlayerPrefs.SetInt("NCheese", cheese);
            PlayerPrefs.SetInt("NRedSauce", redsauce);
            PlayerPrefs.SetInt("NYellowSauce", yellowsauce);
            PlayerPrefs.SetInt("NTomato", tomato);
            PlayerPrefs.SetInt("NOnion", onion);
            PlayerPrefs.SetInt("NLettuce", lettuce);
        }

        // The labels read the N* keys after the branch above, so they show the counts of the order
        // being played. With a Replay value other than 0 or 1, they show the fresh draws and the
        // fields stay at 0.
        NoOfHam.text = PlayerPrefs.GetInt("NHam").ToString();
        NoOfCheese.text = PlayerPrefs.GetInt("NCheese").ToString();
        NoOfLettuce.text = PlayerPrefs.GetInt("NLettuce").ToString();
        NoOfOnion.text = PlayerPrefs.GetInt("NOnion").ToString();
        NoOfRedSauce.text = PlayerPrefs.GetInt("NRedSauce").ToString();
        NoOfTomato.text = PlayerPrefs.GetInt("NTomato").ToString();
        NoOfYellowSauce.text = PlayerPrefs.GetInt("NYellowSauce").ToString();

        GameBg.SetActive(false);
        OrderCanva.SetActive(true);
        // Resets the spawn counter each scene start; objectsInLayer takes it from the key, so it
        // begins at 0.
        PlayerPrefs.SetInt("Order", 0);
        objectsInLayer = PlayerPrefs.GetInt("Order");
    }


    public void Next()
    {

        // Replay 0 makes the next Start draw a new order instead of repeating the current one.
        PlayerPrefs.SetInt("Replay", 0);

        // adshowrndm was fixed in Start, so a given scene either always or never shows this ad on
        // Next.
        if (adshowrndm == 1)
        {
            Advertisement.Show();
        }
        lvltrsncnvastr.SetActive(true);
        // Advances the stored level before reloading. For example, LevelNo 4 becomes 5, and the
        // next Start reads 5, which enters the pool that adds Spider.
        PlayerPrefs.SetInt("LevelNo", PlayerPrefs.GetInt("LevelNo") + 1);
        SceneManager.LoadScene(1);
        print(PlayerPrefs.GetInt("LevelNo"));
    }

    /// <summary>
    /// Leaves the Replay key as it is, unlike Home. Playtrn also resets timeScale before its wait,
    /// so the reset after it only covers this frame.
    /// </summary>
    public void GoHome()
    {
        lvltrsncnvastr.SetActive(true);
        StartCoroutine(Playtrn());
        Time.timeScale = 1;
    }

    /// <summary>
    /// Clears Replay so a later entry into scene 1 draws a new order, then returns to scene 0 after
    /// a one-second wait.
    /// </summary>
    public void Home()
    {
        PlayerPrefs.SetInt("Replay", 0);
        lvltrsncnvastr.SetActive(true);
        StartCoroutine(Playtrn());
    }

    /// <summary>
    /// Restarting after a failure goes through a rewarded ad; RestartButton runs only if the ad
    /// reports Finished.
    /// </summary>
    public void replayfail()
    {
        ShowAd();
    }
    public void ShowAd()
    {
        // The result arrives later through AdCallbackHandler rather than as a return value.
        Advertisement.Show(new ShowOptions() { resultCallback = AdCallbackHandler });
    }

    void AdCallbackHandler(ShowResult result)
    {
        // Only a finished ad restarts the level. Skipped and failed ads just log, so the failure
        // canvas stays up and the player can try again.
        switch (result)
        {
            case ShowResult.Finished:
                RestartButton();
                break;
            case ShowResult.Skipped:
                Debug.Log("Ad Skipped");
                break;
            case ShowResult.Failed:
                Debug.Log("Ad failed");
                break;

        }
    }

    public void Playgame()
    {
        GameBg.SetActive(true);
        BurgerBase.transform.position = BurgerPos.transform.position;
        OrderCanva.SetActive(false);
        // Allows the first spawn; each spawn in Update turns canSpawn off for 1.2 s.
        canSpawn = 1;
        Lvltrsncnva.SetActive(false);
    }

    public void MusicPlay()
    {
        // The button's current sprite name decides the toggle. If the name is neither "Music" nor
        // "InkMusic", nothing changes. The chosen state is stored in Music for the next Start.
        if (Sound_Button.image.sprite.name == "Music")
        {
            Sound_Button.image.sprite = SoundOff;
            Clip.Stop();
            PlayerPrefs.SetInt("Music", 0);
        }
        else if (Sound_Button.image.sprite.name == "InkMusic")
        {
            Sound_Button.image.sprite = SoundOn;
            Clip.Play();
            PlayerPrefs.SetInt("Music", 1);
        }
    }

    public void Resume()
    {
        // Restores normal time; the pause panel is hidden after the clock runs again.
        Time.timeScale = 1;
        pausepanel.SetActive(false);
    }

    public void Pause()
    {
        // timeScale 0 also freezes the 1.2 s WaitForSeconds in InstantiatorPos, because it counts
        // scaled time.
        Time.timeScale = 0;
        pausepanel.SetActive(true);
    }

    /// <summary>
    /// Waits one second so the transition canvas switched on by the caller can show before scene 0
    /// loads.
    /// </summary>
    public IEnumerator Playtrn()
    {
        // WaitForSeconds uses scaled time, so with timeScale still 0 from Pause the wait would
        // never end and the scene would never load.
        Time.timeScale = 1;
        yield return new WaitForSeconds(1f);
        SceneManager.LoadScene(0);
    }

    public void RestartButton()
    {
        // Replay 1 makes the reloaded scene's Start restore the saved order counts instead of
        // drawing new ones.
        PlayerPrefs.SetInt("Replay", 1);
        lvltrsncnvastr.SetActive(true);
        SceneManager.LoadScene(1);
    }

    /// <summary>
    /// Spawn cooldown: the gate closes at once and reopens 1.2 s of scaled time later. If a result
    /// arrives during the wait, canSpawn is still reopened here; levelRunning is what keeps
    /// spawning off.
    /// </summary>
    public IEnumerator InstantiatorPos()
    {
        canSpawn = 0;
        yield return new WaitForSeconds(1.2f);
        canSpawn = 1;
    }

    void Update()
    {
        // The ray is rebuilt from the pointer each frame; only its origin x is used below, to
        // steer BurgerBase.
        ray = Camera.main.ScreenPointToRay(Input.mousePosition);

        // spawnStarted becomes 1 with the first spawn, and from then on the second set of order
        // labels mirrors the order counts each frame.
        if (spawnStarted == 1)
        {
            NoOfHamA.text = PlayerPrefs.GetInt("NHam").ToString();
            NoOfCheeseA.text = PlayerPrefs.GetInt("NCheese").ToString();
            NoOfLettuceA.text = PlayerPrefs.GetInt("NLettuce").ToString();
            NoOfOnionA.text = PlayerPrefs.GetInt("NOnion").ToString();
            NoOfRedSauceA.text = PlayerPrefs.GetInt("NRedSauce").ToString();
            NoOfTomatoA.text = PlayerPrefs.GetInt("NTomato").ToString();
            NoOfYellowSauceA.text = PlayerPrefs.GetInt("NYellowSauce").ToString();
        }

        // The label is rewritten every frame from the key, so it shows the stored level even after
        // Next has changed it.
        LevelNo.text = "Level No : " + PlayerPrefs.GetInt("LevelNo");

        movementmode = 1;

        // LevelCond is a one-shot signal: 1 means success, 2 means failure. Each branch resets the
        // key to 0, so the canvas, sound and stop happen once per signal.
        if (PlayerPrefs.GetInt("LevelCond") == 1)
        {
            SuccessCanva.SetActive(true);
            // Closing canSpawn and levelRunning together stops spawning at once, and keeps it
            // stopped after any cooldown coroutine that is still waiting reopens canSpawn.
            canSpawn = 0;
            Clip.Stop();
            SuccessSound.Play();
            levelRunning = 0;
            PlayerPrefs.SetInt("LevelCond", 0);
        }
        else if (PlayerPrefs.GetInt("LevelCond") == 2)
        {
            canSpawn = 0;
            levelRunning = 0;
            Clip.Stop();
            FailSound.Play();
            FailureCanva.SetActive(true);
            PlayerPrefs.SetInt("LevelCond", 0);
        }
        if (movementmode == 1)
        {
            // Only x follows the pointer; y is kept from the current position, so the base slides
            // along a horizontal line.
            BurgerBase.transform.position = new Vector2(ray.origin.x, BurgerBase.transform.position.y);
        }

        // Spawns at most one item per 1.2 s: InstantiatorPos sets canSpawn to 0 at once and back to
        // 1 after the wait, so later frames skip this block until then. levelRunning is set to 0 on
        // success or failure and never back to 1 in this script, so spawning stops for the rest of
        // the scene.
        if (canSpawn == 1 && levelRunning == 1)
        {
            spawnStarted = 1;

            StartCoroutine(InstantiatorPos());

            // level holds the level number read at Start and picks the hazard pool: below 5
            // only ingredients and the top bun (0-7), 5-9 adds Spider (8), 10-14 adds Stone (9),
            // 15 and up adds Snail (10). Range's upper bound is exclusive, so Range(0, 9) gives
            // 0..8.
            if (level < 5)
            {
                // Range(0, 4) gives 0..3, one value for each of the four cases below, so
                // Instantiatepos is set on every spawn in this branch.
                randpos = UnityEngine.Random.Range(0, 4);
                randgo = UnityEngine.Random.Range(0, 8);
                // i and objectsInLayer both go up once per spawn. After the third spawn, i is 3
                // and the Order key holds 3.
                i++;
                objectsInLayer++;
                PlayerPrefs.SetInt("Order", objectsInLayer);

                switch (randpos)
                {
                    case 0:
                        Instantiatepos = Instpos1;
                        break;
                    case 1:
                        Instantiatepos = Instpos2;
                        break;
                    case 2:
                        Instantiatepos = Instpos3;
                        break;
                    case 3:
                        Instantiatepos = Instpos4;
                        break;
                }
                // Eight outcomes, 0..7, so each ingredient and the top bun has a 1 in 8 chance per
                // spawn.
                switch (randgo)
                {
                    case 0:
                        instantiated1[i] = Instantiate(Tomato, Instantiatepos.transform.position, Quaternion.identity);
                        break;
                    case 1:
                        instantiated1[i] = Instantiate(RedSauce, Instantiatepos.transform.position, Quaternion.identity);
                        break;
                    case 2:
                        instantiated1[i] = Instantiate(YellowSauce, Instantiatepos.transform.position, Quaternion.identity);
                        break;
                    case 3:
                        instantiated1[i] = Instantiate(Onion, Instantiatepos.transform.position, Quaternion.identity);
                        break;
                    case 4:
                        instantiated1[i] = Instantiate(Ham, Instantiatepos.transform.position, Quaternion.identity);
                        break;
                    case 5:
                        instantiated1[i] = Instantiate(CheeseSlice, Instantiatepos.transform.position, Quaternion.identity);
                        break;
                    case 6:
                        instantiated1[i] = Instantiate(Lettuce, Instantiatepos.transform.position, Quaternion.identity);
                        break;
                    case 7:
                        instantiated1[i] = Instantiate(BurgerUp, Instantiatepos.transform.position, Quaternion.identity);
                        break;
                }
            }
            else if (level >= 5 && level < 10)
            {
                randpos = UnityEngine.Random.Range(0, 4);
                // Nine outcomes, 0..8. For example, at level 7 a draw of 8 spawns a Spider at the
                // point randpos picked.
                randgo = UnityEngine.Random.Range(0, 9);
                i++;
                objectsInLayer++;

                // Each branch updates the Order key with the same spawn count, whatever item is
                // drawn.
                PlayerPrefs.SetInt("Order", objectsInLayer);

                switch (randpos)
                {
                    case 0:
                        Instantiatepos = Instpos1;
                        break;
                    case 1:
                        Instantiatepos = Instpos2;
                        break;
                    case 2:
                        Instantiatepos = Instpos3;
                        break;
                    case 3:
                        Instantiatepos = Instpos4;
                        break;
                }
                switch (randgo)
                {
                    case 0:
                        instantiated1[i] = Instantiate(Tomato, Instantiatepos.transform.position, Quaternion.identity);
                        break;
                    case 1:
                        instantiated1[i] = Instantiate(RedSauce, Instantiatepos.transform.position, Quaternion.identity);
                        break;
                    case 2:
                        instantiated1[i] = Instantiate(YellowSauce, Instantiatepos.transform.position, Quaternion.identity);
                        break;
                    case 3:
                        instantiated1[i] = Instantiate(Onion, Instantiatepos.transform.position, Quaternion.identity);
                        break;
                    case 4:
                        instantiated1[i] = Instantiate(Ham, Instantiatepos.transform.position, Quaternion.identity);
                        break;
                    case 5:
                        instantiated1[i] = Instantiate(CheeseSlice, Instantiatepos.transform.position, Quaternion.identity);
                        break;
                    case 6:
                        instantiated1[i] = Instantiate(Lettuce, Instantiatepos.transform.position, Quaternion.identity);
                        break;
                    case 7:
                        instantiated1[i] = Instantiate(BurgerUp, Instantiatepos.transform.position, Quaternion.identity);
                        break;
                    case 8:
                        instantiated1[i] = Instantiate(Spider, Instantiatepos.transform.position, Quaternion.identity);
                        break;
                }
            }
            else if (level >= 10 && level < 15)
            {
                randpos = UnityEngine.Random.Range(0, 4);
                // Ten outcomes, 0..9. At level 12, a draw of 9 spawns a Stone and a draw of 8 a
                // Spider.
                randgo = UnityEngine.Random.Range(0, 10);
                i++;
                objectsInLayer++;
                PlayerPrefs.SetInt("Order", objectsInLayer);

                switch (randpos)
                {
                    case 0:
                        Instantiatepos = Instpos1;
                        break;
                    case 1:
                        Instantiatepos = Instpos2;
                        break;
                    case 2:
                        Instantiatepos = Instpos3;
                        break;
                    case 3:
                        Instantiatepos = Instpos4;
                        break;
                }
                // The cases 0..7 match the lower pools, so the ingredient odds drop from 1 in 8 to
                // 1 in 10 here.
                switch (randgo)
                {
                    case 0:
                        instantiated1[i] = Instantiate(Tomato, Instantiatepos.transform.position, Quaternion.identity);
                        break;
                    case 1:
                        instantiated1[i] = Instantiate(RedSauce, Instantiatepos.transform.position, Quaternion.identity);
                        break;
                    case 2:
                        instantiated1[i] = Instantiate(YellowSauce, Instantiatepos.transform.position, Quaternion.identity);
                        break;
                    case 3:
                        instantiated1[i] = Instantiate(Onion, Instantiatepos.transform.position, Quaternion.identity);
                        break;
                    case 4:
                        instantiated1[i] = Instantiate(Ham, Instantiatepos.transform.position, Quaternion.identity);
                        break;
                    case 5:
                        instantiated1[i] = Instantiate(CheeseSlice, Instantiatepos.transform.position, Quaternion.identity);
                        break;
                    case 6:
                        instantiated1[i] = Instantiate(Lettuce, Instantiatepos.transform.position, Quaternion.identity);
                        break;
                    case 7:
                        instantiated1[i] = Instantiate(BurgerUp, Instantiatepos.transform.position, Quaternion.identity);
                        break;
                    case 8:
                        instantiated1[i] = Instantiate(Spider, Instantiatepos.transform.position, Quaternion.identity);
                        break;
                    case 9:
                        instantiated1[i] = Instantiate(Stone, Instantiatepos.transform.position, Quaternion.identity);
                        break;
                }
            }
            else if (level >= 15)
            {
                randpos = UnityEngine.Random.Range(0, 4);
                // Eleven outcomes, 0..10, and no upper level bound, so every level from 15 upward
                // uses this pool.
                randgo = UnityEngine.Random.Range(0, 11);
                i++;
                objectsInLayer++;
                PlayerPrefs.SetInt("Order", objectsInLayer);

                switch (randpos)
                {
                    case 0:
                        Instantiatepos = Instpos1;
                        break;
                    case 1:
                        Instantiatepos = Instpos2;
                        break;
                    case 2:
                        Instantiatepos = Instpos3;
                        break;
                    case 3:
                        Instantiatepos = Instpos4;
                        break;
                }
                switch (randgo)
                {
                    case 0:
                        instantiated1[i] = Instantiate(Tomato, Instantiatepos.transform.position, Quaternion.identity);
                        break;
                    case 1:
                        instantiated1[i] = Instantiate(RedSauce, Instantiatepos.transform.position, Quaternion.identity);
                        break;
                    case 2:
                        instantiated1[i] = Instantiate(YellowSauce, Instantiatepos.transform.position, Quaternion.identity);
                        break;
                    case 3:
                        instantiated1[i] = Instantiate(Onion, Instantiatepos.transform.position, Quaternion.identity);
                        break;
                    case 4:
                        instantiated1[i] = Instantiate(Ham, Instantiatepos.transform.position, Quaternion.identity);
                        break;
                    case 5:
                        instantiated1[i] = Instantiate(CheeseSlice, Instantiatepos.transform.position, Quaternion.identity);
                        break;
                    case 6:
                        instantiated1[i] = Instantiate(Lettuce, Instantiatepos.transform.position, Quaternion.identity);
                        break;
                    case 7:
                        instantiated1[i] = Instantiate(BurgerUp, Instantiatepos.transform.position, Quaternion.identity);
                        break;
                    case 8:
                        instantiated1[i] = Instantiate(Spider, Instantiatepos.transform.position, Quaternion.identity);
                        break;
                    case 9:
                        instantiated1[i] = Instantiate(Stone, Instantiatepos.transform.position, Quaternion.identity);
                        break;
                    case 10:
                        // Snail is the last case and can only be drawn in this branch.
                        instantiated1[i] = Instantiate(Snail, Instantiatepos.transform.position, Quaternion.identity);
                        break;
                }
            }
        }
    }
}
