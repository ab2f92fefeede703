/*
 * Wraps a native item pointer for managed callers, either adopting an existing pointer or building
 * a new native item from three strings. The string constructor marshals each string through a
 * marshal_context and frees those buffers before it returns. Ownership follows m_boDelete, which
 * both constructors set to false.
 */
using System;
using msclr.interop;

namespace weldavik.bridge.definition
{
	public class Item : IDisposable
	{
		protected unsafe weldavik.definition.Item* m_pItem;

		protected bool m_boDelete;

		public unsafe Item(weldavik.definition.Item* item)
		{
			m_pItem = item;
			m_boDelete = false;
		}

		/// <summary>
		/// Builds a new native item from the three strings, handed over as UTF-16 that the
		/// context frees once the item holds its own copies, and wraps it without ownership.
		/// </summary>
		public unsafe Item(string sId, string sName, string sDescription)
		{
			marshal_context context = new marshal_context();
			try
			{
				char* pId;
				context._clean_up_list.AddLast(new StringMarshaler(&pId, sId));
				char* pName;
				context._clean_up_list.AddLast(new StringMarshaler(&pName, sName));
				char* pDescription;
				context._clean_up_list.AddLast(new StringMarshaler(&pDescription, sDescription));
				// The pointer from Module1.@new(96uL) is cast to an item pointer and given to
				// ItemConstruct; __delDtor passes the same size, 96, to Module1.delete.
				m_pItem = Module1.ItemConstruct((weldavik.definition.Item*)Module1.@new(96uL), pId, pName, pDescription);
				m_boDelete = false;
			}
			finally
			{
				// Runs even when marshaling or construction throws, freeing whichever buffers were
				// already added.
				context.Dispose();
			}
			GC.KeepAlive(this);
		}

		private unsafe void @__delDtor()
		{
			if (m_boDelete)
			{
				if (m_pItem != null)
				{
					// Module1.aft is applied to the item before its storage goes to
					// Module1.delete, and only for an owned, non-null pointer.
					Module1.aft(m_pItem);
					Module1.delete(m_pItem, 96uL);
				}
			}
			GC.KeepAlive(this);
		}

		public unsafe string Id
		{
			get
			{
				string result = Module1.afq((std.bn*)m_pItem);
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe weldavik.definition.Item* GetNativePointer()
		{
			weldavik.definition.Item* pItem = m_pItem;
			GC.KeepAlive(this);
			return pItem;
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				__delDtor();
			}
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
