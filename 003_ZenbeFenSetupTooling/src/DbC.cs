namespace ZenbeFen.SetupTooling {
	using System;
	using System.Collections.Concurrent;

	using ZenbeFen.SetupTooling.Interfaces;
	using ZenbeFen.SetupTooling.XML.Reporting;

	/// <summary>
	/// The constructors are protected, so only the four subclasses are ever created. Catching
	/// DbCException handles precondition, postcondition, invariant and assertion failures alike.
	/// </summary>
	public class DbCException : ApplicationException {
		protected DbCException(string message) : base(message) {}
		protected DbCException(string message, Exception inner) : base(message, inner) {}
	}

	/// <summary>
	/// Separate types let callers tell a violated precondition apart from a failed assertion.
	/// </summary>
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
}//	namespace ZenbeFen.SetupTooling
