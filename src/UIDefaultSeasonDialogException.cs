/*
 * Exception visible only inside this assembly; it holds a message and, optionally, its causing
 * exception, both passed to ApplicationException.
 */
using System;

internal class UIDefaultSeasonDialogException : ApplicationException
{
    public UIDefaultSeasonDialogException(string msg) : base(msg)
    {
    }

    public UIDefaultSeasonDialogException(string msg, System.Exception ex) : base(msg, ex)
    {
    }
}
