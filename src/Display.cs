using UnityEngine;
using UnityEngine.UI;

public class Display : MonoBehaviour
{
    public Image batterybsp;
    public Image batterygsp;
    public Image oilsp;
    public Image mapsp;

    //this are the texts, or what appears on the screen when you interact with guy, sean and the car
    public Text interactText;
    public Text VinteractText;
    public Text Sean;
    public Text instructs;

    /// <summary>
    /// Clears leftover editor text from the prompts and shows the instructions on the first frame.
    /// </summary>
    void Start()
    {
        //makes it so that any text that is not this above wont appear at the start
        interactText.text = string.Empty;
        VinteractText.text = string.Empty;
        Sean.text = string.Empty;
        instructs.text = "Press R to close instructions.\n\nThe Objective is to collect all items and get to the vehicle.\n\nControls:\n\nWASD to move.\nQ to use Survival Instincts.\nSpacebar to jump.\n\nPress Esc to quit.";
    }

    /// <summary>
    /// Enabled inventory images double as the collected flags, so each slot image must start
    /// disabled in the scene.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        //if you touch the items, they will appear on the inventory as items
        if (other.CompareTag("batteryb"))
        {
            batterybsp.enabled = true;
            other.gameObject.SetActive(false);
        }

        if (other.CompareTag("batteryg"))
        {
            batterygsp.enabled = true;
            other.gameObject.SetActive(false);
        }


        if (other.CompareTag("oil"))
        {
            oilsp.enabled = true;
            other.gameObject.SetActive(false);
        }

        //if you interact with the NPC, you get the map
        if (other.CompareTag("warrior"))
        {
            // The map is given every time the warrior trigger is entered; re-entering just enables
            // it again.
            interactText.text = "You got a map!";
            mapsp.enabled = true;
        }

        //if you interact with the vehicle, it tells you to comeback
        if (other.CompareTag("vehicle"))
        {
            VinteractText.text = "Collect items to move";
        }

        //if you interact with the cameraman, it tells you who he is
        if (other.CompareTag("Sean"))
        {
            Sean.text = "Sean Madinson";
        }

        //if all items are collected and the vehicle is interacted withd, it says ready
        if (batterybsp.enabled == true && batterygsp.enabled == true  && oilsp.enabled == true && mapsp.enabled == true && other.CompareTag("vehicle"))
        {
            VinteractText.text = "READY TO MOVE!";
        }

    }

    //after interacting with them, the texts dissapears
    void OnTriggerExit(Collider other)
    {
        if (other.CompareTag("warrior"))
        {
            interactText.text = string.Empty;
        }

        if (other.CompareTag("vehicle"))
        {
            VinteractText.text = string.Empty;
        }

        if (other.CompareTag("Sean"))
        {
            Sean.text = string.Empty;
        }

    }

    void Update()
    {
        //when Keycode "R" pressed, instructions will close/open
        if (Input.GetKeyDown(KeyCode.R))
        {
            // The toggle compares against the full instructions string, so this text, the one in
            // Start and the one below must stay identical or R will only ever reopen them.
            if (instructs.text == "Press R to close instructions.\n\nThe Objective is to collect all items and get to the vehicle.\n\nControls:\n\nWASD to move.\nQ to use Survival Instincts.\nSpacebar to jump.\n\nPress Esc to quit.")
            {
                instructs.text = string.Empty;
            }
            else
            {
                instructs.text = "Press R to close instructions.\n\nThe Objective is to collect all items and get to the vehicle.\n\nControls:\n\nWASD to move.\nQ to use Survival Instincts.\nSpacebar to jump.\n\nPress Esc to quit.";
            }
        }

        //whenever escape is pressed, the game closes
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
        }

    }
}
