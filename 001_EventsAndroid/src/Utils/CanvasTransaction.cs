/*
 * Pairs one Canvas.Save with exactly one Canvas.Restore through IDisposable, so a using block
 * around Begin(canvas) undoes any transforms or clips made inside it. The factory saves
 * immediately. The first Dispose restores and marks the instance disposed, and a second Dispose
 * throws ObjectDisposedException instead of restoring again.
 */
using System;
using Android.Graphics;

namespace Events.Android.Utils
{
    public sealed class CanvasTransaction : IDisposable
    {
        private readonly Canvas _canvas;
        private volatile bool _disposed = false;

        private CanvasTransaction(Canvas canvas)
        {
            _canvas = canvas;
        }

        public static CanvasTransaction Begin(Canvas canvas)
        {
            var transaction = new CanvasTransaction(canvas);
            transaction.Begin();
            return transaction;
        }

        private void Begin()
        {
            _canvas.Save();
        }

        #region IDisposable implementation

        public void Dispose()
        {
            if (!_disposed)
            {
                _canvas.Restore();
                _disposed = true;
            }
            else
            {
                throw new ObjectDisposedException(GetType().Name);
            }
        }

        #endregion
    }
}
