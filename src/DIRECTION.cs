/// <summary>
/// The eight directions clockwise from UP, so that +4 is the opposite, +1 one step right and +7
/// one step left.
/// </summary>
public enum DIRECTION
{
	UP,
	UPRIGHT,
	RIGHT,
	DOWNRIGHT,
	DOWN,
	DOWNLEFT,
	LEFT,
	UPLEFT
}
