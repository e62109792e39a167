/*
 * Declares parameterless remainder callbacks and screen saver callbacks that receive activated or
 * disabled state.
 */
namespace TellaLin.Watcher.Threads
{
	public delegate void RemainderDelegate();

	public delegate void ScreenSaverDelegate(ScreenSaverState screenSaverState);

	public enum ScreenSaverState
	{
		ScreenSaverActivated,
		ScreenSaverDisabled
	}
}
