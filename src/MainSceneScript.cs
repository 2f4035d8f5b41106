/*
 * Each frame, releasing the left mouse button toggles the dude's moving flag, and the label shows
 * its state, such as "Idle State".
 */
using UnityEngine;

public class MainSceneScript : MonoBehaviour {

    public DudeScript DudeScript;
    public GUIText StateText;

	void Start () {
	}

    void Update () {
        if (Input.GetMouseButtonUp(0) && DudeScript != null){
            DudeScript.ChangeMoving();
        }

        if (DudeScript != null){
            StateText.text = string.Format("{0} State", DudeScript.State.ToString());
        }
        
    }
}
