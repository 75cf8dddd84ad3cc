using UnityEngine;

//add need for line to attach script
[RequireComponent(typeof(LineRenderer))]

public class Laser : MonoBehaviour
{
    private Vector2 mouse;

    private RaycastHit hit;
    private float range = 100.0f;
    private LineRenderer line;
    public Material lineMaterial;

    private Ray ray;

    void Start () 
    {
        //create line
        line = (LineRenderer)GetComponent(typeof(LineRenderer));
        // Two vertices: the start at this object and the end near the hit point.
        line.SetVertexCount(2);
        line.renderer.material = lineMaterial;
        line.SetWidth(0.1f, 0.25f);
    }

    void Update () 
    {
        //ray from mouse position into the scene
        ray = Camera.main.ScreenPointToRay(Input.mousePosition);

        //if ray hits something within range
        if (Physics.Raycast(ray, out hit, range))
        {
            //if left mouse is clicked, on mouse is over object, draw line
            if (Input.GetMouseButton(0))
            {
                // The line is only toggled while the ray hits something; with no hit it keeps its
                // last state.
                line.enabled = true;
                line.SetPosition(0, transform.position);
                // The end is offset one unit along the surface normal, so the line stops just off
                // the surface.
                line.SetPosition(1, hit.point + hit.normal);
            }
            else
                line.enabled = false;
        }
    }
}
