/*
 * Spins a camera pivot around the vertical axis while this object is held, easing speed toward 25
 * degrees per second in the direction Right selects, then after release easing it toward zero
 * while still turning. ea holds the working angles written back to the pivot.
 */
using UnityEngine;
using UnityEngine.UI;

public class RotatControl : MonoBehaviour {

    public bool Right;
    public bool RotatCamera;
    public Transform CameraPivot;
	public Vector3 ea;
    public float speed;
    public bool SpeedBack;

    // Use this for initialization
    void Start () {

          ea = CameraPivot.eulerAngles;
    }
    
    // Update is called once per frame
    void Update () {
       
        	if(RotatCamera == true && Right == false)
            {
                  // Lerp with factor 4×deltaTime approaches 25 exponentially; at 60 fps the first
                  // frame from rest gives about 1.7.
                  speed = Mathf.Lerp(speed, 25, Time.deltaTime * 4f);
                ea.y -= Time.deltaTime*speed;
                CameraPivot.eulerAngles = ea;
            }
            
            else if(RotatCamera == true && Right == true)
            {
                speed = Mathf.Lerp(speed, 25, Time.deltaTime * 4f);
                 ea.y += Time.deltaTime*speed;
                CameraPivot.eulerAngles = ea;
            }
            else if(SpeedBack == true)
            {
                if(Right == true)
                {
                    speed = Mathf.Lerp(speed, 0, Time.deltaTime * 6f);
                 ea.y += Time.deltaTime*speed;
                 // Coasting ends once speed is 1 or below, and speed keeps that value, so the next
                 // press accelerates from there.
                 if(speed <=1)
                 {
                     SpeedBack = false;
                 }
                }
                else if(Right == false)
                {
                    speed = Mathf.Lerp(speed, 0, Time.deltaTime * 6f);
                 ea.y -= Time.deltaTime*speed;
                            if(speed <=1)
                 {
                     SpeedBack = false;
                            }
                }
                
                CameraPivot.eulerAngles = ea;
            }
	}

    /// <summary>
    /// Re-reading the pivot's angles keeps rotation applied elsewhere from being overwritten.
    /// </summary>
    void OnMouseDown(){ea = CameraPivot.eulerAngles; RotatCamera = true;SpeedBack = false;}

    void OnMouseUp(){RotatCamera = false;SpeedBack = true;}
}
