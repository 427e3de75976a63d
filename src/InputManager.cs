/*
 * Turns Unity's Horizontal and Vertical axes and four named buttons into per-frame flags, masked
 * by per-control locks in Update and by a global lock in the query methods. Callers read the flags
 * through the Is methods, a vector or a DIRECTION, and the Lock and Unlock methods switch the
 * locks in groups.
 */
using UnityEngine;

public class InputManager : MonoBehaviour
{
	/// <summary>
	/// Passed to Input.GetButtonDown, so they must match buttons set up in Unity's input settings.
	/// </summary>
	public static string ATTACK = "Attack";
	public static string SECONDARY = "Secondary";
	public static string CHANGE_ITEM_LEFT = "ChangeItemLeft";
	public static string CHANGE_ITEM_RIGHT = "ChangeItemRight";

	private bool _isInputLocked = false;

	/// <summary>
	/// The setter changes only the global gate; per-control locks stay as they are, unlike with
	/// LockAllInput and UnlockAllInput.
	/// </summary>
	public bool IsInputLocked
	{
		get { return _isInputLocked; }
		set { _isInputLocked = value; }
	}

	/*
	 * Locks control-by-control
	 */
	private bool _upLocked 				= false;
	private bool _downLocked 			= false;
	private bool _leftLocked 			= false;
	private bool _rightLocked 			= false;
	
	private bool _attackLocked 			= false;
	private bool _secondaryLocked 		= false;
	private bool _itemChangeLocked		= false;

	// Flags/tokens; button state
	private bool _attack 				= false;
	private bool _secondary 			= false;
	private bool _itemChangeLeft 		= false;
	private bool _itemChangeRight 		= false;

	// Flags/tokens; movement state
	private bool _up					= false;
	private bool _down					= false;
	private bool _left					= false;
	private bool _right 				= false;
	private bool _up_right				= false;
	private bool _up_left				= false;
	private bool _down_right			= false;
	private bool _down_left 			= false;

	private DIRECTION _direction;

	/// <summary>
	/// Every flag is rebuilt each frame, so a per-control lock shows on the next Update. Direction
	/// flags hold while an axis is off zero, and button flags are true only on the frame the button
	/// goes down.
	/// </summary>
	private void Update()
	{
		float horizAxis = Input.GetAxis("Horizontal");
		float vertAxis  = Input.GetAxis("Vertical");

		_up = vertAxis > 0 && !_upLocked;
		_down = vertAxis < 0 && !_downLocked;
		_left = horizAxis < 0 && !_leftLocked;
		_right = horizAxis > 0 && !_rightLocked;
		_attack = !_attackLocked && Input.GetButtonDown(ATTACK);
		_secondary = !_secondaryLocked && Input.GetButtonDown(SECONDARY);
		_itemChangeLeft = !_itemChangeLocked && Input.GetButtonDown(CHANGE_ITEM_LEFT);
		_itemChangeRight = !_itemChangeLocked && Input.GetButtonDown(CHANGE_ITEM_RIGHT);
	}

	/// <summary>
	/// The query methods also test the global lock, so it applies at once, even before the next
	/// Update.
	/// </summary>
	public bool IsAttacking()
	{
		return _attack && !_isInputLocked;
	}

	public bool IsUsingSecondaryItem()
	{
		return _secondary && !_isInputLocked;
	}

	public bool IsChangingItemsLeft()
	{
		return _itemChangeLeft && !_isInputLocked;
	}

	public bool IsChangingItemsRight()
	{
		return _itemChangeRight && !_isInputLocked;
	}

	public bool IsPressingUp()
	{
		return _up && !_isInputLocked;
	}

	public bool IsPressingDown()
	{
		return _down && !_isInputLocked;
	}

	public bool IsPressingLeft()
	{
		return _left && !_isInputLocked;
	}

	public bool IsPressingRight()
	{
		return _right && !_isInputLocked;
	}

	/// <summary>
	/// The checks run in order and a later match wins, so (1, 1) gives UP. A zero vector leaves the
	/// previous direction, which GetInputDirection returns.
	/// </summary>
	private void SetInputDirection(Vector2 v)
	{
		if (v.x > 0f)
		{
			_direction = DIRECTION.RIGHT;
		}
		
		if (v.x < 0f)
		{
			_direction = DIRECTION.LEFT;
		}
		
		if (v.y > 0f)
		{
			_direction = DIRECTION.UP;
		}
		
		if (v.y < 0f)
		{
			_direction = DIRECTION.DOWN;
		}
	}

	public DIRECTION GetInputDirection()
	{
		return _direction;
	}

	/// <summary>
	/// Reads the raw flags and ignores the global lock. Down beats up and left beats right. With
	/// final set, any horizontal input zeroes y, so up plus right gives (1, 0) instead of (1, 1).
	/// </summary>
	public Vector2 GetInputDirectionVector(bool final = true)
	{
		Vector2 tempVector = new Vector2(0f, 0f);
		
		if (_down)
		{
			tempVector.y = -1f;
		}
		else if (_up)
		{
			// [note] y = 1 and y = sin(θ) on the top on the unit circle
			tempVector.y = 1f;
		}
		else
		{
			tempVector.y = 0f;
		}
		
		if (_left)
		{
			tempVector.x = -1f;
		}
		else if (_right)
		{
			tempVector.x = 1f;
		}
		else
		{
			tempVector.x = 0f;
		}
		
		if (final)
		{
			tempVector.y = tempVector.x == 0f ? tempVector.y : 0f;
		}

		SetInputDirection(tempVector);
		
		return tempVector;
	}

	/// <summary>
	/// Gives a cardinal when only one axis is active, otherwise a diagonal. With nothing held it
	/// falls through to DOWNRIGHT, and it ignores the global lock.
	/// </summary>
	public DIRECTION GetLastDirection()
	{
		if (_up && (!_left && !_right))
		{
			return DIRECTION.UP;
		}
		
		if (_down && (!_left && !_right))
		{
			return DIRECTION.DOWN;
		}
		
		if (_left && (!_up && !_down))
		{
			return DIRECTION.LEFT;
		}
		
		if (_right && (!_up && !_down))
		{
			return DIRECTION.RIGHT;
		}
		
		if (_up && _left)
		{
			return DIRECTION.UPLEFT;
		}
		
		if (_up && _right)
		{
			return DIRECTION.UPRIGHT;
		}
		
		if (_down && _left)
		{
			return DIRECTION.DOWNLEFT;
		}
		
		return DIRECTION.DOWNRIGHT;
	}

	public void LockHorizontalInput()
	{
		_rightLocked = true;
		_leftLocked = true;
	}
	
	public void LockVerticalInput()
	{
		_upLocked = true;
		_downLocked = true;
	}

	public void LockDirectionalInput()
	{
		LockHorizontalInput();
		LockVerticalInput();
	}

	/// <summary>
	/// Item-change queries are blocked here only through the global flag, as this sets no
	/// item-change lock.
	/// </summary>
	public void LockAllInput()
	{
		_isInputLocked = true;

		LockDirectionalInput();
		LockAttackInput();
		LockSecondaryInput();
	}

	public void LockAttackInput()
	{
		_attackLocked = true;
	}

	public void LockSecondaryInput()
	{
		_secondaryLocked = true;
	}

	public void UnlockAttackInput()
	{
		_attackLocked = false;
	}
	
	public void UnlockSecondaryInput()
	{
		_secondaryLocked = false;
	}

	public void UnlockDirectionalInput()
	{
		UnlockHorizontalInput();
		UnlockVerticalInput();
	}
	
	public void UnlockHorizontalInput()
	{
		_rightLocked = false;
		_leftLocked = false;
	}
	
	public void UnlockVerticalInput()
	{
		_upLocked = false;
		_downLocked = false;
	}
	
	public void UnlockAllInput()
	{
		_isInputLocked = false;
		
		UnlockDirectionalInput();
		UnlockAttackInput();
		UnlockSecondaryInput();
	}
}
