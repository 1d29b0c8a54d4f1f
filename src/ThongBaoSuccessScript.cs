/*
 * Shows a success notice the same way: setRun sets the UILabel text and raises isRun, and endRun
 * lowers it. Its static mThongBao is separate from ThongBaoScript's, and mAni must be assigned in
 * Start first.
 */
using UnityEngine.UI;
using UnityEngine;

public class ThongBaoSuccessScript : MonoBehaviour {

    public static ThongBaoSuccessScript mThongBao;
    Animator mAni;
    void Awake()
    {
        mThongBao = this;
    }
    void Start()
    {
        mAni = GetComponent<Animator>();
    }

    /// <summary>
    /// hiển thị thông báo 
    /// </summary>
    /// <param name="t">Noi dung</param>
    public void setRun(string t)
    {
        mAni.SetBool("isRun", true);
        this.GetComponent<UILabel>().text = t;
    }

    public void endRun()
    {
        mAni.SetBool("isRun", false);
    }

    void Update()
    {

    }
}
