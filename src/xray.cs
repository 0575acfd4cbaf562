using UnityEngine;

public class xray : MonoBehaviour
{
    // Update is called once per frame
    void Update()
    {
        //to see chroma item, press R, turn it off, press T
        if (Input.GetKeyDown(KeyCode.R))
        {
            GetComponent<Renderer>().enabled = true;
        }
        if (Input.GetKeyDown(KeyCode.T))
        {
            GetComponent<Renderer>().enabled = false;
        } 
    }
}
