namespace SOLDAFEN.Core
{
    /// <summary>
    /// This class represents the "DisableKeyLock" command. By sending this command HI doesn't respond
    /// only ack is received
    /// </summary>
    public class DisableKeyLockCommand : BaseCommand
    {
        /// <summary>
        /// The PATTERN fields are matched against replies elsewhere; PREFIX is the part that is
        /// stripped before the value is read.
        /// </summary>
        public static string RESPONSE_PATTERN = "UNLOCK=*";
        public static string RESPONSE_PREFIX = "UNLOCK=";

        public DisableKeyLockCommand()
        {
        }

        public override string GetCommandString()
        {
            return "RC+UNLOCK";
        }
    }
}
