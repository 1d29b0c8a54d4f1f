/*
 * Shows a notice: _setRun writes the text to the UILabel and sets the Animator's isRun flag, and
 * endRun clears it. mAni is only assigned in Start, so _setRun throws if called before Start.
 */
using UnityEngine.UI;
using UnityEngine;

public class ThongBaoScript : MonoBehaviour 
{

    public static ThongBaoScript mThongBao;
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
    public void _setRun(string t)
    {
        mAni.SetBool("isRun", true);
        this.GetComponent<UILabel>().text = t;
    }

    public void endRun()
    {
         mAni.SetBool("isRun", false);
    }
}
