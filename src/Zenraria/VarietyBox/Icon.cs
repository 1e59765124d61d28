/*
 * Icon choices passed with messages to Annotate.Show; XMLReader passes Error.
 */
namespace Zenraria.VarietyBox
{
	public enum Icon
	{
		None = 0,
		Error = 1,
		Question = 2,
		Warning = 3,
	}
}
