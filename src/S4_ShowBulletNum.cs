/*
 * Refreshes a HUD of four groups of five sprites from shared Global values, once per frame. Each
 * sprite's fill is set to a current-over-maximum ratio, and its sprite name is set from a level.
 * Update queues ShowNum and BulletColor through Invoke. Both methods read each group's STATE value
 * to choose which entry goes in the first sprite: a STATE of k puts entry k in sprite 1 and entry
 * 1 in sprite k, and the other three stay in place. The two methods must keep this same mapping,
 * or a slot's fill and level would describe different entries.
 */
using UnityEngine;

public class S4_ShowBulletNum : MonoBehaviour {
    /// <summary>
    /// Sprites of the jq group in display order, laid out by Global.JQSTATE as described above. All
    /// twenty sprite fields must be assigned, since each refresh writes to five of them per group
    /// whenever that group's STATE is 1 to 5.
    /// </summary>
    public UISprite jq1;
    public UISprite jq2;
    public UISprite jq3;
    public UISprite jq4;
    public UISprite jq5;

    /// <summary>
    /// Sprites of the zl group, arranged by Global.ZLSTATE in the same way as jq.
    /// </summary>
    public UISprite zl1;
    public UISprite zl2;
    public UISprite zl3;
    public UISprite zl4;
    public UISprite zl5;

    /// <summary>
    /// Sprites of the r group, arranged by Global.RSTATE.
    /// </summary>
    public UISprite r1;
    public UISprite r2;
    public UISprite r3;
    public UISprite r4;
    public UISprite r5;



    /// <summary>
    /// Sprites of the yt group, arranged by Global.YTSTATE.
    /// </summary>
    public UISprite yt1;
    public UISprite yt2;
    public UISprite yt3;
    public UISprite yt4;
    public UISprite yt5;

    /// <summary>
    /// Sets the level sprites once at start, before the first Update queues its refreshes.
    /// </summary>
    void Start() {
        BulletColor();
    }

    void Update() {
        // Invoke with zero delay queues the call instead of running it here. The IsInvoking check
        // keeps at most one pending call per method, so each refresh runs about once a frame
        // instead of piling up. Both calls are made by method name, so renaming ShowNum or
        // BulletColor means changing these strings too.
        if (!IsInvoking("ShowNum")) {
            Invoke("ShowNum", 0);
        }
        if (!IsInvoking("BulletColor")) {
            Invoke("BulletColor", 0);
        }
    }

    /// <summary>
    /// Writes fill ratios only; a group whose STATE is outside 1 to 5 keeps its previous fills. The
    /// divisor is cast to float so the division is not integral: 30 of 60 gives 0.5 rather than 0.
    /// If a maximum is zero, the float division gives infinity or NaN rather than throwing.
    /// </summary>
    private void ShowNum() {
        /*子弹数量*/
        if (Global.JQSTATE == 1) {
            // STATE 1 is the identity order: sprite n shows entry n.
            jq1.fillAmount = Global.Njq1 / (float)Global.NJQ1;
            jq2.fillAmount = Global.Njq2 / (float)Global.NJQ2;
            jq3.fillAmount = Global.Njq3 / (float)Global.NJQ3;
            jq4.fillAmount = Global.Njq4 / (float)Global.NJQ4;
            jq5.fillAmount = Global.Njq5 / (float)Global.NJQ5;
        }
        else if (Global.JQSTATE == 2) {
            // STATE 2 swaps the first two entries: jq1 shows entry 2 and jq2 shows entry 1, while
            // sprites 3 to 5 are unchanged.
            jq1.fillAmount = Global.Njq2 / (float)Global.NJQ2;
            jq2.fillAmount = Global.Njq1 / (float)Global.NJQ1;
            jq3.fillAmount = Global.Njq3 / (float)Global.NJQ3;
            jq4.fillAmount = Global.Njq4 / (float)Global.NJQ4;
            jq5.fillAmount = Global.Njq5 / (float)Global.NJQ5;
        }
        else if (Global.JQSTATE == 3) {
            // Example for STATE 3: with Njq3 = 12 and NJQ3 = 40, jq1 fills to 0.3, and jq3 takes
            // entry 1's ratio.
            jq1.fillAmount = Global.Njq3 / (float)Global.NJQ3;
            jq2.fillAmount = Global.Njq2 / (float)Global.NJQ2;
            jq3.fillAmount = Global.Njq1 / (float)Global.NJQ1;
            jq4.fillAmount = Global.Njq4 / (float)Global.NJQ4;
            jq5.fillAmount = Global.Njq5 / (float)Global.NJQ5;
        }
        else if (Global.JQSTATE == 4) {
            // STATE 4 exchanges entries 1 and 4 only.
            jq1.fillAmount = Global.Njq4 / (float)Global.NJQ4;
            jq2.fillAmount = Global.Njq2 / (float)Global.NJQ2;
            jq3.fillAmount = Global.Njq3 / (float)Global.NJQ3;
            jq4.fillAmount = Global.Njq1 / (float)Global.NJQ1;
            jq5.fillAmount = Global.Njq5 / (float)Global.NJQ5;
        }
        else if (Global.JQSTATE == 5) {
            // STATE 5 exchanges entries 1 and 5. Across all five states, entries 2 to 4 move only
            // when they are the chosen entry.
            jq1.fillAmount = Global.Njq5 / (float)Global.NJQ5;
            jq2.fillAmount = Global.Njq2 / (float)Global.NJQ2;
            jq3.fillAmount = Global.Njq3 / (float)Global.NJQ3;
            jq4.fillAmount = Global.Njq4 / (float)Global.NJQ4;
            jq5.fillAmount = Global.Njq1 / (float)Global.NJQ1;
        }



        // The zl group repeats the same swap, keyed by Global.ZLSTATE and independent of the jq
        // choice.
        if (Global.ZLSTATE == 1) {
            zl1.fillAmount = Global.Nzl1 / (float)Global.NZL1;
            zl2.fillAmount = Global.Nzl2 / (float)Global.NZL2;
            zl3.fillAmount = Global.Nzl3 / (float)Global.NZL3;
            zl4.fillAmount = Global.Nzl4 / (float)Global.NZL4;
            zl5.fillAmount = Global.Nzl5 / (float)Global.NZL5;
        }
        else if (Global.ZLSTATE == 2) {
            zl1.fillAmount = Global.Nzl2 / (float)Global.NZL2;
            zl2.fillAmount = Global.Nzl1 / (float)Global.NZL1;
            zl3.fillAmount = Global.Nzl3 / (float)Global.NZL3;
            zl4.fillAmount = Global.Nzl4 / (float)Global.NZL4;
            zl5.fillAmount = Global.Nzl5 / (float)Global.NZL5;
        }
        else if (Global.ZLSTATE == 3) {
            zl1.fillAmount = Global.Nzl3 / (float)Global.NZL3;
            zl2.fillAmount = Global.Nzl2 / (float)Global.NZL2;
            zl3.fillAmount = Global.Nzl1 / (float)Global.NZL1;
            zl4.fillAmount = Global.Nzl4 / (float)Global.NZL4;
            zl5.fillAmount = Global.Nzl5 / (float)Global.NZL5;
        }
        else if (Global.ZLSTATE == 4) {
            zl1.fillAmount = Global.Nzl4 / (float)Global.NZL4;
            zl2.fillAmount = Global.Nzl2 / (float)Global.NZL2;
            zl3.fillAmount = Global.Nzl3 / (float)Global.NZL3;
            zl4.fillAmount = Global.Nzl1 / (float)Global.NZL1;
            zl5.fillAmount = Global.Nzl5 / (float)Global.NZL5;
        }
        else if (Global.ZLSTATE == 5) {
            zl1.fillAmount = Global.Nzl5 / (float)Global.NZL5;
            zl2.fillAmount = Global.Nzl2 / (float)Global.NZL2;
            zl3.fillAmount = Global.Nzl3 / (float)Global.NZL3;
            zl4.fillAmount = Global.Nzl4 / (float)Global.NZL4;
            zl5.fillAmount = Global.Nzl1 / (float)Global.NZL1;
        }


        // The r group follows the same pattern, keyed by Global.RSTATE.
        if (Global.RSTATE == 1) {
            r1.fillAmount = Global.Nr1 / (float)Global.NR1;
            r2.fillAmount = Global.Nr2 / (float)Global.NR2;
            r3.fillAmount = Global.Nr3 / (float)Global.NR3;
            r4.fillAmount = Global.Nr4 / (float)Global.NR4;
            r5.fillAmount = Global.Nr5 / (float)Global.NR5;
        }
        else if (Global.RSTATE == 2) {
            r1.fillAmount = Global.Nr2 / (float)Global.NR2;
            r2.fillAmount = Global.Nr1 / (float)Global.NR1;
            r3.fillAmount = Global.Nr3 / (float)Global.NR3;
            r4.fillAmount = Global.Nr4 / (float)Global.NR4;
            r5.fillAmount = Global.Nr5 / (float)Global.NR5;
        }
        else if (Global.RSTATE == 3) {
            r1.fillAmount = Global.Nr3 / (float)Global.NR3;
            r2.fillAmount = Global.Nr2 / (float)Global.NR2;
            r3.fillAmount = Global.Nr1 / (float)Global.NR1;
            r4.fillAmount = Global.Nr4 / (float)Global.NR4;
            r5.fillAmount = Global.Nr5 / (float)Global.NR5;
        }
        else if (Global.RSTATE == 4) {
            r1.fillAmount = Global.Nr4 / (float)Global.NR4;
            r2.fillAmount = Global.Nr2 / (float)Global.NR2;
            r3.fillAmount = Global.Nr3 / (float)Global.NR3;
            r4.fillAmount = Global.Nr1 / (float)Global.NR1;
            r5.fillAmount = Global.Nr5 / (float)Global.NR5;
        }
        else if (Global.RSTATE == 5) {
            r1.fillAmount = Global.Nr5 / (float)Global.NR5;
            r2.fillAmount = Global.Nr2 / (float)Global.NR2;
            r3.fillAmount = Global.Nr3 / (float)Global.NR3;
            r4.fillAmount = Global.Nr4 / (float)Global.NR4;
            r5.fillAmount = Global.Nr1 / (float)Global.NR1;
        }


        // The yt group is keyed by Global.YTSTATE; all four groups are updated in this one call.
        if (Global.YTSTATE == 1) {
            yt1.fillAmount = Global.Nyt1 / (float)Global.NYT1;
            yt2.fillAmount = Global.Nyt2 / (float)Global.NYT2;
            yt3.fillAmount = Global.Nyt3 / (float)Global.NYT3;
            yt4.fillAmount = Global.Nyt4 / (float)Global.NYT4;
            yt5.fillAmount = Global.Nyt5 / (float)Global.NYT5;
        }
        else if (Global.YTSTATE == 2) {
            yt1.fillAmount = Global.Nyt2 / (float)Global.NYT2;
            yt2.fillAmount = Global.Nyt1 / (float)Global.NYT1;
            yt3.fillAmount = Global.Nyt3 / (float)Global.NYT3;
            yt4.fillAmount = Global.Nyt4 / (float)Global.NYT4;
            yt5.fillAmount = Global.Nyt5 / (float)Global.NYT5;
        }
        else if (Global.YTSTATE == 3) {
            yt1.fillAmount = Global.Nyt3 / (float)Global.NYT3;
            yt2.fillAmount = Global.Nyt2 / (float)Global.NYT2;
            yt3.fillAmount = Global.Nyt1 / (float)Global.NYT1;
            yt4.fillAmount = Global.Nyt4 / (float)Global.NYT4;
            yt5.fillAmount = Global.Nyt5 / (float)Global.NYT5;
        }
        else if (Global.YTSTATE == 4) {
            yt1.fillAmount = Global.Nyt4 / (float)Global.NYT4;
            yt2.fillAmount = Global.Nyt2 / (float)Global.NYT2;
            yt3.fillAmount = Global.Nyt3 / (float)Global.NYT3;
            yt4.fillAmount = Global.Nyt1 / (float)Global.NYT1;
            yt5.fillAmount = Global.Nyt5 / (float)Global.NYT5;
        }
        else if (Global.YTSTATE == 5) {
            yt1.fillAmount = Global.Nyt5 / (float)Global.NYT5;
            yt2.fillAmount = Global.Nyt2 / (float)Global.NYT2;
            yt3.fillAmount = Global.Nyt3 / (float)Global.NYT3;
            yt4.fillAmount = Global.Nyt4 / (float)Global.NYT4;
            yt5.fillAmount = Global.Nyt1 / (float)Global.NYT1;
        }

    }

    /// <summary>
    /// Maps each group's level values onto its sprites with the same slot-1 swap that ShowNum uses,
    /// so a sprite's name and its fill describe the same entry. It is public and is also called
    /// from Start. A group whose STATE is outside 1 to 5 keeps its previous sprite names.
    /// </summary>
    public void BulletColor() {
        if (Global.JQSTATE == 1) {
            SetColor(Global.DXJQ1, jq1);
            SetColor(Global.DXJQ2, jq2);
            SetColor(Global.DXJQ3, jq3);
            SetColor(Global.DXJQ4, jq4);
            SetColor(Global.DXJQ5, jq5);
        }
        else if (Global.JQSTATE == 2) {
            // STATE 2: DXJQ2 goes to jq1 and DXJQ1 goes to jq2, matching ShowNum's fill swap.
            SetColor(Global.DXJQ2, jq1);
            SetColor(Global.DXJQ1, jq2);
            SetColor(Global.DXJQ3, jq3);
            SetColor(Global.DXJQ4, jq4);
            SetColor(Global.DXJQ5, jq5);
        }
        else if (Global.JQSTATE == 3) {
            SetColor(Global.DXJQ3, jq1);
            SetColor(Global.DXJQ2, jq2);
            SetColor(Global.DXJQ1, jq3);
            SetColor(Global.DXJQ4, jq4);
            SetColor(Global.DXJQ5, jq5);
        }
        else if (Global.JQSTATE == 4) {
            SetColor(Global.DXJQ4, jq1);
            SetColor(Global.DXJQ2, jq2);
            SetColor(Global.DXJQ3, jq3);
            SetColor(Global.DXJQ1, jq4);
            SetColor(Global.DXJQ5, jq5);
        }
        else if (Global.JQSTATE == 5) {
            // STATE 5: the levels of entries 1 and 5 trade sprites.
            SetColor(Global.DXJQ5, jq1);
            SetColor(Global.DXJQ2, jq2);
            SetColor(Global.DXJQ3, jq3);
            SetColor(Global.DXJQ4, jq4);
            SetColor(Global.DXJQ1, jq5);
        }

        // The same mapping for zl, keyed by ZLSTATE.
        if (Global.ZLSTATE == 1) {
            SetColor(Global.DXZL1, zl1);
            SetColor(Global.DXZL2, zl2);
            SetColor(Global.DXZL3, zl3);
            SetColor(Global.DXZL4, zl4);
            SetColor(Global.DXZL5, zl5);
        }
        else if (Global.ZLSTATE == 2) {
            SetColor(Global.DXZL2, zl1);
            SetColor(Global.DXZL1, zl2);
            SetColor(Global.DXZL3, zl3);
            SetColor(Global.DXZL4, zl4);
            SetColor(Global.DXZL5, zl5);
        }
        else if (Global.ZLSTATE == 3) {
            SetColor(Global.DXZL3, zl1);
            SetColor(Global.DXZL2, zl2);
            SetColor(Global.DXZL1, zl3);
            SetColor(Global.DXZL4, zl4);
            SetColor(Global.DXZL5, zl5);
        }
        else if (Global.ZLSTATE == 4) {
            SetColor(Global.DXZL4, zl1);
            SetColor(Global.DXZL2, zl2);
            SetColor(Global.DXZL3, zl3);
            SetColor(Global.DXZL1, zl4);
            SetColor(Global.DXZL5, zl5);
        }
        else if (Global.ZLSTATE == 5) {
            SetColor(Global.DXZL5, zl1);
            SetColor(Global.DXZL2, zl2);
            SetColor(Global.DXZL3, zl3);
            SetColor(Global.DXZL4, zl4);
            SetColor(Global.DXZL1, zl5);
        }

        // The same mapping for r, keyed by RSTATE.
        if (Global.RSTATE == 1) {
            SetColor(Global.DXR1, r1);
            SetColor(Global.DXR2, r2);
            SetColor(Global.DXR3, r3);
            SetColor(Global.DXR4, r4);
            SetColor(Global.DXR5, r5);
        }
        else if (Global.RSTATE == 2) {
            SetColor(Global.DXR2, r1);
            SetColor(Global.DXR1, r2);
            SetColor(Global.DXR3, r3);
            SetColor(Global.DXR4, r4);
            SetColor(Global.DXR5, r5);
        }
        else if (Global.RSTATE == 3) {
            SetColor(Global.DXR3, r1);
            SetColor(Global.DXR2, r2);
            SetColor(Global.DXR1, r3);
            SetColor(Global.DXR4, r4);
            SetColor(Global.DXR5, r5);
        }
        else if (Global.RSTATE == 4) {
            SetColor(Global.DXR4, r1);
            SetColor(Global.DXR2, r2);
            SetColor(Global.DXR3, r3);
            SetColor(Global.DXR1, r4);
            SetColor(Global.DXR5, r5);
        }
        else if (Global.RSTATE == 5) {
            SetColor(Global.DXR5, r1);
            SetColor(Global.DXR2, r2);
            SetColor(Global.DXR3, r3);
            SetColor(Global.DXR4, r4);
            SetColor(Global.DXR1, r5);
        }


        // The same mapping for yt, keyed by YTSTATE.
        if (Global.YTSTATE == 1) {
            SetColor(Global.DXYT1, yt1);
            SetColor(Global.DXYT2, yt2);
            SetColor(Global.DXYT3, yt3);
            SetColor(Global.DXYT4, yt4);
            SetColor(Global.DXYT5, yt5);
        }
        else if (Global.YTSTATE == 2) {
            SetColor(Global.DXYT2, yt1);
            SetColor(Global.DXYT1, yt2);
            SetColor(Global.DXYT3, yt3);
            SetColor(Global.DXYT4, yt4);
            SetColor(Global.DXYT5, yt5);
        }
        else if (Global.YTSTATE == 3) {
            SetColor(Global.DXYT3, yt1);
            SetColor(Global.DXYT2, yt2);
            SetColor(Global.DXYT1, yt3);
            SetColor(Global.DXYT4, yt4);
            SetColor(Global.DXYT5, yt5);
        }
        else if (Global.YTSTATE == 4) {
            SetColor(Global.DXYT4, yt1);
            SetColor(Global.DXYT2, yt2);
            SetColor(Global.DXYT3, yt3);
            SetColor(Global.DXYT1, yt4);
            SetColor(Global.DXYT5, yt5);
        }
        else if (Global.YTSTATE == 5) {
            SetColor(Global.DXYT5, yt1);
            SetColor(Global.DXYT2, yt2);
            SetColor(Global.DXYT3, yt3);
            SetColor(Global.DXYT4, yt4);
            SetColor(Global.DXYT1, yt5);
        }




    }

    /// <summary>
    /// Turns a level into a sprite name numbered one lower: 4 gives BulletNum3, 3 gives BulletNum2
    /// and 1 gives BulletNum0. Any other value, such as 0 or 5, leaves the sprite name as it was,
    /// so the slot keeps its last look.
    /// </summary>
    private void SetColor(int num, UISprite sp) {
        if (num == 4) {
            sp.spriteName = "BulletNum3";
        }
        else if (num == 3) {
            sp.spriteName = "BulletNum2";
        }
        else if (num == 2) {
            sp.spriteName = "BulletNum1";
        }
        else if (num == 1) {
            sp.spriteName = "BulletNum0";
        }
    }



}
