/// <summary>
/// Two press types, BOUNDINGBOX and BOX, with the values 0 and 1.
/// </summary>
public enum PRESS_TYPE
{
	BOUNDINGBOX,
	BOX
}
