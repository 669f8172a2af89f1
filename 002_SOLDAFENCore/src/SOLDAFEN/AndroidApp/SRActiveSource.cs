/*
 * Declares SRActiveSource, which has only an empty constructor and no members.
 */
namespace SOLDAFEN.AndroidApp
{
	public class SRActiveSource
	{
		public SRActiveSource ()
		{
		}

	}
}
