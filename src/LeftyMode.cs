using UnityEngine;

public class LeftyMode : MonoBehaviour {

    public Transform oppositeSide;
    Transform mySide;

    Vector3 localPos;

    bool leftyMode;

	// Use this for initialization
	void Start () {
        localPos = transform.localPosition;
        mySide = transform.parent;
	}
	
	// Update is called once per frame
	void Update () {
        // This is lefty mode, but we haven't set it up yet.
        if (!leftyMode && GlobalState.leftyMode)
        {
            transform.parent = oppositeSide;
            transform.localPosition = new Vector3(-localPos.x, localPos.y, localPos.z);
            leftyMode = true;
        }

        // We are not using lefty mode any more. Switch back.
        if (leftyMode && !GlobalState.leftyMode)
        {
            transform.parent = mySide;
            transform.localPosition = localPos;
            leftyMode = false;
        }

	}
}
