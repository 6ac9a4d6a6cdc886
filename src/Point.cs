using UnityEngine;

/// <summary>
/// Draws a line with the mouse by placing LinePre dots spaced PointWidth apart between the points
/// sampled each frame.
/// </summary>
public class Point : MonoBehaviour
{
	
	public GameObject LinePre;
	public Transform LineParent;
	
	private Vector3 StartPos;
	private Vector3 NextPos;		
	private Vector3 CreatePos;		
	
	private Vector3 lineDir;
	private float Distance;
	private float scale;
	private float PointWidth;
	
	// Use this for initialization
	void Start ()
	{
		PointWidth = 0.08f;		
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(Input.GetKeyDown(KeyCode.Mouse0))
		{
			StartPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);  
			StartPos.z = 0;
			Instantiate(LineParent,Input.mousePosition,Quaternion.identity);
		}
		if(Input.GetKey(KeyCode.Mouse0))
		{ 	
			NextPos = Camera.main.ScreenToWorldPoint(Input.mousePosition); 
			NextPos.z = 0;
			if(NextPos != StartPos)
			{
				lineDir = (NextPos - StartPos).normalized;
				Distance = Vector3.Distance(NextPos,StartPos);
				// The number of dots in this segment; for example a distance of 0.4 gives a scale
				// of 5.
				scale = Distance/PointWidth;		
				Vector3 FirstPos = StartPos + lineDir*PointWidth/2;
				Vector3 EndPos = StartPos + lineDir*((scale-1)*PointWidth + PointWidth/2); 
				
				for(int i = 0;i < scale;i++)
				{
					// When scale is 1 this divides by zero.
					CreatePos = Vector3.Lerp(FirstPos,EndPos,i/(scale-1));
					GameObject Dot = Instantiate(LinePre,CreatePos,Quaternion.identity) as GameObject;
					Transform ParentPos = GameObject.FindGameObjectWithTag("Obj").transform;
					Dot.transform.parent = ParentPos; 
				}
				// Moving the start point forward keeps each frame's segment joined to the one
				// before.
				StartPos = NextPos;
			}
		}
		if(Input.GetKeyUp(KeyCode.Mouse0))
		{ 
			// Every dot is parented to the "Obj" object, so destroying it after 0.2 s clears the
			// whole line. Its tag goes now, so a stroke begun within the 0.2 s finds its own parent;
			// a press begun in the scene before has none.
			GameObject obj = GameObject.FindGameObjectWithTag("Obj");
			Destroy(obj,0.2f);
			if(obj != null)
			{
				obj.tag = "Untagged";
			}
		}
	}
}
