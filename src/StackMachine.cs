/*
 * Runs byte programs taken from a ProgramSource on a 48-slot stack of doubles, with a stack of
 * frames that holds the code being read. The instance is also the IOperandWriter that receives
 * each operation. ReadByte reads from the top frame. Sin and Not push a frame for an item of the
 * local or global block, chosen by a popped index plus an offset that depends on the block's size,
 * and Cos pops it. Many operations only empty the stack, some first add to hintCount, and Log and
 * Log10 use that count to move the top frame's Position forward. Tan sets the flag that End
 * reports.
 */
using System;
using System.Collections.Generic;
using ProgramSource = CffPrograms.ProgramSource;

internal class StackMachine : StackOperations.IOperandWriter
{
    private readonly CodeBlock mainBlock;
    private readonly CodeBlock localBlock;
    private readonly CodeBlock globalBlock;
    private readonly int startIndex;
    /// <summary>
    /// Holds at most 48 values; stackTop is the index of the top value, -1 when empty, and
    /// PushValue and Pop2 keep it within -1..47.
    /// </summary>
    protected readonly double[] stack;
    /// <summary>
    /// 32 slots written by ToInt and read by ToReal, addressed by indexes 0..31.
    /// </summary>
    private readonly double[] storage;
    protected int stackTop;
    private readonly Random random;
    /// <summary>
    /// Running count of value pairs, added to by Swap, Pop, Exp and Round and read by Log and Log10
    /// to size their skip.
    /// </summary>
    private int hintCount;
    /// <summary>
    /// The top frame is the one ReadByte reads and Log and Log10 move forward; the constructor
    /// seeds it with item c of the main block at position 0.
    /// </summary>
    protected readonly Stack<Frame> frames;
    private bool ended;
    public StackMachine(ProgramSource a, int b, int c)
    {
        random = new Random();
        mainBlock = a.GetCharStrings(b);
        localBlock = a.GetLocalSubrs(b);
        globalBlock = a.GetGlobalSubrs();
        startIndex = c;
        hintCount = 0;
        stack = new double[48];
        storage = new double[32];
        stackTop = -1;
        ended = false;
        frames = new Stack<Frame>();
        frames.Push(new Frame(mainBlock.GetItem(startIndex), 0));
    }
    public byte ReadByte()
    {
        // Post-increments the top frame's Position; reading past the end of Code throws
        // IndexOutOfRangeException.
        return frames.Peek().Code[frames.Peek().Position++];
    }
    public bool End()
    {
        return ended;
    }
    public virtual void Push()
    {
    }
    public virtual void Swap()
    {
        // Adds one per whole pair of stacked values, so 5 values add 2, before emptying the stack.
        hintCount += StackCount() / 2;
        ClearStack();
    }
    public virtual void Pop()
    {
        hintCount += StackCount() / 2;
        ClearStack();
    }
    public virtual void Dup()
    {
        ClearStack();
    }
    public virtual void Rot()
    {
        ClearStack();
    }
    public virtual void Negate()
    {
        ClearStack();
    }
    public virtual void Abs()
    {
        ClearStack();
    }
    public virtual void Sqrt()
    {
        ClearStack();
    }
    public virtual void Sin()
    {
        if (localBlock == null) { throw new MachineException(ResourceKeys.StringLookup.GetMessage(625945759 ^ 625885353)); }
        // Pops the index and adds an offset picked by the block's count. With 500 items the offset
        // is 107, so a popped -107 selects item 0, and a popped 393 gives 500 and throws.
        int a = (int)Pop2();
        int b = localBlock.Count;
        if (b < 1240)
        {
            a += 107;
        }
        else if (b < 33900)
        {
            a += 1131;
        }
        else
        {
            a += 32768;
        }
        if (a < 0 || a >= localBlock.Count)
        {
            throw new MachineException(ResourceKeys.StringLookup.GetMessage(unchecked(-(1169597824)) ^ -1169672522));
        }

        // The callee starts at its first byte, while the caller's frame keeps its Position, so
        // reading resumes there once Cos pops this frame.
        var newFrame = new Frame(localBlock.GetItem(a), 0);

        frames.Push(newFrame);
    }
    public virtual void Cos()
    {
        // Drops the current frame so the next ReadByte continues in the caller; popping the last
        // frame makes later Peek calls on frames throw InvalidOperationException.
        frames.Pop();
    }
    public virtual void Tan()
    {
        // Only sets the flag End reports and empties the stack; the frames are left as they are.
        ended = true;
        ClearStack();
    }
    public virtual void Exp()
    {
        hintCount += StackCount() / 2;
        ClearStack();
    }
    public virtual void Log()
    {
        // Skip length is hintCount / 8 rounded up, at least 1: hintCount 10 gives 2, 16 gives 2, 0
        // gives 1.
        int iOffs = hintCount / 8;
        if (hintCount % 8 != 0 || iOffs == 0)
        {
            ++iOffs;
        }
        frames.Peek().Position += iOffs;
        ClearStack();
    }
    public virtual void Log10()
    {
        // Same skip calculation as Log.
        int iOffs = hintCount / 8;
        if (hintCount % 8 != 0 || iOffs == 0)
        {
            ++iOffs;
        }
        frames.Peek().Position += iOffs;
        ClearStack();
    }
    public virtual void Floor()
    {
        ClearStack();
    }
    public virtual void Ceiling()
    {
        ClearStack();
    }
    public virtual void Round()
    {
        hintCount += StackCount() / 2;
        ClearStack();
    }
    public virtual void Truncate()
    {
        ClearStack();
    }
    public virtual void Mod()
    {
        ClearStack();
    }
    public virtual void Pow()
    {
        ClearStack();
    }
    public virtual void Sign()
    {
        ClearStack();
    }
    public virtual void PushInt(int a)
    {
        PushValue(a);
    }
    public virtual void Double(double d)
    {
        PushValue(d);
    }
    public virtual void Not()
    {
        if (globalBlock == null) { throw new MachineException(ResourceKeys.StringLookup.GetMessage(-939491779 >> 1 ^ -469675150)); }
        // Same offset and range check as Sin, but applied to globalBlock.
        int a = (int)Pop2();
        int b = globalBlock.Count;
        if (b < 1240)
        {
            a += 107;
        }
        else if (b < 33900)
        {
            a += 1131;
        }
        else
        {
            a += 32768;
        }
        if (a < 0 || a >= globalBlock.Count)
        {
            throw new MachineException(ResourceKeys.StringLookup.GetMessage(-1834216411 >> 4 ^ -114578130));
        }

        var newFrame = new Frame(globalBlock.GetItem(a), 0);

        frames.Push(newFrame);
    }
    public virtual void And()
    {
        ClearStack();
    }
    public virtual void Or()
    {
        ClearStack();
    }
    public virtual void Xor()
    {
        double a = Pop2();
        double b = Pop2();
        // Pushes 1 only when both popped values are nonzero, otherwise 0.
        PushValue(a != 0 && b != 0 ? 1 : 0);
    }
    public virtual void Eq()
    {
        double a = Pop2();
        double b = Pop2();
        // Pushes 1 when either popped value is nonzero.
        PushValue(a != 0 || b != 0 ? 1 : 0);
    }
    public virtual void Ne()
    {
        double a = Pop2();
        // Pushes 1 when the popped value is zero, otherwise 0.
        PushValue(a != 0 ? 0 : 1);
    }
    public virtual void Gt()
    {
        double a = Pop2();
        PushValue(Math.Abs(a));
    }
    public virtual void Add()
    {
        PushValue(Pop2() + Pop2());
    }
    public virtual void Sub()
    {
        double a = Pop2();
        double b = Pop2();
        // a is the top value, so this pushes second-from-top minus top: a stack of 7, 2 yields 5.
        PushValue(b - a);
    }
    public virtual void Div()
    {
        double a = Pop2();
        double b = Pop2();
        // Follows the same operand order as Sub; dividing by zero gives an infinity or NaN rather
        // than an exception.
        PushValue(b / a);
    }
    public virtual void Mul()
    {
        // Replaces the top value with its negation.
        PushValue(-Pop2());
    }
    public virtual void LessThan()
    {
        // Pushes 1 when the top two values are equal.
        PushValue(Pop2() == Pop2() ? 1 : 0);
    }
    public virtual void GreaterEqual()
    {
        Pop2();
    }
    public virtual void ToInt()
    {
        // Pops the slot index first, then the value, so a stack of 3.5, 4 stores 3.5 in slot 4.
        int iA = (int)Pop2();
        if (iA < 0 || iA > 31)
        {
            throw new MachineException(ResourceKeys.StringLookup.GetMessage(-(-69877234) ^ 69947734));
        }
        storage[iA] = Pop2();
    }
    public virtual void ToReal()
    {
        int iA = (int)Pop2();
        if (iA < 0 || iA > 31)
        {
            throw new MachineException(ResourceKeys.StringLookup.GetMessage(-176909953 << 5 ^ -1366080700));
        }
        // Slots never written by ToInt read as 0.
        PushValue(storage[iA]);
    }
    public virtual void Copy()
    {
        double a = Pop2();
        double b = Pop2();
        double c = Pop2();
        double d = Pop2();
        // With the stack d, c, b, a (a on top) all four are consumed, and d is pushed when b <= a,
        // otherwise c.
        PushValue(b <= a ? d : c);
    }
    public virtual void Select()
    {
        // Pushes a value in [0, 1) from this instance's Random.
        PushValue(random.NextDouble());
    }
    public virtual void Roll()
    {
        PushValue(Pop2() * Pop2());
    }
    public virtual void If()
    {
        PushValue(Math.Sqrt(Pop2()));
    }
    public virtual void IfElse()
    {
        // Duplicates the top value; Peek throws on an empty stack.
        PushValue(Peek());
    }
    public virtual void Exec()
    {
        // Swaps the top two values: a is pushed back first, so b ends on top.
        double a = Pop2();
        double b = Pop2();
        PushValue(a);
        PushValue(b);
    }
    public virtual void Index()
    {
        // Checked before popping, so it refuses a full stack even though the pop frees a slot.
        if (stackTop >= 47)
        {
            throw new MachineException(ResourceKeys.StringLookup.GetMessage(110110309 ^ -1002625248 ^ -1028887137));
        }
        // Index 0 copies the top value and negatives count as 0: stack x, y, z with a popped 1
        // pushes y.
        int idxTry = (int)Pop2();
        if (idxTry < 0)
        {
            idxTry = 0;
        }
        if (idxTry >= StackCount())
        {
            throw new MachineException(ResourceKeys.StringLookup.GetMessage(-1824035525 ^ -1824128971));
        }

        PushValue(stack[StackCount() - 1 - idxTry]);
    }
    public virtual void Bind()
    {
        if (StackCount() < 2)
        {
            throw new MachineException(ResourceKeys.StringLookup.GetMessage(1801346859 ^ 1801400869));
        }
        // The shift is popped first, then the count of top values to rotate.
        int i = (int)Pop2();
        int n = (int)Pop2();
        if (n < 0 || StackCount() < n)
        {
            throw new MachineException(ResourceKeys.StringLookup.GetMessage(unchecked(1062356848 - -734201445) ^ 1796481243));
        }
        if (n > 0)
        {
            // Brings the shift into 0..n-1, so -1 with n = 3 becomes 2; when n is 0 the loop
            // copies nothing.
            i %= n;
            if (i < 0)
            {
                i += n;
            }
        }
        int offs = StackCount() - 1;

        double[] rolled = new double[n];
        for (int k = 0; k != n; ++k)
        {
            // The value at position k moves to (k + i) % n, so a, b, c with i = 1 becomes c, a, b;
            // the separate array keeps sources from being overwritten mid-rotation.
            rolled[(k + i) % n] = stack[offs - n + 1 + k];
        }
        Array.Copy(rolled, 0, stack, offs - n + 1, n);
    }
    public virtual void Reset()
    {
        ClearStack();
    }
    public virtual void Flush()
    {
        ClearStack();
    }
    public virtual void Seek()
    {
        ClearStack();
    }
    public virtual void Finish()
    {
        ClearStack();
    }
    protected void PushValue(double a)
    {
        // stackTop 47 means all 48 slots are in use.
        if (stackTop >= 47)
        {
            throw new MachineException(ResourceKeys.StringLookup.GetMessage(817103016 ^ 817196522));
        }
        double[] num = stack;
        StackMachine num2 = this;
        int num3 = stackTop + 1;
        num2.stackTop = num3;
        num[num3] = a;
    }
    protected double Pop2()
    {
        if (stackTop < 0)
        {
            throw new MachineException(ResourceKeys.StringLookup.GetMessage(-1006953202 ^ -1006997428));
        }
        // Returns the top value, then lowers stackTop.
        return stack[stackTop--];
    }
    protected double Peek()
    {
        if (stackTop < 0)
        {
            throw new MachineException(ResourceKeys.StringLookup.GetMessage(550638584 ^ 550731386));
        }
        return stack[stackTop];
    }
    protected int StackCount()
    {
        if (stackTop < 0)
        {
            return 0;
        }
        return stackTop + 1;
    }
    private void ClearStack()
    {
        stackTop = -1;
    }
    protected void TraceStack()
    {
        for (int i = 0; i <= stackTop; ++i)
        {
            _ = stack[i];
            _ = stackTop;
        }
    }
    /// <summary>
    /// A code buffer with its read cursor; Position is public and is advanced by ReadByte, Log and
    /// Log10.
    /// </summary>
    protected class Frame
    {
        public readonly byte[] Code;
        public int Position;
        public Frame(byte[] a, int b)
        {
            Code = a;
            Position = b;
        }
    }
}
