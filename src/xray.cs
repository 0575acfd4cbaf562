using UnityEngine;

public class xray : MonoBehaviour
{
    // Update is called once per frame
    void Update()
    {
        //to see chroma item, press R, turn it off, press T
        if (Input.GetKeyDown(KeyCode.R))
        {
            // Once inactive, Update stops running here, so pressing R cannot reactivate this
            // object.
            gameObject.SetActive(true);
        }
        if (Input.GetKeyDown(KeyCode.T))
        {
            gameObject.SetActive(false);
        } 
    }
}
