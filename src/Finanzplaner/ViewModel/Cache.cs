/*
 * Declares an empty ViewModelBase subclass and event arguments carrying one item of any type,
 * settable after construction.
 */
using System;

namespace Finanzplaner.ViewModel
{
	public class ViewModelBaseFpList : ViewModelBase
    {
    }

	public sealed class ItemDeletedEventArgs<T> : EventArgs
	{
		private T _item;

		public ItemDeletedEventArgs(T item)
		{
			Item = item;
		}
		public T Item
		{
			get
			{
				return _item;
			}
			set
			{
				_item = value;
			}
		}
	}
}
