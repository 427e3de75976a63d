using UnityEngine;
using Xunit;

public class InputTests : Scene
{
	InputManager input;

	/// <summary>
	/// Runs after Scene's constructor has emptied the scene, so each test gets a fresh
	/// InputManager.
	/// </summary>
	public InputTests()
	{
		input = new GameObject("InputManager").AddComponent<InputManager>();
	}

	static void Hold(float horizontal, float vertical)
	{
		Input.SetAxis("Horizontal", horizontal);
		Input.SetAxis("Vertical", vertical);
	}

	/// <summary>
	/// The buttons are pressed and consumed by a single frame.
	/// </summary>
	static void PressAllButtons()
	{
		Input.PressButton(InputManager.ATTACK);
		Input.PressButton(InputManager.SECONDARY);
		Input.PressButton(InputManager.CHANGE_ITEM_LEFT);
		Input.PressButton(InputManager.CHANGE_ITEM_RIGHT);
		Frames(1);
	}

	[Fact]
	public void InputManagerReportsTheAxesAndButtonsOfEachFrame()
	{
		Hold(1f, -1f);
		Input.PressButton(InputManager.ATTACK);
		Input.PressButton(InputManager.CHANGE_ITEM_RIGHT);
		Frames(1);
		// Horizontal 1 and vertical -1 read as right and down.
		Assert.True(input.IsPressingDown() && input.IsPressingRight());
		Assert.False(input.IsPressingUp() || input.IsPressingLeft());
		Assert.True(input.IsAttacking() && input.IsChangingItemsRight());
		Assert.False(input.IsUsingSecondaryItem() || input.IsChangingItemsLeft());

		Input.PressButton(InputManager.SECONDARY);
		Input.PressButton(InputManager.CHANGE_ITEM_LEFT);
		Frames(1);
		Assert.True(input.IsUsingSecondaryItem() && input.IsChangingItemsLeft());
		// The first frame's buttons were cleared, while the held axes still read as down.
		Assert.False(input.IsAttacking() || input.IsChangingItemsRight());
		Assert.True(input.IsPressingDown());
	}

	[Fact]
	public void EachLockBlocksItsControls_AndTheGlobalLockBlocksItemChanges()
	{
		Hold(-1f, 1f);
		// Locks last across frames until they are unlocked.
		input.LockHorizontalInput();
		input.LockAttackInput();
		PressAllButtons();
		Assert.False(input.IsPressingLeft() || input.IsAttacking());
		Assert.True(input.IsPressingUp() && input.IsUsingSecondaryItem());

		input.UnlockHorizontalInput();
		input.UnlockAttackInput();
		input.LockVerticalInput();
		input.LockSecondaryInput();
		PressAllButtons();
		Assert.False(input.IsPressingUp() || input.IsUsingSecondaryItem());
		Assert.True(input.IsPressingLeft() && input.IsAttacking());

		input.LockAllInput();
		PressAllButtons();
		Assert.False(input.IsPressingLeft() || input.IsAttacking() || input.IsChangingItemsLeft());

		input.UnlockAllInput();
		Hold(1f, -1f);
		PressAllButtons();
		// UnlockAllInput also lifts the vertical and secondary locks set earlier, which were never
		// unlocked one by one.
		Assert.True(input.IsPressingDown() && input.IsPressingRight() && input.IsUsingSecondaryItem() && input.IsChangingItemsLeft());
	}

	[Fact]
	public void DirectionVectorKeepsOnlyTheHorizontalPartWhenFinal()
	{
		Hold(-1f, 1f);
		Frames(1);
		Assert.Equal(DIRECTION.UPLEFT, input.GetLastDirection());

		Vector2 vector = input.GetInputDirectionVector();
		// The final vector drops the vertical part.
		Assert.Equal(new Vector2(-1f, 0f), vector);
		Assert.Equal(DIRECTION.LEFT, input.GetInputDirection());

		vector = input.GetInputDirectionVector(false);
		Assert.Equal(new Vector2(-1f, 1f), vector);
		// GetInputDirection follows the latest vector call.
		Assert.Equal(DIRECTION.UP, input.GetInputDirection());

		// No direction held: the vector is zero, the direction stays, the last one falls through.
		Hold(0f, 0f);
		Frames(1);
		Assert.Equal(new Vector2(0f, 0f), input.GetInputDirectionVector());
		Assert.Equal(DIRECTION.UP, input.GetInputDirection());
		Assert.Equal(DIRECTION.DOWNRIGHT, input.GetLastDirection());
	}
}
