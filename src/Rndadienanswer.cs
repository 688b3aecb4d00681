/*
 * Picks one of nine answer objects at random on start; Range(0, 9) gives 0 to 8. It re-activates
 * that object every frame. changeQuistion, allowed once per game through the shared
 * isChangeQuestionUsed flag, hides it and picks from the other half.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Rndadienanswer : MonoBehaviour
{
    public GameObject[] answers;
    private int randomans;
    // Start is called before the first frame update
    void Start()
    {
       randomans = Random.Range(0, 9);
    }

    // Update is called once per frame
    void Update()
    {
        // Runs every frame, so a swapped-in answer stays shown.
        answers[randomans].gameObject.SetActive(true);

    }
    public void changeQuistion()
    {
        if (AllComponentScript.isChangeQuestionUsed == false)
        {
            answers[randomans].gameObject.SetActive(false);
            AllComponentScript.isChangeQuestionUsed = true;
            // Index 0 to 4 moves to 5 to 8, and 5 to 8 moves to 0 to 3. For example, 7 gets a
            // value from Range(0, 4).
            if (randomans <= 4)
            {
                randomans = Random.Range(5, 9);
                answers[randomans].gameObject.SetActive(true);
            }
            else
            {
                randomans = Random.Range(0, 4);
                answers[randomans].gameObject.SetActive(true);
            }
        }
    }

}
