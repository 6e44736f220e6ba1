using System;

namespace ZenbeFen.SetupTooling.GUIDomainAssemblyLoader
{
    /// <summary>
    /// Thrown when a container lacks a part or description that loading its business object needs
    /// </summary>
    [Serializable]
    public class AssemblyLoaderException : Exception
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="message">What is missing</param>
        public AssemblyLoaderException(string message)
            : base(message)
        {
        }
    }
}
