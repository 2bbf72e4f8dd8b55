/*
 * Forces the camera to orthographic. When uniform is set, it makes orthographicSize half the pixel
 * height, so one world unit spans one pixel; 720 pixels gives 360. It also runs in the editor.
 */
using UnityEngine;


[RequireComponent(typeof(Camera))]
[ExecuteInEditMode]
class Ortho2dCamera : MonoBehaviour
{
    /// <summary>
    /// When on, LateUpdate reapplies the size every frame, following resolution changes.
    /// </summary>
    [SerializeField] private bool autoSetUniform = false;
    [SerializeField] bool uniform = true;
    
    void Awake()
    {
        GetComponent<Camera>().orthographic = true;
        
        if( uniform ) SetUniform();
    }
    
    void LateUpdate()
    {
        if( autoSetUniform && uniform ) SetUniform();
    }
    
    void SetUniform()
    {
        float trueSize = GetComponent<Camera>().pixelHeight / 2.0f;
        if( trueSize != GetComponent<Camera>().orthographicSize )
            GetComponent<Camera>().orthographicSize = trueSize;
    }
}
