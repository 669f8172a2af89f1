/*
 * Shared slot for the in-flight command and the event CommandQueue waits on for its reply.
 */
using System.Threading;

namespace SOLDAFEN.Core
{
  public static class CurrentCommand
  {
    public static BaseCommand command;
    public static AutoResetEvent are;

    static CurrentCommand ()
    {
      are = new AutoResetEvent(false);
    }
  }
}
