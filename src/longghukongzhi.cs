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
        // Play fires once, on the frame that crosses the two second mark.
        if (restTimer5 > 2 && restTimer5 - Time.deltaTime <= 2)
        {
            gameObject.GetComponent<UnityArmatureComponent>().animation.Play("newAnimation");
            Debug.Log("wozhixinglema");
           
        }
    }
} 
