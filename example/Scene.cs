/*
 * Recreates the scene in one pass: each script gets its own named object, and the fields the
 * scripts read are filled in after AddComponent returns. Since AddComponent sends Awake at once,
 * Awake runs before these fields are set, while Start waits for the first RunFrame, after Build
 * has finished.
 */
using System.Linq;
using UnityEngine;

/// <summary>
/// The scene that Unity would load: an object for each script, with the values set on it.
/// </summary>
public static class Scene
{
    public static void Build()
    {
        // Clearing lets Build run again, as each test does; objects of an earlier build are no
        // longer found, printed or updated.
        GameObject.All.Clear();
        var thuHoach = new GameObject("ThuHoach").AddComponent<ThuHoachScript>();
        thuHoach.ThuHoachSprites = Sprites("ThuHoachSprites", 9);
        thuHoach.SPGiaSucSprites = Sprites("SPGiaSucSprites", 6);
        thuHoach.DuongSprites = Sprites("DuongSprites", 3);
        thuHoach.BoSprites = Sprites("BoSprites", 3);
        thuHoach.VatPhamSprites = Sprites("VatPhamSprites", 3);
        thuHoach.ThucAnSprites = Sprites("ThucAnSprites", 3);
        new GameObject("Kho").AddComponent<KhoScript>().ThuHoachs = new int[] { 5, 5, 5, 5, 5, 5, 5, 5, 5 };

        var sub = new GameObject("Sub").AddComponent<SubScript>();
        // Each slot is a parent "SlotN" with children "TextN" and "ItemN"; hiding the parent hides
        // both.
        sub.item = Slot(0, out sub.text);
        sub.item1 = Slot(1, out sub.text1);
        sub.item2 = Slot(2, out sub.text2);

        new GameObject("TH").AddComponent<THScript>();
        Notice("ThongBao").AddComponent<ThongBaoScript>();
        Notice("ThongBaoSuccess").AddComponent<ThongBaoSuccessScript>();
        var timer = new GameObject("Timer").AddComponent<TimerScript>();
        timer.text = Child(timer.gameObject, "TimerText");
        timer.text.AddComponent<TextMesh>();

        var shop = new GameObject("Shop").AddComponent<ImageItemShopScript>();
        // One prefab per entry of PriceTrangTri, with ID equal to its index.
        shop.ObjectsItemTrangTri = new GameObject[thuHoach.PriceTrangTri.Length];
        for (int i = 0; i < shop.ObjectsItemTrangTri.Length; i++)
        {
            var prefab = new GameObject("TrangTri" + i);
            prefab.AddComponent<SpriteRenderer>().sprite = new Sprite { name = "TrangTri " + i };
            prefab.AddComponent<ItemTrangTriScript>().ID = i;
            // Inactive prefabs are neither printed nor sent Start or Update.
            prefab.SetActive(false);
            shop.ObjectsItemTrangTri[i] = prefab;
        }
        new GameObject("TrangTri").AddComponent<TrangTriScript>();
        new GameObject("Plugin").AddComponent<UnityAndroidPlugin>();
    }

    static Sprite[] Sprites(string name, int n)
    {
        // Gives names such as "DuongSprites 2", which the tests compare.
        return Enumerable.Range(0, n).Select(i => new Sprite { name = name + " " + i }).ToArray();
    }

    static GameObject Child(GameObject parent, string name)
    {
        var child = new GameObject(name);
        child.transform.parent = parent.transform;
        return child;
    }

    static GameObject Slot(int i, out GameObject text)
    {
        var slot = new GameObject("Slot" + i);
        text = Child(slot, "Text" + i);
        text.AddComponent<TextMesh>();
        var item = Child(slot, "Item" + i);
        item.AddComponent<SpriteRenderer>();
        return item;
    }

    static GameObject Notice(string name)
    {
        var notice = new GameObject(name);
        notice.AddComponent<Animator>();
        notice.AddComponent<UILabel>();
        return notice;
    }
}
