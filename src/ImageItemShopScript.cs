/*
 * Awake stores the instance in mItem; ObjectsItemTrangTri holds decoration prefabs.
 */
using UnityEngine;

public class ImageItemShopScript : MonoBehaviour 
{

    public static ImageItemShopScript mItem;
    public GameObject[] ObjectsItemTrangTri;

    void Awake()
    {
        mItem = this;
    }
}
