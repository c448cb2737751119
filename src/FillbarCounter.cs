using UnityEngine;

public class FillbarCounter : MonoBehaviour
{
    public Fillbar bar;
    public float offset = 1.0f;
    UILabel text;

    // Use this for initialization
    void Start()
    {
        text = GetComponent<UILabel>();
    }

    // Update is called once per frame
    void Update()
    {
        text.text = ((int)(bar.getFillAmount() + offset)).ToString();
    }
}
