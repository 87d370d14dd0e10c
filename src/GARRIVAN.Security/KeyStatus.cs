/*
 * Two-state marker telling whether a key has been used.
 */
namespace GARRIVAN.Security
{
    public enum KeyStatus
    {
		Used,
        NotUsed
    }
}
