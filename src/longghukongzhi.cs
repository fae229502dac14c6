using DragonBones;
using UnityEngine;

public class longghukongzhi : MonoBehaviour
{
    public float restTimer5;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        restTimer5 = restTimer5+Time.deltaTime;
        // The 0.1 second window makes Play fire on the frames that fall inside it. One or more
        // calls at launch are possible, or none if a single frame spans the whole window.
        if (restTimer5 > 2 && restTimer5<2.1)
        {
            gameObject.GetComponent<UnityArmatureComponent>().animation.Play("newAnimation");
            Debug.Log("wozhixinglema");
           
        }
    }
} 
