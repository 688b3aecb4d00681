using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Intro : MonoBehaviour
{
    public GameObject logo,KbcLogo;
    public AudioSource kbcIntroSound;
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine("IntroShow");
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Shows the first logo for 5 s, then the second logo with its sound for 3.8 s, and then loads
    /// MainMenu.
    /// </summary>
    IEnumerator IntroShow()
    {
        logo.gameObject.SetActive(true);
        yield return new WaitForSeconds(5);
        logo.gameObject.SetActive(false);
        KbcLogo.gameObject.SetActive(true);
        kbcIntroSound.Play();
        yield return new WaitForSeconds(3.8f);
        SceneManager.LoadScene("MainMenu");

    }
}
