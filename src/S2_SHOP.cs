/*
 * Runs the shop panel: it shows the gold and diamond balances, lets the player top up diamonds at
 * two payment tiers, and buys bullet clips with either currency for the weapon slot held in
 * Global.RIGHTCORNERNUMBER. Start registers the click handlers and takes a snapshot of the
 * balances. Update saves through Global.WriteData whenever a balance changes, and rebuilds the
 * price and cost labels every frame; the purchase path later parses those labels back. A bullet
 * purchase runs from BuyBullet or BuyBulletWithMoney into _BuyBullet and then CheckIFFull, which
 * charges the cost and sets the shared ifBuy flag; _BuyBullet then adds the clips, and BulletColor
 * redraws the slot sprites. When Global.IFTEST is set, the test balances are used instead, and the
 * handlers move Teach.pointState through its tutorial steps.
 */
using UnityEngine;
using System.Collections;

public class S2_SHOP : MonoBehaviour
{
    #region 界面变量
    /// <summary>
    /// 子弹状态
    /// </summary>
    public UISprite jq1, jq2, jq3, jq4, jq5, zl1, zl2, zl3, zl4, zl5, r1,
        r2, r3, r4, r5, yt1, yt2, yt3, yt4, yt5;
    /// <summary>
    /// 金币砖石数量
    /// </summary>
    public UILabel gold, money;
    /// <summary>
    /// 购买子弹按钮
    /// </summary>
    public GameObject buy1, buy6, buyBullet, buyBulletWithMoney, buyQuit, add,
        addWithMoney, buy;
    /// <summary>
    /// 商店面板
    /// </summary>
    public UISprite shop;
    /// <summary>
    /// 输入数量
    /// </summary>
    public UILabel inputNum, inputNumWithMoney, outputGold, outputMoney, price, priceWithMoney;
    #endregion

    #region 私有变量
    /// <summary>
    /// Clip count copied as text from inputNum or inputNumWithMoney at click time. CheckIFFull and
    /// _BuyBullet both parse it, so it must hold an integer before _BuyBullet runs.
    /// </summary>
    private string dxNum = string.Empty;
    /// <summary>
    /// 获取道具购买状态
    ///     1：第一档充值；
    ///     2：第二档充值；
    /// </summary>
    public static int buyState = 0;
    /// <summary>
    /// 是否购买，数量是否正确
    /// </summary>
    private bool ifBuy;
    /// <summary>
    /// Balances as of the last save. Update compares them with Global.MARK and Global.MONEY to tell
    /// whether a write is needed.
    /// </summary>
    private int curMoney, curGold;
    /// <summary>
    /// 选择购买的方式
    /// </summary>
    private S2_SHOP.BuyWith buyWith;
    #endregion

    #region 第二种付费方式
    /// <summary>
    /// The second payment layout. Awake fills these with the currency icon and the tier prices that
    /// match Global.VERSIONSTATE.
    /// </summary>
    public UISprite moneySprite1, moneySprite2;
    /// <summary>
    /// priceMoney1 and priceMoney2 hold the cost of each tier; priceGold1 and priceGold2 hold what
    /// each tier gives. In version 1, the texts "6" and "20" match the Global.PAYMONEY values that
    /// Buy1 and Buy6 set.
    /// </summary>
    public UILabel priceMoney1, priceMoney2, priceGold1, priceGold2;
    #endregion

    #region  确认再次购买
    /// <summary>
    /// 再次购买确认
    /// </summary>
    public UISprite confirmAgain, toLock;
    /// <summary>
    /// 确认按钮
    /// </summary>
    public UILabel confirmAgainYes, confirmAgainNo;
    /// <summary>
    /// 解锁文本
    /// </summary>
    public UILabel labelToLock;
    /// <summary>
    /// 再次购买确认文本
    /// </summary>
    public UILabel confirmAgainLabel;
    /// <summary>
    /// 子弹购买按钮
    /// </summary>
    public UILabel labelBuy1, labelBuy2, labelBuy3, labelBuy4;
    /// <summary>
    /// 再次购买确认状态
    /// </summary>
    private int confirmAgainState;
    #endregion


    /// <summary>
    /// Runs before Start and sets the tier labels once. With any VERSIONSTATE other than 1 or 2,
    /// the labels keep the values set in the scene.
    /// </summary>
    void Awake()
    {
        // Version 1 shows the yuan icon. Version 2 shows the dollar icon, and its second tier
        // gives 699 instead of 399, which matches the amounts Buy6 adds to TESTMONEY in test mode.
        if (Global.VERSIONSTATE == 1)
        {
            moneySprite1.spriteName = "shop_yuan";
            moneySprite2.spriteName = "shop_yuan";
            priceMoney1.text = "6";
            priceMoney2.text = "20";
            priceGold1.text = "100";
            priceGold2.text = "399";
        }
        else if (Global.VERSIONSTATE == 2)
        {
            moneySprite1.spriteName = "shop_Dollar";
            moneySprite2.spriteName = "shop_Dollar";
            priceMoney1.text = "0.99";
            priceMoney2.text = "5.99";
            priceGold1.text = "100";
            priceGold2.text = "699";
        }
    }
    /// <summary>
    /// In test mode the snapshot starts from the test balances. Update skips its change check in
    /// test mode, so this snapshot is never compared there.
    /// </summary>
    void Start()
    {
        if (Global.IFTEST)
        {
            curGold = Global.TESTMARK;
            curMoney = Global.TESTMONEY;
        }
        else
        {
            curGold = Global.MARK;
            curMoney = Global.MONEY;
        }
        // Saves every 5 seconds, starting at once, on top of the change-driven saves in Update and
        // the save in BuyQuit.
        InvokeRepeating("WriteDate", 0f, 5f);
        BulletColor();
        UIEventListener.Get(buy1).onClick = Buy1;
        UIEventListener.Get(buy6).onClick = Buy6;
        UIEventListener.Get(buyBullet).onClick = BuyBullet;
        UIEventListener.Get(buyBulletWithMoney).onClick = BuyBulletWithMoney;
        UIEventListener.Get(buyQuit).onClick = BuyQuit;
        UIEventListener.Get(add).onClick = Add;
        UIEventListener.Get(addWithMoney).onClick = AddWithMoney;
        // The open-shop button is wired only in the scene "2_ChoiceCar". In other scenes the buy
        // field is not given a handler.
        if (Application.loadedLevelName == "2_ChoiceCar")
        {
            UIEventListener.Get(buy).onClick = Buy;
        }

        UIEventListener.Get(confirmAgainYes.gameObject).onClick = ConfirmAgainYes;
        UIEventListener.Get(confirmAgainNo.gameObject).onClick = ConfirmAgainNo;
    }

    /// <summary>
    /// Runs every frame: refresh the language texts, save if the balances moved, redraw the
    /// balances, and recompute the price and cost labels.
    /// </summary>
    void Update()
    {
        SetEnglishOrChinese();
        // 检查是否数据写入
        if (Global.IFTEST == false)
        {
            // When any code changes Global.MARK or Global.MONEY, the change is saved once. The
            // snapshot is then refreshed so the same change is not written again on the next
            // frame.
            if (curGold != Global.MARK || curMoney != Global.MONEY)
            {
                // 数据写入
                Global.WriteData();
                curGold = Global.MARK;
                curMoney = Global.MONEY;
            }
        }

        // 刷新显示
        if (Global.IFTEST == false)
        {
            gold.text = Global.MARK + string.Empty;
            money.text = Global.MONEY + string.Empty;
        }
        else
        {
            gold.text = Global.TESTMARK + string.Empty;
            money.text = Global.TESTMONEY + string.Empty;
        }

        // The cost labels are derived from the labels every frame. For example, with CURRENTPRICE
        // 500 and a quantity of 3, price shows 500 and outputGold shows 1500; priceWithMoney shows
        // 10, and a diamond quantity of 2 gives outputMoney 20.
        price.text = string.Empty + Global.CURRENTPRICE;
        priceWithMoney.text = string.Empty + Global.CURRENTPRICE / 50;
        // inputNum and inputNumWithMoney must always hold integer text, or int.Parse throws here.
        // Add and AddWithMoney only ever write "1" to "4".
        outputGold.text = string.Empty + (int.Parse(inputNum.text) * int.Parse(price.text));
        outputMoney.text = string.Empty + (int.Parse(inputNumWithMoney.text) * int.Parse(priceWithMoney.text));
    }


    #region  利用委托Onclick直接对应一个要执行的函数

    #region 第二种付费方式

    /// <summary>
    /// 二次确认--是
    /// </summary>
    /// <param name="g"></param>
    private void ConfirmAgainYes(GameObject g)
    {
        // confirmAgainState was set by Buy1 (1) or Buy6 (6) when the dialog was opened. It picks
        // which tier is charged.
        if (confirmAgainState == 1)
        {
            if (Global.IFTEST == false)
            {
                // buyState records the tier before the version 1 payment call, and the data is
                // saved right after.
                buyState = 1;
                if (Global.VERSIONSTATE == 1)
                {
                    APaymentHelperDemo.ToPayInChina1();
                }
                Global.WriteData();
            }
            else
            {
                // In test mode, confirming the first tier moves the tutorial from step 18 to 13,
                // the same step Buy1 takes.
                if (Teach.pointState == 18)
                {
                    Teach.pointState = 13;
                }
                else { }
            }
        }
        else if (confirmAgainState == 6)
        {
            if (Global.IFTEST == false)
            {
                buyState = 2;
                if (Global.VERSIONSTATE == 1)
                {
                    APaymentHelperDemo.ToPayInChina2();
                }
                Global.WriteData();
            }
        }

        // Whatever the state, the dialog closes after Yes.
        confirmAgain.gameObject.SetActive(false);
    }

    /// <summary>
    /// 二次确认--取消
    /// </summary>
    /// <param name="g"></param>
    private void ConfirmAgainNo(GameObject g)
    {
        confirmAgain.gameObject.SetActive(false);
    }

    #endregion

    #region 买砖石和金币

    /// <summary>
    /// 充钱
    /// </summary>
    /// <param name="g"></param>
    void Buy1(GameObject g)
    {
        // Test mode credits the test balance directly. Both versions add 100, and only the first
        // tier advances the tutorial from 18 to 13.
        if (Global.IFTEST)
        {
            if (Global.VERSIONSTATE == 1)
            {
                Global.TESTMONEY += 100;
            }
            else if (Global.VERSIONSTATE == 2)
            {
                Global.TESTMONEY += 100;
            }
            if (Teach.pointState == 18)
            {
                Teach.pointState = 13;
            }
            else { }
        }
        else
        {
            // Version 1 asks for confirmation first, and the charge happens in ConfirmAgainYes.
            // Version 2 records buyState and calls ExampleWindow.GetCode right away, with no
            // dialog.
            if (Global.VERSIONSTATE == 1)
            {
                confirmAgain.gameObject.SetActive(true);
            }
            else if (Global.VERSIONSTATE == 2)
            {
                buyState = 1;
                Soomla.Store.Example.ExampleWindow.GetCode();
            }
            // Outside the scene "2_ChoiceCar", the unlock panel is hidden so the confirmation
            // dialog is not covered.
            if (Application.loadedLevelName != "2_ChoiceCar")
            {
                toLock.gameObject.SetActive(false);
            }
            // Set after the dialog is shown but before any click can arrive. ConfirmAgainYes reads
            // this state, and Update places PAYMONEY into the dialog text on the next frame.
            confirmAgainState = 1;
            Global.PAYMONEY = 6;
        }
    }
    /// <summary>
    /// 充钱
    /// </summary>
    /// <param name="g"></param>
    void Buy6(GameObject g)
    {
        // Same flow as Buy1 for the second tier: test mode adds 399 or 699 by version, and real
        // mode uses state 6 and amount 20. No tutorial step changes here.
        if (Global.IFTEST)
        {
            if (Global.VERSIONSTATE == 1)
            {
                Global.TESTMONEY += 399;
            }
            else if (Global.VERSIONSTATE == 2)
            {
                Global.TESTMONEY += 699;
            }
        }
        else
        {
            if (Global.VERSIONSTATE == 1)
            {
                confirmAgain.gameObject.SetActive(true);
            }
            else if (Global.VERSIONSTATE == 2)
            {
                buyState = 2;
                Soomla.Store.Example.ExampleWindow.GetCode();
            }
            if (Application.loadedLevelName != "2_ChoiceCar")
            {
                toLock.gameObject.SetActive(false);
            }
            // The value 6 is the key ConfirmAgainYes checks for this tier. It is not the amount
            // charged; PAYMONEY is.
            confirmAgainState = 6;
            Global.PAYMONEY = 20;
        }
    }

    #endregion

    /// <summary>
    /// 闯商店，退出界面
    /// </summary>
    /// <param name="g"></param>
    void BuyQuit(GameObject g)
    {
        // Closing the shop saves the data and restores time scale 1. Time may have been paused
        // while the panel was open.
        shop.gameObject.SetActive(false);
        Global.WriteData();
        // The last tutorial step in the shop: leaving from step 13 moves on to
        // Teach.POINT_LOCALTION2.
        if (Global.IFTEST && Teach.pointState == 13)
        {
            Teach.pointState = Teach.POINT_LOCALTION2;
        }
        else { }

        Time.timeScale = 1;
    }

    #region 闯商店 购买子弹
    /// <summary>
    /// 闯商店购买子弹（金币）
    /// </summary>
    /// <param name="g"></param>
    void BuyBullet(GameObject g)
    {
        // The currency and the quantity must be set before _BuyBullet runs, because CheckIFFull
        // reads both buyWith and dxNum.
        buyWith = S2_SHOP.BuyWith.GLOD;
        dxNum = inputNum.text;

        _BuyBullet();
        Debug.Log("你想买子弹？" + Global.MARK);
        // ifBuy is cleared after every attempt. CheckIFFull only sets it to true, so without this
        // reset a later attempt that fails the currency check would still add clips.
        ifBuy = false;
        if (Global.IFTEST && Teach.pointState == 11)
        {
            Teach.pointState = 12;
        }
        else { }
    }

    /// <summary>
    /// 闯商店购买子弹（砖石）
    /// </summary>
    /// <param name="g"></param>
    void BuyBulletWithMoney(GameObject g)
    {
        buyWith = S2_SHOP.BuyWith.MONEY;
        dxNum = inputNumWithMoney.text;
        _BuyBullet();
        Debug.Log("你想买子弹？" + Global.MONEY);
        ifBuy = false;
    }
    /// <summary>
    /// 选择数量
    /// </summary>
    /// <param name="g"></param>
    void Add(GameObject g)
    {
        // The quantity cycles 1, 2, 3, 4 and back to 1. A press at 4 gives "1".
        if (int.Parse(inputNum.text) < 4)
        {
            inputNum.text = (int.Parse(inputNum.text) + 1) + string.Empty;
        }
        else
        {
            inputNum.text = "1";
        }

        // In test mode, choosing a quantity moves the tutorial from step 12 to 18, where a top-up
        // is expected next.
        if (Global.IFTEST && Teach.pointState == 12)
        {
            Teach.pointState = 18;
        }
        else { }
    }
    /// <summary>
    /// 选择数量
    /// </summary>
    /// <param name="g"></param>
    void AddWithMoney(GameObject g)
    {
        if (int.Parse(inputNumWithMoney.text) < 4)
        {
            inputNumWithMoney.text = (int.Parse(inputNumWithMoney.text) + 1) + string.Empty;
        }
        else
        {
            inputNumWithMoney.text = "1";
        }
    }
    #endregion

    /// <summary>
    /// 打开商店
    /// </summary>
    /// <param name="g"></param>
    void Buy(GameObject g)
    {
        // Opening the shop in test mode at step 6 starts the shop part of the tutorial at step 11.
        shop.gameObject.SetActive(true);
        if (Global.IFTEST && Teach.pointState == 6)
        {
            Teach.pointState = 11;
        }
        else { }
    }

    #endregion

    /// <summary>
    /// 购买子弹
    /// </summary>
    void _BuyBullet()
    {
        // The slot code is the weapon group times ten plus the slot: 11-15, 21-25, 31-35 and 41-45
        // map to the JQ, ZL, R and YT counters. Any other value buys nothing, but the sprites are
        // still redrawn.
        switch (Global.RIGHTCORNERNUMBER)
        {
            case 11:
                // Each case follows the same three steps. CheckIFFull charges and sets ifBuy. The
                // bought clips are added to the DX count. If the loaded count N is empty and more
                // than one clip is held, one clip is taken and N is refilled to its full size.
                CheckIFFull(Global.DXJQ1, Global.Njq1);

                if (ifBuy) { Global.DXJQ1 += int.Parse(dxNum); }
                else { }

                // Example: DXJQ1 is 1, Njq1 is 0, and the player buys 2. The limit is 5 because 1
                // + 2 = 3, so the purchase is charged, DXJQ1 becomes 3, and then 2 once Njq1 is
                // refilled to NJQ1.
                if (Global.Njq1 == 0 && Global.DXJQ1 > 1)
                {
                    Global.DXJQ1--;
                    Global.Njq1 = Global.NJQ1;
                }
                else { }
                break;
            case 12:
                CheckIFFull(Global.DXJQ2, Global.Njq2);

                if (ifBuy) { Global.DXJQ2 += int.Parse(dxNum); }
                else { }

                if (Global.Njq2 == 0 && Global.DXJQ2 > 1)
                {
                    Global.DXJQ2--;
                    Global.Njq2 = Global.NJQ2;
                }
                else { }
                break;
            case 13:
                CheckIFFull(Global.DXJQ3, Global.Njq3);

                if (ifBuy) { Global.DXJQ3 += int.Parse(dxNum); }
                else { }

                if (Global.Njq3 == 0 && Global.DXJQ3 > 1)
                {
                    Global.DXJQ3--;
                    Global.Njq3 = Global.NJQ3;
                }
                else { }

                break;
            case 14:
                CheckIFFull(Global.DXJQ4, Global.Njq4);

                if (ifBuy) { Global.DXJQ4 += int.Parse(dxNum); }
                else { }

                if (Global.Njq4 == 0 && Global.DXJQ4 > 1)
                {
                    Global.DXJQ4--;
                    Global.Njq4 = Global.NJQ4;
                }
                else { }
                break;
            case 15:
                CheckIFFull(Global.DXJQ5, Global.Njq5);

                if (ifBuy) { Global.DXJQ5 += int.Parse(dxNum); }
                else { }

                if (Global.Njq5 == 0 && Global.DXJQ5 > 1)
                {
                    Global.DXJQ5--;
                    Global.Njq5 = Global.NJQ5;
                }
                else { }
                break;


            case 21:
                CheckIFFull(Global.DXZL1, Global.Nzl1);

                if (ifBuy) { Global.DXZL1 += int.Parse(dxNum); }
                else { }

                if (Global.Nzl1 == 0 && Global.DXZL1 > 1)
                {
                    Global.DXZL1--;
                    Global.Nzl1 = Global.NZL1;
                }
                else { }
                break;
            case 22:
                CheckIFFull(Global.DXZL2, Global.Nzl2);

                if (ifBuy) { Global.DXZL2 += int.Parse(dxNum); }
                else { }

                if (Global.Nzl2 == 0 && Global.DXZL2 > 1)
                {
                    Global.DXZL2--;
                    Global.Nzl2 = Global.NZL2;
                }
                else { }
                break;
            case 23:
                CheckIFFull(Global.DXZL3, Global.Nzl3);

                if (ifBuy) { Global.DXZL3 += int.Parse(dxNum); }
                else { }

                if (Global.Nzl3 == 0 && Global.DXZL3 > 1)
                {
                    Global.DXZL3--;
                    Global.Nzl3 = Global.NZL3;
                }
                else { }

                break;
            case 24:
                CheckIFFull(Global.DXZL4, Global.Nzl4);

                if (ifBuy) { Global.DXZL4 += int.Parse(dxNum); }
                else { }

                if (Global.Nzl4 == 0 && Global.DXZL4 > 1)
                {
                    Global.DXZL4--;
                    Global.Nzl4 = Global.NZL4;
                }
                else { }
                break;
            case 25:
                CheckIFFull(Global.DXZL5, Global.Nzl5);

                if (ifBuy) { Global.DXZL5 += int.Parse(dxNum); }
                else { }

                if (Global.Nzl5 == 0 && Global.DXZL5 > 1)
                {
                    Global.DXZL5--;
                    Global.Nzl5 = Global.NZL5;
                }
                else { }
                break;


            case 31:
                CheckIFFull(Global.DXR1, Global.Nr1);

                if (ifBuy) { Global.DXR1 += int.Parse(dxNum); }
                else { }

                if (Global.Nr1 == 0 && Global.DXR1 > 1)
                {
                    Global.DXR1--;
                    Global.Nr1 = Global.NR1;
                }
                else { }
                break;
            case 32:
                CheckIFFull(Global.DXR2, Global.Nr2);

                if (ifBuy) { Global.DXR2 += int.Parse(dxNum); }
                else { }

                if (Global.Nr2 == 0 && Global.DXR2 > 1)
                {
                    Global.DXR2--;
                    Global.Nr2 = Global.NR2;
                }
                else { }
                break;
            case 33:

                // R3 to R5 and all YT slots sell only once their unlock flag is set, or in test
                // mode. A locked slot logs a message and charges nothing.
                if (Global.IFR3 || Global.IFTEST)
                {
                    CheckIFFull(Global.DXR3, Global.Nr3);

                    if (ifBuy) { Global.DXR3 += int.Parse(dxNum); }
                    else { }

                    if (Global.Nr3 == 0 && Global.DXR3 > 1)
                    {
                        Global.DXR3--;
                        Global.Nr3 = Global.NR3;
                    }
                    else { }

                }
                else
                {
                    Debug.Log("该武器没解锁");
                }
                break;
            case 34:

                if (Global.IFR4 || Global.IFTEST)
                {
                    CheckIFFull(Global.DXR4, Global.Nr4);

                    if (ifBuy) { Global.DXR4 += int.Parse(dxNum); }
                    else { }

                    if (Global.Nr4 == 0 && Global.DXR4 > 1)
                    {
                        Global.DXR4--;
                        Global.Nr4 = Global.NR4;
                    }
                    else { }
                }
                else
                {
                    Debug.Log("该武器没解锁");
                }
                break;
            case 35:
                if (Global.IFR5 || Global.IFTEST)
                {
                    CheckIFFull(Global.DXR5, Global.Nr5);

                    if (ifBuy) { Global.DXR5 += int.Parse(dxNum); }
                    else { }

                    if (Global.Nr5 == 0 && Global.DXR5 > 1)
                    {
                        Global.DXR5--;
                        Global.Nr5 = Global.NR5;
                    }
                    else { }
                }
                else
                {
                    Debug.Log("该武器没解锁");
                }
                break;


            case 41:
                if (Global.IFYT1 || Global.IFTEST)
                {
                    CheckIFFull(Global.DXYT1, Global.Nyt1);

                    if (ifBuy) { Global.DXYT1 += int.Parse(dxNum); }
                    else { }

                    if (Global.Nyt1 == 0 && Global.DXYT1 > 1)
                    {
                        Global.DXYT1--;
                        Global.Nyt1 = Global.NYT1;
                    }
                    else { }
                }
                else
                {
                    Debug.Log("该武器没解锁");
                }
                break;
            case 42:

                if (Global.IFYT2 || Global.IFTEST)
                {
                    CheckIFFull(Global.DXYT2, Global.Nyt2);

                    if (ifBuy) { Global.DXYT2 += int.Parse(dxNum); }
                    else { }

                    if (Global.Nyt2 == 0 && Global.DXYT2 > 1)
                    {
                        Global.DXYT2--;
                        Global.Nyt2 = Global.NYT2;
                    }
                    else { }
                }
                else
                {
                    Debug.Log("该武器没解锁");
                }
                break;
            case 43:

                if (Global.IFYT3 || Global.IFTEST)
                {
                    CheckIFFull(Global.DXYT3, Global.Nyt3);

                    if (ifBuy) { Global.DXYT3 += int.Parse(dxNum); }
                    else { }

                    if (Global.Nyt3 == 0 && Global.DXYT3 > 1)
                    {
                        Global.DXYT3--;
                        Global.Nyt3 = Global.NYT3;
                    }
                    else { }

                }
                else
                {
                    Debug.Log("该武器没解锁");
                }
                break;
            case 44:

                if (Global.IFYT4 || Global.IFTEST)
                {

                    CheckIFFull(Global.DXYT4, Global.Nyt4);

                    if (ifBuy) { Global.DXYT4 += int.Parse(dxNum); }
                    else { }

                    if (Global.Nyt4 == 0 && Global.DXYT4 > 1)
                    {
                        Global.DXYT4--;
                        Global.Nyt4 = Global.NYT4;
                    }
                    else { }
                }
                else
                {
                    Debug.Log("该武器没解锁");
                }
                break;
            case 45:

                if (Global.IFYT5 || Global.IFTEST)
                {
                    CheckIFFull(Global.DXYT5, Global.Nyt5);

                    if (ifBuy) { Global.DXYT5 += int.Parse(dxNum); }
                    else { }

                    if (Global.Nyt5 == 0 && Global.DXYT5 > 1)
                    {
                        Global.DXYT5--;
                        Global.Nyt5 = Global.NYT5;
                    }
                    else { }
                }
                else
                {
                    Debug.Log("该武器没解锁");
                }
                break;
        }

        BulletColor();
    }
    void MakeItFull(int n, int DX, int N)
    {
        if (n == 0 && DX > 1)
        {
            DX--;
            n = N;
        }
        else { }
    }

    /// <summary>
    /// 子弹颜色设置
    /// </summary>
    void BulletColor()
    {
        // ShowNum runs up to its first yield inside StartCoroutine, so the fill bars are set
        // before the sprite names below change.
        StartCoroutine(ShowNum());//子弹进度条，当有一个子弹变为0时，下一轮变化

        SetColor(Global.DXJQ1, jq1);
        SetColor(Global.DXJQ2, jq2);
        SetColor(Global.DXJQ3, jq3);
        SetColor(Global.DXJQ4, jq4);
        SetColor(Global.DXJQ5, jq5);

        SetColor(Global.DXZL1, zl1);
        SetColor(Global.DXZL2, zl2);
        SetColor(Global.DXZL3, zl3);
        SetColor(Global.DXZL4, zl4);
        SetColor(Global.DXZL5, zl5);

        SetColor(Global.DXR1, r1);
        SetColor(Global.DXR2, r2);
        SetColor(Global.DXR3, r3);
        SetColor(Global.DXR4, r4);
        SetColor(Global.DXR5, r5);

        SetColor(Global.DXYT1, yt1);
        SetColor(Global.DXYT2, yt2);
        SetColor(Global.DXYT3, yt3);
        SetColor(Global.DXYT4, yt4);
        SetColor(Global.DXYT5, yt5);
    }
    /// <summary>
    /// Maps a clip count to a sprite whose number is one lower: 4 gives BulletNum3, down to 1
    /// giving BulletNum0. For 0 or any count above 4, the current sprite is left as it is.
    /// </summary>
    void SetColor(int num, UISprite sp)
    {
        if (num == 4)
        {
            sp.spriteName = "BulletNum3";
        }
        else if (num == 3)
        {
            sp.spriteName = "BulletNum2";
        }
        else if (num == 2)
        {
            sp.spriteName = "BulletNum1";
        }
        else if (num == 1)
        {
            sp.spriteName = "BulletNum0";
        }
        else { }
    }

    /// <summary>
    /// Receives the slot's clip count and loaded count by value, and changes only the balance and
    /// ifBuy. On any refusal, ifBuy is left unchanged; callers reset it to false after each
    /// attempt.
    /// </summary>
    void CheckIFFull(int curNum, int bulletNum)
    {
        if (Global.IFTEST == false)
        {
            // An empty loaded count allows up to 5 clips instead of 4, because _BuyBullet moves
            // one of them straight into the loaded count. Example: holding 3 and buying 2 passes
            // when empty (5), but fails when partly loaded (5 > 4).
            if (bulletNum == 0)
            {
                if (curNum + int.Parse(dxNum) > 5)
                {
                    ifBuy = false;
                }
                else
                {
                    // Zero is BuyWith.GLOD, the first enum member. The cost must be positive and
                    // no larger than the balance, and it is read back from the label that Update
                    // computed.
                    if (buyWith == 0 &&
                        Global.MARK - int.Parse(outputGold.text) >= 0 &&
                        int.Parse(outputGold.text) > 0)
                    {
                        ifBuy = true;
                        Global.MARK -= int.Parse(outputGold.text);
                    }
                    else if (buyWith == S2_SHOP.BuyWith.MONEY &&
                        Global.MONEY - int.Parse(outputMoney.text) >= 0 &&
                        int.Parse(outputMoney.text) > 0)
                    {
                        ifBuy = true;
                        Global.MONEY -= int.Parse(outputMoney.text);
                    }
                }
            }
            else
            {
                // A partly loaded slot keeps the usual limit of 4 clips held in total.
                if (curNum + int.Parse(dxNum) > 4)
                {
                    ifBuy = false;
                }
                else
                {
                    if (buyWith == 0 &&
                        Global.MARK - int.Parse(outputGold.text) >= 0 &&
                        int.Parse(outputGold.text) > 0)
                    {
                        ifBuy = true;
                        Global.MARK -= int.Parse(outputGold.text);
                    }
                    else if (buyWith == S2_SHOP.BuyWith.MONEY &&
                        Global.MONEY - int.Parse(outputMoney.text) >= 0 &&
                        int.Parse(outputMoney.text) > 0)
                    {
                        ifBuy = true;
                        Global.MONEY -= int.Parse(outputMoney.text);
                    }
                }
            }
        }
        else
        {
            // Same limits and checks as above, but charged against TESTMARK and TESTMONEY.
            if (bulletNum == 0)
            {
                if (curNum + int.Parse(dxNum) > 5)
                {
                    ifBuy = false;
                }
                else
                {
                    if (buyWith == 0 &&
                        Global.TESTMARK - int.Parse(outputGold.text) >= 0 &&
                        int.Parse(outputGold.text) > 0)
                    {
                        ifBuy = true;
                        Global.TESTMARK -= int.Parse(outputGold.text);
                    }
                    else if (buyWith == S2_SHOP.BuyWith.MONEY &&
                        Global.TESTMONEY - int.Parse(outputMoney.text) >= 0 &&
                        int.Parse(outputMoney.text) > 0)
                    {
                        ifBuy = true;
                        Global.TESTMONEY -= int.Parse(outputMoney.text);
                    }
                }
            }
            else
            {
                if (curNum + int.Parse(dxNum) > 4)
                {
                    ifBuy = false;
                }
                else
                {
                    if (buyWith == 0 &&
                        Global.TESTMARK - int.Parse(outputGold.text) >= 0 &&
                        int.Parse(outputGold.text) > 0)
                    {
                        ifBuy = true;
                        Global.TESTMARK -= int.Parse(outputGold.text);
                    }
                    else if (buyWith == S2_SHOP.BuyWith.MONEY &&
                        Global.TESTMONEY - int.Parse(outputMoney.text) >= 0 &&
                        int.Parse(outputMoney.text) > 0)
                    {
                        ifBuy = true;
                        Global.TESTMONEY -= int.Parse(outputMoney.text);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Sets each bar to its loaded count as a share of the full count. For example, 15 of 30 gives
    /// 0.5. It then waits for the end of the frame and ends.
    /// </summary>
    IEnumerator ShowNum()
    {
        jq1.fillAmount = (float)Global.Njq1 / Global.NJQ1;
        jq2.fillAmount = (float)Global.Njq2 / Global.NJQ2;
        jq3.fillAmount = (float)Global.Njq3 / Global.NJQ3;
        jq4.fillAmount = (float)Global.Njq4 / Global.NJQ4;
        jq5.fillAmount = (float)Global.Njq5 / Global.NJQ5;
        zl1.fillAmount = (float)Global.Nzl1 / Global.NZL1;
        zl2.fillAmount = (float)Global.Nzl2 / Global.NZL2;
        zl3.fillAmount = (float)Global.Nzl3 / Global.NZL3;
        zl4.fillAmount = (float)Global.Nzl4 / Global.NZL4;
        zl5.fillAmount = (float)Global.Nzl5 / Global.NZL5;
        r1.fillAmount = (float)Global.Nr1 / Global.NR1;
        r2.fillAmount = (float)Global.Nr2 / Global.NR2;
        r3.fillAmount = (float)Global.Nr3 / Global.NR3;
        r4.fillAmount = (float)Global.Nr4 / Global.NR4;
        r5.fillAmount = (float)Global.Nr5 / Global.NR5;
        yt1.fillAmount = (float)Global.Nyt1 / Global.NYT1;
        yt2.fillAmount = (float)Global.Nyt2 / Global.NYT2;
        yt3.fillAmount = (float)Global.Nyt3 / Global.NYT3;
        yt4.fillAmount = (float)Global.Nyt4 / Global.NYT4;
        yt5.fillAmount = (float)Global.Nyt5 / Global.NYT5;



        yield return new WaitForEndOfFrame();

    }

    /// <summary>
    /// Payment currency for a bullet purchase. GLOD is gold (MARK), and MONEY is diamonds (MONEY).
    /// </summary>
    private enum BuyWith
    {
        GLOD,
        MONEY
    }

    /// <summary>
    /// 定时存储数据
    /// </summary>
    private void WriteDate()
    {
        // Called by InvokeRepeating from Start. It is private, so it is reached only through that
        // name string.
        Global.WriteData();
    }


    /// <summary>
    /// Runs each frame, so the confirmation text always shows the current Global.PAYMONEY. The buy
    /// button captions change only outside the scene "2_ChoiceCar".
    /// </summary>
    void SetEnglishOrChinese()
    {

        if (Global.IFENGLISH)
        {
            // The amount is joined into the text here. Because Buy1 and Buy6 set PAYMONEY before
            // the next Update, an opened dialog shows 6 or 20.
            confirmAgainLabel.text = "是否进行充值?\n(此次收费" + Global.PAYMONEY + "元\n客服电话：4000000000)";
            if (Application.loadedLevelName != "2_ChoiceCar")
            {
                labelBuy1.text = "Buy";
                labelBuy2.text = "Buy";
                labelBuy3.text = "Buy";
                labelBuy4.text = "Buy";
            }
        }
        else if (Global.IFENGLISH == false)
        {
            confirmAgainLabel.text = "是否进行充值?此次收费" + Global.PAYMONEY + "元\n客服电话：4000000000";
            if (Application.loadedLevelName != "2_ChoiceCar")
            {
                labelBuy1.text = "买";
                labelBuy2.text = "买";
                labelBuy3.text = "买";
                labelBuy4.text = "买";
            }
        }
    }

}
