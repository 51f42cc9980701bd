namespace com.quaronix.Exceptions
{
    /// <summary>
    /// Thrown where the code meets a case that its programmer did not provide for, such as an
    /// unsupported data type.
    /// </summary>
    public class ProgrammingError : Exception
    {
        public ProgrammingError() { }
    }
}
