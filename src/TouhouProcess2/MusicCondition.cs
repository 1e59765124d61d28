/*
 * Status codes that mark music handling as good, bad, XML-updated or past the last value.
 */
namespace TouhouProcess2
{
	public enum MusicCondition
	{
		Good = 0,
		Bad = 1,
		XMLUpdate = 2,
		Tail = 3,
	}
}
