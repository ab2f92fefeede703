/*
 * Defines the exception types raised around native module loading, a process-wide registry of
 * cleanup callbacks, and several empty assembly-level marker attributes whose constructors keep no
 * data. ModuleUninitializer is a Stack created once in its static constructor and subscribed to
 * the current AppDomain's DomainUnload and ProcessExit events. AddHandler pushes callbacks under a
 * shared lock; when either event fires, the same lock is taken and every stored handler is
 * invoked, newest first. ModuleLoadExceptionHandlerException carries a nested exception alongside
 * the inner one and keeps it through serialization and ToString.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.Serialization;
using System.Security;
using System.Threading;

namespace vc.cppcli.attributes.d
{
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	internal class CppInlineNamespaceAttribute : Attribute
	{
		public CppInlineNamespaceAttribute(string name)
		{
		}
	}
}
namespace vc.cppcli.attributes.e
{
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	internal class CppInlineNamespaceAttribute : Attribute
	{
		public CppInlineNamespaceAttribute(string name)
		{
		}
	}
}
namespace vc.cppcli.attributes.g
{
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	internal class CppInlineNamespaceAttribute : Attribute
	{
		public CppInlineNamespaceAttribute(string name)
		{
		}
	}
}
namespace vc.cppcli.attributes.j
{
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	internal class CppInlineNamespaceAttribute : Attribute
	{
		public CppInlineNamespaceAttribute(string name)
		{
		}
	}
}
namespace b
{
	[Serializable]
	internal class Exception : System.Exception
	{
		protected Exception(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		public Exception(string message, System.Exception innerException)
			: base(message, innerException)
		{
		}

		public Exception(string message)
			: base(message)
		{
		}
	}
	[Serializable]
	internal class ModuleLoadException : System.Exception
	{
		public const string Nested = "A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n";

		protected ModuleLoadException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		public ModuleLoadException(string message, System.Exception innerException)
			: base(message, innerException)
		{
		}

		public ModuleLoadException(string message)
			: base(message)
		{
		}
	}
	[Serializable]
	internal class ModuleLoadExceptionHandlerException : ModuleLoadException
	{
		private System.Exception m_nestedException;

		/// <summary>
		/// Placeholders: {0} is the type, {1} the message, {2} the primary (inner) exception text
		/// and {3} the nested exception text.
		/// </summary>
		private const string formatString = "\n{0}: {1}\n--- Start of primary exception ---\n{2}\n--- End of primary exception ---\n\n--- Start of nested exception ---\n{3}\n--- End of nested exception ---\n";

		protected ModuleLoadExceptionHandlerException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			// Reads the key written by GetObjectData; if the two names differ, GetValue throws
			// during deserialization.
			NestedException = (System.Exception)info.GetValue("NestedException", typeof(System.Exception));
			GC.KeepAlive(this);
		}

		public ModuleLoadExceptionHandlerException(string message, System.Exception innerException, System.Exception nestedException)
			: base(message, innerException)
		{
			NestedException = nestedException;
		}

		public System.Exception NestedException
		{
			get
			{
				return m_nestedException;
			}
			set
			{
				m_nestedException = value;
			}
		}

		/// <summary>
		/// Missing inner or nested exceptions become empty sections, and a null Message prints as
		/// empty. For example, message "load failed" with no inner exception and a nested E gives
		/// the type name and "load failed" on one line, an empty primary block, then E.ToString()
		/// inside the nested block.
		/// </summary>
		public override string ToString()
		{
			string text = ((InnerException != null) ? InnerException.ToString() : string.Empty);
			string text2 = ((NestedException != null) ? NestedException.ToString() : string.Empty);
			string result = string.Format(formatString, GetType(), Message ?? string.Empty, text, text2);
			GC.KeepAlive(this);
			return result;
		}

		[SecurityCritical]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			info.AddValue("NestedException", NestedException, typeof(System.Exception));
			GC.KeepAlive(this);
		}
	}
	/// <summary>
	/// Stack enumeration starts at the most recently pushed item, so handlers run in reverse order
	/// of registration.
	/// </summary>
	internal class ModuleUninitializer : Stack
	{
		/// <summary>
		/// Shared by AddHandler and the unload walk, so handlers cannot be pushed from another
		/// thread while the stack is being enumerated.
		/// </summary>
		private static object @lock;

		internal static ModuleUninitializer _ModuleUninitializer;

		[SecuritySafeCritical]
		internal void AddHandler(EventHandler handler)
		{
			bool lockTaken = false;
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
				RuntimeHelpers.PrepareConstrainedRegions();
				Monitor.Enter(@lock, ref lockTaken);
				// Prepares the delegate when it is registered, so invoking it later inside the
				// constrained unload region needs no preparation at that point.
				RuntimeHelpers.PrepareDelegate(handler);
				Push(handler);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(@lock);
				}
			}
		}

		[SecurityCritical]
		static ModuleUninitializer()
		{
			// The lock is created before the singleton so that it exists by the time any handler
			// is added.
			@lock = new object();
			_ModuleUninitializer = new ModuleUninitializer();
		}

		[SecuritySafeCritical]
		private ModuleUninitializer()
		{
			// One delegate serves both events. Handlers are never popped, so each firing walks the
			// whole stack again.
			EventHandler value = SingletonDomainUnload;
			AppDomain.CurrentDomain.DomainUnload += value;
			AppDomain.CurrentDomain.ProcessExit += value;
		}

		[SecurityCritical]
		[PrePrepareMethod]
		private void SingletonDomainUnload(object source, EventArgs arguments)
		{
			bool lockTaken = false;
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
				RuntimeHelpers.PrepareConstrainedRegions();
				Monitor.Enter(@lock, ref lockTaken);
				IEnumerator enumerator = GetEnumerator();
				try
				{
					while (enumerator.MoveNext())
					{
						EventHandler value = (EventHandler)enumerator.Current;
						// A throwing handler stops the walk; the finally blocks still dispose the
						// enumerator and release the lock.
						value(source, arguments);
					}
				}
				finally
				{
					IDisposable disposable = enumerator as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(@lock);
				}
			}
		}
	}
	[Serializable]
	internal class OpenMPWithMultipleAppdomainsException : System.Exception
	{
		protected OpenMPWithMultipleAppdomainsException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		/// <summary>
		/// Parameterless, so the message is the base System.Exception default.
		/// </summary>
		public OpenMPWithMultipleAppdomainsException()
		{
		}
	}
}
namespace vc.cppcli.attributes.i
{
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	internal class CppInlineNamespaceAttribute : Attribute
	{
		public CppInlineNamespaceAttribute(string name)
		{
		}
	}
}
namespace vc.cppcli.attributes.f
{
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	internal class CppInlineNamespaceAttribute : Attribute
	{
		public CppInlineNamespaceAttribute(string name)
		{
		}
	}
}
