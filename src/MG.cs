/*
 * Runs a click-through dialogue scene: a fixed script table is shown one row at a time as chat
 * bubbles stacked on a canvas, with a portrait for some speakers and a choice button at set rows.
 * Update gates input with a timer and, while the left mouse button is held and no choice is
 * pending, calls Init. Init decides whether the current row is a choice point, the end, or a plain
 * line, and hands off to chuangjianbtn or chuangjianwenziqipao. The shared state is the row cursor
 * wenzixuliehao, the bubble list wenziKuang and the chuMobools flag, which stops further advancing
 * while choice buttons are up. Start must run before the first bubble, since it builds the list
 * and caches the parent transforms.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MG : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so when more than one MG exists the last to wake wins, and Instance returns
    /// null before any Awake has run.
    /// </summary>
    private static MG _instance;
    public KeyCode up;
    private Rigidbody2D rigidbodys;
    /// <summary>
    /// Bubble prefabs indexed by the values chuangjianwenziqipao picks: 0 to 5 and 7 for dialogue
    /// rows, and 6 for both unknown speaker codes and the choice buttons in chuangjianbtn, so the
    /// array needs at least eight entries.
    /// </summary>
    public GameObject[] ziyuan;
    public GameObject canavs;
    public GameObject fujiedian;
    /// <summary>
    /// Activated by Init once the cursor reaches row 255.
    /// </summary>
    public GameObject gameover;
    public GameObject qitarenwu;
    /// <summary>
    /// Its transform is cached in Start as the parent for portraits.
    /// </summary>
    public GameObject qitarenwufujiedinob;
    public GameObject goqitarenwu;
    /// <summary>
    /// Its AudioSource plays when Init runs with the cursor on row 4.
    /// </summary>
    public GameObject yinxiao;
    public string[] stateshiyan;
    /// <summary>
    /// Minimum seconds between two advances; with restTime 0.5 and the button held, a new line
    /// appears about every half second.
    /// </summary>
    public float restTime;
    public float restTimer;
    private Transform duihuakuangJiedian;
    private Transform xuanzheanniujiedian;
    private Transform qitarenwufujiedian;

    private Vector3 newVector;

    /// <summary>
    /// Raised in Init when the cursor sits just before a choice entry, and cleared right after the
    /// buttons are built.
    /// </summary>
    public bool shujusuoyinBool;
    /// <summary>
    /// Equals wenziKuang.Count after each new bubble; shuiedeweizhi and xindeqipaoweizhi loop up to
    /// it, so it has to match the list size.
    /// </summary>
    public int xuliehao;
    public int xuliehaodianji;
    /// <summary>
    /// Option count read from column 0 of the choice table; 1 builds one button, any other value
    /// builds two.
    /// </summary>
    public int xuliehao2;
    public int anniuxuliehao;
    /// <summary>
    /// Row of wenziKuangtext3 to show next; chuangjianwenziqipao increments it after each bubble,
    /// and Init compares it with the choice entries and with 255.
    /// </summary>
    public int wenzixuliehao;
    /// <summary>
    /// Position in syyyyshujusuoyin4 of the matched entry, used as the row of xuanzheqipaoshuzhu,
    /// so entry i pairs with choice row i.
    /// </summary>
    public int shujusuoyinchuandi;
    /// <summary>
    /// Prefab index into ziyuan, chosen from the speaker code.
    /// </summary>
    public int qipaowenzikuangleixing;
    public Tweener tweenert;
    /// <summary>
    /// Every bubble made so far, oldest first, so the last element is always the newest one.
    /// </summary>
    public List<GameObject> wenziKuang;
    public List<string> wenziKuangtext;
    public List<string> wenziKuangtext2;
    /// <summary>
    /// Values are ascending and distinct, so at most one matches a given cursor. Example: 4 fires
    /// when the cursor is 3, and row 3 holds the player line that choice row 0 shows.
    /// </summary>
    public int[] syyyyshujusuoyin4 = { 4, 6, 8, 10, 12, 14, 16, 20, 22, 25, 29, 31, 33, 35, 39, 45, 48, 50, 54, 57, 61, 65, 69, 73, 75, 77, 80, 83, 88, 91, 93, 95, 101, 107, 110, 112, 115, 117, 119, 121, 123, 125, 127, 130, 132, 136, 142, 144, 147, 150, 152, 154, 158, 161, 164, 172, 175, 178, 180, 184, 186, 188, 190, 192, 194, 196, 198, 202, 205, 211, 215, 219, 221, 223, 234, 236, 238, 241, 243, 245, 247 };//索引，每近入下一次剧情，如果选择了该剧情下选项就会转折，该字段存储相应的剧情，int类型；
    public int[] ssshujusuoyin4 = { 3, 5, 7 };//索引，每近入下一次剧情，如果选择了该剧情下选项就会转折，该字段存储相应的剧情，int类型；

    /// <summary>
    /// Column 0 is a speaker code parsed as int and column 1 is the line shown; column 2 is not
    /// read from this table. There are 255 rows, which is why Init treats cursor 255 as the end.
    /// </summary>
    public string[,] wenziKuangtext3 = new string[,]{//剧情表格            ，存储剧情，text类型（相当于索引）；
{ "0", "你幽幽地睁开了眼睛，眼前的一切对于他来说都是陌生的." ,""},
{ "0", "你还来不及思考，一个声音传来了。" ,""},
{ "2", "你睡醒了吗？我给你买了早饭。" ,""},
{ "1", "你是谁？我根本不认识你！",""},
{ "2", "爸，你是不是傻了？我是你女儿呀！",""},
{ "1", "怎么可能，我明明还没有结婚。",""},
{ "2", "我就是你和妈妈没结婚之前有的。",""},
{ "1", "那你妈妈呢？",""},
{ "2", "爸，你是睡糊涂了吗？我妈在我三个月时就死了。",""},
{ "1", "她怎么死的？",""},
{ "2", "被人杀死了。",""},
{ "1", "现在是哪年？",""},
{ "2", "2035年！",""},
{ "1", "什么，2035年，怎么可能？不是2017年吗？",""},
{ "2", "爸爸，你已经昏迷了18年了。",""},
{ "1", "我现在在哪里？",""},
{ "2", "爸，你是不是傻了，你在医院呀！",""},
{ "6", "你得了绝症，医生说你只有一个月了。",""},
{ "6", "不过现在医学发达了，医院已经治好了你的绝症。",""},
{ "1", "太好了，那我们回家吧！",""},
{ "2", "可是，为了给你治病，我们已经没家了，房子卖了，车也卖了。",""},
{ "1", "我可以做我之前的工作。",""},
{ "2", "爸，你瞎说什么呢，你以前是贩卖毒品的。",""},
{ "6", "我妈就是因为这个被人杀害的。",""},
{ "1", "我怎么一点儿也想不起来。",""},
{ "2", "爸，我和你说，你别难过。",""},
{ "6", "你的病虽然好了，但是得了失忆症，",""},
{ "6", "放心我会照顾你的，我已经找好了工作。",""},
{ "1", "女孩儿儿，你现在什么工作？",""},
{ "2", "我现在在酒店上班。",""},
{ "1", "在酒店干什么？",""},
{ "2", "还能干什么，当然是陪客。",""},
{ "1", "你说什么？",""},
{ "2", "爸，你消消气，不是我陪客，是我手下的小姐陪客，我是妈妈桑。",""},
{ "1", "你，你，你……你对得起你死去的妈妈吗？",""},
{ "6", "她肯定希望你清清白白做人。",""},
{ "2", "爸，你真的是失忆了，",""},
{ "6", "你和我妈就是在酒店认识的，你当时就是我妈接的客。",""},
{ "1", "你胡说什么？",""},
{ "6", "你刚才不是说妈妈在你三个月时就没了吗？你是怎么知道的！",""},
{ "2", "我妈跟我说的呀，",""},
{ "6", "我妈说原来的你就是经常流连于烟花之地，是个泡妞高手。",""},
{ "6", "把我妈肚子搞大了却不负责任，自己偷偷跑了。",""},
{ "0", "你一脸尴尬，脸不自觉的红了，但还不死心的狡辩。",""},
{ "1", "不可能，我肯定不是这种人，印象里我是一个遵纪守法的好公民。",""},
{ "2", "好公民，你开什么玩笑，你摸摸自己的左腿是不是有块伤疤？",""},
{ "0", "你卷开裤腿，发现自己的左腿真的有块伤疤。",""},
{ "1", "这是怎么回事？",""},
{ "2", "这是你20岁那年，去偷鸡被那家人的狗给咬的。",""},
{ "1", "不可能。",""},
{ "2", "你再看看你胸口是不是还有一个伤疤？",""},
{ "0", "你惊恐地撩开上衣，",""},
{ "6", "发现自己的胸口真的有一块不大的伤疤，眼神里全是不可思议。",""},
{ "1", "这块疤又是怎么弄的？",""},
{ "2", "这是枪眼，你当年贩毒的时候，",""},
{ "6", "被别的帮派追杀，要不是我妈你早就死了。",""},
{ "1", "你怎么知道的这么清楚？",""},
{ "2", "我有通灵术的，",""},
{ "6", "要不然我一个人怎么可能活了18年，都是凭自己的本事活的。",""},
{ "6", "晚上我妈妈出来照顾我，白天时我用意志控制精灵来为我服务。",""},
{ "1", "你，你说什么？你以为在拍恐怖片吗？",""},
{ "2", "你以为呢，我妈怀着孕，你就把她抛弃了，",""},
{ "6", "我妈还是个孤儿，没有其他亲人。",""},
{ "6", "后来生下了我也没人照顾她，更惨的是我才三个月就被人杀了。",""},
{ "1", "你不用吓我，证据呢，让他们出来。",""},
{ "2", "你以为我不想吗，不过他们胆子都很小，",""},
{ "6", "现在你的肩膀上就站着一个，虽然没有头，但是也很可爱。",""},
{ "6", "他现在想亲你一口，让我问问你同不同意？",""},
{ "1", "你让他赶紧走开，" ,""},
{ "6", "不然我就不客气了，我以前可是和茅山道士学过的。",""},
{ "0", "你吓得浑身哆嗦，但是还强装镇定。",""},
{ "2", "他已经走了，现在都爬到门口了，没事了爸。",""},
{ "1", "你到底是人是鬼？",""},
{ "2", "你看我有没有影子？",""},
{ "1", "没，没有！你到底想干什么？",""},
{ "2", "当然没有，因为现在阴天！",""},
{ "1", "你到底想干什么？",""},
{ "2", "我还能干什么，当然是好好孝顺你，我妈说了，",""},
{ "6", "让我把你养的胖胖的，嘿嘿，嘿嘿。",""},
{ "1", "我不需要你照顾，你只要离我远一些就可以了，我求求你了。",""},
{ "0", "你早已经吓得哆哆嗦嗦了，他感觉自己的裤子都已经湿了。",""},
{ "2", "哈哈哈，爸，我逗你玩呢！",""},
{ "1", "什么？",""},
{ "2", "妈在家呢，回去给你煲汤了，我妈可爱你了。",""},
{ "6", "她说你最近太虚弱了，得好好补补，",""},
{ "6", "她听说老鼠肉是大补的，在家里正炖着呢！",""},
{ "0", "你觉得一阵恶心，马上就要吐了出来，赶紧制止女孩儿再说下去。",""},
{ "1", "别说了，你不是给我带早饭了吗？我正饿了。",""},
{ "2", "是呀，我带来你最爱吃的。",""},
{ "0", "女孩儿把饭盒打开，摆在你的面前。你看后大惊失色。",""},
{ "1", "赶紧盖上，我不吃了，太恐怖了！",""},
{ "2", "爸，你太落伍了，这是高分子食物，仿做人的头颅，不是真的，以前你不是最爱吃吗？",""},
{ "1", "口味变了。",""},
{ "2", "善变的男人最可恶，而且容易遭报应。",""},
{ "1", "那你多大了，干嘛的？",""},
{ "2", "我今年25了，是剧组的剧务，",""},
{ "6", "你身上的疤就是我趁你睡觉时弄上去的，不信你自己撕撕看。",""},
{ "0", "你轻轻撕下了贴在身上的两处伤疤，",""},
{ "0", "满眼不解的望着眼前自己的女儿。",""},
{ "2", "你的病也是假的，不过失忆是真的，花心也是真的。",""},
{ "1", "那我为什么在医院？",""},
{ "2", "我妈说，在医院里才好对你下手，我很小时，",""},
{ "6", "你就扔下了我和我妈，我们过的很辛苦，我妈出去卖身。",""},
{ "6", "本来以为一切都会好的。",""},
{ "6", "可是后来你却回来了，每天打我妈和我，还强迫",""},
{ "0", "女孩儿脸上露出诡异的笑容，双手慢慢地滑上你的脖子。",""},
{ "1", "快来人呀，救命呀，救命呀！",""},
{ "2", "尽情的叫吧，这里的医生都下班了，就剩我们俩。",""},
{"0", "这时一个穿白大褂的医生推门进来。",""},
{ "1", "大夫，救命呀，我女儿要杀了我，你快帮我报警！",""},
{ "3", "哪个是你女儿？",""},
{ "1", "就是她。",""},
{ "3", "小张，你又胡说什么呢，护士长在找你，赶紧过去。",""},
{ "2", "好的，这就来了！",""},
{ "1", "你不是我女儿吗？",""},
{ "2", "不好意思，刚才逗你的，再见，爸爸！",""},
{ "1", "这到底是怎么回事？",""},
{ "3", "这是我们医院的护士，爱和病人开玩笑。",""},
{ "1", "这里是什么医院，我到底得了什么病？",""},
{ "3", "这里是精神康复中心，你得了失忆症，总是想不起来以前的事情。",""},
{ "1", "那我到底有没有妻子和女儿？",""},
{ "3", "当然没有，不过你有一个女朋友，而且长的很漂亮……",""},
{ "1", "那她人呢？",""},
{ "3", "你得了病，她不堪忍受和你分手了。",""},
{ "1", "我想起来了，我是有个女孩儿朋友，我病好了，我要出院！",""},
{ "3", "那你能描述一下你自己的女孩儿朋友吗？",""},
{ "1", "她是一个漂亮的姑娘，",""},
{ "6", "身材很好，眼睛很大，皮肤很白，笑容很美……",""},
{ "3", "真是个漂亮的姑娘，那她对你怎么样？"  ,""},
{ "1", "她对我很好，温柔，贤惠，她很爱我……",""},
{ "3", "你还有一个活泼的儿子，能想起来吗？",""},
{ "1", "能，能，他今年五岁，很可爱，很聪明，我很爱他。",""},
{ "3", "胡说，你怎么可能爱他呢，",""},
{ "6", "那根本不是你的孩子，是你的女朋友和别的你的。",""},
{ "3", "你发现了她的奸情，很生气！",""},
{ "1", "怎么可能，我对她那么好，我把所有的爱都给了她。",""},
{ "3", "然后你把怀孕的女友用刀杀死了，",""},
{ "6", "还把她肚子里未成形的孩子，用福尔马林做成了标本。",""},
{ "3", "你把女友的尸体砌进了台阶里，让她受万人踩踏永世不得超生……",""},
{ "6", "你的女朋友其实长的很难看，",""},
{ "6", "她水桶腰，青蛙眼，脸上还有很大一个胎记。",""},
{ "1", "那我为什么会爱她？",""},
{ "3", "因为她有一个好爸爸，她的爸爸是市长，能给你想要的生活。",""},
{ "1", "不可能，我都想起来了，我是有一个女友，",""},
{ "6", "我们马上就要结婚了，我给她买了戒指，我要去送给她。",""},
{ "3", "你真的都想起来了。",""},
{ "1", "对，我都想起来了。",""},
{ "3", "医院一直想确定你的病症，这下可以确诊了，你得了妄想症。",""},
{ "3", "因为你根本没有女朋友！所以你需要在医院里再住50年。",""},
{ "1", "你胡说，我真的有一个女朋友，不过被我杀了，埋在地板下。",""},
{ "0", "两个警察推门而入。",""},
{ "1", "这是怎么回事？",""},
{ "3", "你其实是一桩命案的犯罪嫌疑人，可是怎么也不肯说出埋尸现场。",""},
{ "1", "我根本没有杀人，我也根本没有女朋友，",""},
{ "6", "我刚才为了能出院胡说的，我不要进进警察局，我还是个处男！",""},
{ "0", "警察笑了。随后他们脱下警服，露出了白大褂。",""},
{ "3", "恭喜你，你痊愈了。",""},
{ "1", "什么意思？",""},
{ "3", "其实你得了失忆性妄想症，我们想尽了各种办法，来治疗你的病。",""},
{ "3", "通过刚才的测试你已经好了，可以出院了。",""},
{ "1", "真的吗，太好了！",""},
{ "3", "当然是真的，大夫怎么可能骗你呢，",""},
{ "6", "尤其是像我这种又帅又有医德的大夫。",""},
{ "1", "医生太感谢你了。",""},
{ "0", "你从床上爬起来，准备离开。门被推来了，一群普通人走了进来。",""},
{ "4", "张三，你们怎么又偷我们大夫的衣服穿，赶紧脱下来。",""},
{ "3", "李大夫，下次不敢了，我穿这衣服像不像哈利波特？",""},
{ "4", "很像，门口有扫帚，赶紧飞回自己的房间。",""},
{ "3", "遵命，大人。",""},
{ "0", "医生和刚才的两个装警察的人，骑着扫帚走开了。",""},
{ "4", "刚才不好意思，那几个精神病人没给您带来什么困扰吧！",""},
{ "1", "他们几个是精神病？",""},
{ "4", "是呀，你以为是大夫吗？",""},
{ "6", "难道你真的相信自己有个女友，然后女友出轨，你把她杀了吗？",""},
{ "1", "那为什么我没有以前的记忆呢？",""},
{ "4", "因为刚才他们几个给你吃了短暂的失忆的药，",""},
{ "6", "专门给精神病人服用的。",""},
{ "1", "那我到底得了什么病？",""},
{ "4", "你就是简单的感冒，吃几顿药就可以了。",""},
{ "1", "我就得了感冒？",""},
{ "4", "是呀，你今天就是来看感冒的，可是当时我不在诊室，",""},
{ "6", "你就被他们几个人迷晕了，才带到了病房，",""},
{ "6", "希望不会给你完成什么不好的后果。",""},
{ "1", "刚才真是太可怕了，感觉就像人生在做过山车。",""},
{ "4", "这才是真的人生，你永远想不到下一秒迎接你的到底是什么。",""},
{ "1", "那刚才那些病人什么时候才会出院？",""},
{ "4", "怎么，舍不得他们？",""},
{ "1", "不是，就是感觉遗憾，看着很正常，却是神经病。",""},
{ "4", "不用遗憾，因为以后你感觉遗憾的事多了。",""},
{ "1", "什么意思？",""},
{ "4", "没事。",""},
{ "1", "大夫，我身体别的地方没有毛病吧？",""},
{ "4", "乳腺也有些问题，不过不严重，我给你开了消炎药。",""},
{ "1", "靠，你得乳腺炎。那你们医院的小张护士呢？",""},
{ "4", "你认识她？",""},
{ "1", "对呀，她刚才冒充我女孩儿儿？",""},
{ "4", "你看到她了？",""},
{ "1", "对呀，刚才我们两个还聊天了呢，",""},
{ "6", "小姑娘挺活泼，不过就是太爱开玩笑。",""},
{ "4", "是呀，这是一个好姑娘，聪明，漂亮，",""},
{ "6", "工作业务也很熟练，可是就是命不太好。",""},
{ "1", "她有什么不幸的经历吗？",""},
{ "4", "小张被分来的第二年，认识了我们院长的儿子。",""},
{ "4", "这个你高大帅气，能说会道，他们两个很快的坠入了爱河。",""},
{ "1", "这不是很好吗，很幸福呀！",""},
{ "4", "可是这个院长的儿子是个登徒子，",""},
{ "6", "在把小张的肚子搞大后，又爬上了其他女人的床。",""},
{ "6", "小张去找他理论，可是那个男的却说早已玩够了小张。",""},
{ "6", "小张不堪忍受这种侮辱就跳楼自杀了，",""},
{ "6", "当时小张就是从这个病房的窗户跳下去的。",""},
{ "1", "那后来呢？",""},
{ "4", "后来院长的儿子在一次和别的女人上床时，",""},
{ "6", "突然七窍流血死在了床上，院长老来丧子，没几年也去了。",""},
{ "0", "你突然想到了什么，吓得面如死灰。",""},
{ "1", "什么，那刚才那个？",""},
{ "4", "估计是她的怨灵，恭喜你小伙，这个小张白天选中谁，",""},
{ "6", "晚上就会去他家，今天晚上你不会寂寞了！",""},
{ "0", "你的脸早已没了血色，嘴唇不住的抽搐着。",""},
{ "1", "大夫，你在逗我吧？",""},
{ "4", "逗你干什么，看到墙上的黑色印记了吗，你去数数。",""},
{ "1", "一共54条，这是什么意思？",""},
{ "4", "算上你就是55个了！",""},
{ "1", "救命呀，我要回家！",""},
{ "0", "你连滚带爬的离开了。",""},
{ "4", "你的药还没拿，多可爱的小伙子呀，就是胆子太小了，",""},
{ "6", "连玩笑都开不起。小张你出来吧！",""},
{ "0", "女孩儿蹦蹦跳跳的跑了进来。",""},
{ "2", "李大夫，我刚才的表现怎么样？",""},
{ "4", "语言有些生硬，表情略显浮夸。",""},
{ "6", "下次继续努力！",""},
{ "0", "你一路狂奔跑出了医院，在街道旁的一棵树旁大口大口的喘着粗气。",""},
{ "0", "一个老者看到他，停下来和他说话。",""},
{ "5", "孩子，你在干什么呢？怎么跑的一头大汗。",""},
{ "1", "大爷，刚才我遇到鬼了。",""},
{ "5", "鬼？在哪里？",""},
{ "1", "就是刚才我跑出来的那家医院，那里面的人都有精神病，太可怕了。",""},
{ "5", "他们都和你说了什么？",""},
{ "1", "他们说我杀了自己的女朋友，还说有女鬼回去找我，",""},
{ "6", "而且那里的医生精神也不正常。",""},
{ "5", "那他们说没说你把女朋友砌进台阶里。",""},
{ "1", "对对，说了。",""},
{ "5", "他们说没说你把小孩子做标本，你得了轻感冒？",""},
{ "1", "是呀，是这么说的，大爷你怎么知道，你在那里看过病吗？",""},
{ "5", "不是，因为我也是那里的。",""},
{ "1", "你也是逃出来的？",""},
{ "5", "他们说，你很有意思，让我把你带回去……",""},
{ "1", "你到底是谁？",""},
{ "5", "我是这个医院曾经的院长……",""},
{ "0", "第二天清晨，一个晨练的年轻人在街道旁发现了一具你的尸体，",""},
{ "0", "报警后经法医检查，是死于心脏猝死，",""},
{ "0", "死者死前肯定是看到了什么恐怖的事情，因为眼睛惊恐的睁着，",""},
{ "0", "瞳孔里散打着恐怖的信息。经过警察的调查后，",""},
{ "0", "发现此你就是前段时间连环少女奸杀案的嫌疑人。",""},
{ "0", "此人手段极其残忍，先奸后杀，藏尸台阶，",""},
{ "0", "并且屠杀死者一家，从不留活口……",""},
};
    /// <summary>
    /// Column 0 is how many options to show, column 1 the first option's text and column 2 the
    /// second's; every row here has 1, so only one button is built from this table.
    /// </summary>
    public string[,] xuanzheqipaoshuzhu = new string[,]{//选择气泡表格      ，存储气泡，text类型（相当于索引）；
{ "1", "你是谁？",""},
{ "1", "怎么可能，我明明还没有结婚。" ,""},
{ "1", "那你妈妈呢？" ,""},
{ "1", "她怎么死的？",""},
{ "1", "现在是哪年？",""},
{ "1", "什么，2035年",""},
{ "1", "我现在在哪里？",""},
{ "1", "太好了，那我们回家吧！",""},
{ "1", "我可以做我之前的工作。",""},
{ "1", "我怎么一点儿也想不起来。",""},
{ "1", "女孩儿儿，你现在什么工作？",""},
{ "1", "在酒店干什么？",""},
{ "1", "你说什么？",""},
{ "1", "你，你，你……",""},
{ "1", "你胡说什么？",""},
{ "1", "不可能!",""},
{ "1", "这是怎么回事？",""},
{ "1", "不可能。",""},
{ "1", "这块疤又是怎么弄的？",""},
{ "1", "你怎么知道的这么清楚？",""},
{ "1", "你，你说什么？你以为在拍恐怖片吗？",""},
{ "1", "你不用吓我，证据呢，让他们出来。",""},
{ "1", "你让他赶紧走开.",""},
{ "1", "你到底是人是鬼？",""},
{ "1", "没，没有！你到底想干什么？",""},
{ "1", "你到底想干什么？",""},
{ "1", "我不需要你照顾.",""},
{ "1", "什么？",""},
{ "1", "我饿了。",""},
{ "1", "太恐怖了！",""},
{ "1", "口味变了。",""},
{ "1", "那你多大了？",""},
{ "1", "那我为什么在医院？",""},
{ "1", "快来人呀，救命呀，救命呀！",""},
{ "1", "大夫，救命呀！",""},
{ "1", "就是她。",""},
{ "1", "你不是我女儿吗？",""},
{ "1", "这到底是怎么回事？",""},
{ "1", "这里是什么医院，我到底得了什么病？",""},
{ "1", "那我到底有没有妻子和女儿？",""},
{ "1", "那她人呢？",""},
{ "1", "我想起来了!",""},
{ "1", "她是一个漂亮的姑娘……",""},
{ "1", "她对我很好，温柔，贤惠，她很爱我……",""},
{ "1", "能，能，",""},
{ "1", "怎么可能",""},
{ "1", "那我为什么会爱她？",""},
{ "1", "不可能，我都想起来了",""},
{ "1", "对，我都想起来了。",""},
{ "1", "你胡说",""},
{ "1", "这是怎么回事？",""},
{ "1", "我根本没有杀人",""},
{ "1", "什么意思？",""},
{ "1", "真的吗，太好了！",""},
{ "1", "医生太感谢你了。",""},
{ "1", "他们几个是精神病？",""},
{ "1", "那为什么我没有以前的记忆呢？",""},
{ "1", "那我到底得了什么病？",""},
{ "1", "我就得了感冒？",""},
{ "1", "刚才真是太可怕了，感觉就像人生在做过山车。",""},
{ "1", "那刚才那些病人什么时候才会出院？",""},
{ "1", "不是，就是感觉遗憾，看着很正常，却是神经病。",""},
{ "1", "什么意思？",""},
{ "1", "大夫，我身体别的地方没有毛病吧？",""},
{ "1", "靠，你得乳腺炎。那你们医院的小张护士呢？",""},
{ "1", "对呀，她刚才冒充我女孩儿儿？",""},
{ "1", "对呀",""},
{ "1", "她有什么不幸的经历吗？",""},
{ "1", "这不是很好吗，很幸福呀！",""},
{ "1", "那后来呢？",""},
{ "1", "什么，那刚才那个？",""},
{ "1", "大夫，你在逗我吧？",""},
{ "1", "一共54条，这是什么意思？",""},
{ "1", "救命呀，我要回家！",""},
{ "1", "大爷，刚才我遇到鬼了。",""},
{ "1", "就是刚才我跑出来的那家医院",""},
{ "1", "他们说我杀了自己的女朋友",""},
{ "1", "对对，说了。",""},
{ "1", "是呀",""},
{ "1", "你也是逃出来的？",""},
{ "1", "你到底是谁？",""},
};
    /// <summary>
    /// True while choice buttons are up. Init clears it on entry, but Update will not call Init
    /// while it is set.
    /// </summary>
    public bool chuMobools;

    void Awake()
    {
        // Assigned in Awake so Instance is ready before any Start in the scene reads it.
        _instance = this;//把当前变量赋值给静态变量（剧情控制）

    }

    public static MG Instance
    {
        get
        {
            return _instance;
        }

    }
    // Use this for initialization
    void Start()
    {

        // These three references must be assigned in the Inspector; a missing one throws here,
        // before Chushishulie runs.
        duihuakuangJiedian = canavs.transform;//获取到transform变量，需要的时候可以使用
        xuanzheanniujiedian = fujiedian.transform;
        qitarenwufujiedian = qitarenwufujiedinob.transform;
        // Replaces the bubble list, dropping any entries set in the Inspector, before the first
        // click can add one.
        Chushishulie();


    }

    // Update is called once per frame
    void Update()
    {
        // The timer keeps counting while nothing happens, so after a pause the next press advances
        // at once.
        restTimer += Time.deltaTime;
        if (restTimer < restTime)
        {
            return;
        }

        // A pending choice blocks advancing; the timer still runs meanwhile.
        if (chuMobools == true)
        {
            return;
        }

        // GetMouseButton is true on every frame the button is held, so holding it advances one row
        // per restTime rather than once per click.
        if (Input.GetMouseButton(0))
        {
            if (Input.GetMouseButtonUp(0))
            {

            }
            Init();
            // Resetting only here makes the gap count from the last advance.
            restTimer = 0f;
        }

    }

    /*剧情跳转**/
    public void Init()
    {
        chuMobools = false;
        // The loop does not stop at a match; because the entries are distinct, only one can match
        // anyway.
        for (int i = 0; i < syyyyshujusuoyin4.Length; i++)//将要循环的数组长度
        {
            Debug.Log(syyyyshujusuoyin4[i] + "大特别shujusuoyin4[i]");
            // Example: cursor 5 matches entry 6 at i 1, so choice row 1 is shown instead of script
            // row 5.
            if (wenzixuliehao == syyyyshujusuoyin4[i] - 1)//每近入下一次剧情，如果选择了该剧情下选项就会转折
            {
                shujusuoyinBool = true;//返回去选择的bool表达式
                shujusuoyinchuandi = i;
            }
        }
        // The sound fires when row 4 is about to be shown, before that row's bubble is created.
        if(wenzixuliehao == 4)
        {
            yinxiao.GetComponent<AudioSource>().Play();
        }
        // This branch does not move the cursor, so another Init at the same cursor would match the
        // same entry and build the buttons again.
        if (shujusuoyinBool == true)
        {
            chuangjianbtn(shujusuoyinchuandi);
            fujiedian.SetActive(true);
            chuMobools = true;
            shujusuoyinBool = false;
        }
        else if (wenzixuliehao == 255)
        {
            // Reached once every row of wenziKuangtext3 (indices 0 to 254) has been shown. The
            // cursor stays at 255, so later calls keep landing here, and this path never reads
            // past the table.
            gameover.SetActive(true);
        }
        else
        {
            // Plain row: one bubble for the current cursor, which also advances it.
            chuangjianwenziqipao();
        }


    }
    /*返回加载场景*/
    public void klicklinyouxi()
    {
     
        // Loads by scene name, so a scene called "loading" must be in the build settings.
        SceneManager.LoadScene("loading");
    }
    /*创建文字气泡*/
    public void chuangjianwenziqipao()
    {


        // int.Parse throws on a non-numeric code; every row here uses 0 to 6.
        int shuohuarenleixing = int.Parse(wenziKuangtext3[wenzixuliehao, 0]);//读剧情表的说话人类型
        /*对面气泡*/
        if (shuohuarenleixing == 0)
        {
            qipaowenzikuangleixing = 0;//文本框类型
        }
        else if (shuohuarenleixing == 1)
        {
            qipaowenzikuangleixing = 1;//文本框类型
        }
        else if (shuohuarenleixing == 2)
        {
            qipaowenzikuangleixing = 2;//文本框类型
            // Codes 2 to 5 also get a portrait, loaded by that same code.
            chuangjianqitarenwu(shuohuarenleixing);
        }

        else if (shuohuarenleixing == 3)
        {
            qipaowenzikuangleixing = 3;//文本框类型
            chuangjianqitarenwu(shuohuarenleixing);
        }
        else if (shuohuarenleixing == 4)
        {
            qipaowenzikuangleixing = 4;//文本框类型
            chuangjianqitarenwu(shuohuarenleixing);
        }
        else if (shuohuarenleixing == 5)
        {
            qipaowenzikuangleixing = 5;//文本框类型
            chuangjianqitarenwu(shuohuarenleixing);
        }
        else if (shuohuarenleixing == 6)
        {
            /*我自己的*/
            qipaowenzikuangleixing = 7;//文本框类型
        }
        else
        {

            // Code 6 above maps to prefab 7 with no portrait. Any other code falls back to prefab
            // 6, the same prefab chuangjianbtn uses for buttons.
            qipaowenzikuangleixing = 6;//文本框类型
        }




        // Created at the origin with no parent; shuiedeweizhi parents and places it. Find("Text")
        // needs a child named Text with a Text component, or a NullReferenceException follows.
        GameObject go = Instantiate(ziyuan[qipaowenzikuangleixing], new Vector3(0, 0, 0), Quaternion.identity);//创建聊天气泡
        go.transform.Find("Text").GetComponent<Text>().text = wenziKuangtext3[wenzixuliehao, 1];

        // Incremented after the text is read, so the cursor always points at the next unshown row.
        wenzixuliehao++;
        wenziKuang.Add(go);//把新气泡加入列表
        xuliehao = wenziKuang.Count;//存储列表，告诉你列表里有多少变量
        // Needs xuliehao already updated, as the layout treats index xuliehao - 1 as the new
        // bubble.
        shuiedeweizhi();//重新排列所有气泡的位置
    }
    /*水的位置//背景滑动*/
    public void shuiedeweizhi()
    {
        // Only the newest bubble is reparented; older ones got their parent on earlier calls.
        wenziKuang[xuliehao - 1].transform.SetParent(duihuakuangJiedian);
        // Starts from this object's position, but both x and y are overwritten, and converting
        // back to Vector3 sets z to 0.
        Vector2 wuxian = this.transform.position;
        for (int i = 0; i < xuliehao; i++)
        {
            /*y轴高度*/
            wuxian.y = 170 * (xuliehao - i - 1) - 100;
            /*x轴高度*/
            wuxian.x = -140;
            // The newest bubble sits at y -100 and each older one 170 higher. With three bubbles y
            // is 240, 70 and -100, so older bubbles climb upward as new ones arrive.
            wenziKuang[i].transform.position = wuxian;//给每个气泡定的位置
        }
    }
    /*创建选择气泡*/
    private void chuangjianbtn(int xuanzhehang)
    {
        // xuanzhehang is the matched index from Init, so it must be below the choice table's row
        // count.
        xuliehao2 = int.Parse(xuanzheqipaoshuzhu[xuanzhehang, 0]);//创建选项
        if (xuliehao2 == 1)
        {
            // Placed at a fixed (-120, -350) under fujiedian, which Init activates after this
            // call.
            GameObject go1 = Instantiate(ziyuan[6], new Vector3(0, 0, 0), Quaternion.identity);
            go1.transform.Find("Text").GetComponent<Text>().text = xuanzheqipaoshuzhu[xuanzhehang, 1];
            go1.transform.SetParent(xuanzheanniujiedian);
            Vector2 shuxia = this.transform.position;
            shuxia.y = -350;
            shuxia.x = -120;
            go1.transform.position = shuxia;

        }
        else
        {
            // Two-option layout: the first option at y -300 and the second at y -95, both at x
            // -200.
            GameObject go2 = Instantiate(ziyuan[6], new Vector3(0, 0, 0), Quaternion.identity);
            GameObject go3 = Instantiate(ziyuan[6], new Vector3(0, 0, 0), Quaternion.identity);
            go2.transform.Find("Text").GetComponent<Text>().text = xuanzheqipaoshuzhu[xuanzhehang, 1];
            go3.transform.Find("Text").GetComponent<Text>().text = xuanzheqipaoshuzhu[xuanzhehang, 2];
            go2.transform.SetParent(xuanzheanniujiedian);
            go3.transform.SetParent(xuanzheanniujiedian);
            Vector2 shuxia = this.transform.position;
            shuxia.y = -300;
            shuxia.x = -200;
            go2.transform.position = shuxia;
            Vector2 shuxi2 = this.transform.position;
            shuxi2.y = -95;
            shuxi2.x = -200;
            go3.transform.position = shuxi2;
        }
    }
    /*发新气泡后的位置*/
    public void xindeqipaoweizhi(int shangyigeshu)
    {
        // A value of 2 lifts the stack by two 205-unit slots, and anything else by one. With three
        // bubbles and shangyigeshu 1, y is 315, 110 and -95. With shangyigeshu 2, each is 205 higher. The spacing here
        // is 205, against 170 in shuiedeweizhi.
        if (shangyigeshu == 2)
        {
            Vector2 wuxian = this.transform.position;
            for (int i = 0; i < xuliehao; i++)
            {
                // x is -150 here, 10 left of the -140 that shuiedeweizhi uses, so calling this
                // shifts every bubble sideways as well.
                wuxian.y = 205 * (xuliehao - i - 1) - 300 + 205 * 2;
                wuxian.x = -150;
                wenziKuang[i].transform.position = wuxian;
            }
        }
        else
        {

            Vector2 wuxian = this.transform.position;
            for (int i = 0; i < xuliehao; i++)
            {
                wuxian.y = 205 * (xuliehao - i - 1) - 300 + 205;
                wuxian.x = -150;
                wenziKuang[i].transform.position = wuxian;
            }
        }

    }


    private void Chushishulie()
    {
        // A new empty list replaces whatever was there.
        wenziKuang = new List<GameObject>();//一个总类，为用来管控聊天类型的列表
    }
    /*创建特殊人物*/
    public void chuangjianqitarenwu(int shuohuarenleixing)
    {
        // Only the newest portrait is kept in goqitarenwu. A second speaker line within nine
        // seconds adds another portrait at the same spot while the first still exists.
        goqitarenwu = Instantiate(qitarenwu, new Vector3(0, 0, 0), Quaternion.identity);
        // The sprite path is built from the code: for example, speaker 3 loads "pic_renwu_dashu3"
        // from a Resources folder. If none is found, the cast gives null.
        goqitarenwu.transform.Find("zhezhap").Find("image").GetComponent<Image>().sprite = Resources.Load("pic_renwu_dashu" + shuohuarenleixing, typeof(Sprite)) as Sprite;
        goqitarenwu.transform.SetParent(qitarenwufujiedian);
        Vector2 shuxi2 = this.transform.position;
        shuxi2.y = 312;
        shuxi2.x = 621;
        goqitarenwu.transform.position = shuxi2;
        // Destroyed nine seconds after creation, whatever the dialogue does meanwhile.
        Destroy(goqitarenwu, 9.0f);
    }

}
