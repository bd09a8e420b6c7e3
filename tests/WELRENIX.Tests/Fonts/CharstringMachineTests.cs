/*
 * Drives the CFF charstring stack machine directly by calling its operator methods, with a program
 * source that Program builds byte by byte. TracingStackMachine records subroutine call targets and
 * reads bytes from the current program, so a test can see where a call went; Probe only exposes
 * pops so stack results can be checked. Each test checks either the value left on the stack or the
 * MachineException thrown for bad operands.
 */
using System.Collections.Generic;
using CffPrograms;
using Xunit;

namespace WELRENIX.Tests.Fonts
{
    public class CharstringMachineTests
    {
        [Fact]
        public void CallSubrAddsTheBiasAndRunsTheSubroutine()
        {
            // With 113 local subroutines the CFF bias is 107, since the count is below 1240.
            TracingStackMachine machine = new TracingStackMachine(Program(113), 0, 0);

            machine.PushInt(5);
            // The pushed 5 plus the bias 107 targets subroutine 112, whose only byte is 112 by
            // Program's layout.
            machine.Sin();

            Assert.Equal(new[] { 112 }, machine.GetCallTargets());
            Assert.Equal(112, machine.ReadByte());
            // After Cos, reading resumes in the font's only charstring, which holds the single
            // byte 14.
            machine.Cos();
            Assert.Equal(14, machine.ReadByte());
        }

        [Fact]
        public void ArithmeticStorageAndStackOperatorsFollowTheCharstringRules()
        {
            Probe machine = new Probe(Program(1));

            machine.PushInt(7);
            machine.PushInt(2);
            machine.Sub();
            // After both index-0 operations the top is again the 5 from 7 - 2, as the assertion
            // below expects.
            machine.PushInt(0);
            machine.ToInt();
            machine.PushInt(0);
            machine.ToReal();
            Assert.Equal(5d, machine.Top());

            foreach (int value in new[] { 1, 2, 3, 3, 1 })
            {
                machine.PushInt(value);
            }
            // The last two pushes, 3 and 1, act as count and shift: the items 1 2 3 rotate to 3 1
            // 2, so popping gives 2, 1, 3.
            machine.Bind();
            Assert.Equal(new[] { 2d, 1d, 3d }, new[] { machine.Top(), machine.Top(), machine.Top() });

            foreach (int value in new[] { 10, 20, 4, 3 })
            {
                machine.PushInt(value);
            }
            machine.Copy();
            Assert.Equal(20d, machine.Top());
        }

        [Fact]
        public void BadOperandsStopTheMachine()
        {
            Probe machine = new Probe(Program(1));

            // Add on an empty stack has no operands and must throw.
            Assert.Throws<MachineException>(() => machine.Add());
            machine.PushInt(1);
            machine.PushInt(32);
            Assert.Throws<MachineException>(() => machine.ToInt());
            machine.PushInt(0);
            // With one subroutine the bias is still 107, so operand 0 names subroutine 107, which
            // does not exist.
            Assert.Throws<MachineException>(() => machine.Sin());
        }

        /// <summary>
        /// Exposes Pop2 under the name Top so tests can read values off the stack one at a time.
        /// </summary>
        private sealed class Probe : StackMachine
        {
            public Probe(ProgramSource source) : base(source, 0, 0)
            {
            }

            public double Top() => Pop2();
        }

        /// <summary>
        /// A CFF font of one charstring (endchar) whose local subroutine n holds the byte n.
        /// </summary>
        private static ProgramSource Program(int subrCount)
        {
            // CFF header: version 1.0, header size 4, offset size 1; then a Name INDEX of one
            // entry, the name F.
            List<byte> data = new List<byte> { 1, 0, 4, 1 };
            data.AddRange(new byte[] { 0, 1, 1, 1, 2, (byte)'F' });
            int topDictIndex = data.Count;
            // Offsets are computed up front: the Top DICT INDEX header is 5 bytes and its data 17,
            // followed by the empty String and Global Subr INDEXes of 2 bytes each.
            int charStrings = topDictIndex + 5 + 17 + 2 + 2;
            int privateDict = charStrings + 6;
            // Top DICT INDEX: one entry with offsets 1 and 18, so its data is 17 bytes: the
            // CharStrings offset with operator 17, then Private size 6 and offset with operator
            // 18.
            data.AddRange(new byte[] { 0, 1, 1, 1, 18 });
            data.AddRange(Integer(charStrings));
            data.Add(17);
            data.AddRange(Integer(6));
            data.AddRange(Integer(privateDict));
            data.Add(18);
            // Empty String INDEX and Global Subr INDEX, each just a zero count.
            data.AddRange(new byte[] { 0, 0, 0, 0 });
            // CharStrings INDEX of one charstring holding byte 14, the endchar operator; this
            // INDEX is 6 bytes, matching privateDict.
            data.AddRange(new byte[] { 0, 1, 1, 1, 2, 14 });
            // Private DICT of 6 bytes whose Subrs offset 6 (operator 19) is relative to the DICT,
            // so the subroutine INDEX follows right after it.
            data.AddRange(Integer(6));
            data.Add(19);
            // Subrs INDEX: a two-byte count, offset size 1, then offsets 1 to subrCount + 1, one
            // byte per subroutine; offsets are written as bytes, so subrCount must stay at most
            // 254.
            data.AddRange(new byte[] { 0, (byte)subrCount, 1 });
            for (int offset = 1; offset <= subrCount + 1; offset++)
            {
                data.Add((byte)offset);
            }
            // Subroutine n's only byte is n, so a read after a call shows which subroutine ran.
            for (int subr = 0; subr < subrCount; subr++)
            {
                data.Add((byte)subr);
            }
            return new ProgramSource(data.ToArray());
        }

        private static byte[] Integer(int value)
        {
            // Operator 29 marks a four-byte big-endian integer; the fixed 5-byte size lets Program
            // compute offsets before writing them.
            return new byte[] { 29, (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value };
        }
    }
}
