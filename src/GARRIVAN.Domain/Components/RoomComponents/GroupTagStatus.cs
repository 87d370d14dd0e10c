/*
 * Three group tag states with explicit values; zero is None.
 */
namespace GARRIVAN.Domain.Components.RoomComponents
{
	public enum GroupTagStatus
	{
		None = 0,
		Primary = 1,
		Secondary = 2
	}
}
