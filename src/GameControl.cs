/*
 * Runs a scene's move from menu to gameplay and spawns the obstacles. Start looks up UI animators
 * by object name, so it must run before any method that sets their flags. PlayButton flips
 * animator booleans to slide the menu away, shows the player one second later and restarts four
 * endless spawner coroutines. Each spawner places its prefab at a fixed edge position on its own
 * period and destroys the copy 8 s later. ShowMinus and LoseAnim toggle UI flags, and RestartLevel
 * clears the stored score and reloads scene index 0.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameControl : MonoBehaviour
{
    
    Animator PlayButtonAnim;
    Animator instaAnim;
    Animator textureAnim;
    Animator htpAnim;
    Animator scoreAnim;
    Animator loseAnim;



    public GameObject objectUp;
    public GameObject objectLeft;
    public GameObject objectRight;
    public GameObject objectDown;

    public GameObject player;

    Animator minusText;

    private void Start()
    {
      // GameObject.Find returns only active objects, so if any named object is missing or
      // inactive, GetComponent throws and the fields after it stay unset.
      PlayButtonAnim = GameObject.Find("PlayBtn").GetComponent<Animator>();
      instaAnim = GameObject.Find("InstBtn").GetComponent<Animator>();
      textureAnim = GameObject.Find("Texture").GetComponent<Animator>();
      htpAnim = GameObject.Find("HowPlayBtn").GetComponent<Animator>();
      scoreAnim = GameObject.Find("Score").GetComponent<Animator>();
      loseAnim = GameObject.Find("LoseButton").GetComponent<Animator>();
      minusText = GameObject.Find("-1Text").GetComponent<Animator>();
        
    }

    public void OffMinusText()
    {
      minusText.SetBool("-1Show", false);
    }

    public void ShowMinus()
    {
      // Cancelling the pending call first restarts the half-second timer, so repeated hits keep
      // the text shown until 0.5 s after the last one.
      CancelInvoke("OffMinusText");
      Invoke("OffMinusText", 0.5f);
      minusText.SetBool("-1Show", true);
    }

    public void LoseAnim()
    {
      scoreAnim.SetBool("ScoreOut", true);
      loseAnim.SetBool("LoseShow", true);
    }

    public void RestartLevel()
    {
      // The key is deleted before the reload, so the reloaded scene finds no stored score.
      PlayerPrefs.DeleteKey("ScoreCount");
      SceneManager.LoadScene(0);
    }

    public void ShowPlayer()
    {
      player.SetActive(true);
    }

    public void Instagram()
    {
      Application.OpenURL("https://www.instagram.com/samplestudio/");
      SoundControl.PlaySound("click");
    }
  
    public void PlayButton()
    {
      PlayButtonAnim.SetBool("PlayUp", true);
      instaAnim.SetBool("InstaShow", true);
      htpAnim.SetBool("HTP", true);
      textureAnim.SetBool("Texture", true);
      Invoke("ShowPlayer", 1f);
      scoreAnim.SetBool("Score", true);
      // Stopping the running coroutines first keeps a second press from running two copies of each
      // spawner, which would double the spawn rate.
      StopAllCoroutines();
      StartCoroutine("ObjectLeft");
      StartCoroutine("ObjectRight");
      StartCoroutine("ObjectUp");
      StartCoroutine("ObjectDown");
      SoundControl.PlaySound("click");
    }
  

    /// <summary>
    /// Spawns every 3 s at x=5. Each copy lives 8 s, so at most three exist at once: those spawned
    /// at 3, 6 and 9 s, with the first destroyed at 11 s.
    /// </summary>
    IEnumerator ObjectLeft()
    {
      while (true)
      {
        yield return new WaitForSeconds(3f);
        Vector2 pos = new Vector2(5, 0);
        Destroy(Instantiate(objectLeft, pos, Quaternion.identity), 8f);
      }
    } 
    IEnumerator ObjectRight()
    {
      while (true)
      {
        yield return new WaitForSeconds(4f);
        Vector2 pos = new Vector2(-5, 0);
        Destroy(Instantiate(objectRight, pos, Quaternion.identity), 8f);
      }
    }    
    IEnumerator ObjectUp()
    {
      while (true)
      {
        yield return new WaitForSeconds(5f);
        Vector2 pos = new Vector2(0, -7);
        Destroy(Instantiate(objectUp, pos, Quaternion.identity), 8f);
      }
    } 
    /// <summary>
    /// With a 7 s period and an 8 s lifetime, each new copy overlaps the previous one for 1 s, for
    /// example spawned at 14 s while the one from 7 s lasts until 15 s.
    /// </summary>
    IEnumerator ObjectDown()
    {
      while (true)
      {
        yield return new WaitForSeconds(7f);
        Vector2 pos = new Vector2(0, 7);
        Destroy(Instantiate(objectDown, pos, Quaternion.identity), 8f);
      }
    } 
    
    
}
