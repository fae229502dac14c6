// 控制台例子：扮演 Unity 的角色，搭场景的物体，跑帧，把输入的每一行变成点击
using System;
using System.Globalization;
using System.Text;
using DragonBones;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class zhuji
{
    /// <summary>
    /// Seconds of game time per frame. paozhen turns a wait into Math.Round(seconds / buchang)
    /// frames, so "wait 0.5" runs 25 frames and "wait 0.2" runs 10.
    /// </summary>
    public const float buchang = 0.02f;//每帧的时间
    /// <summary>
    /// Set by the scene builders below. mg stays null until "hh" is first built, and guanli keeps
    /// pointing at the last loading objects after "hh" is loaded.
    /// </summary>
    public static loadingGM guanli;
    public static AudioSource yinyue;
    public static UnityArmatureComponent longgu;
    public static MG mg;

    public static void Main()
    {
        // Registration comes first because LoadScene throws for a scene name it was never given.
        zhuce();
        SceneManager.LoadScene("loading");
        Console.WriteLine(pingmu());
        string hang;
        // Reads one command per line until end of input. Each reply is the screen after the
        // command, or an error text.
        while ((hang = Console.ReadLine()) != null)
        {
            Console.WriteLine(zhixing(hang));
        }
    }

    /*登记两个场景*/
    public static void zhuce()
    {
        SceneManager.Register("loading", jianloading);
        SceneManager.Register("hh", jianhh);
    }

    /*加载场景：滑动面板，音乐，龙骨动画*/
    static void jianloading()
    {
        GameObject mianban = new GameObject("panelTra");
        RectTransform rt = mianban.AddComponent<RectTransform>();
        rt.localPosition = new Vector3(0, -700, 0);//滑入之前的位置
        mianban.AddComponent<CanvasGroup>().alpha = 0;
        // AddComponent runs any Awake at once, so loadingGM's Awake sees none of the fields set
        // below. They are in place by its Start, which waits for the first frame.
        guanli = new GameObject("loadingGM").AddComponent<loadingGM>();
        guanli.panelTra = mianban;
        guanli.panelTransform = rt;
        guanli.donghua23 = new GameObject("donghua23");
        guanli.donghua23.SetActive(false);
        guanli.anniutihuan = new GameObject("anniutihuan");
        guanli.anniutihuanxx = new GameObject("anniutihuanxx");
        GameObject shengyin = new GameObject("shengyin");
        yinyue = shengyin.AddComponent<AudioSource>();
        // Starts muted. The loading tests expect it to be unmuted and playing after a second of
        // frames.
        yinyue.mute = true;
        shengyin.AddComponent<loadingshengyin>();
        GameObject lon = new GameObject("long");
        longgu = lon.AddComponent<UnityArmatureComponent>();
        lon.AddComponent<longghukongzhi>();
    }

    /*剧情场景*/
    static void jianhh()
    {
        // As with loadingGM, any Awake of MG runs here before a field is set. restTime and the
        // prefabs below are ready by its Start.
        mg = new GameObject("MG").AddComponent<MG>();
        mg.restTime = 0.5f;
        // Eight bubble prefabs, named qipao0 to qipao7, each with a Text child that pingmu and the
        // tests reach through Find("Text").
        mg.ziyuan = new GameObject[8];
        for (int i = 0; i < mg.ziyuan.Length; i++)
        {
            mg.ziyuan[i] = new GameObject("qipao" + i);//气泡预制体，6 也是选项按钮
            new GameObject("Text").AddComponent<Text>().transform.SetParent(mg.ziyuan[i].transform);
        }
        mg.ziyuan[6].AddComponent<xuanzheanniu>();
        mg.canavs = new GameObject("canavs");
        mg.fujiedian = new GameObject("fujiedian");
        mg.fujiedian.SetActive(false);
        mg.gameover = new GameObject("gameover");
        mg.gameover.SetActive(false);
        mg.qitarenwu = new GameObject("qitarenwu");//人物预制体
        GameObject zhezhap = new GameObject("zhezhap");
        zhezhap.transform.SetParent(mg.qitarenwu.transform);
        new GameObject("image").AddComponent<Image>().transform.SetParent(zhezhap.transform);
        mg.qitarenwufujiedinob = new GameObject("qitarenwufujiedinob");
        mg.yinxiao = new GameObject("yinxiao");
        mg.yinxiao.AddComponent<AudioSource>();
    }

    /*跑 miao 秒的帧，anxia 是鼠标按着*/
    public static void paozhen(float miao, bool anxia)
    {
        // The button state holds for every frame of the run and is released after the last one, so
        // only the next run's frames see the release.
        Input.SetMouseButton(anxia);
        for (int i = (int)Math.Round(miao / buchang); i > 0; i--)
        {
            Engine.Frame(buchang);
        }
        Input.SetMouseButton(false);
    }

    /*点按钮：点击落在两帧之间，前一帧先让新脚本跑完 Start*/
    static void dianji(Action anniu)
    {
        // The frame before the click starts any behaviour created since the last frame. The frame
        // after lets the click's effects and queued Destroy calls take place before the screen is
        // read.
        paozhen(buchang, false);
        anniu();
        paozhen(buchang, false);
    }

    /*执行一行输入，返回屏幕*/
    public static string zhixing(string hang)
    {
        hang = hang.Trim();
        // Checked once, before the command acts. The && order below keeps mg from being touched
        // while only the loading scene exists, and keeps the stale guanli from being used in "hh".
        bool loading = SceneManager.GetActiveScene().name == "loading";
        float miao;
        // A negative or unparsable number, or a comma decimal such as "0,5", fails here and ends
        // as an unknown input. "wait 0" runs no frame but still returns the screen.
        if (hang.StartsWith("wait ") && float.TryParse(hang.Substring(5), NumberStyles.Float, CultureInfo.InvariantCulture, out miao) && miao >= 0)
        {
            paozhen(miao, false);
        }
        else if (hang == "tap")
        {
            // One frame runs with the button held and one with it released, so an Update in the
            // second frame sees GetMouseButtonUp(0) true.
            paozhen(buchang, true);
            paozhen(buchang, false);
        }
        else if (hang == "menu" && loading)
        {
            dianji(guanli.OnClick);
        }
        else if (hang == "start" && loading)
        {
            dianji(guanli.OnClickxinyouxi);
        }
        else if (hang == "back" && !loading && mg.gameover.activeSelf)
        {
            dianji(mg.klicklinyouxi);
        }
        else if (hang == "choose" && !loading && mg.fujiedian.activeSelf && mg.fujiedian.transform.childCount > 0)
        {
            dianji(mg.fujiedian.transform.GetChild(0).GetComponent<xuanzheanniu>().OnClick);
        }
        else if (hang == "menu" || hang == "start" || hang == "back" || hang == "choose")
        {
            // A known button that is not on screen returns this text without running any frame.
            return "这个按钮不在屏幕上：" + hang;
        }
        else
        {
            return "不认识的输入：" + hang;
        }
        return pingmu();
    }

    /*把屏幕写成文字*/
    public static string pingmu()
    {
        StringBuilder sb = new StringBuilder("场景 " + SceneManager.GetActiveScene().name + "\n");
        if (SceneManager.GetActiveScene().name == "loading")
        {
            sb.Append("面板 " + guanli.panelTransform.localPosition + " alpha " + guanli.panelTra.GetComponent<CanvasGroup>().alpha + "\n");
            sb.Append("donghua23 " + (guanli.donghua23.activeSelf ? "显示" : "隐藏") + "\n");
            sb.Append("音乐 " + (yinyue.isPlaying ? "在放" : "没放") + (yinyue.mute ? "，静音" : "") + "\n");
            sb.Append("龙骨动画 " + (longgu.animation.lastAnimationName ?? "无") + "\n");
            return sb.ToString();
        }
        foreach (Transform qipao in mg.canavs.transform)
        {
            // Bubbles are listed in child order with "(Clone)" removed, so each shows under its
            // prefab name with its world y and text.
            sb.Append(qipao.gameObject.name.Replace("(Clone)", "") + " y=" + qipao.position.y + " " + qipao.Find("Text").GetComponent<Text>().text + "\n");
        }
        if (mg.fujiedian.activeSelf)
        {
            foreach (Transform anniu in mg.fujiedian.transform)
            {
                sb.Append("选项 " + anniu.Find("Text").GetComponent<Text>().text + "\n");
            }
        }
        foreach (Transform renwu in mg.qitarenwufujiedinob.transform)
        {
            Sprite tu = renwu.Find("zhezhap").Find("image").GetComponent<Image>().sprite;
            sb.Append("人物 " + (tu == null ? "无图" : tu.name) + "\n");
        }
        sb.Append("音效 " + (mg.yinxiao.GetComponent<AudioSource>().isPlaying ? "放过了" : "没放") + "\n");
        if (mg.gameover.activeSelf)
        {
            sb.Append("游戏结束\n");
        }
        return sb.ToString();
    }
}
