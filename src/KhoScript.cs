/*
 * Awake stores the instance in mKho, alongside its ThuHoachs integer array.
 */
using UnityEngine;

public class KhoScript : MonoBehaviour 
{

    public static KhoScript mKho;
    public int[] ThuHoachs;

    void Awake()
    {
        mKho = this;
    }
}
