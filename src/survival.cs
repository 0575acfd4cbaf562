using UnityEngine;
using UnityEngine.UI;

public class survival : MonoBehaviour
{
    private Renderer meshr;
    private SkinnedMeshRenderer smeshr;
    public Shader shader1;
    public Shader shader2;
    public Text surv;


    // Start is called before the first frame update
    void Start()
    {
        // we refers to mesh Renderer, the shaders, and the text that says survival on
        meshr = GetComponent<Renderer>();
        // Shader.Find returns null if the shader is not in the build, and then the toggle below
        // never matches it.
        shader1 = Shader.Find("lalala");
        shader2 = Shader.Find("Standard");
        surv.text = string.Empty;

    }

    // Update is called once per frame
    void Update()
    {
        //if keycode "Q" is pressed, survival instincts on. another one to turn it off when pressed again
        if (Input.GetKeyDown(KeyCode.Q))
        {
            // Reading material makes a per-renderer copy, so the shader swap affects only this
            // object.
            if (meshr.material.shader == shader1)
            {
                //if it is on, the text and mesh shader become default
                surv.text = string.Empty;
                meshr.material.shader = shader2;
            }
            else
            {
                //if not on, the text says survival ON is invisible, and the mesh shader becomes another
                surv.text = "Survival Instincts On";
                meshr.material.shader = shader1;
            }
        }
    }
}
