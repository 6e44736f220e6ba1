/*
 * Exception type for container errors, offering message and message-plus-inner constructors.
 */
namespace ZenbeFen.SetupTooling {
	using System;

	public class ContainerException : Exception {
		public ContainerException(string message) 
			: base(message) {
		}
		public ContainerException(string message, Exception innerException)
			: base(message, innerException) {
		}
	}
}
