using UnityEngine;

[ExecuteInEditMode]
public class ScoreBackdropAnchor : MonoBehaviour {

    public UILabel text;
    public Vector3 offset;
    public int cornerNum;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        reposition();
	}

    void reposition()
    {
        Vector3 corner = offset + text.localCorners[cornerNum];

        transform.localPosition = new Vector3(Mathf.Min(transform.localPosition.x, corner.x), corner.y, corner.z);
    }
}
