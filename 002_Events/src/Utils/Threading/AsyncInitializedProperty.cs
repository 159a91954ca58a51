using System;
using System.Threading;
using System.Threading.Tasks;

namespace Events.Utils.Threading
{
	/// <summary>
	/// Класс, описывающий асинхронно-инициализируемое и кэшируемое свойство.
	/// Поддерживаются два метода работы - блокирующий и неблокирующий.
	/// 1) Неблокирующий режим - когда используеся метод StartPreloadingAsync, происходи старт загрузки значения.
	/// Если запрошенное значения еще не загружены, будет возвращен null
	/// 2) Блокирующий режим 1 (рекомендуемый) - первый раз будет возвращен null, потом кешированное значение
	/// 3) Блокирующий режим 2 - всегда будет возвращаться запрошенное значение
	/// </summary>
	public class AsyncInitializedProperty<T> : ObservableProperty<T>, IDisposable
	{
		protected TaskFactory _taskFactory;
		protected Func<T> _loaderFunc;

		private volatile bool _preloaded;

		private volatile bool _inProgress;

		private WaitHandle _preloadingAwaiter;
		public CancellationTokenSource _cts;

		private bool _disposed;

		public AsyncInitializedProperty(Action<T> onChanged, Func<T> loaderFunc, T defaultValue = default(T),
			TaskFactory taskFactory = null) 
			: base(onChanged, defaultValue)
		{
			_loaderFunc = loaderFunc;
			_taskFactory = taskFactory ?? Task.Factory;
		}


		public bool InProgress
		{
			get{ return _inProgress;}
		}

		/// <summary>
		/// Restarts loading: a running load is cancelled, and the old token source and wait handle
		/// are disposed, before new ones are made and the loader is queued.
		/// </summary>
		public void StartPreloadingAsync()
		{
			if (_inProgress && _cts != null)
				_cts.Cancel();
			if (_cts != null)
				_cts.Dispose();

			if (_preloadingAwaiter != null)
				_preloadingAwaiter.Dispose();

			_preloaded = false;
			_inProgress = true;

			var awaiter = new ManualResetEvent(false);
			_preloadingAwaiter = awaiter;
			_cts = new CancellationTokenSource();
			var token = _cts.Token;
			_taskFactory.StartNew(() => _loaderFunc(), token)
				.ContinueWith(t =>
				{
					// A cancelled load leaves the flags and value as they are, so
					// the newer load decides them.
					if (t.IsCanceled || token.IsCancellationRequested)
						return;
					_inProgress = false;
					try
					{
						Value = t.Result;
						_preloaded = true;
					}
					finally
					{
						awaiter.Set();
					}
				});
		}

		public T GetValue()
		{
			if (_preloaded)
				return Value;

			// Blocks until the running load sets the event; with no load started, the current
			// value (the default until loaded) comes back at once.
			if (_inProgress && _preloadingAwaiter != null)
				_preloadingAwaiter.WaitOne();

			return Value;
		}

		/// <summary>
		/// Never blocks: gives default(T) and false until a load has completed.
		/// </summary>
		public bool TryGetValue(out T result)
		{
			if (_preloaded)
			{
				result = Value;
				return true;
			}

			result = default(T);
			return false;
		}

		#region IDisposable implementation

		public void Dispose()
		{
			Dispose(true);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				if (disposing)
				{
					if (_inProgress && _cts != null)
						_cts.Cancel();
					if (_cts != null)
						_cts.Dispose();

					if (_preloadingAwaiter != null)
						_preloadingAwaiter.Dispose();
				}
				_disposed = true;
				GC.SuppressFinalize(this);
			}
		}

		~AsyncInitializedProperty()
		{
			Dispose(false);
		}

		#endregion
	}
}
