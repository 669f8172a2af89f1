/*
 * Asks the device for its active program with "RC+PROG", expecting a reply that begins "PROG=".
 */
using Common.Core;

namespace SOLDAFEN.Core
{
	public class GetCurrentProgramCommand : BaseCommand
	{
    public static string RESPONSE_PATTERN = "PROG=*";
    public static string RESPONSE_PREFIX = "PROG=";
		
		public GetCurrentProgramCommand ()
		{
		}

		public override string GetCommandString()
		{
			return "RC+PROG";
		}
	}
}
