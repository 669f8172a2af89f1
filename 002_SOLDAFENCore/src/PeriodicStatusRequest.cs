/*
 * Polls the device's status registers on each timer call and turns hearing-instrument connection
 * changes into events. Each OnTimedEvent call advances two counters. While IsRunning is set and
 * the queue is free, it sends register 2 every fourth call, register 3 plus battery status every
 * 300th call or whenever the HI battery reads low, and register 1 on each call. It then compares
 * SRStateManager's connection state with its own last-seen values. The command used for a register
 * depends on whether the current program is telecoil, on the E2E state and on whether the system
 * is binaural. Because EnqueueCommand blocks until a reply or timeout in SOLDAFEN mode, one tick
 * can take several seconds.
 */
using System;
using Common.Core;

namespace SOLDAFEN.Core
{
  public static class PeriodicStatusRequest
  {
    /// <summary>
    /// Last state reported through the events; starting at Connected means the first observed
    /// disconnect raises HIDisconnected.
    /// </summary>
    static HIConnectionState connStateLeft = HIConnectionState.Connected;
    static HIConnectionState connStateRight = HIConnectionState.Connected;

    /// <summary>
    /// These counters grow on every call even while polling is stopped, so the first running tick
    /// after a pause can send register 2 and register 3 at once.
    /// </summary>
    public static int status2Counter = 0;
    public static int status3Counter = 0;

    public static bool IsRunning { get; set; }

    public delegate void HINoAnswerEventHandler();
    public static event HINoAnswerEventHandler HINoAnswer;

    public delegate void HIDisconnectedEventHandler();
    public static event HIDisconnectedEventHandler HIDisconnected;

    public delegate void HIConnectedEventHandler();
    public static event HIConnectedEventHandler HIConnected;

    static PeriodicStatusRequest()
    {
      IsRunning = false;
    }

    /// <summary>
    /// Stamps both sides' AnswerTime with the current time, so both sides start from the same
    /// baseline.
    /// </summary>
    public static void InitStats()
    {
      SRRepository.StatusLeft.AnswerTime = DateTime.Now;
      SRRepository.StatusRight.AnswerTime = DateTime.Now;
    }

    public static void OnTimedEvent()
    {
      status2Counter++;
      status3Counter++;
      if (IsRunning)
      {
        if (!CommandQueue.IsBusy)
        {
          // Register 2 goes out once the counter exceeds 3. If the queue is busy, the counter is
          // not reset and the send happens on the next free tick.
          if (status2Counter > 3)
          {
            if (!CommandQueue.IsBusy)
            {
              SendStatus2Request ();
              status2Counter = 0;
            }
          }
  
          // A low HI battery forces register 3 and battery status on every eligible tick instead
          // of every 300th.
          if ((status3Counter > 299) || (SRRepository.GetSRStatus().BatteryHI == SRBatt.LOW))
          {
            if (!CommandQueue.IsBusy)
            {
              SendStatus3Request ();
              status3Counter = 0;
            }
          }
  
          // IsBusy is read again before each send because other callers may enqueue between steps;
          // the read is unlocked, so an overlapping caller just waits on the queue's lock.
          if (!CommandQueue.IsBusy)
          {
            SendStatus1Request ();
          }
  
          if (!CommandQueue.IsBusy)
          {
            CheckConnectionStatus();
          }
        }
      }
    }

    static private void SendStatus1Request()
    {
      SendStatusRequest(EnumStatusRegisterNumber.Register1);
    }

    static private void SendStatus2Request()
    {
      SendStatusRequest(EnumStatusRegisterNumber.Register2);
    }

    /// <summary>
    /// Telecoil programs skip the E2E query, using GetStatusRegisterCommand when binaural and a
    /// data-frame request for the paired side otherwise. Other programs query E2E first, then use
    /// GetStatusRegisterCommand if E2E is active, else a data-frame request followed, for
    /// non-W_LINK sources on firmware major 3 or later, by a mic-mute request.
    /// </summary>
    static private void SendStatusRequest(EnumStatusRegisterNumber regNumber)
    {
      BaseCommand cmd;

      SRProgram currentProgram = SRRepository.GetCurrentProgram();

      if (currentProgram.IsHITelecoil)
      {
        // since we don't get the E2E response in case of Telecoil, so interpret it here directly!
        // Normal tele coil Program handling - avoid sending of GetE2Estatus message just use 
        // the state of HISystem (UNI/BI)
        if (AppStatus.HISystem == EnumHISystem.Binaural)
        {
          cmd = new GetStatusRegisterCommand(regNumber);
          CommandQueue.EnqueueCommand(ref cmd);
        }
        else
        {
          cmd = new RequestStatusDataFrameCommand(AppStatus.PairedHISide, regNumber);
          CommandQueue.EnqueueCommand(ref cmd);
        }
      }
      else
      {
        // Normal non tele coil program handling
        cmd = new GetE2ECommStatusCommand();
        CommandQueue.EnqueueCommand(ref cmd);
        // In SOLDAFEN mode the E2E query has already finished, by reply or timeout, when e2eStatus
        // is read here.
        if (AppStatus.e2eStatus == EnumE2E.Active)
        {
          cmd = new GetStatusRegisterCommand(regNumber);
          CommandQueue.EnqueueCommand(ref cmd);
        }
        else
        {
          if (AppStatus.HISystem == EnumHISystem.Binaural)
          {
            // In a binaural system the data frame is requested from both sides with one command.
            cmd = new RequestStatusDataFrameCommand(EnumSide.Both, regNumber);
            CommandQueue.EnqueueCommand(ref cmd);
            
            //Following command is not required to be polled periodically for w-link devices, since the UCT event is received from Southbridge directly
            if(AppStatus.SelectedSource != EnumSource.W_LINK)
            {
              if(SRRepository.GetSRConfiguration().FWVersionMajor >= 3)
              {
                //Voice Reduction
                cmd = new RequestMicMuteCommand(AppStatus.PairedHISide, EnumAck.NoAck);
                CommandQueue.EnqueueCommand(ref cmd);
              }
            }
          }
          else
          {
            cmd = new RequestStatusDataFrameCommand(AppStatus.PairedHISide, regNumber);
            CommandQueue.EnqueueCommand(ref cmd);

            //Following command is not required to be polled periodically for w-link devices, since the UCT event is received from Southbridge directly
            if(AppStatus.SelectedSource != EnumSource.W_LINK)
            {
              if(SRRepository.GetSRConfiguration().FWVersionMajor >= 3)
              {
                //Voice Reduction
                cmd = new RequestMicMuteCommand(AppStatus.PairedHISide, EnumAck.NoAck);
                CommandQueue.EnqueueCommand(ref cmd);
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Public, so register 3 and battery status can be requested outside the timer; calling it does
    /// not reset status3Counter.
    /// </summary>
    static public void SendStatus3Request()
    {
      BaseCommand cmd;
      cmd = new RequestStatusDataFrameCommand(EnumSide.Both, EnumStatusRegisterNumber.Register3);
      CommandQueue.EnqueueCommand(ref cmd);
      cmd = new GetBatteryStatusCommand();
      CommandQueue.EnqueueCommand(ref cmd);
    }

    /// <summary>
    /// Events fire only when SRStateManager's state differs from the stored state. Nothing changes
    /// while the device link is unavailable, so a change seen during an outage is reported once the
    /// link returns.
    /// </summary>
    static void CheckConnectionStatus()
    {
      // Both sides raise the same events, so a handler cannot tell which side changed.
      if (SRStateManager.HIConectionStateLeft == HIConnectionState.Disconnected)
      {
        if (AppStatus.SRConnectionAvailable)
        {
          if (connStateLeft == HIConnectionState.Connected)
          {
            connStateLeft = HIConnectionState.Disconnected;
            if (HIDisconnected != null)
            {
              HIDisconnected.Invoke ();
            }
          }
        }
      }
      else
      {
        if (AppStatus.SRConnectionAvailable)
        {
          if (connStateLeft == HIConnectionState.Disconnected)
          {
            connStateLeft = HIConnectionState.Connected;
            if (HIConnected != null)
            {
              HIConnected.Invoke ();
            }
          }
        }
      }

      if (SRStateManager.HIConectionStateRight == HIConnectionState.Disconnected)
      {
        if (AppStatus.SRConnectionAvailable)
        {
          if (connStateRight == HIConnectionState.Connected)
          {
            connStateRight = HIConnectionState.Disconnected;
            if (HIDisconnected != null)
            {
              HIDisconnected.Invoke ();
            }
          }
        }
      }
      else
      {
        if (AppStatus.SRConnectionAvailable)
        {
          if (connStateRight == HIConnectionState.Disconnected)
          {
            connStateRight = HIConnectionState.Connected;
            if (HIConnected != null)
            {
              HIConnected.Invoke ();
            }
          }
        }
      }

      // HINoAnswer fires once per no-answer spell: IsHIAvailable is cleared after the event and
      // set again only when IsHINoAnswer turns false; with no subscriber the flag is left set.
      if (SRStateManager.IsHINoAnswer)
      {
        if ((HINoAnswer != null) && (SRStateManager.IsHIAvailable) && AppStatus.SRConnectionAvailable)
        {
          HINoAnswer.Invoke ();
          SRStateManager.IsHIAvailable = false;
        }
      }
      else
      {
        SRStateManager.IsHIAvailable = true;
      }
    }
  }
}
