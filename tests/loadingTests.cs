/*
 * Checks the loading scene built by zhuji: the menu panel's slide and fade, the delayed donghua23
 * object, the music, the dragon animation, the new-game button and an unknown command. Each test
 * starts from a freshly loaded "loading" scene, with error output muted.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// 加载场景 "loading"，通过例子的场景和帧
public class loadingTests
{
    public loadingTests()
    {
        Console.SetError(TextWriter.Null);
        zhuji.zhuce();
        SceneManager.LoadScene("loading");
    }

    [Fact]
    public void MenuSlidesThePanelInAndShowsItThenBack()
    {
        Vector3 kaishi = zhuji.guanli.panelTransform.localPosition;
        zhuji.zhixing("menu");
        zhuji.zhixing("wait 0.2");
        // Ten frames after the click, the panel is expected to be at rest at y -191 and fully
        // opaque.
        Assert.Equal(new Vector3(0, -191, 0), zhuji.guanli.panelTransform.localPosition);
        Assert.Equal(1f, zhuji.guanli.panelTra.GetComponent<CanvasGroup>().alpha);
        zhuji.zhixing("menu");
        zhuji.zhixing("wait 0.2");
        // The second click brings the panel back to where it started, with alpha 0 again.
        Assert.Equal(kaishi, zhuji.guanli.panelTransform.localPosition);
        Assert.Equal(0f, zhuji.guanli.panelTra.GetComponent<CanvasGroup>().alpha);
    }

    [Fact]
    public void Donghua23ShowsAfterElevenSeconds()
    {
        zhuji.zhixing("wait 10.9");
        Assert.False(zhuji.guanli.donghua23.activeSelf);
        zhuji.zhixing("wait 0.2");
        Assert.True(zhuji.guanli.donghua23.activeSelf);
    }

    [Fact]
    public void NewGameLoadsTheStoryWhichTakesTaps()
    {
        zhuji.zhixing("start");
        Assert.Equal("hh", SceneManager.GetActiveScene().name);
        Assert.Same(zhuji.mg, MG.Instance);
        zhuji.zhixing("wait 0.5");
        zhuji.zhixing("tap");
        Assert.Equal(1, MG.Instance.canavs.transform.childCount);
    }

    [Fact]
    public void MusicIsUnmutedAndPlaying()
    {
        zhuji.zhixing("wait 1");
        Assert.False(zhuji.yinyue.mute);
        Assert.True(zhuji.yinyue.isPlaying);
        // Fifty frames have run, so being more than 0.9 s into the clip means Play came within
        // roughly the first 0.1 s.
        Assert.True(zhuji.yinyue.time > 0.9f);
    }

    [Fact]
    public void DragonPlaysAfterTwoSeconds()
    {
        zhuji.zhixing("wait 1.9");
        Assert.Null(zhuji.longgu.animation.lastAnimationName);
        zhuji.zhixing("wait 0.2");
        Assert.Equal("newAnimation", zhuji.longgu.animation.lastAnimationName);
    }

    [Fact]
    public void AnUnknownLineChangesNothing()
    {
        string pingmu = zhuji.pingmu();
        Assert.Equal("不认识的输入：jump", zhuji.zhixing("jump"));
        // An unknown line runs no frame, so the screen text is unchanged.
        Assert.Equal(pingmu, zhuji.pingmu());
    }
}
