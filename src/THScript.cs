/*
 * On start, puts its object at (-0.5, -0.5, 0) and tweens it to (200, 200, 0) over 2 seconds.
 */
using UnityEngine.UI;
using UnityEngine;

public class THScript : MonoBehaviour 
{

    void Start()
    {
        this.gameObject.transform.position = new Vector3(-0.5f, -0.5f, 0);
        TweenPosition.Begin(this.gameObject, 2, new Vector3(200, 200, 0));
    }

    void Update()
    {
     
    }
}
