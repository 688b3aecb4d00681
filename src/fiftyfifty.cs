using UnityEngine;

/// <summary>
/// Fifty-fifty lifeline. It hides the two wrong answers assigned in WrongAnswers.
/// </summary>
public class fiftyfifty : MonoBehaviour
{
    public GameObject[] WrongAnswers;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void Wrongans()
    {
        // Single use per game, and refused while the audience or phone lifeline panel is open.
        if (AllComponentScript.addonsRunning == false && AllComponentScript.Isfiftyfiftyused == false)
        {
            WrongAnswers[0].gameObject.SetActive(false);
            WrongAnswers[1].gameObject.SetActive(false);
            AllComponentScript.Isfiftyfiftyused = true;
        }
    }
}
