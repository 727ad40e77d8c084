using System;
using System.Globalization;

namespace AlraLios.FenraBex.Clients.Prompting.Exceptions
{
    /// <summary>A prompt could not be answered: its list of values could not be read.</summary>
    public class PromptingException : Exception
    {
        public PromptingException(string message)
            : base(message)
        {
        }

        public PromptingException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>The message in the given language (the messages carry no translations: the same text).</summary>
        public virtual string GetLocalizedMessage(CultureInfo culture)
        {
            return Message;
        }

        /// <summary>The list of values could not be read from its source.</summary>
        public class FetchLOVException : PromptingException
        {
            public FetchLOVException(string message, Exception inner)
                : base(message, inner)
            {
            }
        }

        /// <summary>A list of values read from the database failed.</summary>
        public class DslLovException : PromptingException
        {
            public DslLovException(string message)
                : base(message)
            {
            }
        }

        /// <summary>A list of values read from the database is too long to send whole; search it instead.</summary>
        public class ExceededDslLovMaxSizeException : DslLovException
        {
            public ExceededDslLovMaxSizeException(string message)
                : base(message)
            {
            }
        }
    }
}
