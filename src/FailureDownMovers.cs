/*
 * Makes a hazard piece fall at a fixed speed, and sets LevelCond to 2 once a Snail, Spider or ant
 * tagged piece touches the burger base or any ingredient.
 */
using UnityEngine;

public class FailureDownMovers : MonoBehaviour {

    public GameObject Self;
    public GameObject BurgerBase;
    int down = 1;
    // Use this for initialization
    void Start()
    {
        Self = gameObject;
        Self.GetComponent<Renderer>().sortingOrder = PlayerPrefs.GetInt("Order");
        BurgerBase = GameObject.Find("Burger");
        if(Self.gameObject.tag == "ant")
        {
            // Ants are turned 180 degrees about z at spawn.
            Self.gameObject.transform.rotation = Quaternion.Euler(new Vector3(0, 0, 180));
        }
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "BurgerBase" || other.tag == "Ham" || other.tag == "Cheese" || other.tag == "Tomato" || other.tag == "RedSauce" || other.tag == "Onion" || other.tag == "Lettuce" || other.tag == "YellowSauce")
        {
            // Other tags using this script fall the same way but never change LevelCond.
            if (Self.gameObject.tag == "Snail" || Self.gameObject.tag == "Spider" || Self.gameObject.tag == "ant")
            {
                PlayerPrefs.SetInt("LevelCond", 2);
            }
        }
    }

    // Update is called once per frame
    void Update () {

        if (down == 1)
        {
            // Velocity is reset each frame, so the fall stays at 5 units per second.
            Self.GetComponent<Rigidbody>().velocity = new Vector2(0, -5);
        }
        if (down == 0)
        {
            Self.transform.position = new Vector2(BurgerBase.transform.position.x, Self.transform.position.y);
            Self.GetComponent<Rigidbody>().velocity = Vector2.zero;
            Self.GetComponent<Rigidbody>().freezeRotation = true;
        } 
	}
}
