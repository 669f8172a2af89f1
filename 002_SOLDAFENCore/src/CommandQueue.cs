/*
 * Sends commands to the device one at a time under a static lock. AppStatus.AppMode decides the
 * route: a text command through CommManager, or a single ARC byte through CommandSender. On the
 * SOLDAFEN route the command is published in CurrentCommand, and the calling thread blocks on
 * CurrentCommand.are until that event is signalled or the command's timeout passes. The outcome is
 * then written back into the command, and the command's own Are event is set.
 */
using System;
using ARC.Core;
using Common.Core;

namespace SOLDAFEN.Core
{
  public static class CommandQueue
  {
    private static Object CommandLock = new Object();

    /// <summary>
    /// True only while a thread is inside the locked section of EnqueueCommand; pollers read it
    /// without taking the lock.
    /// </summary>
    public static bool IsBusy = false;

    public static ISRCommunicationManager CommManager {get; set;}

    public static void EnqueueCommand(ref BaseCommand cmd)
    {
      lock (CommandLock)
      {
        IsBusy = true;
        try
        {
          // A null cmd, or a mode other than the two tested, sends nothing, but IsBusy is still
          // set and cleared.
          if (cmd != null)
          {
            if (AppStatus.AppMode == ApplicationMode.SOLDAFENMode)
            {
              SendCommand(ref cmd);
            }
            else if (AppStatus.AppMode == ApplicationMode.ARCMode)
            {
              SendARCCommand(ref cmd);
            }
          }
        }
        finally
        {
          IsBusy = false;
        }
      }
    }

    private static void SendARCCommand(ref BaseCommand cmd)
    {
      // In ARC mode a command implementing neither IARC nor IARCStandBy is dropped without a log
      // entry.
      if (cmd is IARC)
      {
        CommandSender.SendCommand((cmd as IARC).GetARCCommandValue ());
      }
      else if (cmd is IARCStandBy)
      {
        CommandSender.SendCommand((cmd as IARCStandBy).GetARCCommandValue ());
      }
    }

    static void SendCommand(ref BaseCommand cmd)
    {
      SoldafenTracer.Instance.Log(LogLevel.DEBUG, "Send Command" + cmd.GetCommandString ());
      cmd.ResponseErrorCode = EnumCommandError.NoError;
      int retryCounter = cmd.RetryCount;
      CurrentCommand.command = cmd;
      {
        CommManager.SendBTCommand(cmd);
        // Waits up to WaitInMilisecond (2000 by default, 8000 for several queries); true means the
        // shared event was signalled before the timeout.
        bool isAnswer = CurrentCommand.are.WaitOne(cmd.WaitInMilisecond);
        if (isAnswer)
        {
          if (cmd.Response == null)
          {
            cmd.Response = string.Empty;
          }
          cmd.IsResponseReceived = true;
          // Any reply marks the device link available and a timeout marks it unavailable;
          // PeriodicStatusRequest.CheckConnectionStatus depends on this flag.
          AppStatus.SRConnectionAvailable = true;
        }
        else
        {
          cmd.Response = string.Empty;
          cmd.IsResponseReceived = false;
          AppStatus.SRConnectionAvailable = false;
        }
      }
      // Set on both outcomes, and only after Response and IsResponseReceived are filled in.
      cmd.Are.Set ();
    }
  }
}
