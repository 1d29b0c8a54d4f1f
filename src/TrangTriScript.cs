/*
 * Saves and restores placed decoration objects in PlayerPrefs under the key ListTrangTri. SetData
 * runs from Start: it rebuilds each saved object from
 * ImageItemShopScript.mItem.ObjectsItemTrangTri and adds it to the static ListMay. SaveData writes
 * ListMay back out in the same format.
 */
using UnityEngine;
using System.Collections.Generic;

public class TrangTriScript : MonoBehaviour 
{
    public static List<GameObject> ListMay = new List<GameObject>();
    public GameObject prefMay;
    public static TrangTriScript mList;

    void Awake()
    {
        mList = this;
    }
	void Start () 
    {
        SetData();

    }

    /// <summary>
    /// Entries are split on '@', their fields on '#' and the position on ':'. A badly formed entry
    /// throws during indexing or parsing.
    /// </summary>
    void SetData()
    {
        string s = PlayerPrefs.GetString("ListTrangTri");
        if (s != null && s != string.Empty)
        {
            string[] s1 = s.Split('@');
            foreach (string s2 in s1)
            {
                if (s2 != null && s2 != string.Empty)
                {
                    string[] s3 = s2.Split('#');
                    string[] s4 = s3[1].Split(':');
                    var ob = Instantiate(ImageItemShopScript.mItem.ObjectsItemTrangTri[int.Parse(s3[0])], new Vector3(float.Parse(s4[0]), float.Parse(s4[1]), float.Parse(s4[2])), Quaternion.identity) as GameObject;
                    ob.GetComponent<ItemTrangTriScript>().setData();
                    // Only the x scale is stored, so y and z come back as 1.
                    ob.transform.localScale = new Vector3(float.Parse(s3[2]), 1, 1);
                    ob.transform.position = new Vector3(float.Parse(s4[0]), float.Parse(s4[1]), float.Parse(s4[2]));
                    ListMay.Add(ob);
                }
            }
        }
    }

    public void SaveData()
    {
        string s = string.Empty;
        foreach (GameObject ob in ListMay)
        {
            // Each entry is ID#x:y:z#scaleX followed by '@'. The final '@' is cut off before
            // saving, so two objects give "a@b".
            s += ob.GetComponent<ItemTrangTriScript>().ID + "#" + ob.transform.position.x + ":" + ob.transform.position.y + ":" + ob.transform.position.z + "#" + ob.transform.localScale.x + "@";
        }
        if (s != string.Empty && s != null)
        {
            PlayerPrefs.SetString("ListTrangTri", s.Substring(0,s.Length - 1));
        }
        else
        {
            // An empty ListMay saves an empty string, which SetData then skips.
            PlayerPrefs.SetString("ListTrangTri", s);
        }
    }
	// Update is called once per frame
	void Update () 
    {
	
	}
}
