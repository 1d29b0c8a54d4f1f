/*
 * Counts down a time in seconds on a label. setText with a number places the object and starts the
 * count, and Update subtracts frame time and shows the rest as h:m:s. The object turns itself off
 * when the count reaches zero. The other setText shows fixed text and stops the count.
 */
using UnityEngine.UI;
using UnityEngine;

public class TimerScript : MonoBehaviour 
{

    public GameObject text;
    public static TimerScript mTime;

    bool isRun;
    double time;
    void Awake()
    {
        mTime = this;
    }
    void Start()
    {
        this.gameObject.SetActive(false);
    }

    void Update()
    {

        if (isRun)
        {
            // If the time starts at zero or below, isRun stays true but nothing changes.
            if (time > 0)
            {
                time -= Time.deltaTime;
                if (time <= 0)
                {
                    isRun = false;
                    this.gameObject.SetActive(false);
                }
                text.GetComponent<TextMesh>().text = GetString(time);
            }
        }
    }

    public void setText(Vector3 pos, double t)
    {
        time = t;
        this.transform.position = pos;
        isRun = true;
    }

    public string GetString(double t)
    {
        int i = (int)t;
        // Values are not zero-padded: 3725 seconds gives 1:2:5. Hours wrap at 60.
        return string.Empty + (i / 3600 % 60) + ":" + (i / 60 % 60) + ":" + (i % 60);
    }

    public void setText(Vector3 pos, string t)
    {        
        text.GetComponent<TextMesh>().text = t;
        this.transform.position = pos;
        isRun = false;
    }
}
