using System;

namespace norbeNo
{
    /// <summary>
    /// An error meant for the user, such as a query that found no records.
    /// </summary>
    public class UserException : Exception
    {
        public UserException(String message)
            : base(message)
        {
        }
    }
}
