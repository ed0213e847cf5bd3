/*
 * Moves the object sideways in fixed 2.5-unit steps on arrow-key presses during LateUpdate, and
 * resets Y and Z to zero on each move.
 */
using UnityEngine;
using System.Runtime;


public class TimeController : MonoBehaviour {
   static public float  timers =0 ;
 public int Level;
 public  int tmp;

  float DiffVal ;
  
  public float startx ;
  
  bool TrigForAnim;

	void Start () {








 
	}
     
	// Update is called once per frame
	void Update () {
    
	}
  void LateUpdate () 
  {
 
  
     if(Input.GetKeyDown(KeyCode.RightArrow) )
        {
         DiffVal = 2.5f;
         // A right step is taken only if the new x stays below zero, so from x = -2.5 the step to
         // 0 is refused.
         if(transform.position.x+ DiffVal < 0)
         {
            // Y and Z are reset to 0.
            transform.position = new Vector3(transform.position.x+ DiffVal, 0,0);
            TrigForAnim = true;
         }
        }
        if(Input.GetKeyDown(KeyCode.LeftArrow) )
        {
         DiffVal = -2.5f;
         if(transform.position.x+ DiffVal < 5)
         {
            transform.position = new Vector3(transform.position.x+ DiffVal, 0,0);
            TrigForAnim = true;
         }
        }
   

  }
  }
