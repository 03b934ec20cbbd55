/*
 * Drives the game's UI transitions through Unity legacy Animation components, one per panel or
 * element. Start sets a playback speed on every named clip, and the public methods then play
 * groups of those clips together for each screen change. Speeds are stored on each clip's
 * AnimationState, so they apply to every later Play. Play on an Animation stops the other clips
 * running on it, so an exit clip cuts off an entry that is still running.
 */
using UnityEngine;

public class AnimationPlayer : MonoBehaviour 
{
	#region Animations

	/// <summary>
	/// Each field must be assigned in the Inspector and must hold every clip named for it below, or
	/// InitAnimationSpeed throws at that indexer.
	/// </summary>
	public Animation m_menuBordersAnimator;
	public Animation m_menuLogoAnimator;
	public Animation m_menuButtonsAnimator;
	public Animation m_settingsAnimator;
	public Animation m_answerAnimator;
	public Animation m_topAnimator;
	public Animation m_botAnimator;
	public Animation m_gameOverAnimator;
	public Animation m_helpAnimator;
	public Animation m_lostLifeAnimator;
	public Animation m_playSettingsAnimator;
	public Animation m_victoryAnimator;
	public Animation m_trumbleAnimator;
	public Animation m_rateUsAnimator;

	#endregion

	#region Speed Constants

	/// <summary>
	/// Multipliers for AnimationState.speed: at 1 a clip runs at its authored pace, at 2 it takes
	/// half the time, and at 0.5 twice the time.
	/// </summary>
	const float _halfSpeed = 0.5f;
	const int   _normalSpeed = 1;
	const float _oneAndHalfSpeed = 1.5f;
	const int   _doubleSpeed = 2;
	const float _twoAndHalfSpeed = 2.5f;
	const int   _tripleSpeed = 3;
	const float _threeAndHalfSpeed = 3.5f;
	const int   _quadSpeed = 4;

	#endregion

	#region Controller

	public LevelController m_levelController;

	#endregion

	/// <summary>
	/// Runs once before the first frame, so the speeds are in place before any menu method called
	/// after Start plays a clip.
	/// </summary>
	void Start () 
	{
		InitAnimationSpeed();
	}

	#region Animation Speed Setup

	/// <summary>
	/// Public, so it can be rerun, which only writes the same values again.
	/// </summary>
	public void InitAnimationSpeed()
	{	
		// borders
		m_menuBordersAnimator["menuBordersMainEntry"].speed = _oneAndHalfSpeed; 

		m_menuBordersAnimator["menuBordersPlayEntry"].speed = _doubleSpeed;
		// An int times a float gives a float: 4 * 2.5 = 10, so this exit takes a tenth of its
		// authored length.
		m_menuBordersAnimator["menuBordersPlayExit"].speed = _quadSpeed*_twoAndHalfSpeed; 

		m_menuBordersAnimator["menuBordersSettingsEntry"].speed = _tripleSpeed;
		m_menuBordersAnimator["menuBordersSettingsExit"].speed = _quadSpeed*_twoAndHalfSpeed; //settingsLanguages goes out very fast

		//logo
		m_menuLogoAnimator["logoMainEntry"].speed = _oneAndHalfSpeed;

		m_menuLogoAnimator["logoPlayEntry"].speed = _tripleSpeed;
		m_menuLogoAnimator["logoPlayExit"].speed = _tripleSpeed;

		m_menuLogoAnimator["logoSettingsEntry"].speed = _quadSpeed;
		m_menuLogoAnimator["logoSettingsExit"].speed = _threeAndHalfSpeed; //settingsLanguages goes out very fast

		// buttons
		m_menuButtonsAnimator["menuButtonsMainEntry"].speed = _oneAndHalfSpeed;

		m_menuButtonsAnimator["menuButtonsPlayEntry"].speed = _tripleSpeed;
		m_menuButtonsAnimator["menuButtonsPlayExit"].speed = _tripleSpeed;

		m_menuButtonsAnimator["menuButtonsSettingsEntry"].speed = _quadSpeed;
		// 4 * 1.75 = 7, slower than the borders' exit at 10 but faster than the logo's at 3.5.
		m_menuButtonsAnimator["menuButtonsSettingsExit"].speed = _quadSpeed*1.75f;  //settingsLanguages goes out very fast

		//settings
		m_settingsAnimator["settingsEntry"].speed = _threeAndHalfSpeed;
		m_settingsAnimator["settingsExit"].speed = _threeAndHalfSpeed;

		//Answers
		m_answerAnimator["answerMainEntry"].speed = _tripleSpeed;
		m_answerAnimator["answerMainExit"].speed = _quadSpeed;

		m_answerAnimator["answerNextEntry"].speed = _quadSpeed; 
		m_answerAnimator["answerNextExit"].speed = _quadSpeed; 

		//Tops
		m_topAnimator["topMainEntry"].speed = _tripleSpeed;
		m_topAnimator["topMainExit"].speed = _quadSpeed;

		m_topAnimator["topNextEntry"].speed = _quadSpeed; 
		m_topAnimator["topNextExit"].speed = _quadSpeed; 

		//Bots
		m_botAnimator["botMainEntry"].speed = _tripleSpeed;
		m_botAnimator["botMainExit"].speed = _quadSpeed;

		//gameOver
		m_gameOverAnimator["gameOverEntry"].speed = _doubleSpeed;
		m_gameOverAnimator["gameOverExit"].speed = _doubleSpeed;

		//help
		m_helpAnimator["helpExit"].speed = _tripleSpeed;
		m_helpAnimator["helpEntry"].speed = _tripleSpeed;

		//lostLife
		m_lostLifeAnimator["lostLifeEntry"].speed = 1.75f;

		//PlaySettings
		m_playSettingsAnimator["playSettingsEntry"].speed = _tripleSpeed;
		m_playSettingsAnimator["playSettingsExit"].speed = _tripleSpeed;

		//RateUs
		m_rateUsAnimator["RateUsEntry"].speed = _tripleSpeed;
		m_rateUsAnimator["RateUsExit"].speed = _tripleSpeed;

		//victory
		m_victoryAnimator["victoryEntry"].speed = _doubleSpeed;
		m_victoryAnimator["victoryExit"].speed = _doubleSpeed;
		// The idle keeps its authored pace, unlike the entry and exit clips at 2.
		m_victoryAnimator["victoryIdle"].speed = _normalSpeed;

		//trumble
		m_trumbleAnimator["IdleAnim"].speed = _doubleSpeed;
	}

	#endregion

	#region Animations: Main Menu

	/// <summary>
	/// Plays the main entry on all three menu components in the same call, each at speed 1.5.
	/// </summary>
	public void StartEntryAnimations()
	{
		m_menuBordersAnimator.Play("menuBordersMainEntry");
		m_menuLogoAnimator.Play("logoMainEntry");
		m_menuButtonsAnimator.Play("menuButtonsMainEntry");
	}

	/// <summary>
	/// Sends all three menu parts out with their settings exit clips, which run at 10, 3.5 and 7.
	/// </summary>
	public void MenuSettingsLanguageOut() 
	{
		m_menuBordersAnimator.Play("menuBordersSettingsExit");
		m_menuLogoAnimator.Play("logoSettingsExit");
		m_menuButtonsAnimator.Play("menuButtonsSettingsExit");
	}
		
	#endregion

	#region Animations: Settings Menu

	/// <summary>
	/// Plays clips only on the settings panel and the borders; the logo and buttons get their
	/// settings clips in MenuSettingsLanguageIn.
	/// </summary>
	public void SettingsIn()
	{//settingsLanguages
		m_settingsAnimator.Play("settingsEntry");

		m_menuBordersAnimator.Play("menuBordersSettingsEntry");
	}

	public void SettingsOut()
	{//settingsLanguages	
		m_settingsAnimator.Play("settingsExit");

		m_menuBordersAnimator.Play("menuBordersSettingsExit");
	}

	public void MenuSettingsLanguageIn()
	{
		m_menuBordersAnimator.Play("menuBordersSettingsEntry");
		m_menuLogoAnimator.Play("logoSettingsEntry");
		m_menuButtonsAnimator.Play("menuButtonsSettingsEntry");
	}

	#endregion

	#region Animations: Play Menu

	public void MenuPlayOut()
	{
		m_menuBordersAnimator.Play("menuBordersPlayExit");
		m_menuLogoAnimator.Play("logoPlayExit");
		m_menuButtonsAnimator.Play("menuButtonsPlayExit");
	}

	public void PlayIn()
	{
		m_topAnimator.Play("topMainEntry");
		m_answerAnimator.Play("answerMainEntry");
		m_botAnimator.Play("botMainEntry");
	}

	public void PlayOut()
	{
		m_topAnimator.Play("topMainExit");
		m_answerAnimator.Play("answerMainExit");
		m_botAnimator.Play("botMainExit");
	}

	/// <summary>
	/// Swaps in the next question on the top and answer parts only; the bottom part has no next
	/// clips and is not played here.
	/// </summary>
	public void PlayNextIn()
	{
		m_topAnimator.Play("topNextEntry");
		m_answerAnimator.Play("answerNextEntry");
	}

	public void PlayNextOut()
	{
		m_topAnimator.Play("topNextExit");
		m_answerAnimator.Play("answerNextExit");
	}

	/// <summary>
	/// Animates the top part alone and leaves the answers untouched.
	/// </summary>
	public void PartialPlayNextIn()
	{
		m_topAnimator.Play("topNextEntry");
	}
	
	public void PartialPlayNextOut()
	{
		m_topAnimator.Play("topNextExit");
	}

	public void MenuPlayIn()
	{
		m_menuBordersAnimator.Play("menuBordersPlayEntry");
		m_menuLogoAnimator.Play("logoPlayEntry");
		m_menuButtonsAnimator.Play("menuButtonsPlayEntry");
	}

	#endregion

	#region Animations: Help

	public void HelpIn()
	{
		m_helpAnimator.Play("helpEntry");
	}

	public void HelpOut()
	{
		m_helpAnimator.Play("helpExit");
	}
	
	#endregion

	#region Animations: Pause

	public void PauseIn()
	{
		m_playSettingsAnimator.Play("playSettingsEntry");
	}

	public void PauseOut()
	{
		m_playSettingsAnimator.Play("playSettingsExit");
	}

	#endregion

	#region Animations: LostLife

	/// <summary>
	/// Lost-life has only an entry clip, set to speed 1.75 in InitAnimationSpeed.
	/// </summary>
	public void LostLifeIn()
	{
		m_lostLifeAnimator.Play("lostLifeEntry");
	}

	#endregion

	#region Animations: GameOver

	public void GameOverIn()
	{
		m_gameOverAnimator.Play("gameOverEntry");
	}

	public void GameOverOut()
	{
		m_gameOverAnimator.Play("gameOverExit");
	}

	#endregion

	#region Animations: Victory

	public void VictoryIn()
	{
		m_victoryAnimator.Play("victoryEntry");
	}
	
	public void VictoryOut()
	{
		m_victoryAnimator.Play("victoryExit");
	}
	
	/// <summary>
	/// Runs at normal speed; this Play stops victoryEntry if it is still running on the same
	/// component.
	/// </summary>
	public void VictoryIdleStart()
	{
		m_victoryAnimator.Play("victoryIdle");
	}
	
	/// <summary>
	/// Stops only the idle clip and leaves any other victory clip playing.
	/// </summary>
	public void VictoryIdleStop()
	{
		m_victoryAnimator.Stop("victoryIdle");
	}
	#endregion

	#region Animations: Trumble

	public void TrumbleIdle()
	{
		m_trumbleAnimator.Play("IdleAnim");
	}

	#endregion

	#region Animations: RateUs

	/// <summary>
	/// These clip names start with a capital letter, and the strings must match the clip names
	/// exactly.
	/// </summary>
	public void RateUsIn()
	{
		m_rateUsAnimator.Play("RateUsEntry");
	}

	public void RateUsOut()
	{
		m_rateUsAnimator.Play("RateUsExit");
	}

	#endregion

}
