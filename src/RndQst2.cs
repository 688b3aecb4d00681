/*
 * Shows one of four answer objects, picked at random on start, and re-activates it every frame.
 * changeQuistion swaps it once per game, gated by the shared isChangeQuestionUsed flag.
 */
using UnityEngine;

public class RndQst2 : MonoBehaviour
{
    public GameObject[] ans;
    private int randomans;

    void Start()
    {
        randomans = Random.Range(0, 4);
    }

    // Update is called once per frame
    void Update()
    {
        ans[randomans].gameObject.SetActive(true);
    }
    public void changeQuistion()
    {
        if (AllComponentScript.isChangeQuestionUsed == false)
        {
            ans[randomans].gameObject.SetActive(false);
            AllComponentScript.isChangeQuestionUsed = true;
            if (randomans <= 2)
            {
                // Random.Range with int bounds excludes the upper bound, so this always yields 3.
                // The other branch yields 0 or 1.
                randomans = Random.Range(3, 4);
                ans[randomans].gameObject.SetActive(true);
            }
            else
            {
                randomans = Random.Range(0, 2);
                ans[randomans].gameObject.SetActive(true);
            }
        }
    }
}
