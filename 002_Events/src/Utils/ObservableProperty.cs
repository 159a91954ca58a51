/*
 * Holds a value under a lock and calls a callback each time a different, non-null value is
 * assigned.
 */
using System;

namespace Events.Utils
{
	/// <summary>
	/// Класс, описывающий обервуемое значение
	/// </summary>
	public class ObservableProperty<T>
	{
		private T _source;
		private readonly Action<T> _onChanged;
		private object _syncCtx = new object ();

		public ObservableProperty(Action<T> onChanged, T defaultVal = default(T))
		{
			_source = defaultVal;
			_onChanged = onChanged;
		}

		public T Value
		{
			get{ lock (_syncCtx)return _source;}
			set
			{
				// Null or equal assignments are ignored without a callback, and the callback runs
				// after the lock is released.
				if( value != null && !value.Equals(_source))
				{
					lock (_syncCtx)
						_source = value;
					_onChanged.Invoke(_source);
				}
			}
		}
	}
}
