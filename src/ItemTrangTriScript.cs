/*
 * setData activates this object; ID is its index among decoration prefabs.
 */
using UnityEngine;

public class ItemTrangTriScript : MonoBehaviour 
{

    public int ID;

    public void setData()
    {
        this.gameObject.SetActive(true);
    }
}
