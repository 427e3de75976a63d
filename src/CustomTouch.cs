using UnityEngine;

public class CustomTouch : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	}

	public static bool CheckColliderTouch(Collider2D _collider, PRESS_TYPE type)
	{
		// Only a single touch counts; with two or more touches only a mouse click this frame can
		// pass.
		if (Input.touchCount == 1 || Input.GetMouseButtonDown(0))
		{	
			// A touch position is preferred over the mouse position.
			Vector2 screenPos = Input.touchCount > 0 ? Input.GetTouch(0).position : (Vector2)Input.mousePosition;
			Vector3 wp = Camera.main.ScreenToWorldPoint(screenPos);
			Vector2 touchPos = new Vector2(wp.x, wp.y);
			
			// Only the collider at that point is compared, so overlapping colliders may not report
			// this button.
			Collider2D hit = Physics2D.OverlapPoint (touchPos);
			
			// Both press types compare the same way.
			if (type == PRESS_TYPE.BOUNDINGBOX)
			{
				return _collider == hit;
			}
			else if (type == PRESS_TYPE.BOX)
			{
				return _collider == hit;
			}
		}

		return false;
	}
	
	public static bool CheckNoTouches()
	{
		// true when nothing is touched and no key has just been pressed
		return (!Input.anyKeyDown && Input.touchCount == 0);
	}

}
