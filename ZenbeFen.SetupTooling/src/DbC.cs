/*
 * Defines the contract exception hierarchy and the static helpers that throw it. DbCException
 * derives from ApplicationException. Preconditions, postconditions and assertions each have their
 * own subclass, so a handler can catch DbCException for all contract failures or one subclass for
 * one kind.
 */
namespace ZenbeFen.SetupTooling {
	using System;

	public class DbCException : ApplicationException {
		/// <summary>
		/// The constructors are protected, so code outside the hierarchy cannot create a plain
		/// DbCException and must throw one of the subclasses.
		/// </summary>
		protected DbCException(string message) : base(message) {}
		protected DbCException(string message, Exception inner) : base(message, inner) {}
	}

	public class PreconditionException : DbCException {
		public PreconditionException(string message) : base(message) {}
		public PreconditionException(string message, Exception inner) : base(message, inner) {}
	}

	public class PostconditionException : DbCException {
		public PostconditionException(string message) : base(message) {}
		public PostconditionException(string message, Exception inner) : base(message, inner) {}
	}

	public class InvariantException : DbCException {
		public InvariantException(string message) : base(message) {}
		public InvariantException(string message, Exception inner) : base(message, inner) {}
	}

	public class AssertionException : DbCException {
		public AssertionException(string message) : base(message) {}
		public AssertionException(string message, Exception inner) : base(message, inner) {}
	}

	/// <summary>
	/// Design-by-contract checks. The first argument names the object that checks (this, or null
	/// in static code); a failed check throws the matching DbCException subclass.
	/// </summary>
	public static class DbC {
		/// <summary>
		/// Require states what callers must supply, Ensure what a method guarantees before
		/// returning, and Assert any other checked condition; each throws its own exception type.
		/// </summary>
		public static void Require(object source, bool condition, string message) {
			if (!condition) {
				throw new PreconditionException(Describe(source, message));
			}
		}

		public static void Ensure(object source, bool condition, string message) {
			if (!condition) {
				throw new PostconditionException(Describe(source, message));
			}
		}

		public static void Assert(object source, bool condition, string message) {
			if (!condition) {
				throw new AssertionException(Describe(source, message));
			}
		}

		/// <summary>
		/// Throws on every call, like an Assert whose condition is false.
		/// </summary>
		public static void Fail(object source, string message) {
			throw new AssertionException(Describe(source, message));
		}

		/// <summary>
		/// The inner NotSupportedException carries the bare message, while the outer message gets
		/// the source prefix. Handlers therefore see an AssertionException and must inspect
		/// InnerException to tell this case apart.
		/// </summary>
		public static void NotSupported(object source, string message) {
			throw new AssertionException(Describe(source, message), new NotSupportedException(message));
		}

		private static string Describe(object source, string message) {
			// Uses the runtime type, so a call made with this from a derived instance of a class
			// in namespace A named Derived yields "A.Derived: message". A null source leaves the
			// message unchanged.
			return (source == null) ? message : string.Format("{0}: {1}", source.GetType().FullName, message);
		}
	}
}//	namespace ZenbeFen.SetupTooling
