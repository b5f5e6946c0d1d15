/*
 * Exception type that carries a message and, optionally, the exception that caused it; both are
 * passed unchanged to ApplicationException.
 */
using System;

namespace MelleNia
{
    public class SeasonSwitcherException: ApplicationException
    {
        public SeasonSwitcherException(String msg) : base(msg)
        {}

        public SeasonSwitcherException(String msg, Exception ex) : base(msg, ex)
        {}
    }
}
