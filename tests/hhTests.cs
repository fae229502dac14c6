/*
 * Plays the story scene "hh" through zhuji's console commands, checking bubbles, options,
 * portraits, the sound and the game-over screen. Each test gets a new instance, whose constructor
 * rebuilds "hh" from scratch. LoadScene clears the engine's objects, pending destroys and tweens,
 * but Time.time keeps counting across tests. Because the engine, the scene and MG.Instance are
 * static, the assembly attribute turns off parallel test runs. Most tests advance the story with
 * dian, which rests 0.5 s before each tap so that the tap is not dropped as too early.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// 剧情场景 "hh"，通过例子的场景和帧
public class hhTests
{
    public hhTests()
    {
        Console.SetError(TextWriter.Null);//Debug.Log 太多
        zhuji.zhuce();
        SceneManager.LoadScene("hh");
    }

    static void dian(int cishu)
    {
        for (int i = 0; i < cishu; i++)
        {
            zhuji.zhixing("wait 0.5");
            zhuji.zhixing("tap");
        }
    }

    static Transform[] zijiedian(GameObject go)
    {
        // Takes a snapshot of the direct children, in order, through the Transform enumerator.
        return go.transform.Cast<Transform>().ToArray();
    }

    static string wenzi(Transform t)
    {
        return t.Find("Text").GetComponent<Text>().text;
    }

    [Fact]
    public void TapShowsNextRowStackedFromTheBottom()
    {
        dian(3);
        Transform[] qipao = zijiedian(MG.Instance.canavs);
        Assert.Equal(new[] { "qipao0(Clone)", "qipao0(Clone)", "qipao2(Clone)" }, qipao.Select(t => t.gameObject.name));
        Assert.Equal("你睡醒了吗？我给你买了早饭。", wenzi(qipao[2]));
        // World y of the three bubbles from first to last, with 170 between neighbours.
        Assert.Equal(new[] { 240f, 70f, -100f }, qipao.Select(t => t.position.y));
        Assert.Equal(-140f, qipao[0].position.x);
    }

    [Fact]
    public void EarlyTapsAndTapsDuringAChoiceAreIgnoredAndAHeldMouseTakesOneRowPerRestTime()
    {
        dian(1);
        // A tap only 0.2 s after the first row is too early and adds nothing.
        zhuji.zhixing("wait 0.2");
        zhuji.zhixing("tap");
        Assert.Single(zijiedian(MG.Instance.canavs));
        zhuji.zhixing("wait 0.5");
        // Holding the button for 1.0 s, which is 50 frames, after a 0.5 s rest adds two rows.
        zhuji.paozhen(1.0f, true);
        Assert.Equal(3, zijiedian(MG.Instance.canavs).Length);
        dian(2);//第二下出选项，第三下不算
        Assert.Equal(3, zijiedian(MG.Instance.canavs).Length);
        Assert.Single(zijiedian(MG.Instance.fujiedian));
    }

    [Fact]
    public void SpeakersTwoToFiveGetAPortraitThatGoesAfterNineSeconds()
    {
        dian(3);
        Transform renwu = zijiedian(MG.Instance.qitarenwufujiedinob).Single();
        Assert.Equal(new Vector3(621, 312, 0), renwu.position);
        // Waits of 8.9 s and then 9.1 s in total bracket the nine seconds that the portrait stays.
        zhuji.zhixing("wait 8.9");
        Assert.Single(zijiedian(MG.Instance.qitarenwufujiedinob));
        zhuji.zhixing("wait 0.2");
        Assert.Empty(zijiedian(MG.Instance.qitarenwufujiedinob));
        foreach (int hang in new[] { 2, 110, 165, 232 })//说话人 2 到 5
        {
            // Jumps the story index straight to each row, and one tap then shows it.
            MG.Instance.wenzixuliehao = hang;
            dian(1);
        }
        Assert.Equal(new[] { "pic_renwu_dashu2", "pic_renwu_dashu3", "pic_renwu_dashu4", "pic_renwu_dashu5" },
            zijiedian(MG.Instance.qitarenwufujiedinob).Select(t => t.Find("zhezhap").Find("image").GetComponent<Image>().sprite.name));
    }

    [Fact]
    public void RowThreeOffersItsChoice()
    {
        dian(4);
        Assert.True(MG.Instance.fujiedian.activeSelf);
        Assert.Equal("你是谁？", wenzi(zijiedian(MG.Instance.fujiedian).Single()));
        Assert.Equal(3, zijiedian(MG.Instance.canavs).Length);
    }

    [Fact]
    public void TheTapThatReachesRowFourPlaysTheSound()
    {
        dian(3);
        Assert.False(MG.Instance.yinxiao.GetComponent<AudioSource>().isPlaying);
        MG.Instance.wenzixuliehao = 4;
        dian(1);
        Assert.True(MG.Instance.yinxiao.GetComponent<AudioSource>().isPlaying);
    }

    [Fact]
    public void RowTwoFiftyFiveShowsGameOverWhoseButtonLoadsLoading()
    {
        // Before game over the back button is not on screen, so zhixing refuses it.
        Assert.StartsWith("这个按钮不在屏幕上", zhuji.zhixing("back"));
        MG.Instance.wenzixuliehao = 255;
        dian(1);
        Assert.True(MG.Instance.gameover.activeSelf);
        Assert.Empty(zijiedian(MG.Instance.canavs));
        zhuji.zhixing("back");
        Assert.Equal("loading", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void NewBubblePlaceLiftsTheStackByOneOrTwoSlots()
    {
        dian(3);
        // Positions are absolute after each call, so the second call's lift is measured from the
        // first call's result.
        MG.Instance.xindeqipaoweizhi(1);
        Assert.Equal(new[] { 315f, 110f, -95f }, zijiedian(MG.Instance.canavs).Select(t => t.position.y));
        MG.Instance.xindeqipaoweizhi(2);
        Assert.Equal(new[] { 520f, 315f, 110f }, zijiedian(MG.Instance.canavs).Select(t => t.position.y));
        Assert.Equal(-150f, zijiedian(MG.Instance.canavs)[0].position.x);
    }

    [Fact]
    public void ChoosingShowsThePlayersRowAndTheStoryGoesOn()
    {
        Assert.StartsWith("这个按钮不在屏幕上", zhuji.zhixing("choose"));
        dian(4);
        zhuji.zhixing("choose");
        Assert.Equal("你是谁？我根本不认识你！", wenzi(zijiedian(MG.Instance.canavs).Last()));
        Assert.Empty(zijiedian(MG.Instance.fujiedian));
        Assert.False(MG.Instance.fujiedian.activeSelf);
        dian(1);
        Assert.Equal("爸，你是不是傻了？我是你女儿呀！", wenzi(zijiedian(MG.Instance.canavs).Last()));
    }

    [Fact]
    public void AWholePlayReachesGameOverWithEveryRowShown()
    {
        // Bounded at 1000 steps, so a story that never ends fails the assertions instead of
        // hanging.
        for (int i = 0; i < 1000 && !MG.Instance.gameover.activeSelf; i++)
        {
            if (MG.Instance.fujiedian.activeSelf) zhuji.zhixing("choose");
            else dian(1);
        }
        // 255 rows are shown, one bubble each, and the last bubble holds column 1 of the last row.
        Assert.Equal(255, zijiedian(MG.Instance.canavs).Length);
        Assert.Equal(MG.Instance.wenziKuangtext3[254, 1], wenzi(zijiedian(MG.Instance.canavs).Last()));
    }
}
