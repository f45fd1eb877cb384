/*
 * Drives one falling burger piece and shares stack state with the other pieces through
 * PlayerPrefs. Update pushes it down at a fixed speed until OnTriggerEnter finds it touching the
 * base or an ingredient no lower than one unit under the stored stack top. It then locks over the
 * burger, becomes the new top and lowers its kind's remaining count. A solid hit on the stack
 * before that is a miss: the piece gets gravity, loses its collider and is destroyed. The top bun
 * sets LevelCond from those counts.
 */
using UnityEngine;
using System.Collections;

public class DownGameObject : MonoBehaviour {

  public GameObject Self;
  public GameObject BurgerBase;

  /// <summary>
  /// State of the piece: 1 while falling at fixed speed, 0 once locked on the stack, 2 after a miss
  /// has handed it to gravity.
  /// </summary>
  int down = 1;
  /// <summary>
  /// Remaining count for this piece's kind, kept in the preference named N followed by the tag.
  /// </summary>
  int requiredQuantity;
  int undecided = 1;
  int n = 1;
  /// <summary>
  /// Only its y is used: the landing height that Update pins the locked piece to.
  /// </summary>
  Vector2 heightVector;
  /// <summary>
  /// Copied each frame from maxhgt, the world y of the piece that locked most recently; it is 0
  /// before any piece has locked, since GetFloat defaults to 0.
  /// </summary>
  float maximumheight;
  /// <summary>
  /// Set to 1 by a solid hit on the stack; Update turns it into a miss only while the piece is
  /// still falling.
  /// </summary>
  int hitSide;
  int colliderGapDone;
  int decrementPaused;
  // Use this for initialization
  void Start () {
        Self = gameObject;
        Self.GetComponent<Renderer>().sortingOrder = PlayerPrefs.GetInt("Order");
      BurgerBase = GameObject.Find("Burger");
        if (Self.gameObject.tag == "Lettuce")
        {
            requiredQuantity = PlayerPrefs.GetInt("NLettuce");
        }
        if (Self.gameObject.tag == "Ham")
        {
            requiredQuantity = PlayerPrefs.GetInt("NHam");
        }
        if (Self.gameObject.tag == "Cheese")
        {
            requiredQuantity = PlayerPrefs.GetInt("NCheese");
        }
        if (Self.gameObject.tag == "Onion")
        {
            requiredQuantity = PlayerPrefs.GetInt("NOnion");
        }
        if (Self.gameObject.tag == "RedSauce")
        {
            requiredQuantity = PlayerPrefs.GetInt("NRedSauce");
        }
        if (Self.gameObject.tag == "Tomato")
        {
            requiredQuantity = PlayerPrefs.GetInt("NTomato");
        }
        if (Self.gameObject.tag == "YellowSauce")
        {
            requiredQuantity = PlayerPrefs.GetInt("NYellowSauce");
        }
    }

    void OnCollisionEnter(Collision collision)
    {
        if(collision.gameObject.tag == "BurgerBase" || collision.gameObject.tag == "Ham" || collision.gameObject.tag == "Cheese" || collision.gameObject.tag == "Tomato" || collision.gameObject.tag == "RedSauce" || collision.gameObject.tag == "Onion" || collision.gameObject.tag == "Lettuce" || collision.gameObject.tag == "YellowSauce")
        {
            hitSide = 1;
        }
    }

    /// <summary>
    /// decrementPaused blocks a second decrement for 0.3 seconds, so several trigger hits from one
    /// landing count once.
    /// </summary>
    IEnumerator DecrementRequiredQuantity()
    {
        // The floor at zero keeps extra pieces of a kind from driving its count negative.
        if (requiredQuantity > 0)
        {
            requiredQuantity--;
        }
        decrementPaused = 1;
        yield return new WaitForSeconds(0.3f);
        decrementPaused = 0;
    }

    private void OnTriggerEnter(Collider other)
    {
        if (n == 1)
        {
            // Height gate against the last stack top: with maxhgt at 2.5, a piece counts only at
            // local y 1.5 or higher, and before any landing the threshold is -1.
            if (Self.transform.localPosition.y >= maximumheight - 1)
            {
                if (other.tag == "BurgerBase" || other.tag == "Ham" || other.tag == "Cheese" || other.tag == "Tomato" || other.tag == "RedSauce" || other.tag == "Onion" || other.tag == "Lettuce" || other.tag == "YellowSauce")
                {
                    if (undecided == 1)
                    {
                        // Publishing this y makes the landed piece the reference height for the
                        // next piece's gate.
                        PlayerPrefs.SetFloat("maxhgt", Self.transform.position.y);
                        heightVector = new Vector2(BurgerBase.transform.position.x, Self.transform.position.y);
                        down = 0;
                        // Other pieces of this kind may have landed since Start, so the count is read as it stands now.
                        requiredQuantity = PlayerPrefs.GetInt("N" + Self.gameObject.tag);
                        // StartCoroutine runs the decrement synchronously up to its first yield,
                        // so requiredQuantity is already lowered when the writes below store it;
                        // while paused, the freshly read value is stored unchanged.
                        if (decrementPaused == 0)
                        {
                            StartCoroutine(DecrementRequiredQuantity());
                        }
                        if (Self.gameObject.tag == "Lettuce")
                        {
                            PlayerPrefs.SetInt("NLettuce", requiredQuantity);
                        }
                        if (Self.gameObject.tag == "Ham")
                        {
                            PlayerPrefs.SetInt("NHam", requiredQuantity);
                        }
                        if (Self.gameObject.tag == "Cheese")
                        {
                            PlayerPrefs.SetInt("NCheese", requiredQuantity);
                        }
                        if (Self.gameObject.tag == "Onion")
                        {
                            PlayerPrefs.SetInt("NOnion", requiredQuantity);
                        }
                        if (Self.gameObject.tag == "RedSauce")
                        {
                            PlayerPrefs.SetInt("NRedSauce", requiredQuantity);
                        }
                        if (Self.gameObject.tag == "Tomato")
                        {
                            PlayerPrefs.SetInt("NTomato", requiredQuantity);
                        }
                        if (Self.gameObject.tag == "YellowSauce")
                        {
                            PlayerPrefs.SetInt("NYellowSauce", requiredQuantity);
                        }
                    }
                }
                // undecided is 0 only once this piece is locked or falling away, so the top bun is
                // judged only after the piece below it has settled.
                if (other.tag == "BurgerUp" && undecided == 0)
                {
                    // 1 only when all seven ingredient counts have reached zero; any leftover
                    // gives 2.
                    if (PlayerPrefs.GetInt("NLettuce") == 0 && PlayerPrefs.GetInt("NHam") == 0 && PlayerPrefs.GetInt("NCheese") == 0 && PlayerPrefs.GetInt("NOnion") == 0 && PlayerPrefs.GetInt("NRedSauce") == 0 && PlayerPrefs.GetInt("NTomato") == 0 && PlayerPrefs.GetInt("NYellowSauce") == 0)
                    {
                        PlayerPrefs.SetInt("LevelCond", 1);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("LevelCond", 2);
                    }
                }
                // Same judgement for a top bun running this script, once it has locked or missed,
                // when it touches the base.
                if (gameObject.tag == "BurgerUp" && undecided == 0 && other.tag == "BurgerBase")
                {
                    if (PlayerPrefs.GetInt("NLettuce") == 0 && PlayerPrefs.GetInt("NHam") == 0 && PlayerPrefs.GetInt("NCheese") == 0 && PlayerPrefs.GetInt("NOnion") == 0 && PlayerPrefs.GetInt("NRedSauce") == 0 && PlayerPrefs.GetInt("NTomato") == 0 && PlayerPrefs.GetInt("NYellowSauce") == 0)
                    {
                        PlayerPrefs.SetInt("LevelCond", 1);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("LevelCond", 2);
                    }
                }
            }
        }
    }
    IEnumerator DestroySelf()
    {
        yield return new WaitForSeconds(0.5f);
        Destroy(Self.gameObject);
    }

    /// <summary>
    /// Turning the collider off for half a second and setting colliderGapDone to 1 stops this from
    /// rerunning every frame while locked.
    /// </summary>
    IEnumerator ColliderGap()
    {
        Self.GetComponent<BoxCollider>().enabled = false;
        yield return new WaitForSeconds(0.5f);
        colliderGapDone = 1;
        Self.GetComponent<BoxCollider>().enabled = true;
    }
	// Update is called once per frame
	void Update () {
        if (gameObject.tag == "Lettuce")
        {
            gameObject.transform.rotation = Quaternion.Euler(new Vector3(0, 0, 90));
        }
        maximumheight = PlayerPrefs.GetFloat("maxhgt");
        // down is 1 only while falling, so a miss is handled once and never after the piece has
        // locked.
        if (hitSide == 1 && down == 1)
        {
            // Missed pieces switch to gravity and lose their collider so they no longer touch the
            // stack, then vanish after half a second.
            undecided = 0;
            Self.GetComponent<Rigidbody>().useGravity = true;
            down = 2;
            Self.GetComponent<BoxCollider>().enabled = false;
            StartCoroutine(DestroySelf());
        }
        if (down == 1)
        {
            // Overwriting velocity each frame keeps the fall at a steady 5 units per second
            // whatever physics adds.
            Self.GetComponent<Rigidbody>().velocity = new Vector2(0, -5);
        }
        if (down == 0)
        {
            // Tracks the burger's x each frame while holding the landing height, and the zero
            // velocity plus frozen rotation stop physics from nudging it.
            Self.transform.position = new Vector2(BurgerBase.transform.position.x, heightVector.y);
            Self.GetComponent<Rigidbody>().velocity = Vector2.zero;
            Self.GetComponent<Rigidbody>().freezeRotation = true;
            undecided = 0;
            if(colliderGapDone == 0)
            {
                StartCoroutine(ColliderGap());
            }
        }
    }
}
