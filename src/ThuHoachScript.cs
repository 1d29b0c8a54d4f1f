/*
 * Holds shared lookup data: sprite arrays for each item category, filled in the inspector, and
 * price and time tables, filled in code. Awake stores the instance in the static ListThuHoach so
 * other scripts such as SubScript read sprites and prices through it. getCoin turns a category,
 * item id and count into a coin value.
 */
using UnityEngine.UI;
using UnityEngine;

public class ThuHoachScript : MonoBehaviour 
{

    public Sprite[] VatPhamSprites;
    public Sprite[] ThuHoachSprites;
    public Sprite[] DuongSprites;
    public Sprite[] BapRangSprites;
    public Sprite[] BanhMiSprites;
    public Sprite[] BoSprites;
    public Sprite[] ThucAnSprites;
    public Sprite[] BanhNgotSprites;
    public Sprite[] AoLenSprites;
    public Sprite[] SPGiaSucSprites;
    public Sprite[] CayLauNams;
    public Sprite[] ItemTH;

    /// <summary>
    /// The instance whose Awake runs last is kept here, and it is null before that, so readers must
    /// run after this Awake.
    /// </summary>
    public static ThuHoachScript ListThuHoach;

    // price
    public int[] PriceCote;
    public int[] PriceTrangTri;
    public int[] PriceMayMoc;
    public int[] PriceAnimal;
    public int[] RubiAnimal;
    public int[] PriceTree;
    public int[] PriceNongSan;
    public int[] PriceBanhMi;
    public int[] PriceDuong;
    public int[] PriceBapRang;
    public int[] PriceBo;
    public int[] PriceBanhNgot;
    public int[] PriceSPGiaSuc;
    public int[] PriceAoLen;
    public int[] PriceQua;
    public int[] TimeAnimal;


    /// <summary>
    /// Setting the tables here replaces any values entered in the inspector.
    /// </summary>
    void Awake()
    {
        ListThuHoach = this;

        PriceCote = new int[]{1,5,20,150,200,300,1000,1100};
        PriceTrangTri = new int[]{20, 200, 250, 200, 250, 150, 50, 1000, 100, 350, 300, 300, 350, 800, 1000};
        PriceMayMoc = new int[]{1000,  2000,  2500,  3125,  4000,  4200,  5000 };

        PriceAnimal = new int[] { 140, 600, 500, 650, 800, 2150 };
        RubiAnimal = new int[] { 2, 3, 4, 5, 7, 9 };
        PriceTree = new int[] { 160, 220, 530, 550, 375, 560, 720 };
        TimeAnimal = new int[] { 1200, 3600, 14400, 18000, 21600, 25200 }; // 20p   1h    4h      5h      6h      7h

        PriceNongSan = new int[] { 5,7,8,9,10,12,15,18,20 };
        PriceBanhMi = new int[] { 15, 30, 55 };
        PriceDuong = new int[] { 25, 40, 55 };
        PriceBapRang = new int[] { 25, 56 };
        PriceBo = new int[] { 25, 35, 58 };
        PriceBanhNgot = new int[] { 35, 57, 70 };
        PriceSPGiaSuc = new int[] { 15,19,33,37,41,55 };
        PriceAoLen = new int[] { 95, 64, 42 };
        PriceQua = new int[] { 21,22,23,34,35,46,47,58 };
    }

    /// <summary>
    /// Multiplies sl by the price of item id in the table chosen by t; for example t 0, id 2, sl 4
    /// gives 4 * 8 = 32. A t of 3 or any unlisted t returns 0, and an id past the end of the chosen
    /// table throws. A very large sl wraps around, because int math is unchecked by default.
    /// </summary>
    public int getCoin(int t, int id, int sl)
    {
        switch (t)
        {
            case 0:
                return sl * PriceNongSan[id];
            case 1:
                return sl * PriceSPGiaSuc[id];
            case 2:
                return sl * PriceQua[id]; // qua
            case 4:
                return sl * PriceBanhMi[id];
            case 5:
                return sl * PriceBo[id];
            case 6:
                return sl * PriceDuong[id];
            case 7:
                return sl * PriceBanhNgot[id];
            case 8:
                return sl * PriceBapRang[id];
            case 9: // ao len
                return sl * PriceAoLen[id];

            default:
                return 0;
        }
    }

    public string[] sxTA = {"Banh mi"};
}
