/*
 * Checks tap-driven play: video ads at tap thresholds, the purchase that turns them off, the
 * pressed scale of the tap button and the floating score text. Each test seeds state, drives named
 * handlers and waits through the GameTest helpers, then asserts on static fields, captured output
 * or transforms.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

public class PlayTests : GameTest
{
    [Fact]
    public void Ads_play_at_15_and_30_taps_unless_bought_off()
    {
        // Fourteen saved taps make the next NEXT the fifteenth; the test expects a count of 16
        // after the ad, against 15 when noads is set below, so the ad path adds one extra tap.
        InPrologue("\"Number\":2,\"IDsms\":2,\"clicks\":14");
        Assert.Contains("Ad shown: video", Output("Prologue.NEXT", "wait 0.1"));
        Assert.Equal(16, Prologue.clicks);

        // At 29 the next tap reaches thirty, which expects the rewarded video and a counter reset
        // to 0.
        InPrologue("\"Number\":2,\"IDsms\":2,\"clicks\":29");
        Assert.Contains("Ad shown: rewardedVideo", Output("Prologue.NEXT", "wait 0.1"));
        Assert.Equal(0, Prologue.clicks);

        InPrologue("\"Number\":2,\"IDsms\":2,\"clicks\":14,\"noads\":1");
        Assert.DoesNotContain("Ad shown", Output("Prologue.NEXT", "wait 0.1"));
        Assert.Equal(15, Prologue.clicks);
    }

    [Fact]
    public void Part_one_shows_the_video_ad_at_15_taps_after_a_restart()
    {
        InPart(1, ",\"clicks\":14");
        Assert.Contains("Ad shown: video", Output("PartOne.NEXT"));
    }

    [Fact]
    public void No_ads_is_set_only_by_a_purchase_the_store_approves()
    {
        // Until approvePurchases is set the buy is declined and noads stays 0.
        Assert.Contains("PaymentDeclined", Output("IAPManager.Buy_no_ads"));
        Assert.Equal(0, Prologue.noads);

        UnityPurchasing.approvePurchases = true;
        Press("IAPManager.Buy_no_ads");
        Assert.Equal(1, Prologue.noads);
    }

    [Fact]
    public void The_tap_button_shrinks_while_held()
    {
        var button = Obj("ProloguePanel/CLICKBTTN").transform;
        Press("ClickBttn.OnMouseDown");
        Assert.Equal(0.975f, button.localScale.x);
        Press("ClickBttn.OnMouseUp");
        Assert.Equal(1f, button.localScale.x);
    }

    [Fact]
    public void The_click_text_shows_the_score_and_drifts()
    {
        Press("Game.Continue", "Game.open_ProloguePanel", "wait 0.1", "ClickObject.StartMotion 5");
        var text = Obj("ProloguePanel/ClickObject");
        var drift = text.GetComponent<ClickObject>().randomVector;
        var start = text.transform.localPosition;
        Assert.Equal("+5", TextOf("ProloguePanel/ClickObject"));
        // Reset to (0, -384), then one frame of drift.
        Assert.Equal(drift.x * PlayerLoop.Step, start.x, 0.01f);
        Assert.Equal(-384f + drift.y * PlayerLoop.Step, start.y, 0.01f);

        Press("wait 1");
        // After one second of waiting the test expects the text to have moved by exactly one drift
        // vector.
        Assert.Equal(start.x + drift.x, text.transform.localPosition.x, 0.01f);
        Assert.Equal(start.y + drift.y, text.transform.localPosition.y, 0.01f);
    }
}
