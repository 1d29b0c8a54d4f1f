/*
 * Drives the scripts through the stub engine and checks what they leave on objects: slot sprites
 * and texts, a coin value, a countdown, saved decorations, notices, a moving pop-up and the
 * plugin's printed calls. Each test calls Start to rebuild the scene, looks objects up by name in
 * GameObject.All, and reads PlayerPrefs from a JSON file in the working directory.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// One class, so the tests run one at a time: the scripts hold static instances.
public class JobTests
{
    /// <summary>
    /// The saved decoration string is stored and the static ListMay emptied before Build, so
    /// scripts reading them while the scene starts see this test's values and not the previous
    /// test's.
    /// </summary>
    static void Start(string saved = "")
    {
        PlayerPrefs.SetString("ListTrangTri", saved);
        TrangTriScript.ListMay.Clear();
        Scene.Build();
        MonoBehaviour.RunFrame(0);
    }

    static GameObject Find(string name)
    {
        return GameObject.All.Find(o => o.name == name);
    }

    /// <summary>
    /// Returns one entry per slot: null when the slot parent is hidden, otherwise the sprite name
    /// and the text, e.g. "ThuHoachSprites 1 -2".
    /// </summary>
    static string[] Slots()
    {
        return Enumerable.Range(0, 3).Select(i => Find("Slot" + i).activeInHierarchy
            ? Find("Item" + i).GetComponent<SpriteRenderer>().sprite.name + " " + Find("Text" + i).GetComponent<TextMesh>().text
            : null).ToArray();
    }

    [Fact]
    public void RecipeCostShowsEachIngredientInItsSlot()
    {
        Start();
        var sub = Find("Sub").GetComponent<SubScript>();
        sub.SubBanhMi(1);
        Assert.Equal(new[] { "ThuHoachSprites 1 -2", "SPGiaSucSprites 1 -1", null }, Slots());
        sub.SubTA(5);
        Assert.Equal(new[] { "ThuHoachSprites 0 -2", "ThuHoachSprites 4 -2", "ThuHoachSprites 5 -1" }, Slots());
        sub.SubBanhMi(2);
        Assert.Equal(new[] { "DuongSprites 1 -1", "ThuHoachSprites 0 -2", "SPGiaSucSprites 1 -2" }, Slots());
        sub.SubBapRang(0);
        Assert.Equal(new[] { "ThuHoachSprites 1 -2", null, null }, Slots());
        sub.SubBo(7);
        // After SubBo(7) the slots read exactly as they did after SubBapRang(0).
        Assert.Equal(new[] { "ThuHoachSprites 1 -2", null, null }, Slots());
    }

    [Fact]
    public void SingleSlotWritersHideOrLeaveTheOtherSlots()
    {
        Start();
        var sub = Find("Sub").GetComponent<SubScript>();
        sub.SubBanhNgot(0);
        sub.SubSPDuong(2, 4);
        Assert.Equal(new[] { "DuongSprites 2 -4", "ThuHoachSprites 7 -1", "SPGiaSucSprites 0 -1" }, Slots());
        sub.SubBapRang(1);
        Assert.Equal(new[] { "BoSprites 1 -2", "ThuHoachSprites 1 -3", null }, Slots());
        sub.SubVatPham(1, 3);
        Assert.Equal(new[] { "VatPhamSprites 1 -3", null, null }, Slots());
    }

    [Fact]
    public void RecipeZeroNeedsItsStock()
    {
        Start();
        var sub = Find("Sub").GetComponent<SubScript>();
        sub.SubBo(0);
        // Only the stock array changes between the two SubTA(0) calls: with { 5, 0 } one slot
        // shows, and with { 2, 1 } two do.
        KhoScript.mKho.ThuHoachs = new int[] { 5, 0 };
        sub.SubTA(0);
        Assert.Equal(new[] { "SPGiaSucSprites 1 -1", null, null }, Slots());
        KhoScript.mKho.ThuHoachs = new int[] { 2, 1 };
        sub.SubTA(0);
        Assert.Equal(new[] { "ThuHoachSprites 0 -2", "ThuHoachSprites 1 -1", null }, Slots());
    }

    [Fact]
    public void SellPriceIsAmountTimesTablePrice()
    {
        Start();
        var thuHoach = ThuHoachScript.ListThuHoach;
        // getCoin(0, 2, 3) gives 24, a 0 second argument gives 0, and 8 as the first argument
        // throws.
        Assert.Equal(24, thuHoach.getCoin(0, 2, 3));
        Assert.Equal(0, thuHoach.getCoin(3, 0, 3));
        Assert.Throws<IndexOutOfRangeException>(() => thuHoach.getCoin(8, 2, 1));
    }

    [Fact]
    public void CountdownShowsTimeLeftThenHides()
    {
        Start();
        var timer = Find("Timer");
        var text = Find("TimerText").GetComponent<TextMesh>();
        Assert.False(timer.activeSelf);
        // The timer starts hidden, and hidden objects get no Update, so it is shown before
        // setText.
        timer.SetActive(true);
        // 3725 seconds is 1 h 2 min 5 s, shown as "1:2:5"; after 3000 s, 725 are left, shown as
        // "0:12:5"; the last 725 s reach zero and hide the timer.
        TimerScript.mTime.setText(new Vector3(1, 2, 0), 3725);
        MonoBehaviour.RunFrame(0);
        Assert.Equal("(1, 2, 0)", timer.transform.position.ToString());
        Assert.Equal("1:2:5", text.text);
        MonoBehaviour.RunFrame(3000);
        Assert.Equal("0:12:5", text.text);
        MonoBehaviour.RunFrame(725);
        Assert.False(timer.activeSelf);

        timer.SetActive(true);
        // With a string instead of seconds, the text stays and the timer remains shown after 10 s.
        TimerScript.mTime.setText(new Vector3(0, 0, 0), "Ready");
        MonoBehaviour.RunFrame(10);
        Assert.True(timer.activeSelf);
        Assert.Equal("Ready", text.text);
    }

    [Fact]
    public void DecorationsLoadAndSaveBack()
    {
        // Holds two entries split by @, each an ID, an x:y:z position and an x scale split by #,
        // as the checks below read them.
        const string saved = "3#1.5:-2:0#-1@0#0:0:0#1";
        Start(saved);
        Assert.Equal(2, TrangTriScript.ListMay.Count);
        var three = TrangTriScript.ListMay[0];
        Assert.True(three.activeInHierarchy);
        Assert.Equal(3, three.GetComponent<ItemTrangTriScript>().ID);
        Assert.Equal("TrangTri 3", three.GetComponent<SpriteRenderer>().sprite.name);
        Assert.Equal("(1.5, -2, 0)", three.transform.position.ToString());
        Assert.Equal(-1, three.transform.localScale.x);
        Assert.Equal("(0, 0, 0)", TrangTriScript.ListMay[1].transform.position.ToString());
        // The shown decoration is a copy; the prefab TrangTri3 stays inactive.
        Assert.False(Find("TrangTri3").activeSelf);

        // Clearing first shows that SaveData itself writes the string, which comes back unchanged.
        PlayerPrefs.SetString("ListTrangTri", "");
        TrangTriScript.mList.SaveData();
        Assert.Equal(saved, PlayerPrefs.GetString("ListTrangTri"));
        TrangTriScript.ListMay.Clear();
        TrangTriScript.mList.SaveData();
        Assert.Equal("", PlayerPrefs.GetString("ListTrangTri"));

        // An empty string loads no decorations.
        Start();
        Assert.Empty(TrangTriScript.ListMay);
    }

    [Fact]
    public void NoticesRunWithTheirText()
    {
        Start();
        ThongBaoScript.mThongBao._setRun("Khong du tien");
        Assert.True(Find("ThongBao").GetComponent<Animator>().GetBool("isRun"));
        Assert.Equal("Khong du tien", Find("ThongBao").GetComponent<UILabel>().text);
        ThongBaoScript.mThongBao.endRun();
        Assert.False(Find("ThongBao").GetComponent<Animator>().GetBool("isRun"));

        ThongBaoSuccessScript.mThongBao.setRun("Thanh cong");
        Assert.True(Find("ThongBaoSuccess").GetComponent<Animator>().GetBool("isRun"));
        Assert.Equal("Thanh cong", Find("ThongBaoSuccess").GetComponent<UILabel>().text);
        ThongBaoSuccessScript.mThongBao.endRun();
        Assert.False(Find("ThongBaoSuccess").GetComponent<Animator>().GetBool("isRun"));
    }

    [Fact]
    public void HarvestPopUpTweensToItsPlace()
    {
        Start();
        var th = Find("TH").transform;
        Assert.Equal("(-0.5, -0.5, 0)", th.position.ToString());
        MonoBehaviour.RunFrame(1);
        // This fits a straight move from -0.5 to 200 that is half done after one second: -0.5 +
        // 200.5 × 0.5 = 99.75; the next second ends it.
        Assert.Equal("(99.75, 99.75, 0)", th.position.ToString());
        MonoBehaviour.RunFrame(1);
        Assert.Equal("(200, 200, 0)", th.position.ToString());
    }

    [Fact]
    public void AndroidPluginSendsItsCalls()
    {
        var log = new StringWriter();
        // Console output is captured, since each static Java call is printed as a line.
        Console.SetOut(log);
        var screenshot = Path.Combine(Application.persistentDataPath, "Screenshot.png");
        // The file is deleted first, so the later check shows that this run wrote it.
        File.Delete(screenshot);
        Start();
        var plugin = Find("IdtvPlugin").GetComponent<UnityAndroidPlugin>();
        plugin.CallShareImage();
        plugin.CallShareImageAndText();
        plugin.ShowBanner();
        // The shares go out in the next frame, once the screenshot is written.
        MonoBehaviour.RunFrame(0);
        Assert.True(File.Exists(screenshot));
        const string java = "com.idtv.androidunity.MainActivity.";
        // Strings print in quotes and bools as False, as CallStatic formats its arguments; lines
        // compare in print order.
        Assert.Equal(new[]
        {
            java + "SetAdmobInfor(\"YOUR_ADMOB_BANNER_AD_UNIT_ID\", \"YOUR_ADMOB_FULL_AD_UNIT_ID\", \" \")",
            java + "SetBannerType(False)",
            java + "SetPosition(False)",
            java + "Load()",
            java + "ShowBannerAds()",
            java + "ShareImage(\"" + screenshot + "\")",
            java + "ShareImageAndText(\"Game hay!\", \"Let's play now, and get something new! http://mp3.zing.vn/bai-hat/Hon-Que-Hien-Thuc/ZW60O0Z0.html\", \"" + screenshot + "\")",
        }, log.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries));
    }
}
