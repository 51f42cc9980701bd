/*
 * Defines an exception type that forwards each constructor to Exception and adds nothing else; the
 * file readers throw it with Source set to the method that failed.
 */
using System.Runtime.Serialization;

namespace CellFit.Exceptions
{
    public class GeneralException : Exception, ISerializable
    {
        public GeneralException() : base() { }

        public GeneralException(string message) : base(message) { }

        public GeneralException(
            string message, 
            Exception innerException) : base(message, innerException) { }

        protected GeneralException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
