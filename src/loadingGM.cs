/*
 * Slides a panel to local (0, -191) on one click and back on the next, showing or hiding it at
 * once through its CanvasGroup. It also activates an object once about 11 seconds have passed, and
 * loads scene "hh" from a separate button.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class loadingGM : MonoBehaviour
{
    public RectTransform panelTransform;

    public GameObject panelTra;
    public GameObject anniutihuan ;
    public GameObject anniutihuanxx;
    public GameObject donghua23;
    public float restTime4;
    public float restTimer4;
    public float changjingjishi;
    private bool isIn;
    private bool changjingisIn;

    // Use this for initialization

    void Start()
    {
        // Built once and paused, not auto-killed, so OnClick can replay it forwards and backwards.
        panelTransform.DOLocalMove(new Vector3(0,-191, 0), 0.1f).SetAutoKill(false).Pause();
    }

    // Update is called once per frame
    void Update()
    {
        restTimer4 = restTimer4 + Time.deltaTime;
        // The timer is never reset, so activation repeats each frame after 11 seconds.
        if (restTimer4 > 11)
        {
            donghua23.SetActive(true);
        }
    }

    public void OnClick()
    {
        if (isIn == false)
        {
            panelTransform.DOPlayForward();
            // Zero duration makes the fade instant.
            panelTra.GetComponent<CanvasGroup>().DOFade(1, 0);
            isIn = true;
        }
        else
        {
            panelTra.GetComponent<CanvasGroup>().DOFade(0, 0);
            panelTransform.DOPlayBackwards();
            isIn = false;

        }
    }

    public void OnClickxinyouxi()
    {
        SceneManager.LoadScene("hh");
    }
}
