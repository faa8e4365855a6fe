/*
 * Counts solved problems; one second after the tenth, hides tools and character, shows the
 * game-over objects and plays the winning sound.
 */
using UnityEngine;

public class GameOverScriptChar4 : MonoBehaviour 
{

	public static GameOverScriptChar4 instance;
	public GameObject gameOverThings, tools, characterAndItsProbs;
	public int countProblems;
	
		void Start ()
		{
			instance = this;
		
			gameOverThings.SetActive (false);
		
		}
	
			public void IncreaseCountByOne()
			{
				countProblems++;
			}
		
		public void Update () 
		{
		if (countProblems == 10)
		{
		  Invoke ("Gameovering",1);
		  // Pushing the count to eleven stops Update scheduling the game-over again.
		  countProblems++;  
		}
		
		}
		
		void Gameovering()
		{
		tools.SetActive (false);
		gameOverThings.SetActive (true);
		characterAndItsProbs.SetActive (false);
		SoundManager.instance.WinningSound ();
		Debug.Log ("Gameover");
		}
}
