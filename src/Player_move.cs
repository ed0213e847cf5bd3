using UnityEngine;

public class player_move : MonoBehaviour {

            
            public bool sameKeyForTurnHorizontalMovement = false;
   public bool useMouseToMoveHorizontally = true;

// Horzontal movement delta is the value by which the player moves left or right is combination with forward movement
   public float horizontalMovementDelta = 0.2f;

// Horzontal movement sensitivity is the value by which the user can move his mouse left or right to move the user 
// left or right.
   public float horizontalMovementSensitivity = 100f;


public void Awake()
{
}


	void Start () {
	
	}

	// Update is called once per frame
	void Update () {

         // Moves forward one unit per second in local space.
         this.transform.Translate(Vector3.forward * Time.deltaTime);
        // The sideways step is a fixed distance applied when the button is released, not scaled by
        // time. If both are released in one frame, only left applies.
        if(Input.GetButtonUp("LeftSlot")){
            this.transform.Translate(Vector3.left     * horizontalMovementDelta);
         }
        else if(Input.GetButtonUp("RightSlot")){
            this.transform.Translate(Vector3.right     * horizontalMovementDelta);
        }
	}
}
