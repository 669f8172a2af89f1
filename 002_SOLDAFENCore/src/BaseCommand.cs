using System;
using System.Threading;

namespace SOLDAFEN.Core
{
    /// <summary>
    /// Defines the base command to be executed or to be send to SR device
    /// The derived class shall derive from this class and implement 
    /// the method GetCommandString() to create predefined commands
    /// </summary>
    public abstract class BaseCommand
    {
        #region constructors

        protected BaseCommand()
        {
            WaitInMilisecond = 2000;
            RetryCount = 1;
            ResponseErrorCode = EnumCommandError.NoError;
            // A fresh per-command event; CommandQueue always sets it when it finishes with the
            // command.
            Are = new AutoResetEvent(false);
        }

        #endregion

        #region private members

        #endregion

        #region public properties

        public int CommandId { get; set; }
        public EnumCommandClassifier Classifier { get; set; }
        public int RetryCount { get; set; }
        public int WaitInMilisecond { get; set; }
        public Core.EnumTrigger Src { get; set; }
        public EnumAnswerAck Ack { get; set; }
        public String Response { get; set; }
        public bool IsResponseReceived { get; set; }
        public EnumCommandError ResponseErrorCode { get; set; }
        /// <summary>
        /// Is not reset by CommandQueue, so sending the same instance twice leaves it already
        /// signalled.
        /// </summary>
        public AutoResetEvent Are { get; private set; }
        #endregion

        #region methods
        public abstract string GetCommandString();
        #endregion

    }
}
