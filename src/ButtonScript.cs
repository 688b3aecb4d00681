/*
 * Drives one answer button. A right answer flashes it green, plays the right-answer sound and
 * refreshes the prize text. A wrong answer flashes it red, stops the countdown music, plays the
 * wrong-answer sound and lets AllComponentScript.WrongAnsers end the game. Clicks are ignored
 * while the shared AllComponentScript.buttonClick lock is set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ButtonScript : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Every instance clears the shared lock when it starts, so a new scene begins with answers
        // enabled.
        AllComponentScript.buttonClick = false;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void Right_Answer()
    {
        // This branch does not set the lock itself; RightAnswer releases the lock after its
        // flashes.
        if (AllComponentScript.buttonClick == false)
        {
            StartCoroutine("RightAnswer");
            AllComponentScript.RightAnsSound.Play();
            AllComponentScript.ScorePanelEarning();
        }

    }
    public void Wrong_Answer()
    {
        if (AllComponentScript.buttonClick == false)
        {
            StartCoroutine("WrongAnswer");
            // Set before WrongAnsers so that later clicks are ignored; nothing in this class
            // clears it again.
            AllComponentScript.buttonClick = true;
            AllComponentScript.CountDownSound.Stop();
            AllComponentScript.WrongAnsSound.Play();
            AllComponentScript.WrongAnsers();
            AllComponentScript.ScorePanelEarning();
        }

    }
    IEnumerator WrongAnswer()
    {
        gameObject.GetComponent<Image>().color = Color.red;
        yield return new WaitForSeconds(.3f);
        // Alpha 0 makes the image fully transparent, giving the off phase of the flash. The
        // sequence ends on red after 1.2 s, followed by a final 0.3 s wait.
        gameObject.GetComponent<Image>().color = new Color(255, 255, 255, 0);
        yield return new WaitForSeconds(.3f);
        gameObject.GetComponent<Image>().color = Color.red;
        yield return new WaitForSeconds(.3f);
        gameObject.GetComponent<Image>().color = new Color(255, 255, 255, 0);
        yield return new WaitForSeconds(.3f);
        gameObject.GetComponent<Image>().color = Color.red;
        yield return new WaitForSeconds(.3f);
    }
    /// <summary>
    /// Three green phases separated by transparent ones, 0.3 s apart. After 1.2 s the button stays
    /// green and the lock is released.
    /// </summary>
    IEnumerator RightAnswer()
    {
        gameObject.GetComponent<Image>().color = Color.green;
        yield return new WaitForSeconds(.3f);
        gameObject.GetComponent<Image>().color = new Color(255, 255, 255, 0);
        yield return new WaitForSeconds(.3f);
        gameObject.GetComponent<Image>().color = Color.green;
        yield return new WaitForSeconds(.3f);
        gameObject.GetComponent<Image>().color = new Color(255, 255, 255, 0);
        yield return new WaitForSeconds(.3f);
        gameObject.GetComponent<Image>().color = Color.green;
        AllComponentScript.buttonClick = false;
    }
}
