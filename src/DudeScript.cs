/*
 * Runs a character as a chain of state coroutines: each coroutine loops until State changes, then
 * NextState joins the new state's name with "State" and starts the private method of that name.
 * ChangeMoving toggles the flag that the Idle and Move loops poll, and Awake sets Init before
 * Start launches InitState.
 */
using UnityEngine;
using System.Collections;
using System.Reflection;

public class DudeScript : MonoBehaviour {

    public enum DudeState{
        Init,
        Idle,
        Move
    }
    
    public DudeState State{get; private set;}

    private float moveSpeed;
    private bool moving;

    public void ChangeMoving(){
        moving = !moving;
    }
    
    void Awake(){
        // Perform BEFORE start.
        State = DudeState.Init;
    }
    
	void Start () {
        // Start initial state assignment.
		StartCoroutine(InitState());
	}
	
	void Update () {
	}

    IEnumerator InitState(){
        moveSpeed = 30.0f;
        moving = false;
        yield return null;

        State = DudeState.Idle;
        yield return null;

        NextState();
    }

    IEnumerator IdleState(){
        gameObject.animation.Stop();
        yield return null;

        // Until request demands change.
        while (State == DudeState.Idle){
            if (moving){
                State = DudeState.Move;
            }

            yield return null;
        }

        NextState();
    }

    IEnumerator MoveState(){
        gameObject.animation.Play("Take 001");
        yield return null;

        while (State == DudeState.Move){
            // Moves along world z at moveSpeed units per second; for example, 30 × a 0.02 s frame
            // gives 0.6 units.
            gameObject.transform.position += new Vector3(0.0f, 0.0f, Time.deltaTime * moveSpeed);
            
            if (!moving){
                State = DudeState.Idle;
            }

            yield return null;
        }

        NextState();
    }

    /// <summary>
    /// Each DudeState member needs a private instance method, named after the member plus "State",
    /// that returns IEnumerator, or GetMethod finds nothing.
    /// </summary>
    protected void NextState(){
        string methodName = State.ToString() + "State";
        MethodInfo methodInfo = GetType().GetMethod(methodName, BindingFlags.NonPublic | BindingFlags.Instance);
        StartCoroutine((IEnumerator)methodInfo.Invoke(this, null));
    }
}
