/*
 * Shows which ingredients a recipe will use up, on up to three display slots, each with a sprite
 * and a "-count" label. Each Sub<product> method turns a recipe id into calls that fill one slot
 * apiece, taking sprites from the ThuHoachScript.ListThuHoach singleton, so that object must be
 * set up first. Slots 1 and 2 are shown or hidden through the parent objects of item1 and item2.
 * Within a recipe, calls fill slot 0 first, then 1, then 2, because a call for slot 0 or 1 hides
 * the later slots.
 */
using UnityEngine.UI;
using UnityEngine;

public class SubScript : MonoBehaviour 
{

    public GameObject item, text;
    /// <summary>
    /// setVisible hides the parents of item1 and item2, so slots 1 and 2 can only be hidden
    /// separately if each sits under its own parent.
    /// </summary>
    public GameObject item1, text1;
    public GameObject item2, text2;

    void Start()
    {

    }

    void Update()
    {

    }

    public void SubTA(int id)
    {
        switch (id)
        {
            case 0:
                // Only case 0 checks stock. It reads KhoScript.mKho.ThuHoachs and shows the recipe
                // only if at least 2 of item 0 and 1 of item 1 are held; otherwise the slots keep
                // what they showed before.
                if (KhoScript.mKho.ThuHoachs[0] >= 2 && KhoScript.mKho.ThuHoachs[1] >= 1)
                {
                    SubThuHoach(0, 2, 0);
                    SubThuHoach(1, 1, 1);
                }
                break;

            case 1:
                // Same ingredients as case 0, shown without the stock check.
                SubThuHoach(0, 2, 0);
                SubThuHoach(1, 1, 1);
                break;

            case 2:
                SubThuHoach(4, 2, 0);
                SubThuHoach(1, 1, 1);
                break;

            case 3:
                SubThuHoach(5, 2, 0);
                SubThuHoach(4, 1, 1);
                break;
            case 4:
                SubThuHoach(2, 3, 0);
                SubThuHoach(4, 1, 1);
                break;
            case 5:
                // Three ingredients: 2 of harvest 0 in slot 0, 2 of harvest 4 in slot 1 and 1 of
                // harvest 5 in slot 2.
                SubThuHoach(0, 2, 0);
                SubThuHoach(4, 2, 1);
                SubThuHoach(5, 1, 2);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Every recipe here uses only harvest item 3 in slot 0, so slots 1 and 2 end up hidden.
    /// </summary>
    public void SubDuong(int id)
    {
        switch (id)
        {
            case 0:
                SubThuHoach(3, 3, 0);
                break;
            case 1:
                SubThuHoach(3, 3, 0);
                break;
            case 2:
                SubThuHoach(3, 4, 0);
                break;

            default:
                break;
        }
    }

    public void SubBanhMi(int id)
    {
        switch (id)
        {
            case 0:
                SubThuHoach(0, 3, 0);
                break;
            case 1:
                SubThuHoach(1, 2, 0);
                SubSPGiaSuc(1, 1, 1);
                break;
            case 2:
                // SubSPDuong writes slot 0 without hiding anything. The slot 1 call then hides
                // slots 1 and 2 before showing slot 1, and the slot 2 call turns slot 2 back on,
                // giving DuongSprites[1], harvest 0 and SPGiaSuc 1.
                SubSPDuong(1, 1);
                SubThuHoach(0, 2, 1);
                SubSPGiaSuc(1, 2, 2);
                break;
            default:
                break;
        }
    }

    public void SubBapRang(int id)
    {
        switch (id)
        {
            case 0:
                SubThuHoach(1, 2, 0);
                break;

            case 1:
                // SubSPBo fills slot 0 and leaves slot 2 as it was; the slot 1 call that follows
                // hides slot 2.
                SubSPBo(1, 2);
                SubThuHoach(1, 3, 1);
                break;
            default:
                break;
        }
    }

    public void SubBanhNgot(int id)
    {
        switch (id)
        {
            case 0:
                SubThuHoach(0, 2, 0);
                SubThuHoach(7, 1, 1);
                SubSPGiaSuc(0, 1, 2);
                break;
            case 1:
                SubThuHoach(0, 2, 0);
                SubThuHoach(5, 3, 1);
                SubSPGiaSuc(0, 1, 2);
                break;
            case 2:
                SubThuHoach(0, 2, 0);
                SubSPGiaSuc(2, 3, 1);
                SubSPGiaSuc(0, 1, 2);
                break;


            default:
                break;
        }
    }

    /// <summary>
    /// Every recipe takes SPGiaSuc item 1, and the count rises 1, 2, 3 as id goes 0, 1, 2.
    /// </summary>
    public void SubBo(int id)
    {
        switch (id)
        {
            case 0:
                SubSPGiaSuc(1, 1, 0);
                break;

            case 1:
                SubSPGiaSuc(1, 2, 0);
                break;
            case 2:
                SubSPGiaSuc(1, 3, 0);
                break;


            default:
                break;
        }
    }

    /// <summary>
    /// Every recipe takes SPGiaSuc item 4, and the count falls 3, 2, 1 as id goes 0, 1, 2.
    /// </summary>
    public void SubMayDet(int id)
    {
        switch (id)
        {
            case 0:
                SubSPGiaSuc(4, 3, 0);
                break;

            case 1:
                SubSPGiaSuc(4, 2, 0);
                break;
            case 2:
                SubSPGiaSuc(4, 1, 0);
                break;


            default:
                break;
        }
    }

    /// <summary>
    /// Hides only slots 1 and 2, by turning off the parents of item1 and item2; slot 0 is not
    /// touched.
    /// </summary>
    void setVisible()
    {
        item1.transform.parent.gameObject.SetActive(false);
        item2.transform.parent.gameObject.SetActive(false);
    }

    /// <summary>
    /// Shows ThuHoachSprites[id] with "-sl" in slot pos. Any pos other than 0 or 1, including a
    /// negative one, goes to slot 2. An id outside the sprite array throws.
    /// </summary>
    public void SubThuHoach(int id, int sl, int pos)
    {
        // setVisible runs first for slots 0 and 1, so a pos 0 call on its own leaves a single
        // ingredient shown, and a slot 2 call keeps slot 1.
        if (pos == 0 || pos == 1)
        {
            setVisible();
        }
        if (pos == 0)
        {
            item.GetComponent<SpriteRenderer>().sprite = ThuHoachScript.ListThuHoach.ThuHoachSprites[id];
            text.GetComponent<TextMesh>().text = "-" + sl;
        }
        else if (pos == 1)
        {
            item1.transform.parent.gameObject.SetActive(true);
            item1.GetComponent<SpriteRenderer>().sprite = ThuHoachScript.ListThuHoach.ThuHoachSprites[id];
            text1.GetComponent<TextMesh>().text = "-" + sl;
        }
        else
        {
            item2.transform.parent.gameObject.SetActive(true);
            item2.GetComponent<SpriteRenderer>().sprite = ThuHoachScript.ListThuHoach.ThuHoachSprites[id];
            text2.GetComponent<TextMesh>().text = "-" + sl;
        }
    }

    // vat pham
    public void SubVatPham(int id, int sl)
    {
        setVisible();
        item.GetComponent<SpriteRenderer>().sprite = ThuHoachScript.ListThuHoach.VatPhamSprites[id];
        text.GetComponent<TextMesh>().text = "-" + sl;
    }

    // duong
    public void SubSPDuong(int id, int sl)
    {
        item.GetComponent<SpriteRenderer>().sprite = ThuHoachScript.ListThuHoach.DuongSprites[id];
        text.GetComponent<TextMesh>().text = "-" + sl;
    }

    // bo
    public void SubSPBo(int id, int sl)
    {
        item.GetComponent<SpriteRenderer>().sprite = ThuHoachScript.ListThuHoach.BoSprites[id];
        text.GetComponent<TextMesh>().text = "-" + sl;
    }

    // san pham gia suc
    public void SubSPGiaSuc(int id, int sl, int pos)
    {
        if (pos == 0 || pos == 1)
        {
            setVisible();
        }
        if (pos == 0)
        {
            item.GetComponent<SpriteRenderer>().sprite = ThuHoachScript.ListThuHoach.SPGiaSucSprites[id];
            text.GetComponent<TextMesh>().text = "-" + sl;
        }
        else if (pos == 1)
        {
            item1.transform.parent.gameObject.SetActive(true);
            item1.GetComponent<SpriteRenderer>().sprite = ThuHoachScript.ListThuHoach.SPGiaSucSprites[id];
            text1.GetComponent<TextMesh>().text = "-" + sl;
        }
        else
        {
            item2.transform.parent.gameObject.SetActive(true);
            item2.GetComponent<SpriteRenderer>().sprite = ThuHoachScript.ListThuHoach.SPGiaSucSprites[id];
            text2.GetComponent<TextMesh>().text = "-" + sl;
        }
    }

    // thuc an
    public void SubThucAn(int id, int sl)
    {
        setVisible();
        item.GetComponent<SpriteRenderer>().sprite = ThuHoachScript.ListThuHoach.ThucAnSprites[id];
        text.GetComponent<TextMesh>().text = "-" + sl;
    }





}
