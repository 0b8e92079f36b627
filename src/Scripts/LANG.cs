/// <summary>
/// Gives four languages fixed values from 0 to 3, EN being 0.
/// </summary>
public enum LANG
{
	EN = 0,
	FR = 1,
	SP = 2,
	DE = 3
}
