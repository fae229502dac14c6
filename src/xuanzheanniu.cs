/*
 * Handles a tap on a choice for MG. It queues the option buttons for removal, which happens at the
 * end of a frame, hides their container and reopens taps before the next bubble is made.
 */
using UnityEngine;

public class xuanzheanniu : MonoBehaviour
{
    /*点击选项*/
    public void OnClick()
    {
        foreach (Transform anniu in MG.Instance.fujiedian.transform)
        {
            Destroy(anniu.gameObject);//删掉所有选项按钮
        }
        MG.Instance.fujiedian.SetActive(false);
        MG.Instance.chuMobools = false;//可以继续点击
        MG.Instance.chuangjianwenziqipao();//显示选中的那句话
    }
}
