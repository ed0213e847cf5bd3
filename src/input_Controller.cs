/*
 * Declares the ClickType set of UI actions and a MonoBehaviour that holds movement settings
 * (forward speeds, horizontal speed, gravity), a static instance field and private movement state;
 * its Update body is empty, so it moves nothing on its own.
 */
using UnityEngine;
//Class for user movement and input
public enum ClickType {StartGame, Stats,Store, EndGame, Restart, MainMenu, MainMenuRestart, 
	Pause, Resume, ToggleTutorial, Missions, StorePurchase, StoreNext, StorePrevious,
	StoreTogglePowerUps, MainMenuFromStore, EndGameFromStore, Facebook, Twitter, HidePanel,CallGoogle};


public class input_Controller : MonoBehaviour {
	public static input_Controller instance;
	public DistanceValueList forwardSpeeds;
	public float horizontalSpeed;
	public float gravity;

	private Quaternion targetRotation;
	private Vector3 targetPosition;
	private float minForwardSpeed;
	private float maxForwardSpeed;
	private float forwardSpeedDelta;

	private bool moveForward;

	private Vector3 startPosition;
	private Quaternion startRotation;
	private Transform thisTransform;




	void  Update (){
		

	}







}
