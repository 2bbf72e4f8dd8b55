/*
 * Pans the object this script is on while the left mouse button or a touch is held. On each
 * physics step it moves a fixed distance in the direction the pointer travelled since the last
 * step. mousePos keeps the last pointer position, and firstTap makes the first step of a press
 * only record that position. Counter counts physics steps and rolls over into FrameCount every 60
 * steps.
 */
using UnityEngine;

public class MoveCamera : MonoBehaviour {

    const float x_left = 15.61681f;
    const float x_right = 48.35313f;
    const float y_down = 8.02067f;
    const float y_up = 39.65347f;

    /// <summary>
    /// World units moved per physics step while dragging, whatever the length of the drag.
    /// </summary>
    float Velosity = 0.5f;

    public Vector3 positionCamera;
    private Transform myTransform;

    public Vector3 mousePos;

    public int Counter;
    public int FrameCount;

    public bool firstTap;

    void Awake()
    {
        myTransform = transform;
    }

    // Use this for initialization
    void Start ()
    {
        Counter = 0;
        FrameCount = 0;
        firstTap = true;
    }

    void FixedUpdate()
    {
        Counter++;

        if (Counter == 60)
        {
            Counter = 0;
            FrameCount++;
        }

        if (Input.GetMouseButton(0)) // if left button pressed...
        {
            Vector3 mousePosLocal = Input.mousePosition;

            // On the first step of a press, mousePos still holds where the previous press ended,
            // so this step only records the new position instead of moving toward the old one.
            if (!firstTap)
            {
                Vector3 dragVector = mousePosLocal - mousePos;
                float magntitudeLine = Vector3.Distance(mousePosLocal, mousePos);
                float cosAlpha = 0;
                float sinAlpha = 0;
                float x = 0;
                float y = 0;
                // Normalizes the drag to a unit direction. For example, a drag of (3, 4) pixels
                // has length 5, giving cos 0.6, sin 0.8 and a move of (0.3, 0.4). A zero drag is
                // skipped so nothing is divided by zero.
                if(magntitudeLine != 0)
                {
                    cosAlpha = dragVector[0] / magntitudeLine;
                    sinAlpha = dragVector[1] / magntitudeLine;
                    x = Velosity * cosAlpha;
                    y = Velosity * sinAlpha;
                }
                else
                {
                    x = y = 0;
                }
                myTransform.position = new Vector3(transform.position.x + x, transform.position.y + y, 0);
            }
            else
                firstTap = false;

            mousePos = mousePosLocal;
        }

        if (Input.GetMouseButtonDown(0))
            firstTap = false;
        // Releasing the button sets firstTap again, so the next press starts by recording.
        if (Input.GetMouseButtonUp(0))
            firstTap = true;
    }
	
	// Update is called once per frame
	void Update ()
    {
    }
}
