using System.Collections;

namespace AlraLios.Windows.Forms
{
	/// <summary>
	/// Routes exceptions raised while drawing to the viewer that runs on the same thread. Each
	/// viewer registers its handler for its UI thread; with no handler the event is dropped and the
	/// caller goes on with its own fallback.
	/// </summary>
	internal sealed class ExceptionHelper
	{
		private static Hashtable handlers = new Hashtable();

		private ExceptionHelper()
		{
		}

		internal static void addExceptionEventHandler(ExceptionEventHandler handler, int threadId)
		{
			lock (handlers.SyncRoot)
				handlers[threadId] = (ExceptionEventHandler)handlers[threadId] + handler;
		}

		internal static void removeExceptionEventHandler(ExceptionEventHandler handler, int threadId)
		{
			lock (handlers.SyncRoot)
			{
				ExceptionEventHandler rest = (ExceptionEventHandler)handlers[threadId] - handler;
				if (rest == null)
					handlers.Remove(threadId);
				else
					handlers[threadId] = rest;
			}
		}

		internal static void fireExceptionEvent(object source, ExceptionEventArgs args, int threadId)
		{
			ExceptionEventHandler handler;
			lock (handlers.SyncRoot)
				handler = (ExceptionEventHandler)handlers[threadId];
			if (handler != null)
				handler(source, args);
		}
	}
}
