/*
 * Public listener with two parameterless callbacks, Connected and ConnectionFailed, for reporting
 * a connection outcome.
 */
namespace SOLDAFEN.AndroidApp
{
	public interface IBTStateListener
	{
		void Connected();
		void ConnectionFailed();

	}
}
