/*
 * Base for disposable types where both Dispose() and the finalizer route to the virtual
 * Dispose(bool), whose base version only sets IsDisposed.
 */
using System;


namespace JALTETRA.WAR.Helper
{
	public abstract class PELNETODisposableObject : IDisposable
	{
		private bool mblnIsDisposed;

		~PELNETODisposableObject()
		{
			this.Dispose(false);
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			mblnIsDisposed = true;
		}

		public bool IsDisposed
		{
			get
			{
				return mblnIsDisposed;
			}
		}

	}
}
