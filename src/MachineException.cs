using System;

/// <summary>
/// A charstring that the stack machine cannot run: stack under- or overflow, or a call to a
/// subroutine that does not exist.
/// </summary>
internal class MachineException : Exception
{
    public MachineException(string message) : base(message)
    {
    }
}
