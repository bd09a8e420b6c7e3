/*
 * Runs programs like StackMachine but records which local and global block items get called. Its
 * Sin and Not repeat the base offset and range check on their own copies of the blocks, add the
 * resolved index to a sorted set, then push the frame. GetCallTargets and GetVisitedTargets expose
 * those sets for reading after a run.
 */
using System.Collections.Generic;
using ProgramSource = CffPrograms.ProgramSource;

internal class TracingStackMachine : StackMachine
{
    private readonly CodeBlock tracedLocalBlock;
    private readonly CodeBlock tracedGlobalBlock;
    /// <summary>
    /// Sorted sets hold each index once in ascending order; global calls go here and local calls
    /// into callTargets.
    /// </summary>
    private readonly SortedSet<int> visitedTargets;
    private readonly SortedSet<int> callTargets;
    public TracingStackMachine(ProgramSource a, int b, int c)
        : base(a, b, c)
    {
        // Fetched with the same arguments the base constructor passes, so these resolve the same
        // blocks the base reads.
        tracedLocalBlock = a.GetLocalSubrs(b);
        tracedGlobalBlock = a.GetGlobalSubrs();
        callTargets = new SortedSet<int>();
        visitedTargets = new SortedSet<int>();
    }
    public override void Sin()
    {
        if (tracedLocalBlock == null) { throw new MachineException(ResourceKeys.StringLookup.GetMessage(-2040297712 ^ -2040337626)); }
        double a = Pop2();
        // The recorded index is the one after the offset is added, not the popped value.
        int idx = (int)a;
        int sl = tracedLocalBlock.Count;
        if (sl < 1240)
        {
            idx += 107;
        }
        else if (sl < 33900)
        {
            idx += 1131;
        }
        else
        {
            idx += 32768;
        }
        if (idx < 0 || idx >= tracedLocalBlock.Count)
        {
            throw new MachineException(ResourceKeys.StringLookup.GetMessage(unchecked(-227892065 - -114470696) ^ -113491983));
        }
        // Added only after the range check passes, so only valid indexes are stored, and repeated
        // calls leave one entry.
        GetCallTargets().Add(idx);
        Frame newFrame = new Frame(tracedLocalBlock.GetItem(idx), 0);
        frames.Push(newFrame);
    }
    public override void Not()
    {
        if (tracedGlobalBlock == null) { throw new MachineException(ResourceKeys.StringLookup.GetMessage(1299142349 ^ 1299069601)); }
        int idx = (int)Pop2();
        int sl = tracedGlobalBlock.Count;
        if (sl < 1240)
        {
            idx += 107;
        }
        else if (sl < 33900)
        {
            idx += 1131;
        }
        else
        {
            idx += 32768;
        }
        if (idx < 0 || idx >= tracedGlobalBlock.Count)
        {
            throw new MachineException(ResourceKeys.StringLookup.GetMessage(1092819587 ^ 1092777711));
        }
        // Global calls are recorded in visitedTargets, local ones in callTargets.
        GetVisitedTargets().Add(idx);
        Frame newFrame = new Frame(tracedGlobalBlock.GetItem(idx), 0);
        frames.Push(newFrame);
    }
    [System.Runtime.CompilerServices.SpecialName]
    public SortedSet<int> GetVisitedTargets()
    {
        return visitedTargets;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public SortedSet<int> GetCallTargets()
    {
        return callTargets;
    }
}
